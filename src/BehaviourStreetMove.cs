/*
 * Moves a pet's parent transform toward a target point through a state machine that turns, walks
 * or runs, and then stops. SetVales reads the target, the move way and the street type from a
 * "streetmove" instruction. Start then picks the move clip and speed and enters STATE_TURN;
 * because ChangeState reads mTargetLocation, SetVales is expected to run first. Update drives
 * UpdateState each frame, which returns false once STATE_ENDMOVE is reached. LateUpdate bakes a
 * finished turn clip's rotation into the parent and shifts the parent so the root bone stays in
 * place. Create builds an instance bound to an owner's components.
 */
using UnityEngine;
using System.Xml;


public class BehaviourStreetMove : BehaviourInterface
{
	private string mMoveAnim;
	private float mSpeed;
	private Vector3 mTargetLocation;
	private Quaternion mTargetRotation;
	private string mRunAnim;
	private string mWalkAnim;
	private Quaternion mRotation;
	private string mMoveWay;
	
	/// <summary>
	/// Compared against STREET_TYPE constants to choose the path through UpdateState; reset to
	/// STREET_NONE by End and at the top of SetVales.
	/// </summary>
	private int mStreetType;
	
	private MOVE_STATE mCurState;
	private MOVE_STATE mLastState;
	private MOVE_STATE mNeedTurnState;
	/// <summary>
	/// Either +1 or -1, taken from the sign of the y component of cross(forward, direction to
	/// target); it multiplies every yaw rotation and picks the right or left turn clip.
	/// </summary>
	private int mTurnFlag;
	private float mStateTime;
	private string mCurrentTurnState;
	/// <summary>
	/// Last root bone world position sampled while a turn clip was playing; LateUpdate compares
	/// against it once walking starts.
	/// </summary>
	private Vector3 mRootPosition;
	/// <summary>
	/// Set when a turn clip starts and cleared when LateUpdate applies the snap rotation; while it
	/// is set, SetVales ignores new target positions.
	/// </summary>
	private bool mNeedPlace;
	
	private string mLastStateName;
	
	/// <summary>
	/// Holds 30, 70 or 150 from the turn states; LateUpdate turns 70 into a 70° snap, 150 into 135°
	/// and anything else into 30°.
	/// </summary>
	private float mTurnAngle;
	
	/// <summary>
	/// Threshold for STATE_TURN_PRO: the parent keeps spinning until its angle to the target drops
	/// below this value plus 5.
	/// </summary>
	private float mCurrentProTurn;
	private float mCurrentAnimLength;
	
	private bool mRefresh;
	
	/// <summary>
	/// Counts LateUpdate calls so that tilt flattening runs only every sixth call.
	/// </summary>
	private int mFrameCount = 0;
	/// <summary>
	/// Counts UpdateState calls so that the z bounds check runs only every fourth call.
	/// </summary>
	private int mMoveControlFrame = 0;
	
	public Transform mParentTransform;
	
	public Animation mOwnerAnim;
	public AllPetManager mOwnerManager;
	public Transform mOwnerTransform;
	
	public Transform mRootBone;
	
	private bool mIsStartState = false;
	
	private float mHeight;
	
	public void LoadXML(XmlElement element)
	{
		
	}
	
	public void Start(GameObject owner)
	{
		// mMoveWay "run" selects the run clip and runSpeed; any other value, including null,
		// selects walk.
		mRunAnim = "golden_move_run";
		mWalkAnim = "golden_move_walk";
		
		mOwnerManager.mIsInIdle = true;
		if (mMoveWay == "run")
		{
			mMoveAnim = mRunAnim;
			mSpeed = GameDefines.runSpeed;
		}
		else
		{
			mMoveAnim = mWalkAnim;
			mSpeed = GameDefines.walkSpeed;
		}
		
		// STATE_TURN has no case in ChangeState, so this only sets the state; the real turn choice
		// happens on the next UpdateState.
		ChangeState(MOVE_STATE.STATE_TURN, owner);
		
		mOwnerManager.mStopMove = false;
		mLastStateName = mOwnerManager.MachineLastName;
		mHeight = mParentTransform.position.y;
		mMoveControlFrame = 0;
	}
	
	public void ChangeState(MOVE_STATE state, GameObject owner)
	{
		// Recomputed on every state change, measured from the owner's parent position.
		mTargetRotation = Quaternion.LookRotation(mTargetLocation - owner.transform.parent.position, Vector3.up);
		mStateTime = 0;
		switch(state)
		{
		case MOVE_STATE.STATE_TURN_THIRTY:
			mTurnAngle = 30;
			mNeedPlace = true;
			// Turn clips use Clamp so they hold their last frame; UpdateState leaves the state
			// once mStateTime exceeds mCurrentAnimLength.
			if( mTurnFlag == -1 ) 
			{
			mOwnerAnim["golden_turn_30_left"].wrapMode = WrapMode.Clamp;
			mOwnerAnim["golden_turn_30_left"].layer = 0;
			mOwnerAnim.Play( "golden_turn_30_left", PlayMode.StopAll );
			mCurrentTurnState = "golden_turn_30_left";
			mCurrentAnimLength = mOwnerAnim["golden_turn_30_left"].length;
			}
			else
			{
			mOwnerAnim["golden_turn_30_right"].wrapMode = WrapMode.Clamp;
			mOwnerAnim["golden_turn_30_right"].layer = 0;
			mOwnerAnim.Play( "golden_turn_30_right", PlayMode.StopAll );
			mCurrentTurnState = "golden_turn_30_right";
			mCurrentAnimLength = mOwnerAnim["golden_turn_30_right"].length;

			}
			break;
		case MOVE_STATE.STATE_TURN_PRO:
			mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Clamp;
			mOwnerAnim["golden_stand_idle"].layer = 0;
			mOwnerAnim.Play("golden_stand_idle", PlayMode.StopAll);
			break;
		case MOVE_STATE.STATE_TURN_BACK:
			mTurnAngle = 150;
			mNeedPlace = true;
			if( mTurnFlag == -1 ) 
			{
				mOwnerAnim["golden_turn_180_left"].wrapMode = WrapMode.Clamp;
				mOwnerAnim["golden_turn_180_left"].layer = 0;
				mOwnerAnim.Play( "golden_turn_180_left", PlayMode.StopAll );
				mCurrentTurnState = "golden_turn_180_left";
				mCurrentAnimLength = mOwnerAnim["golden_turn_180_left"].length;;
			}
			else
			{
				mOwnerAnim["golden_turn_180_right"].wrapMode = WrapMode.Clamp;
				mOwnerAnim["golden_turn_180_right"].layer = 0;
				mOwnerAnim.Play( "golden_turn_180_right", PlayMode.StopAll );
				mCurrentTurnState = "golden_turn_180_right";
				mCurrentAnimLength = mOwnerAnim["golden_turn_180_right"].length;
			}
			break;
		case MOVE_STATE.STATE_TURN_SIXTY:
			mTurnAngle = 70;
			mNeedPlace = true;
			if( mTurnFlag == 1 )
			{
				mCurrentTurnState = "golden_turn_70_right";
				mCurrentAnimLength = mOwnerAnim["golden_turn_70_right"].length;
				mOwnerAnim["golden_turn_70_right"].wrapMode = WrapMode.Clamp;
				mOwnerAnim["golden_turn_70_right"].layer = 0;
				mOwnerAnim.Play("golden_turn_70_right",PlayMode.StopAll);
			}
			else
			{
				mCurrentTurnState = "golden_turn_70_left";
				mCurrentAnimLength = mOwnerAnim["golden_turn_70_left"].length;
				mOwnerAnim["golden_turn_70_left"].wrapMode = WrapMode.Clamp;
				mOwnerAnim["golden_turn_70_left"].layer = 0;
				mOwnerAnim.Play("golden_turn_70_left",PlayMode.StopAll);
			}
			break;
		// Coming straight from STATE_TURN, where no turn clip played, walk is cross-faded; after a
		// turn clip it cuts in directly with Play.
		case MOVE_STATE.STATE_TURN_WALK:
			mOwnerAnim[mWalkAnim].wrapMode = WrapMode.Loop;
			mOwnerAnim[mWalkAnim].layer = 0;
			if( mLastState == MOVE_STATE.STATE_TURN)
			{
				mOwnerAnim.CrossFade (mWalkAnim, 0.1f, PlayMode.StopAll);
			}
			else
			{
				mOwnerAnim.Play( mWalkAnim, PlayMode.StopAll );
			}
			break;
		case MOVE_STATE.STATE_MOVE:
		case MOVE_STATE.STATE_STREETMOVE:
		case MOVE_STATE.STATE_STREETMOVETOEND:
			mOwnerAnim[mMoveAnim].wrapMode = WrapMode.Loop;
			mOwnerAnim[mMoveAnim].layer = 0;
			mOwnerAnim.CrossFade( mMoveAnim, 0.1f, PlayMode.StopAll );
			break;
		case MOVE_STATE.STATE_STREETTOEND:
		case MOVE_STATE.STATE_TOENDMOVE:
			mOwnerAnim[mWalkAnim].wrapMode = WrapMode.Loop;
			mOwnerAnim[mWalkAnim].layer = 0;
			// Blends from the run or move clip down to walking over GameDefines.runToWalkBlend
			// seconds.
			mOwnerAnim.CrossFade( mWalkAnim, GameDefines.runToWalkBlend, PlayMode.StopAll );
			break;
		case MOVE_STATE.STATE_ENDMOVE:
			mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Loop;
			mOwnerAnim["golden_stand_idle"].layer = 0;
			mOwnerAnim.CrossFade("golden_stand_idle", 0.1f);
			break;
		case MOVE_STATE.STATE_RUN:
			mOwnerAnim["golden_move_run"].wrapMode = WrapMode.Loop;
			mOwnerAnim["golden_move_run"].layer = 0;
			mOwnerAnim.CrossFade("golden_move_run", 0.1f);
			break;
		}
		mCurState = state;
	}
	
	public bool UpdateState(GameObject owner)
	{
		
		// mRefresh is raised by SetVales when a new target arrives. Pass-by restarts in STATE_RUN,
		// mem-with-back re-enters STATE_TURN, and other types keep their state but head for the
		// new target.
		if( mRefresh )
		{
			if( mStreetType == STREET_TYPE.STREET_PASSBY )
			{
				ChangeState(MOVE_STATE.STATE_RUN, owner);
			}
			if( mStreetType == STREET_TYPE.STREET_MEM_WITHBACK )
			{
				ChangeState(MOVE_STATE.STATE_TURN, owner);
			}
			mRefresh = false;
		}
		mStateTime+= Time.deltaTime;
		switch(mCurState)
		{
		case MOVE_STATE.STATE_TURN_PRO:
			// Forward is measured before this frame's 180°/s spin. Example: a 100° target set a
			// threshold of 70, so spinning stops below 75° and the 70° clip covers the rest.
			Vector3 mForward = (mParentTransform.rotation*Vector3.forward).normalized;
			Vector3 mTargetForward = (mTargetLocation-mParentTransform.position).normalized;
			mParentTransform.Rotate(0,180*Time.deltaTime*mTurnFlag,0);
			if(Vector3.Angle(mForward, mTargetForward) < (mCurrentProTurn+5))
			{
				ChangeState(mNeedTurnState, owner);
			}
			break;
		case MOVE_STATE.STATE_TURN_SIXTY:
			if( mStateTime > mCurrentAnimLength)
			{
				mLastState = MOVE_STATE.STATE_TURN_SIXTY;
				ChangeState(MOVE_STATE.STATE_TURN_WALK, owner);
				return true;//refresh control
			}
			break;
		case MOVE_STATE.STATE_TURN_THIRTY:
			if( mStateTime > mCurrentAnimLength)
			{
				mLastState = MOVE_STATE.STATE_TURN_THIRTY;
				ChangeState(MOVE_STATE.STATE_TURN_WALK, owner);
				return true;//refresh control
			}
			break;
		case MOVE_STATE.STATE_TURN_BACK:
			if( mStateTime > mCurrentAnimLength)
			{
				ChangeState(MOVE_STATE.STATE_TURN_WALK, owner);
				return true;//refresh control
			}
			break;
		// Classifies the angle to the target. Above 135 leads to the back turn, above 70 to the
		// 70° clip, above 30 to the 30° clip, and otherwise a plain pre-spin to under 5° then
		// walking. When the previous machine state was "Move", every angle falls through to the
		// last branch.
		case MOVE_STATE.STATE_TURN:
			mCurrentTurnState = null;
			Vector3 mForwards = (mParentTransform.rotation*Vector3.forward).normalized;
			Vector3 mTargetForwards = (mTargetLocation-mParentTransform.position).normalized;
			if(Vector3.Cross(mForwards, mTargetForwards).y>0)
			{
				mTurnFlag = 1;
			}
			else
			{
				mTurnFlag = -1;
			}
			// Pass-by and DIM_NOBACK skip the turn clips entirely; STATE_TURN_RUN has no case in
			// ChangeState, so the current animation keeps playing while the parent spins.
			if( mStreetType == STREET_TYPE.STREET_PASSBY )
			{
				ChangeState(MOVE_STATE.STATE_TURN_RUN, owner);
				return true;//refresh control
			}
			if( mStreetType == STREET_TYPE.STREET_DIM_NOBACK )
			{
				ChangeState(MOVE_STATE.STATE_RUN, owner);
				return true;//refresh control
			}
			if(Vector3.Angle(mForwards, mTargetForwards) > 135 && mLastStateName != "Move" )
			{
				mCurrentProTurn = 135;
				mLastState = MOVE_STATE.STATE_TURN_BACK;
				mNeedTurnState = MOVE_STATE.STATE_TURN_BACK;
				ChangeState(MOVE_STATE.STATE_TURN_PRO, owner);
			}
			else if(Vector3.Angle(mForwards, mTargetForwards) > 70 && mLastStateName != "Move" )
			{
				mCurrentProTurn = 70;
				mNeedTurnState = MOVE_STATE.STATE_TURN_SIXTY;
				mLastState = MOVE_STATE.STATE_TURN_SIXTY;
				ChangeState(MOVE_STATE.STATE_TURN_PRO, owner);
			}
			else if( Vector3.Angle(mForwards, mTargetForwards) > 30 && mLastStateName != "Move" )
			{
				mCurrentProTurn = 30;
				mNeedTurnState = MOVE_STATE.STATE_TURN_THIRTY;
				mLastState = MOVE_STATE.STATE_TURN_THIRTY;
				ChangeState(MOVE_STATE.STATE_TURN_PRO, owner);
			}
			else
			{
				mCurrentProTurn = 0;
				mLastState = MOVE_STATE.STATE_TURN;
				mNeedTurnState = MOVE_STATE.STATE_TURN_WALK;
				ChangeState(MOVE_STATE.STATE_TURN_PRO, owner);
			}
			break;
		case MOVE_STATE.STATE_TURN_RUN:
			mParentTransform.Rotate(0,180*Time.deltaTime*mTurnFlag,0);
			Vector3 mForwardz = (mParentTransform.rotation*Vector3.forward).normalized;
			Vector3 mTargetForwardzz = (mTargetLocation-mParentTransform.position).normalized;
			// Spins at 180°/s until within 15° of the target, then starts running.
			if(Vector3.Angle(mForwardz, mTargetForwardzz) < 15f )
			{
				ChangeState(MOVE_STATE.STATE_RUN, owner);
				return true;
			}
			break;
		case MOVE_STATE.STATE_TURN_WALK:
			// Within 2 units of the target, the move ends without any walking phase.
			if( Vector3.Distance(mParentTransform.position, mTargetLocation) < 2 )
				{
					ChangeState(MOVE_STATE.STATE_ENDMOVE, owner);
					return true;
				}
			Vector3 mForwardc = (mParentTransform.rotation*Vector3.forward).normalized;
			Vector3 mTargetForwardh = (mTargetLocation-mParentTransform.position).normalized;
			// Leaves the walk-in when aligned within 5° or after 0.2 seconds, whichever comes
			// first.
			if(Vector3.Angle(mForwardc, mTargetForwardh) < 5 || mStateTime > 0.2F)
			{
				switch(mStreetType)
				{
				case STREET_TYPE.STREET_NONE:
					ChangeState(MOVE_STATE.STATE_MOVE,owner);
					break;
				case STREET_TYPE.STREET_PASSBY:
					ChangeState(MOVE_STATE.STATE_STREETMOVE,owner);
					break;
				case STREET_TYPE.STREET_MEM_WITHBACK:
					ChangeState(MOVE_STATE.STATE_STREETMOVETOEND,owner);
					break;
				default:
					ChangeState(MOVE_STATE.STATE_MOVE,owner);
					break;
				}
				return true;
			}
			break;
		case MOVE_STATE.STATE_MOVE:
			Vector3 mDistance = mTargetLocation-mParentTransform.position;
			Vector3 mForwarda = mParentTransform.rotation*Vector3.forward;
			mDistance.y = 0;
			mForwarda.y = 0;
			
			// Translates in local space, scaled by deltaTime*50. Example: mSpeed 0.1 at 60 fps
			// moves about 0.083 units per frame.
			mParentTransform.Translate(Vector3.forward*mSpeed*Time.deltaTime*50);
			// The y components were flattened, so an angle over 90° means the target is now
			// behind: an overshoot that also switches to walking out.
			if( Vector3.Distance(mParentTransform.position, mTargetLocation) < GameDefines.distanceToWalk || Vector3.Angle( mForwarda, mDistance) > 90)
			{
				ChangeState(MOVE_STATE.STATE_TOENDMOVE, owner);
			}
			break;
		case MOVE_STATE.STATE_RUN:
			// Measures facing from the owner transform rather than the parent. While more than 10°
			// off, it steers at 250°/s and moves forward 10 units per second.
			Vector3 mForwardb = (mOwnerTransform.rotation*Vector3.forward).normalized;
			Vector3 mTargetForwardb = (mTargetLocation-mParentTransform.position).normalized;
			if(Vector3.Cross(mForwardb, mTargetForwardb).y>0)
			{
				mTurnFlag = 1;
			}
			else
			{
				mTurnFlag = -1;
			}
			if(Vector3.Angle(mForwardb, mTargetForwardb)>10)
			{
				mParentTransform.Rotate(0,5*Time.deltaTime*50*mTurnFlag,0);
			}
			mParentTransform.Translate(Vector3.forward*Time.deltaTime*50*0.2f);
			// Releasing the mouse on the selected pet stops it if it is near the target or past
			// it, otherwise it continues in STATE_MOVE.
			if( GameInput.GetMouseButtonUp(0) && owner == newGameMain.instance.selectPetModel)
			{
				Vector3 mDistanceRun = mTargetLocation-mParentTransform.position;
				Vector3 mForwardRun = mParentTransform.rotation*Vector3.forward;
				mDistanceRun.y = 0;
				mForwardRun.y = 0;
				
				if( Vector3.Distance(mParentTransform.position, mTargetLocation) < GameDefines.distanceToEndMove || Vector3.Angle( mForwardRun, mDistanceRun) > 90)
				{
					ChangeState(MOVE_STATE.STATE_ENDMOVE, owner);
				}
				else
				{
					ChangeState(MOVE_STATE.STATE_MOVE,owner);
				}
			}
			break;
		case MOVE_STATE.STATE_STREETMOVE:
			
			Quaternion mRotationStru = Quaternion.LookRotation(mTargetLocation-mParentTransform.position, Vector3.up);
			// RotateTowards turns at most 0.3° per call regardless of deltaTime, so steering speed
			// follows frame rate.
			mParentTransform.rotation = Quaternion.RotateTowards(mParentTransform.rotation, mRotationStru, 0.3f);
			mParentTransform.Translate(Vector3.forward*mSpeed*Time.deltaTime*50);
			break;
		case MOVE_STATE.STATE_STREETMOVETOEND:
			Quaternion mRotationStruA = Quaternion.LookRotation(mTargetLocation-mParentTransform.position, Vector3.up);
			mParentTransform.rotation = Quaternion.RotateTowards(mParentTransform.rotation, mRotationStruA, 0.3f);
			mParentTransform.Translate(Vector3.forward*mSpeed*Time.deltaTime*50);
			// Switches to a short walk-out within 1 unit of the target.
			if( Vector3.Magnitude(mTargetLocation-mParentTransform.position) < 1 )
			{
				ChangeState(MOVE_STATE.STATE_STREETTOEND, owner);
			}
			break;
		case MOVE_STATE.STATE_STREETTOEND:
			mParentTransform.Translate(Vector3.forward*GameDefines.walkSpeed*Time.deltaTime*50);
			// Walks for 0.2 seconds, then stops.
			if(mStateTime > 0.2)
				ChangeState(MOVE_STATE.STATE_ENDMOVE, owner);
			
			break;
		case MOVE_STATE.STATE_TOENDMOVE:
			
			mParentTransform.Translate(Vector3.forward*Time.deltaTime*GameDefines.walkSpeed*50);
			
			Vector3 mDistanceEnd = mTargetLocation - mParentTransform.position;
			Vector3 mForwardEnd = mParentTransform.rotation*Vector3.forward;
			mDistanceEnd.y = 0;
			mForwardEnd.y = 0;
			
			if( Vector3.Distance(mParentTransform.position, mTargetLocation) < GameDefines.distanceToEndMove || Vector3.Angle( mForwardEnd, mDistanceEnd) > 90)
			{
				ChangeState(MOVE_STATE.STATE_ENDMOVE, owner);
			}
			break;
		case MOVE_STATE.STATE_ENDMOVE:
			// Returns before the frame counter, so an ended move reports false on every later
			// call.
			return false;
		}
		mMoveControlFrame++;
		// On every fourth call, leaving the z range -135 to -102 on the owner forces the move to
		// end.
		if(mMoveControlFrame > 3)
		{
			mMoveControlFrame = 0;
			if(mOwnerTransform.position.z<-135 || mOwnerTransform.position.z>-102 )
			{
				ChangeState(MOVE_STATE.STATE_ENDMOVE, owner);
			}
		}
		return true;
	}
	
	public bool Update(GameObject owner)
	{
		// Reports false when the state machine has ended or when SetStartInfo(true) was called.
		if( !UpdateState(owner) )return false;
		if(mIsStartState)return false;
		return true;
	}
	
	public void End(GameObject owner)
	{
		// Only the street type is reset, so a later SetVales without an int entry leaves it at
		// STREET_NONE.
		mStreetType = STREET_TYPE.STREET_NONE;
	}
	
	public void LateUpdate(GameObject owner)
	{
		// While a turn clip plays, the root bone's position is sampled each frame; once walking
		// takes over, the clip's turn is applied to the parent in one step.
		if (mCurrentTurnState != null && mOwnerAnim.IsPlaying(mCurrentTurnState))
		{
			mRootPosition = mRootBone.position;
		}
		else if (mNeedPlace && mOwnerAnim.IsPlaying(mWalkAnim))
		{
			mNeedPlace = false;
			if( mTurnAngle == 70)
			{
				mParentTransform.Rotate(0, 70*mTurnFlag, 0);
			}
			else if( mTurnAngle == 150)
			{
				mParentTransform.Rotate(0, 135*mTurnFlag, 0);
			}
			else
			{
			mParentTransform.Rotate(0, 30*mTurnFlag, 0);
			}
			// After the snap rotation the root bone has moved. Subtracting its horizontal drift
			// from the last sample puts the root bone back where the clip left it.
			Vector3 mFootPosition = mRootBone.position - mRootPosition;
			
			mFootPosition.y = 0;
			mParentTransform.position = (mParentTransform.position - mFootPosition);
		}
		mFrameCount++;
		// On every sixth call, pitch and roll of the parent are zeroed and only yaw is kept.
		if( mFrameCount > 5)
		{
			mFrameCount = 0;
			Vector3 mOwnerRotation = new Vector3(0, mParentTransform.rotation.eulerAngles.y, 0);
			mParentTransform.eulerAngles = mOwnerRotation;
		}
	}
	
	
	public void SetVales(InstructionData data)
	{
		// Ignores null data and any instruction not named "streetmove".
		if (data == null || data.InstructionName != "streetmove")
		{
			return;
		}
		mStreetType = STREET_TYPE.STREET_NONE;
		// Entries are matched by runtime type, so a repeated type lets the last entry win; the
		// street type is cleared first, so an absent int means STREET_NONE.
		for (int i = 0;i < data.datas.Count; i++)
		{
			if (data.datas[i] is Vector3)
			{
				if(!mNeedPlace)
				{
					mRefresh = true;
					mTargetLocation = (Vector3)(data.datas[i]);
				}
			}
			else if (data.datas[i] is string)
			{
				mMoveWay = (string)(data.datas[i]);
			}
			else if (data.datas[i] is int)
			{
				mStreetType = (int)(data.datas[i]);
			}
		}
	}
	
	public void SetPathInfo(bool flag)
	{
		
	}
	
	public void SetStartInfo(bool flag)
	{
		mIsStartState = flag;
	}
	public void SendMessage(StateMessageData data)
	{
		
	}
	
	public BehaviourInterface Create(GameObject owner)
	{
		BehaviourStreetMove instance = new BehaviourStreetMove();
		instance.mOwnerManager = (AllPetManager)owner.GetComponent("AllPetManager"); ;
		instance.mOwnerAnim = owner.animation;
		instance.mOwnerTransform = owner.transform;
		instance.mParentTransform = owner.transform.parent;
		// Transform.Find returns null if "Null/Bip01" is absent, and LateUpdate dereferences
		// mRootBone.
		instance.mRootBone = owner.transform.Find("Null/Bip01");
		return instance;
	}
}
