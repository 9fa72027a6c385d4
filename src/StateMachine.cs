/*
 * Drives a pet's animation states from an XML description. LoadStatesXML builds a template machine
 * of State objects plus a shortest-route table over their links, and Create clones that template
 * for one pet GameObject, binding its Animation, bones and animation name prefixes. After Start,
 * Update and LateUpdate run each frame: they drive the current State's behaviours, blink and
 * close-eye overlays on higher animation layers, and the looping trail. InstructionProcessor turns
 * a requested state name into a stack of state indices, and each time the current State reports
 * Leave the next index is popped, an optional transition clip plays, and the new State starts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

public class StateMachine 
{
	/// <summary>
	/// Position in this list is the state index used by mMatrixTable, mLinTable and mPath.
	/// </summary>
	public List<State> mStates = new List<State>();
	public State mCurrentState;
	public bool mIsStateChanged;
	public bool mIsPlayAnim;
	public AnimInfo mInfo;
	public State mLastState;
	public float mTime;
	/// <summary>
	/// Holds boxed state indices still to visit; the top is the next state entered when the current
	/// one reports Leave.
	/// </summary>
	public Stack mPath = new Stack();
	/// <summary>
	/// Route length between state indices: 0 on the diagonal, 1 for a direct link, 10 where no link
	/// is known, then lowered to the shortest chain found.
	/// </summary>
	public int[,] mMatrixTable;//路径矩阵
	/// <summary>
	/// mLinTable[i,j] is the state just before j on the chosen route from i; Root walks it
	/// backwards from the target.
	/// </summary>
	public int[,] mLinTable;
	public AnimRandom mEyeAnim;//眨眼睛动画
	public string mEye;//眨眼动画
	public string mTrail;//尾巴
	public float mEyeLength;//眼睛动画的时间
	public bool mDisplaceEnd;

	public Vector3 mRootBonePos;
	public int mFrameCount;

	public TrailInfo mTrailInfo;//尾巴的轨迹动画信息

	public List<CloseEyeInfo> mCloseEyeAnims;
	public string mCloseAnim;
	/// <summary>
	/// The close-eye entry whose clip was last seen playing; mCloseEyeTime measures how long that
	/// clip has played.
	/// </summary>
	public CloseEyeInfo mCurNeedCloseAnim;
	public float mCloseEyeTime;

	float mEyeTimeCounter;//眼睛动画计时器
	public float mTailTime;

	public AllPetManager petManager;//宠物管理器
	public Animation mOwnerAnim;//动画
	public Transform mRootBone;//骨头
	public Transform mOwnerTrans;
	public Transform mParentTrans;//父节点

	/// <summary>
	/// The argument is passed to XmlDocument.LoadXml, so it must hold the XML text itself rather
	/// than a path.
	/// </summary>
	public void LoadStatesXML(string fileName)
	{
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(fileName);
		XmlNode rootNode = doc.SelectSingleNode("StateMachine");
		
		XmlElement Config = rootNode["Config"];
		XmlNodeList ListConfigElement = Config.ChildNodes;
		for (int i = 0; i < ListConfigElement.Count;i++)
		{
			if (ListConfigElement[i].NodeType == XmlNodeType.Comment)
				continue;
			XmlElement configElement = (XmlElement)ListConfigElement[i];
			if (configElement.Name == "GlobalAnim")
			{
				LoadGlobalAnim(configElement);
			}
		}


		XmlElement ListStates = rootNode["States"];
		XmlNodeList temp = ListStates.ChildNodes;
		for (int i = 0; i < temp.Count;++i)
		{
			if (temp[i].NodeType == XmlNodeType.Comment)
				continue;
			XmlElement statesElement = (XmlElement)temp[i];
			State tempState = new State();
			tempState.LoadXML(statesElement);
			// Any state with a non-empty startNode attribute becomes current, so when several have
			// it the last one in document order wins.
			if (statesElement.GetAttribute("startNode")!= string.Empty)
			{
				mCurrentState = tempState;
			}
			mStates.Add(tempState);
		}
		//生成路径距离矩阵
		mMatrixTable = new int[mStates.Count,mStates.Count];
		SetPathTable();
		int count = mStates.Count;
		mLinTable = new int[count,count];
		for (int i = 0;i<count;++i)
		{
			for (int j = 0;j<count;++j)
			{
				mLinTable[i,j] = i;
			}
		}

		// Floyd-Warshall: for chain 0->1->2, entry [0,2] starts at 10, and k=1 gives 1+1=2, so
		// [0,2] becomes 2 and mLinTable[0,2] takes mLinTable[1,2], which is 1.
		for (int k = 0;k<count; k++)
		{
			for (int i = 0;i<count;++i)
			{
				for (int j = 0;j<count;++j)
				{
					if (mMatrixTable[i,k]+mMatrixTable[k,j]<mMatrixTable[i,j])
					{
						mMatrixTable[i,j] = mMatrixTable[i,k]+mMatrixTable[k,j];
						mLinTable[i,j] = mLinTable[k,j];
					}
				}
			}
		}
	}

	/// <summary>
	/// Requires maxtime, mintime, start and time to be invariant-culture numbers; float.Parse
	/// throws on a missing or malformed value.
	/// </summary>
	public void LoadGlobalAnim(XmlElement element)
	{
		XmlNodeList ListAnimElement = element.ChildNodes;
		for (int i = 0; i < ListAnimElement.Count;i++)
		{
			// Skips comment nodes by their markup; any other non-element child, such as text,
			// would fail the cast below.
			if (ListAnimElement[i].OuterXml.StartsWith("<!--") || ListAnimElement[i].OuterXml.EndsWith("-->"))
				continue;

			XmlElement animElement = (XmlElement)ListAnimElement[i];
			if (animElement.Name == "eye")
			{
				mEyeAnim = new AnimRandom();
				mEyeAnim.Name = animElement.GetAttribute("name");
				mEyeAnim.Max = float.Parse(animElement.GetAttribute("maxtime"), CultureInfo.InvariantCulture);
				mEyeAnim.Min = float.Parse(animElement.GetAttribute("mintime"), CultureInfo.InvariantCulture);
			}
			if (animElement.Name == "closeeye")
			{
				// The list is only created here, so Update needs a closeeye entry in the config
				// before it can iterate mCloseEyeAnims.
				mCloseEyeAnims = new List<CloseEyeInfo>();
				mCloseAnim = animElement.GetAttribute("name");

				foreach (XmlNode node1 in animElement.ChildNodes)
				{
					if (node1.NodeType == XmlNodeType.Comment)
						continue;
					XmlElement element1 = (XmlElement)node1;
					CloseEyeInfo data = new CloseEyeInfo();
					data.name = element1.GetAttribute("name");
					data.mStartTime = float.Parse(element1.GetAttribute("start"), CultureInfo.InvariantCulture);
					data.mTime = float.Parse(element1.GetAttribute("time"), CultureInfo.InvariantCulture);
					mCloseEyeAnims.Add(data);
				}
			}
			if (animElement.Name == "trail")
			{
				mTrailInfo = new TrailInfo();
				mTrailInfo.LoadTrailInfo(animElement);
			}
		}
	}


	/// <summary>
	/// Clones made by Create copy neither table, so Start rebuilds both before anything calls
	/// InstructionProcessor; it also needs mOwnerAnim, mOwnerTrans, mEye and mTrail, which Create
	/// sets.
	/// </summary>
	public void Start(GameObject owner)
	{	
		//生成路径距离矩阵
		mMatrixTable = new int[mStates.Count,mStates.Count];
		SetPathTable();
		int count = mStates.Count;
		mLinTable = new int[count,count];
		for (int i = 0;i<count;++i)
		{
			for (int j = 0;j<count;++j)
			{
				mLinTable[i,j] = i;
			}
		}
		
		for (int k = 0;k<count; k++)
		{
			for (int i = 0;i<count;++i)
			{
				for (int j = 0;j<count;++j)
				{
					if (mMatrixTable[i,k]+mMatrixTable[k,j]<mMatrixTable[i,j])
					{
						mMatrixTable[i,j] = mMatrixTable[i,k]+mMatrixTable[k,j];
						mLinTable[i,j] = mLinTable[k,j];
					}
				}
			}
		}


		if (newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET)
		{
			AnimBoneConfig.SetStreetAnimBone(mOwnerAnim, mOwnerTrans);
		}
		else
		{
			AnimBoneConfig.SetAnimBone(mOwnerAnim, mOwnerTrans);
		}

		// The blink length read here is later used to decide when the blink clip is stopped and
		// when the next blink is due.
		mEyeLength = mOwnerAnim[mEye].length;
		if(mCurrentState != null)
		{
			mOwnerAnim[mTrail].layer = 3;
			mOwnerAnim[mEye].layer = 4;
			mEyeTimeCounter = 0;
			// Picks the first blink delay in [Min, Max] seconds; Update adds mEyeLength before
			// replaying.
			mEyeAnim.TimePoint = Random.Range(mEyeAnim.Min, mEyeAnim.Max);
			mOwnerAnim.Play(mEye);
			mOwnerAnim[mEye].wrapMode = WrapMode.Once;

			mCurrentState.Start(owner);
		}
	}
	
	public void Update( GameObject owner)
	{	
		mTailTime += Time.deltaTime;
		// Each close-eye entry names a clip and a window given by start and time; while that clip
		// plays and its elapsed time is inside the window, the looping close-eye clip is laid on
		// layer 8.
		foreach (CloseEyeInfo info in mCloseEyeAnims)
		{
			if (mOwnerAnim.IsPlaying(info.name))
			{
				mCurNeedCloseAnim = info;

				if (mCloseEyeTime >= info.mStartTime && mCloseEyeTime <= info.mStartTime+info.mTime && !mOwnerAnim.IsPlaying(mCloseAnim))
				{
					mOwnerAnim[mCloseAnim].layer = 8;
					mOwnerAnim[mCloseAnim].wrapMode = WrapMode.Loop;
					mOwnerAnim.Play(mCloseAnim);
				}
			}
		}

		if (mCurNeedCloseAnim != null)
		{
			if (mOwnerAnim.IsPlaying(mCurNeedCloseAnim.name))
			{
				mCloseEyeTime += Time.deltaTime;
			}
			else if(mCloseEyeTime != 0)
			{
				mCloseEyeTime = 0;
			}
		}
		else if(mCloseEyeTime != 0)
		{
			mCloseEyeTime = 0;
		}

		// Stops the close-eye overlay once its tracked clip has stopped, or once the elapsed time
		// passes the end of the window; with start 1 and time 0.5, that happens after 1.5 seconds.
		if (mCurNeedCloseAnim != null && ((!mOwnerAnim.IsPlaying(mCurNeedCloseAnim.name) && mOwnerAnim.IsPlaying(mCloseAnim)==true)
		    || mCloseEyeTime >mCurNeedCloseAnim.mStartTime+mCurNeedCloseAnim.mTime))
		{
			mOwnerAnim.Stop(mCloseAnim);
			mCurNeedCloseAnim = null;
		}



		//控制眼睛
		if(mEyeAnim != null)
		{
			mEyeTimeCounter += Time.deltaTime;
			if (mEyeTimeCounter  > mEyeAnim.TimePoint + mEyeLength && mOwnerAnim.isPlaying)
			{
				mOwnerAnim.Play(mEye);
				mEyeAnim.TimePoint = Random.Range(mEyeAnim.Min, mEyeAnim.Max);
				mEyeTimeCounter = 0;
			}
			if (mEyeTimeCounter > mEyeLength)
			{
				mOwnerAnim.Stop(mEye);
			}
		}

		//播放尾巴
		if (petManager.mPlayTrail)
		{
			// mTailTime counts seconds, so the trail name is re-derived from TrailInfo only after
			// more than 1000 seconds have accumulated.
			if (mTailTime > 1000)
			{
				mTailTime = 0f;
				PetListCofig.PetInfo info = PetListCofig.GetPetInfo(owner.name);
				if (info!=null)
				{
					string currentTrailName = info.mTailAnim+"_"+mTrailInfo.GetCurrentTrailName(owner);
					if (currentTrailName!=mTrail)
					{
						mTrail = currentTrailName;
					}
				}
			}
			if(!mOwnerAnim.IsPlaying(mTrail))
			{
				mOwnerAnim[mTrail].layer = 3;
				mOwnerAnim[mTrail].wrapMode = WrapMode.Loop;
				mOwnerAnim.CrossFade(mTrail, 0.3f);
			}
		}
		else
		{
			// When trail playback is off, a still-playing trail clip is dropped to layer 0 rather
			// than stopped.
			if (mOwnerAnim.IsPlaying(mTrail))
			{
				mOwnerAnim[mTrail].layer = 0;
			}
		}

		if (mIsStateChanged)
		{
			// On the first frame after a state switch, this looks up a transition clip between the
			// previous and the new state by name.
			if (!mIsPlayAnim)
			{
				mInfo = null;
				//播放这两个State之间的动作
				AnimBetweenStates temp = StateBetweenConfig.GetAnimBetweenState( mLastState.Name,mCurrentState.Name);
				if (temp != null)
				{
					// When both states keep the eyes closed, the close-eye loop covers the
					// transition; otherwise the close-eye clip is set to play once and a blink is
					// shown.
					if (mLastState.mIsClose && mCurrentState.mIsClose)
					{
						mOwnerAnim[mCloseAnim].layer = 8;
						mOwnerAnim[mCloseAnim].wrapMode = WrapMode.Loop;
						mOwnerAnim.Play(mCloseAnim);
					}
					else
					{
						mOwnerAnim[mCloseAnim].wrapMode = WrapMode.Once;
						mOwnerAnim.Play(mEye);
					}

					mInfo = new AnimInfo();
					mInfo.Name = temp.Name;
					mInfo.LoopTime = temp.LoopTime;
					mInfo.Displace = temp.Displace;
					// Trail is not copied from temp, so it keeps the AnimInfo default of false,
					// and the assignment below turns trail playback off during the transition.
					mInfo.FDisplace = temp.FDisplace;
					
					// Free-displacement clips snapshot the root bone now, so that LateUpdate can
					// offset the parent while the clip plays.
					if (mInfo.FDisplace)
					{
						mRootBonePos = mRootBone.position;
						mDisplaceEnd = true;
					}					
					
					if (mInfo.Displace)
					{
						// A clip with Displace plays once and stops, which lets LateUpdate detect
						// its end; other clips clamp on their last frame until the next state
						// starts.
						mOwnerAnim[mInfo.Name].wrapMode = WrapMode.Once;
					}
					else
						mOwnerAnim[mInfo.Name].wrapMode = WrapMode.ClampForever;
					
					mOwnerAnim[mInfo.Name].layer = 0;
					petManager.mPlayTrail = mInfo.Trail;

					if (mInfo.FDisplace)
					{
						mOwnerAnim.Play(mInfo.Name);
					}
					else
						mOwnerAnim.CrossFade(mInfo.Name ,0.1f);

					petManager.mIsInIdle = false;
				}
				
				// With no transition clip, the new state starts in this same frame; a Fade
				// instruction is sent first, which State.SendData passes on without touching the
				// delay time.
				if (mInfo == null)
				{
					InstructionData data = new InstructionData();
					data.InstructionName = "Fade";
					mCurrentState.SendData(data);
					
					mIsStateChanged = false;
					mCurrentState.Start(owner);
				}

				mIsPlayAnim = true;
			}
			else
			{
				if (mInfo != null)
				{
					mTime += Time.deltaTime;
					// Waits the full clip length measured in seconds since the switch, then
					// snapshots the root bone for displacement clips and starts the new state.
					if (mTime >= mOwnerAnim[mInfo.Name].length)
					{
						if (mInfo.Displace)
						{
							petManager.mIsDisplace = true;
							mFrameCount = 0;
							mRootBonePos = mRootBone.position;
							mDisplaceEnd = true;
						}
						
						mIsStateChanged = false;
						mIsPlayAnim = false;
						mTime = 0;
						mCurrentState.Start(owner);
					}	
				}
			}
		}
		else
		{
			mCurrentState.Update(owner);
			// Only pops when a path is queued, so a state that reports Leave with an empty stack
			// stays current, and CurrentStateFinished becomes true.
			if (mPath !=null && mPath.Count > 0 && mCurrentState.Leave)
			{
				mIsStateChanged = true;
				mIsPlayAnim = false;
				mLastState = mCurrentState;
				mCurrentState.End(owner);
				mCurrentState = mStates[(int )(mPath.Pop())];
			}
		}
	}

	/// <summary>
	/// mInfo is kept after the transition ends, so these displacement checks keep running until the
	/// next switch; mDisplaceEnd makes each shift happen once.
	/// </summary>
	public void LateUpdate(GameObject owner)
	{
		if (mInfo !=null)
		{
			// In the contest scene this named clip pins the pet to fixed transforms: the selected
			// pet through its parent, and any other pet through itself.
			if (newGameMain.instance.curScene == newGameMain.GameScene._GAMECONTEST && mOwnerAnim.IsPlaying("golden_rollover_flip"))
			{
				if (owner == newGameMain.instance.selectPetModel)
				{
					owner.transform.parent.position = new Vector3(-3.00f, 1.87f, -2);
					owner.transform.parent.eulerAngles = new Vector3(0, 100, 0);
				}
				else
				{
					owner.transform.position = new Vector3(2.56f, 1.87f, -2);
					owner.transform.eulerAngles= new Vector3(0, 260, 0);
				}
			}
			else
			{
				if (mInfo.Displace && !mOwnerAnim.IsPlaying(mInfo.Name))
				{
					mFrameCount ++;
					// Waits until the second counted frame, then moves the parent against the
					// horizontal root-bone drift: a snapshot at (0,0,0) with the bone now at
					// (1,0.5,2) moves the parent by (-1,0,-2).
					if (mDisplaceEnd && mFrameCount > 1)
					{
						Vector3 rootOffset = mRootBone.position - mRootBonePos;
						rootOffset.y = 0;
						mParentTrans.position = mParentTrans.position - rootOffset;
						mDisplaceEnd = false;
						mFrameCount = 0;
					}
				}
				
				// The same shift as above, but taken while a free-displacement clip is still
				// playing instead of after it ends.
				if (mInfo.FDisplace && mOwnerAnim.IsPlaying(mInfo.Name))
				{
					mFrameCount ++;
					if (mDisplaceEnd && mFrameCount > 1)
					{
						Vector3 rootOffset = mRootBone.position - mRootBonePos;
						rootOffset.y = 0;
						mParentTrans.position = mParentTrans.position - rootOffset;
						mDisplaceEnd = false;
						mFrameCount = 0;
					}
				}
			}
		}
		if (mCurrentState!=null)
		{
			mCurrentState.LateUpdate(owner);
		}
	}


	public void ProcessMessage(StateMessageData data)
	{
		mCurrentState.SendMessage(data);
	}

	/// <summary>
	/// The instruction name must match a loaded state name; otherwise GetIndex returns -1 and
	/// indexing mStates throws.
	/// </summary>
	public void InstructionProcessor(InstructionData data, GameObject owner)
	{	
		if (mPath != null)
			mPath.Clear();//有可能出现异常情况，导致mPath不为空但是还没有完成
		int source = GetIndex(CurrentStateName);
		int target = GetIndex(data.InstructionName);
		// The target receives the data now, so its delay time is already set when the route
		// reaches it.
		mStates[target].SendData(data);
		Root(source, target);
	}

	public void SendData(InstructionData data)
	{
		mCurrentState.SendData(data);
	}

	public bool CurrentStateFinished
	{
		get 
		{
			if (mPath != null && mPath.Count == 0 && mCurrentState != null && mCurrentState.Leave)
			{
				return true;
			}
			else
				return false;			
		}
	}

	public string CurrentStateName
	{
		get
		{
			return mCurrentState.Name;
		}
	}

	public bool CurrentStateLookAt
	{
		get
		{
			return mCurrentState.mIsLookAt;
		}
	}

	public string LastStateName
	{
		get
		{
			return mLastState.Name;
		}					
	}

	/// <summary>
	/// Returns the first state with this name, or -1 when none matches, so duplicate names resolve
	/// to the earliest state.
	/// </summary>
	public int GetIndex(string name)
	{
		for (int i  =0;i<mStates.Count;++i)
		{
			if (mStates[i].Name == name)
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// Every link name must resolve to a loaded state, because a -1 index from GetIndex would be
	/// out of range here.
	/// </summary>
	public void SetPathTable()
	{
		for (int i = 0; i < mStates.Count; ++i)
		{
			for (int j = 0; j < mStates.Count; ++j)
			{
				if (i == j)
					mMatrixTable[i, j] = 0;
				else
					mMatrixTable[i, j] = 10;
			}
		}
		
		for (int i = 0; i < mStates.Count; ++i)
		{
			for (int j = 0; j < mStates[i].Links.Count; ++j)
			{
				Link link = mStates[i].Links[j];
				int target = GetIndex(link.StateName);
				mMatrixTable[i, target] = 1;
			}
		}
	}

	/// <summary>
	/// Pushes the target, then each predecessor from mLinTable, until the source is reached, so the
	/// first hop ends up on top of mPath. With source equal to target, only the target is pushed,
	/// so the current state is re-entered.
	/// </summary>
	public void Root(int source, int target) 
	{
		int index = target;
		do
		{
			mPath.Push(index);
			mStates[index].SendPathInfo(false);
			mStates[index].SendStartInfo(false);
			index = mLinTable[source, index];
		}while(index != source);
		
		// Runs after the loop, so the true flags override the false ones just sent to the target
		// and, when it is on the route, to the current state.
		mStates[target].SendPathInfo(true);
		mCurrentState.SendPathInfo(true);
		mCurrentState.SendStartInfo(true);
	}

	/// <summary>
	/// Fills machine with per-owner copies of this template's states. Links, eye, close-eye, trail
	/// data and mInfo are the same objects as the template's, while behaviours are produced by each
	/// behaviour's own Create.
	/// </summary>
	public void Create(StateMachine machine, GameObject owner)
	{
		foreach (State s in mStates)
		{
			State state = new State();
			s.Create(state, owner);	

			// The street scene always starts in the state named streetstand; other scenes start in
			// the state with the template's current name.
			if (newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET)
			{
				if (state.Name == "streetstand")
				{
					machine.mCurrentState = state;
				}
				machine.mStates.Add(state);
			}
			else 
			{
				if (state.Name == mCurrentState.Name)
				{
					machine.mCurrentState = state;
				}
				machine.mStates.Add(state);
			}
		}
		machine.mEyeAnim = mEyeAnim;
		machine.mCloseEyeAnims = mCloseEyeAnims;
		machine.mTrailInfo = mTrailInfo;
		machine.mInfo = mInfo;
		machine.petManager = owner.GetComponent<AllPetManager>();
		machine.mOwnerAnim = owner.animation;
		machine.mOwnerTrans = owner.transform;
		machine.mRootBone = owner.transform.Find("Null/Bip01");
		machine.mParentTrans = owner.transform.parent;

		// Clip names are built as the pet's prefix, an underscore and the configured name; when
		// the pet has no PetInfo, mTrail, mEye and mCloseAnim stay unset.
		PetListCofig.PetInfo info = PetListCofig.GetPetInfo(owner.name);
		if (info != null)
		{
			machine.mTrail = info.mTailAnim+"_"+mTrailInfo.GetCurrentTrailName(owner);
			machine.mEye = info.mEyeAnim + "_" + mEyeAnim.Name;
			machine.mCloseAnim =info.mEyeAnim +"_" + mCloseAnim;
		}
	}
}

/// <summary>
/// One node of the machine: an ordered list of behaviours, driven together, plus outgoing links
/// used to build routes.
/// </summary>
public class State
{
	public bool mIsLeave;
	public float mDelayTime;
	public float mTime; 
	public List<BehaviourInterface> mBehaviours = new List<BehaviourInterface>();// Behavior的数组List
	public string mName;
	public List<Link> mLinks;
	public bool mIsLookAt;
	public AllPetManager mOwnerManager;
	public bool mIsClose;

	//Xml文件加载的，这里主要是指State的信息
	public void LoadXML(XmlElement element)
	{
		mLinks = new List<Link>();
		mName = element.GetAttribute("name");
		// lookat is required; bool.Parse throws on an empty or non-boolean value, while closeeye
		// below is optional and defaults to false.
		mIsLookAt = bool.Parse(element.GetAttribute("lookat"));

		if (element.GetAttribute("closeeye") != string.Empty)
		{
			mIsClose = bool.Parse(element.GetAttribute("closeeye"));
		}
		else
		{
			mIsClose = false;
		}
		
		if (mName == string.Empty)
			Debug.Log("The State Name is null");

		XmlNodeList ListState = element.ChildNodes;

		XmlElement Behaviours = null, Links = null;

		for (int i =0 ; i < ListState.Count; i++)
		{
			if (ListState[i].NodeType == XmlNodeType.Comment)
				continue;
			XmlElement stateElement = (XmlElement)ListState[i];
			// If a state has several Behaviours or Links elements, only the last one of each is
			// used.
			if (stateElement.Name == "Behaviours")
			{
				Behaviours = stateElement;
			}
			if (stateElement.Name == "Links")
			{
				Links = stateElement;
			}
		}

		if (Behaviours != null)
		{
			XmlNodeList ListBehaviours = Behaviours.ChildNodes;
			
			for (int i = 0; i < ListBehaviours.Count; i++)
			{
				if (ListBehaviours[i].NodeType == XmlNodeType.Comment)
					continue;
				XmlElement BehaviourXML = (XmlElement)ListBehaviours[i];
				string behaviourName = BehaviourXML.GetAttribute("name");	

				// The name attribute must resolve through Type.GetType to a type with a
				// parameterless constructor that implements BehaviourInterface.
				BehaviourInterface behaviour = (BehaviourInterface)System.Activator.CreateInstance(System.Type.GetType(behaviourName));
				behaviour.LoadXML(BehaviourXML);
				mBehaviours.Add(behaviour);
			}
		}

		if (Links != null)
		{
			XmlNodeList ListLinks = Links.ChildNodes;

			for (int i = 0; i < ListLinks.Count; i++)
			{
				if (ListLinks[i].NodeType == XmlNodeType.Comment)
					continue;
				XmlElement LinkElement = (XmlElement)ListLinks[i];
				Link link = new Link();
				link.LoadXML(LinkElement);
				mLinks.Add(link);
			}
		}
	}

	public void Start(GameObject owner)
	{
		// Plays a looping owner-specific close-eye clip on layer 8, but only if the Animation has
		// a clip with that name.
		if (mIsClose)
		{
			string name = owner.name + "_closeeye";
			if (owner.animation[name]!=null)
			{
				owner.animation[name].wrapMode = WrapMode.Loop;
				owner.animation[name].layer = 8;
				owner.animation.Play(name);
			}
		}


		for (int i = 0; i < mBehaviours.Count; i++)
		{
			mBehaviours[i].Start(owner);
		}
	}

	public void Update(GameObject owner)
	{
		// A positive delay time makes the state leave once that many seconds have passed. mTime is
		// reset only when leaving, so while a playing animation blocks the exit, the check repeats
		// every frame.
		if (mDelayTime > 0)
		{
			mTime += Time.deltaTime;
			if (mTime >= mDelayTime)
			{
				mIsLeave = true;
				for (int i= 0; i < mBehaviours.Count; ++i)
				{
					if (mBehaviours[i] is BehaviourPlayAnimation) //当前状态有动画的话，必须把动画播放完才能，退出
					{
						if (!(mBehaviours[i] as BehaviourPlayAnimation).CanLeave)
						{
							mIsLeave = false;
						}
					}
				}

				if (mIsLeave)
				{
					mTime = 0;
				}
			}
		}

		for (int i = 0; i < mBehaviours.Count; i++)
		{
			// Any behaviour whose Update returns false forces Leave, whether or not a delay time
			// is set.
			if (!mBehaviours[i].Update(owner))
			{
				mIsLeave = true;
				mTime = 0;
			}
		}
	}
	
	public void LateUpdate(GameObject owner)
	{
		for (int i = 0; i < mBehaviours.Count; i++)
		{
			mBehaviours[i].LateUpdate(owner);
		}
	}

	public void End(GameObject owner)
	{
		for (int i = 0; i < mBehaviours.Count; i++)
		{
			mBehaviours[i].End(owner);
		}
		// Clearing the flag and timer lets the state run its delay afresh when the route enters it
		// again.
		mIsLeave = false;
		mTime = 0;
	}

	public void SendData(InstructionData data)
	{
		// Fade instructions leave the delay time from the last real instruction in place.
		if (data.InstructionName != "Fade")
		{
			mDelayTime = data.Time;
		}
		
		for (int i = 0; i < mBehaviours.Count; i++)
		{
			mBehaviours[i].SetVales( data);
		}
	}

	public void SendMessage(StateMessageData data)
	{
		for (int i = 0; i < mBehaviours.Count; i++)
		{
			mBehaviours[i].SendMessage( data);
		}
	}

	public bool CheckLink(string name)
	{
		for (int i = 0; i < mLinks.Count; i++)
		{
			if (mLinks[i].StateName == name)
				return true;
		}
		return false;
	}

	public void SendPathInfo(bool flag)
	{
		for (int i=0; i<mBehaviours.Count; i++)
		{
			mBehaviours[i].SetPathInfo( flag );
		}
	}

	public void SendStartInfo(bool flag)
	{
		for (int i=0; i<mBehaviours.Count; i++)
		{
			mBehaviours[i].SetStartInfo( flag );
		}
	}

	public bool Leave
	{
		get { return mIsLeave; }
	}

	public string Name
	{
		get { return mName; }
	}

	public List<Link> Links
	{
		get { return mLinks; }
	}

	public void Create(State state, GameObject owner)
	{
		state.mName = mName;
		// The links list is the template's own list object, so clones share it.
		state.mLinks = mLinks;
		foreach (BehaviourInterface b in mBehaviours)
		{
			BehaviourInterface behaviour = b.Create(owner);
			state.mBehaviours.Add(behaviour);
		}
		state.mIsLookAt = mIsLookAt;
		state.mIsClose = mIsClose;
		state.mOwnerManager = (AllPetManager)owner.GetComponent("AllPetManager");
	}
}


public class InstructionData
{
	public string InstructionName;
	public float Time;
	public ArrayList datas = new ArrayList();
}

public class StateMessageData
{
	public string Name;
	public ArrayList datas = new ArrayList();
}

public class AnimDes
{
	public string Name;
	public int LoopTime;
}

public class AnimInfo
{
	public string Name;
	public int LoopTime;
	public bool Trail;
	public bool Displace; // 标记该动画是否有位移
	public bool FDisplace =false;
	public bool IsOnlyPlay = false; // 只是播放而已
	public List<ExpressionAnimInfo> expressionAnims;
}

public class ExpressionAnimInfo
{
	public string ExpressionName;
	public int ExpressionTime;
	public int StartFrame;
	public int EndFrame;
	private int mCurrentFrame;
	private int mRandomFrame;

	/// <summary>
	/// Only elements named expression are read; looptime, start and end must be integers.
	/// </summary>
	public void LoadXml(XmlElement element)
	{
		if (element.Name == "expression")
		{
			ExpressionName = element.GetAttribute("name");
			ExpressionTime = int.Parse(element.GetAttribute("looptime"));
			StartFrame = int.Parse(element.GetAttribute("start"));
			EndFrame = int.Parse(element.GetAttribute("end"));
		}
	}

	public void Start(GameObject owner)
	{
		mCurrentFrame = 0;
		// Unity's integer Random.Range excludes the upper bound, so start 2 and end 5 picks 2, 3
		// or 4.
		mRandomFrame = Random.Range(StartFrame, EndFrame);
	}

	public void Update(GameObject owner)
	{
		// Each Update call counts as one frame; with a picked frame of 3, calls 0 to 3 restart the
		// expression if it is not playing, and later calls do nothing.
		if (mRandomFrame >= mCurrentFrame)
		{
			if (!owner.animation.IsPlaying(ExpressionName))
			{
				owner.animation[ExpressionName].layer = 7;
				owner.animation[ExpressionName].wrapMode = WrapMode.Once;
				owner.animation.CrossFade(ExpressionName ,0.1f);
			}
		}
		mCurrentFrame ++;
	}

	/// <summary>
	/// Plays the expression at once on layer 7, without the frame window used by Update.
	/// </summary>
	public void Play(GameObject owner)
	{
		owner.animation[ExpressionName].layer = 7;
		owner.animation[ExpressionName].wrapMode = WrapMode.Once;
		owner.animation.CrossFade(ExpressionName ,0.1f);
	}

	public void End(GameObject owner)
	{
	}
}

/// <summary>
/// Holds a clip name and the range [Min, Max] in seconds for a random delay; TimePoint stores the
/// delay last drawn.
/// </summary>
public class AnimRandom
{
	public string Name;
	public float Max;
	public float Min;
	public float TimePoint;
}
