/*
 * Drives one pet's approach to another pet and their interaction as a state machine. Start reads
 * the target from the owner's AllPetManager and enters STATE_IDLE. Each Update calls UpdateState,
 * which measures angle and distance between the two pets' parent transforms and moves through
 * ChangeState into turning, walking, backing off, sidestepping or interacting; ChangeState starts
 * each state's clip on layer 0. LateUpdate runs after animation: it records the root bone while a
 * turn clip plays and, once the walk clip takes over, adds the turn's yaw to the parent and
 * cancels the root bone's horizontal drift. Position and rotation are always written to the parent
 * transform, not to the animated object, and the interaction can pull the target pet into a
 * matching response.
 */
using UnityEngine;
using System.Collections;

using System.Xml;

/// <summary>
/// Create returns a new instance bound to one owner. The fields it fills must be set before Start
/// runs, because Start reads petManager and mParentTransform.
/// </summary>
public class BehaviourInteractDog : BehaviourInterface
{

	public enum INTERACT_STATE_DOG
	{
		STATE_MOVE,
		STATE_DIRECTION,
		STATE_IDLE,
		STATE_FORWARD,
		STATE_BACK,
		STATE_LEFT,
		STATE_RIGHT,
		STATE_INTERATER,
		STATE_TURN_SIXTY,	// 转70度
		STATE_TURN_WALK,
		STATE_TURN_THIRTY,	//转30度
		/// <summary>
		/// Pre-rotation: the parent spins at 180 degrees per second toward the target until the
		/// remaining angle falls under mCurrentProTurn plus 5, then switches to mNeedTurnState.
		/// </summary>
		STATE_TURN_PRO,
		/// <summary>
		/// Plays the golden_turn_180 clips but sets mTurnAngle to 135, so LateUpdate adds 135
		/// degrees of yaw.
		/// </summary>
		STATE_TURN_BACK,	//180度
	}
	
	private INTERACT_STATE_DOG mCurState = INTERACT_STATE_DOG.STATE_IDLE;              //当前状态

	// 交互的目标宠物
	private GameObject mTargetDog;

	private INTERACT_STATE_DOG mLastState;			// 上一个状态
	private INTERACT_STATE_DOG mNeedTurnState;		// 要转向的状态
	private Vector3 mInteractPos;					// 交互位置

	/// <summary>
	/// AnimationCell entries for the current action; mCurentIndex walks through them, one clip at a
	/// time.
	/// </summary>
	private ArrayList mCurrentAnimList;
	private string mActionName;
	/// <summary>
	/// Round limits: the interaction ends once mCurrentPlayTime (initiator) or mCurrentInteractTime
	/// (responder) exceeds them at the end of a list.
	/// </summary>
	private int mPlayTime;
	private int mCurrentPlayTime = 0;
	private int mInteractTime;
	private int mCurrentInteractTime = 0;
	private int mCurentIndex = 0;
	/// <summary>
	/// Seconds spent in the current interaction clip, compared against that clip's length.
	/// </summary>
	private float mCurrentTime = 0;
	private string mCurrenAnim;
	private int mCurrenAnimTime;

	/// <summary>
	/// +1 when the target lies to the right (Cross(forward, toTarget).y &gt; 0), which selects the
	/// _right clips and positive yaw in Rotate; -1 otherwise.
	/// </summary>
	private float mTurnFlag;				// 左转右转标示
	/// <summary>
	/// Name of the turn clip last started; LateUpdate samples the root bone while it plays, and
	/// STATE_DIRECTION clears it.
	/// </summary>
	private string mCurrentTurnState;

	public AllPetManager petManager;
	
	public Animation mOwnerAnim;
	public Transform mOwnerTrans;
	public Transform mParentTransform;
	
	//Bip01的骨骼名字
	public Transform mRootBoneTransform;
	
	/// <summary>
	/// Set through SetStartInfo; while true, Update returns false.
	/// </summary>
	private bool mIsStartState = false;

	/// <summary>
	/// Set by the three turn states and consumed exactly once by LateUpdate when the walk clip is
	/// playing.
	/// </summary>
	private bool mNeedPlace;
	private float mStateTime;
	/// <summary>
	/// Root bone world position from the last LateUpdate in which a turn clip was playing; it is
	/// the reference for drift correction.
	/// </summary>
	private Vector3 mRootPosition;
	private float mHeight;
	
	/// <summary>
	/// Only ever assigned 30, 70 or 135, which lets LateUpdate compare it exactly.
	/// </summary>
	private float mTurnAngle;
	private float mTotalTurn;					// 转向的角度
	/// <summary>
	/// Angle that STATE_TURN_PRO stops short of (plus 5 degrees), leaving the rest to the turn
	/// clip.
	/// </summary>
	private float mCurrentProTurn;				// 转向的过度角度

	private string mLastStateName;
	
	//帧数,每一帧都改会有抖动的效果
	private int mFrameCount = 0;

	/// <summary>
	/// Starts with look-at off and enters STATE_IDLE, so the first UpdateState decides between
	/// aiming, moving and interacting.
	/// </summary>
	public void Start (GameObject owner)
	{	
		// Example: with interactAnimTime 2 the limit is 3. The counter reaches 1, 2, 3 and 4 on
		// successive passes, and the test 4 > 3 ends the interaction after the fourth pass.
		mPlayTime = GameDefines.interactAnimTime + 1;
		mInteractTime = GameDefines.interactAnimTime + 1;
		mTargetDog = petManager.mInteractTargetDog;
		mLastStateName = petManager.MachineLastName;


		petManager.mCanLookAt = false;

		ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
		
		mHeight = mParentTransform.position.y;	

	}

	/// <summary>
	/// Advances the state machine once, then returns false while mIsStartState is set and true
	/// otherwise.
	/// </summary>
	public bool Update (GameObject owner)
	{

		UpdateState(owner);
		
		if(mIsStartState)
		    return false;	
		return true;
	}

	public void LateUpdate(GameObject owner)
	{
		// While the turn clip plays, keep overwriting the sample. The last value before the clip
		// ends is where the dog visibly stands after turning.
		if(mCurrentTurnState != null && mOwnerAnim.IsPlaying(mCurrentTurnState))
		{
			mRootPosition = mRootBoneTransform.position;
		}
		// 进行后续处理
		else if (mNeedPlace && mOwnerAnim.IsPlaying("golden_move_walk"))
		{
			// The turn states hand over to STATE_TURN_WALK, which plays the walk clip. The first
			// LateUpdate that sees walk playing therefore bakes the turn into the parent, once.
			mNeedPlace = false;

			// Any angle other than 70 or 135 falls through to the 30 degree rotation.
			if (mTurnAngle == 70f)
			{
				mParentTransform.Rotate(0, 70f * mTurnFlag, 0);
			}
			else if (mTurnAngle == 135f)
			{
				mParentTransform.Rotate(0, 135f * mTurnFlag, 0);
			}
			else
			{
				mParentTransform.Rotate(0, 30f * mTurnFlag, 0);
			}

			// Example: the root bone ended the turn at (2,0,5) and now sits at (2.4,0,4.7). v is
			// (0.4,0,-0.3), and moving the parent by -v returns the bone horizontally to (2,0,5),
			// so the pet stays where the turn clip left it.
			Vector3 v = mRootBoneTransform.position - mRootPosition;

			// Height is left alone, so only horizontal drift is cancelled.
			v.y = 0;
			mParentTransform.position = mParentTransform.position - v;
		}
		
		//在后面把Y轴的值取回来
		mFrameCount++;
		// Every sixth LateUpdate, the parent's rotation is rebuilt from yaw alone, which drops any
		// pitch or roll left by the LookAt calls.
		if(mFrameCount > 5)
		{
			mFrameCount = 0;
			Vector3 euler = new Vector3(0,mParentTransform.rotation.eulerAngles.y,0);
			mParentTransform.eulerAngles = euler;
		}
	}

	/// <summary>
	/// Clears the action list and the round counters and turns off the move and look-at flags.
	/// mShouldEndInteract and mIsInteractState on the manager are left unchanged.
	/// </summary>
	public void End (GameObject owner)
	{
		mCurrentAnimList = null;
		mCurrentPlayTime = 0;
		mCurrentInteractTime = 0;
		petManager.mIsMove = false;
		petManager.mCanLookAt = false;
	}
	
	/// <summary>
	/// LoadXML, SetVales, SetPathInfo and SendMessage have empty bodies, so this behaviour takes no
	/// configuration or messages through them.
	/// </summary>
	public void	LoadXML (XmlElement element)
	{
		
	}
	
	public void	SetVales (InstructionData data)
	{
		
	}
	
	public void	SetPathInfo(bool flag)
	{
		
	}
	

	/// <summary>
	/// Only writes the flag that Update's return value depends on.
	/// </summary>
	public void SetStartInfo (bool flag)
	{
		mIsStartState = flag;
	} 

	public void SendMessage (StateMessageData data)
	{
	}

#region state

	/// <summary>
	/// Every change turns look-at off and zeroes mStateTime. Only STATE_INTERATER turns look-at
	/// back on. UpdateState may call this several times in one frame, for example in STATE_MOVE.
	/// </summary>
	private void ChangeState(INTERACT_STATE_DOG state, GameObject owner)
	{
		petManager.mCanLookAt = false;
		mStateTime = 0;

		switch(state)
		{
		// The clip side follows mTurnFlag: -1 plays left, anything else plays right.
		case INTERACT_STATE_DOG.STATE_TURN_THIRTY:
			mTurnAngle = 30f;
			// 降低根骨骼动画
			mNeedPlace = true;
			if (mTurnFlag == -1)
			{
				mCurrentTurnState = "golden_turn_30_left";
				// WrapMode.Once plays the clip a single time; UpdateState leaves the state once
				// mStateTime passes the clip length.
				mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
				mOwnerAnim[mCurrentTurnState].layer = 0;
				mOwnerAnim.Play(mCurrentTurnState, PlayMode.StopSameLayer);
			}
			else
			{
				mCurrentTurnState = "golden_turn_30_right";
				mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
				mOwnerAnim[mCurrentTurnState].layer = 0;
				mOwnerAnim.Play(mCurrentTurnState, PlayMode.StopSameLayer);
			}
			break;
		// Only holds the idle pose; the actual spinning happens in UpdateState.
		case INTERACT_STATE_DOG.STATE_TURN_PRO:
			//直接拿第一帧进行过渡
			mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Once;
			mOwnerAnim["golden_stand_idle"].layer = 0;
			mOwnerAnim.Play("golden_stand_idle", PlayMode.StopSameLayer);
			break;

		case INTERACT_STATE_DOG.STATE_TURN_BACK:
			mTurnAngle = 135f;
			// 降低根骨骼动画
			mNeedPlace = true;
			if (mTurnFlag == -1)
			{
				mCurrentTurnState = "golden_turn_180_left";
				mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
				mOwnerAnim[mCurrentTurnState].layer = 0;
				mOwnerAnim.Play(mCurrentTurnState, PlayMode.StopSameLayer);
			}
			else
			{
				mCurrentTurnState = "golden_turn_180_right";
				mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
				mOwnerAnim[mCurrentTurnState].layer = 0;
				mOwnerAnim.Play(mCurrentTurnState, PlayMode.StopSameLayer);
			}
			break;
		case INTERACT_STATE_DOG.STATE_TURN_SIXTY:
			mTurnAngle = 70f;
			// 降低根骨骼动画
			mNeedPlace = true;
			if (mTurnFlag == 1)
			{
				mCurrentTurnState = "golden_turn_70_right";
				mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
				mOwnerAnim[mCurrentTurnState].layer = 0;
				mOwnerAnim.Play(mCurrentTurnState, PlayMode.StopSameLayer);
			}
			else
			{
				mCurrentTurnState = "golden_turn_70_left";
				mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
				mOwnerAnim[mCurrentTurnState].layer = 0;
				mOwnerAnim.Play(mCurrentTurnState, PlayMode.StopSameLayer);
			}

			break;
		// Play rather than CrossFade, so the walk clip is playing at once and LateUpdate's
		// placement step fires while mNeedPlace is still set.
		case INTERACT_STATE_DOG.STATE_TURN_WALK:
			//直接拿第一帧进行过渡
			mOwnerAnim["golden_move_walk"].wrapMode = WrapMode.Loop;
			mOwnerAnim["golden_move_walk"].layer = 0;
			mOwnerAnim.Play("golden_move_walk", PlayMode.StopSameLayer);
			break;
		// Resets walk speed to 1 before fading into the walk clip.
		case INTERACT_STATE_DOG.STATE_DIRECTION:
			//直接拿第一帧进行过渡
			mOwnerAnim["golden_move_walk"].speed = 1.0f;
			mOwnerAnim["golden_move_walk"].wrapMode = WrapMode.Loop;
			mOwnerAnim["golden_move_walk"].layer = 0;
			mOwnerAnim.CrossFade("golden_move_walk", 0.1f, PlayMode.StopSameLayer);
			break;

		// Zeroing both round counters means that falling back to idle from an interaction starts
		// the round count over.
		case INTERACT_STATE_DOG.STATE_IDLE:
			mCurrentPlayTime = 0;
			mCurrentInteractTime = 0;
			mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Loop;
			mOwnerAnim["golden_stand_idle"].layer = 0;
			mOwnerAnim.CrossFade("golden_stand_idle", 0.1f, PlayMode.StopSameLayer);
			break;
		case INTERACT_STATE_DOG.STATE_MOVE:
			mOwnerAnim["golden_move_walk"].wrapMode = WrapMode.Loop;
			mOwnerAnim["golden_move_walk"].layer = 0;
			mOwnerAnim.CrossFade("golden_move_walk", 0.1f, PlayMode.StopSameLayer);
			// STATE_INTERATER and End turn mIsMove off again.
			petManager.mIsMove = true;
			break;
		case INTERACT_STATE_DOG.STATE_BACK:
			mOwnerAnim["golden_move_backjump"].wrapMode = WrapMode.Loop;
			mOwnerAnim["golden_move_backjump"].layer = 0;
			mOwnerAnim.CrossFade("golden_move_backjump", 0.1f, PlayMode.StopSameLayer);
			break;
		case INTERACT_STATE_DOG.STATE_FORWARD:
			mOwnerAnim["golden_move_frontjump"].wrapMode = WrapMode.Loop;
			mOwnerAnim["golden_move_frontjump"].layer = 0;
			mOwnerAnim.CrossFade("golden_move_frontjump", 0.1f, PlayMode.StopSameLayer);
			break;
		case INTERACT_STATE_DOG.STATE_LEFT:
			mOwnerAnim["golden_move_leftjump"].wrapMode = WrapMode.Loop;
			mOwnerAnim["golden_move_leftjump"].layer = 0;
			mOwnerAnim.CrossFade("golden_move_leftjump", 0.1f, PlayMode.StopSameLayer);
			break;
		case INTERACT_STATE_DOG.STATE_RIGHT:
			mOwnerAnim["golden_move_rightjump"].wrapMode = WrapMode.Loop;
			mOwnerAnim["golden_move_rightjump"].layer = 0;
			mOwnerAnim.CrossFade("golden_move_rightjump", 0.1f, PlayMode.StopSameLayer);
			break;
		case INTERACT_STATE_DOG.STATE_INTERATER:
			// 开启看向对方
			petManager.mCanLookAt = true;
			// 定时初始化
			mCurrentTime = 0;
			// The target's manager is needed both to invite it and, on the responder side, to read
			// the action it is playing.
			AllPetManager mOtherPetManager = (AllPetManager)mTargetDog.GetComponent("AllPetManager");

			petManager.mIsMove = false;

			// 随机让对方参与交互
			int randomValue = Random.Range(0, 100);
			// Example: with probabilityTargetInteract 30, rolls 0 to 29 invite the target, and
			// only a target in PET_AI or PET_IDLE accepts. The roll repeats each time this state
			// is re-entered to replay a list.
			if (randomValue < GameDefines.probabilityTargetInteract)
			{
				if (mOtherPetManager.curState == AllPetManager._PET_STATE.PET_AI || mOtherPetManager.curState == AllPetManager._PET_STATE.PET_IDLE)
				{
					mOtherPetManager.mShouldEndInteract = false;
					mOtherPetManager.mIsReflectInteract = true;
					mOtherPetManager.mInteractTargetDog = owner;
					mOtherPetManager.ChangePetState(AllPetManager._PET_STATE.PET_INTERACT_DOGS);
				}
			}

			// 不立即结束不能交互
			if (!petManager.mShouldEndInteract)
			{
				// 主动发起交互
				if (!petManager.mIsReflectInteract)
				{
					// 动作开始
					petManager.mIsInteractState = true;
					// 随机动作
					petManager.mCurrentInteractAction = ActionAnimationConfig.GetRandomAction();
					// 读取动作
					mCurrentAnimList = ActionAnimationConfig.GetActionList(petManager.mCurrentInteractAction);

					// With an unknown action, the interaction is flagged to end and no clip
					// starts, but the play counter below still increments.
					if (mCurrentAnimList == null)
					{
						Debug.Log("--- RandomAction error-----" + petManager.mCurrentInteractAction);
						petManager.mShouldEndInteract = true;
						petManager.mIsInteractState = false;
					}

					// 开始播放次数
					mCurrentPlayTime = mCurrentPlayTime + 1;
				}
				else
				{
					// 查出反击的动画
					mCurrentAnimList = ActionAnimationConfig.GetRelativeAction(mOtherPetManager.mCurrentInteractAction);
					
					// The responder picks the clips that match the other pet's current action and
					// counts rounds in mCurrentInteractTime.
					if (mCurrentAnimList == null)
					{
						Debug.Log("--- RelativeAction error-----" + mOtherPetManager.mCurrentInteractAction + "mmmmmmmmmmmmmmmmmmmm");
						petManager.mShouldEndInteract = true;
					}

					mCurrentInteractTime = mCurrentInteractTime + 1;
				}

				// 播放动画
				if (mCurrentAnimList != null)
				{
					// Starts at the first cell. ClampForever holds the clip's last frame, so
					// UpdateState can time the clip by its length before moving on.
					mCurentIndex = 0;	
					mCurrenAnim = ((ActionAnimationConfig.AnimationCell)mCurrentAnimList[mCurentIndex]).animationName;
					mCurrenAnimTime = ((ActionAnimationConfig.AnimationCell)mCurrentAnimList[mCurentIndex]).loopTime;
					mOwnerAnim[mCurrenAnim].wrapMode = WrapMode.ClampForever;
					mOwnerAnim[mCurrenAnim].layer = 0;
					mOwnerAnim.CrossFade(mCurrenAnim, 0.1f, PlayMode.StopSameLayer);
				}
			}
			break;
		}
		
		// Assigned after the switch, so inside a case mCurState still holds the previous state.
		mCurState = state;
	}

	/// <summary>
	/// Every branch needs mTargetDog; with no target, nothing changes. Distances and directions are
	/// taken between parent transforms, because the animated object sits under its parent.
	/// </summary>
	void UpdateState(GameObject owner)
	{
		mStateTime += Time.deltaTime;

		if(mTargetDog != null)
		{

			switch(mCurState)
			{
			// 转一定角度
			case INTERACT_STATE_DOG.STATE_TURN_PRO:
				// Both vectors are read before this frame's Rotate. Example: a target 100 degrees
				// off gives mCurrentProTurn 70, so the pet spins until under 75 degrees remain
				// (about 0.14 s at 180 degrees per second), then plays the 70 degree clip.
				Vector3 turnForward = (mParentTransform.rotation * Vector3.forward).normalized;
				Vector3 targetTurnForward = (mTargetDog.transform.parent.position - mParentTransform.position).normalized;
				mParentTransform.Rotate(0, 180f * Time.deltaTime * mTurnFlag, 0);
				mTotalTurn += 180f * Time.deltaTime;
				if (Vector3.Angle(turnForward, targetTurnForward) < mCurrentProTurn + 5f)
				{
					ChangeState(mNeedTurnState, owner);
				}
				break;

			case INTERACT_STATE_DOG.STATE_TURN_SIXTY:
				// Leaves after one clip length, since the clip was set to WrapMode.Once.
				if (mStateTime > mOwnerAnim[mCurrentTurnState].length)
				{
					mLastState = INTERACT_STATE_DOG.STATE_TURN_SIXTY;
					ChangeState(INTERACT_STATE_DOG.STATE_TURN_WALK, owner);
				}
				break;
				
			case INTERACT_STATE_DOG.STATE_TURN_THIRTY:
				if (mStateTime > mOwnerAnim[mCurrentTurnState].length)
				{
					mLastState = INTERACT_STATE_DOG.STATE_TURN_THIRTY;
					ChangeState(INTERACT_STATE_DOG.STATE_TURN_WALK, owner);
				}
				break;
			
			case INTERACT_STATE_DOG.STATE_TURN_BACK:
				if (mStateTime > mOwnerAnim[mCurrentTurnState].length)
				{
					ChangeState(INTERACT_STATE_DOG.STATE_TURN_WALK, owner);
				}
				break;
				
			case INTERACT_STATE_DOG.STATE_DIRECTION:
				// Clearing the name stops LateUpdate's root sampling until the next turn clip
				// starts.
				mCurrentTurnState = null;
				Vector3 forward = (mParentTransform.rotation * Vector3.forward).normalized;
				Vector3 targetForward = (mTargetDog.transform.parent.position - mParentTransform.position).normalized;
				
				// Vector3.Angle is unsigned (0 to 180); the side comes from the cross product
				// below.
				float angle = Vector3.Angle(forward, targetForward);
				if (Vector3.Cross(forward, targetForward).y > 0)
				{
					mTurnFlag = 1;
				}
				else
				{
					mTurnFlag = -1;
				}
				
				// 转一定角度
				if (angle > 135f)
				{
					// Bands: above 135 the 180 clip, above 70 the 70 clip, above 30 the 30 clip.
					// Example: 50 degrees pre-rotates to under 35, then plays the 30 degree clip.
					mCurrentProTurn = 135f;
					mLastState = INTERACT_STATE_DOG.STATE_TURN_BACK;
					mNeedTurnState = INTERACT_STATE_DOG.STATE_TURN_BACK;
					ChangeState(INTERACT_STATE_DOG.STATE_TURN_PRO, owner);
				}
				else if (angle > 70f)
				{
					mCurrentProTurn = 70f;
					mNeedTurnState = INTERACT_STATE_DOG.STATE_TURN_SIXTY;
					mLastState = INTERACT_STATE_DOG.STATE_TURN_SIXTY;
					ChangeState(INTERACT_STATE_DOG.STATE_TURN_PRO, owner);
				}
				else if (angle > 30f)
				{
					mCurrentProTurn = 30f;
					mNeedTurnState = INTERACT_STATE_DOG.STATE_TURN_THIRTY;
					mLastState = INTERACT_STATE_DOG.STATE_TURN_THIRTY;
					ChangeState(INTERACT_STATE_DOG.STATE_TURN_PRO, owner);
				}
				else
				{
					// With a threshold of 0, STATE_TURN_PRO spins until within 5 degrees and then
					// goes straight to STATE_TURN_WALK with no turn clip.
					mCurrentProTurn = 0;
					mLastState = INTERACT_STATE_DOG.STATE_DIRECTION;
					mNeedTurnState = INTERACT_STATE_DOG.STATE_TURN_WALK;
					ChangeState(INTERACT_STATE_DOG.STATE_TURN_PRO, owner);
				}
				break;

			case INTERACT_STATE_DOG.STATE_TURN_WALK:
				// Turns at 90 degrees per second for at most 0.2 s (about 18 degrees) or until
				// within 5 degrees, then switches to STATE_MOVE.
				Vector3 turnForwardWalk = (mParentTransform.rotation * Vector3.forward).normalized;
				Vector3 targetTurnForwardWalk = (mTargetDog.transform.parent.position - mParentTransform.position).normalized;
				
				if (Vector3.Cross(turnForwardWalk, targetTurnForwardWalk).y > 0)
				{
					mTurnFlag = 1;
				}
				else
				{
					mTurnFlag = -1;
				}
				
				mParentTransform.Rotate(0, 90f * Time.deltaTime * mTurnFlag, 0);
				
				if (Vector3.Angle(turnForwardWalk, targetTurnForwardWalk) < 5f || mStateTime > 0.2f)
				{
					ChangeState(INTERACT_STATE_DOG.STATE_MOVE, owner);
				}
				break;
				
			case INTERACT_STATE_DOG.STATE_IDLE:

				// 参数计算
				float distance = Vector3.Distance(owner.transform.parent.position, mTargetDog.transform.parent.position);
				
				// Priority order: first face the target within 5 degrees, then bring the distance
				// into the 3 to 4 band, and only then compare headings.
				Vector3 tempForward = (mParentTransform.rotation * Vector3.forward).normalized;
				Vector3 tempTargetForward = (mTargetDog.transform.parent.position - mParentTransform.position).normalized;
				
				// 方向是否正确
				if (Vector3.Angle(tempForward, tempTargetForward) > 5f)
				{		
					ChangeState(INTERACT_STATE_DOG.STATE_DIRECTION, owner);
				}
				else if (distance > 4f)
				{
					ChangeState(INTERACT_STATE_DOG.STATE_MOVE, owner);
				}
				else if (distance < 3f)
				{
					ChangeState(INTERACT_STATE_DOG.STATE_BACK, owner);
				}
				else
				{
					// When both headings point the same general way (dot > 0), the pet sidesteps,
					// with the side chosen by the cross product's sign. When they oppose, the
					// interaction starts.
					Vector3 targetForwardState = mTargetDog.transform.parent.rotation * Vector3.forward;
					Vector3 forwardState = mParentTransform.rotation * Vector3.forward;
					
					
					// 检测方向是否正确
					if (Vector3.Dot(targetForwardState.normalized, forwardState.normalized) > 0)
					{
						if (Vector3.Cross(targetForwardState, forwardState).normalized.y < 0)
						{
							ChangeState(INTERACT_STATE_DOG.STATE_RIGHT, owner);
						}
						else
						{
							ChangeState(INTERACT_STATE_DOG.STATE_LEFT, owner);
						}
					}
					else
					{
						ChangeState(INTERACT_STATE_DOG.STATE_INTERATER, owner);
					}
				}
				break;
				
			case INTERACT_STATE_DOG.STATE_MOVE:
				Vector3 tempForwardMove = (mParentTransform.rotation * Vector3.forward).normalized;
				Vector3 tempTargetForwardMove = (mTargetDog.transform.parent.position - mParentTransform.position).normalized;
				
				// 方向是否正确
				if (Vector3.Angle(tempForwardMove, tempTargetForwardMove) > 10f)
				{
					// More than 10 degrees off drops back to STATE_IDLE, which re-aims through
					// STATE_DIRECTION. The code below still runs this frame and may change state
					// again.
					ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
				}

				// LookAt runs only while the manager's CurrentSMState is "Move".
				if(petManager.CurrentSMState == "Move")
				{				
					mParentTransform.LookAt(mTargetDog.transform);
				}

				// 参数计算
				float directionDistance = Vector3.Distance(owner.transform.parent.position, mTargetDog.transform.parent.position);

				

				// With distance d: d under 4 returns to idle. Below distanceToWalk + 4 the pet
				// walks, starting the walk clip first. Below walkDistance + 4 it walks without
				// checking the clip. Farther away it switches walk to run and then moves at
				// runSpeed.
				if (directionDistance >= 4f)
				{
					if (directionDistance < GameDefines.distanceToWalk + 4f)
					{
						if (!mOwnerAnim.IsPlaying("golden_move_walk"))
						{
							mOwnerAnim["golden_move_walk"].wrapMode = WrapMode.Loop;
							mOwnerAnim["golden_move_walk"].layer = 0;
							mOwnerAnim.CrossFade("golden_move_walk", 0.1f, PlayMode.StopSameLayer);
						}
						else
						{
							// The step is speed × 50 × deltaTime along the parent's heading.
							// Example: walkSpeed 0.02 at 60 fps gives 0.02 × 50 / 60 ≈ 0.017 units
							// per frame.
							mParentTransform.position = owner.transform.parent.position + owner.transform.parent.rotation * Vector3.forward * GameDefines.walkSpeed * 50f * Time.deltaTime;
						}
					}
					else if (directionDistance < GameDefines.walkDistance + 4f)
					{							
						mParentTransform.position = owner.transform.parent.position + owner.transform.parent.rotation * Vector3.forward * GameDefines.walkSpeed * 50f * Time.deltaTime;
					}
					else
					{
						// Run is only started from a playing walk clip, and the pet does not move
						// on the frame the clip switches.
						if (mOwnerAnim.IsPlaying("golden_move_walk"))
						{
							mOwnerAnim["golden_move_run"].wrapMode = WrapMode.Loop;
							mOwnerAnim["golden_move_run"].layer = 0;

							mOwnerAnim.CrossFade("golden_move_run", 0.1f, PlayMode.StopSameLayer);
						}
						else
						{
							mParentTransform.position = owner.transform.parent.position + owner.transform.parent.rotation * Vector3.forward * GameDefines.runSpeed * 50f * Time.deltaTime;
						}
					}

				}
				else
				{
					ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
				}
				break;
				
			case INTERACT_STATE_DOG.STATE_BACK:
				// Backs away at 1 unit per second while facing the target, until more than 3 units
				// apart.
				mParentTransform.LookAt(mTargetDog.transform);
				mParentTransform.position = mParentTransform.position + Time.deltaTime * (mParentTransform.rotation * Vector3.back);
							
				if (Vector3.Distance(mParentTransform.position, mTargetDog.transform.parent.position) > 3f)
				{
					ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
				}
				break;
				
			case INTERACT_STATE_DOG.STATE_FORWARD:
				// 这个函数永远不会执行到
				// 要执行这个状态那么就肯定会满足上一个状态
				break;
				
			// Returns to idle if more than 4 units away or once the headings oppose; otherwise it
			// faces the target and steps sideways.
			case INTERACT_STATE_DOG.STATE_LEFT:
				if (Vector3.Distance(mParentTransform.position, mTargetDog.transform.parent.position) > 4f)
				{
					ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
				}
				else
				{
					// 转头
					mParentTransform.LookAt(mTargetDog.transform);
					// Each frame moves InteractTurnSpeed units to the left of the owner parent's
					// heading after LookAt; the step is not multiplied by deltaTime.
					mParentTransform.position = owner.transform.parent.position + GameDefines.InteractTurnSpeed * (owner.transform.parent.rotation * Vector3.left);
					
					Vector3 targetTempForwardState = mTargetDog.transform.rotation * Vector3.forward;
					Vector3 tempForwardState = owner.transform.rotation * Vector3.forward;
					
					// 检测方向是否正确
					if (Vector3.Dot(targetTempForwardState.normalized, tempForwardState.normalized) < 0)
					{
						ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
					}
				}
				break;
				
			case INTERACT_STATE_DOG.STATE_RIGHT:
				if (Vector3.Distance(mParentTransform.position, mTargetDog.transform.parent.position) > 4f)
				{
					ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
				}
				else
				{
					// 转头
					mParentTransform.LookAt(mTargetDog.transform);
					mParentTransform.position = mParentTransform.position + GameDefines.InteractTurnSpeed * (mParentTransform.rotation * Vector3.right);
					
					Vector3 targetTempForwardState = mTargetDog.transform.parent.rotation * Vector3.forward;
					Vector3 tempForwardState = mParentTransform.rotation * Vector3.forward;
					
					// 检测方向是否正确
					if (Vector3.Dot(targetTempForwardState.normalized, tempForwardState.normalized) < 0)
					{
						ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
					}
				}
					break;
				
				case INTERACT_STATE_DOG.STATE_INTERATER:
					// 更新完成后结束
					mCurrentTime = mCurrentTime + Time.deltaTime;
					// Each clip is timed by its length. If the target has moved more than 4 units
					// away, the pet returns to idle, which resets the round counters.
					if (mCurrentTime > owner.animation[mCurrenAnim].length)
					{
						// 位置重置
						if (Vector3.Distance(mParentTransform.position, mTargetDog.transform.parent.position) > 4f)
						{
							mCurrentTime = 0;
							ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
							break;
						}				
						else
						{
							mCurrentTime = 0;

							mCurentIndex = mCurentIndex + 1;
							// After the last cell, the pet either flags the end on the manager and
							// sets no new state, or replays the list through ChangeState, which
							// rolls the invitation again and bumps the round counter.
							if (mCurentIndex >= mCurrentAnimList.Count)
							{
								if (mCurrentPlayTime > mPlayTime || mCurrentInteractTime > mInteractTime)
								{
									petManager.mShouldEndInteract = true;
									petManager.mIsInteractState = false;
									petManager.mCurrentInteractAction = null;
									break;
								}


								// 动画完成再次播放
								mCurentIndex = 0;
								ChangeState(INTERACT_STATE_DOG.STATE_INTERATER, owner);
							}
							else
							{
								// The next cell is cross-faded in with the same settings as the
								// first, and its timer restarts.
								mCurrenAnim = ((ActionAnimationConfig.AnimationCell)mCurrentAnimList[mCurentIndex]).animationName;
								mCurrenAnimTime = ((ActionAnimationConfig.AnimationCell)mCurrentAnimList[mCurentIndex]).loopTime;
								mOwnerAnim[mCurrenAnim].wrapMode = WrapMode.ClampForever;
								mOwnerAnim[mCurrenAnim].layer = 0;
								mOwnerAnim.CrossFade(mCurrenAnim, 0.1f, PlayMode.StopSameLayer);
								mCurrentTime = 0;
							}
						}
					}
				break;
			}
		}
	}
	
#endregion
	
	/// <summary>
	/// Builds a new instance wired to the owner's AllPetManager, Animation, transform and parent,
	/// plus the root bone found at "Null/Bip01"; this instance's own fields are not touched.
	/// </summary>
	public BehaviourInterface Create (GameObject owner)
	{
		BehaviourInteractDog behaviour = new BehaviourInteractDog();
		behaviour.petManager = (AllPetManager)owner.GetComponent("AllPetManager");
		behaviour.mOwnerAnim = owner.animation;
		behaviour.mOwnerTrans = owner.transform;
		behaviour.mParentTransform = owner.transform.parent;
		
		behaviour.mRootBoneTransform = owner.transform.Find("Null/Bip01");
		
		return behaviour;
	}
}
