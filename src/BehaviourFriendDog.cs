/*
 * Runs a frame-by-frame state machine that turns a dog toward a friend's dog, walks or runs it to
 * within 4 units, then plays a configured chain of interaction clips. Create fills in the owner's
 * pet manager, animation and transforms, and it must run before Start, which takes the target from
 * the pet manager and enters idle. Update returns true while the behaviour continues and false
 * once the last interaction clip has run. LateUpdate re-places the parent after turn clips, and
 * flags on both pet managers coordinate readiness and movement with other code.
 */
using System;
using System.Collections;
using System.Xml;
using UnityEngine;

public class BehaviourFriendDog : BehaviourInterface
{
    /// <summary>
    /// Current state. Every change goes through ChangeState, which plays the state's entry clip and
    /// resets mStateTime.
    /// </summary>
    private BehaviourFriendDog.INTERACT_STATE_DOG mCurState = BehaviourFriendDog.INTERACT_STATE_DOG.STATE_IDLE;

    /// <summary>
    /// Full-screen copy of the "White BG" object. It is created once, on the first interaction
    /// entered while the selected dog shares this pet's user_id and mMakeDogflag is set, and stays
    /// null otherwise.
    /// </summary>
    private GameObject mMakeDogBlack;

    private UIButton mMakeDogBlackBt;

    private GameObject mTargetDog;

    private BehaviourFriendDog.INTERACT_STATE_DOG mLastState;

    /// <summary>
    /// State that TURN_PRO hands over to once the remaining angle is close enough to the chosen
    /// clip's angle; DIRECTION sets it.
    /// </summary>
    private BehaviourFriendDog.INTERACT_STATE_DOG mNeedTurnState;

    private Vector3 mInteractPos;

    /// <summary>
    /// Cells from FriendDogActionConfig for the current interaction, played in order from
    /// mCurentIndex; End clears the list.
    /// </summary>
    private ArrayList mCurrentAnimList;

    private string mActionName;

    private int mInteractTime;

    private int mCurentIndex;

    /// <summary>
    /// Seconds spent on the current interaction cell; reset to 0 whenever the next cell starts.
    /// </summary>
    private float mCurrentTime;

    private string mCurrenAnim;

    /// <summary>
    /// Loop count of the current cell; the cell is held for its clip length times this value.
    /// </summary>
    private int mCurrenAnimTime;

    /// <summary>
    /// +1 or -1, the side the target lies on, taken from the y of a cross product. It multiplies
    /// every yaw applied while turning and picks the left or right turn clip.
    /// </summary>
    private float mTurnFlag;

    /// <summary>
    /// Name of the turn clip in progress. While that clip plays, LateUpdate records the root bone
    /// each frame; DIRECTION sets it to null.
    /// </summary>
    private string mCurrentTurnState;

    /// <summary>
    /// Set when a turn clip starts. LateUpdate clears it on the first frame the walk clip plays, so
    /// the clip's rotation and root offset are applied exactly once.
    /// </summary>
    private bool mNeedPlace;

    /// <summary>
    /// Seconds since the last ChangeState. Turn states compare it with their clip length, and
    /// TURN_WALK compares it with 0.2.
    /// </summary>
    private float mStateTime;

    /// <summary>
    /// World position of the root bone on the last frame a turn clip played, used to undo the
    /// bone's drift when the parent is re-placed.
    /// </summary>
    private Vector3 mRootPosition;

    /// <summary>
    /// Angle of the chosen turn clip (30, 70 or 135). LateUpdate rotates the parent by this amount
    /// times mTurnFlag.
    /// </summary>
    private float mTurnAngle;

    private float mTotalTurn;

    /// <summary>
    /// Angle the chosen clip will cover. TURN_PRO spins in place until the target is within this
    /// angle plus 5 degrees.
    /// </summary>
    private float mCurrentProTurn;

    private string mLastStateName;

    /// <summary>
    /// Pet manager of the target dog. READY_INT waits until its mCanFriendInter is set.
    /// </summary>
    public AllPetManager targetManager;

    /// <summary>
    /// Pet manager of this dog. Its mCanLookAt, mIsMove, mCanFriendInter and mIsLeaveFriendInteract
    /// flags are written here for other code to read.
    /// </summary>
    public AllPetManager petManager;

    public Animation mOwnerAnim;

    public Transform mOwnerTrans;

    public Transform mParentTransform;

    /// <summary>
    /// Bone at Null/Bip01 under the owner. Its world position measures how far a turn clip has
    /// carried the body.
    /// </summary>
    public Transform mRootBoneTransform;

    private bool mIsStartState;

    private float mHeight;

    /// <summary>
    /// Counts LateUpdate calls; on every sixth call the parent's pitch and roll are cleared.
    /// </summary>
    private int mFrameCount;

    /// <summary>
    /// Seconds since the interaction started, compared against the bonus threshold.
    /// </summary>
    private float mFriendInteractBonusTime;

    /// <summary>
    /// Set once the bonus check has fired, so it fires only once per interaction.
    /// </summary>
    private bool mGetFriendInteractBonus;

    /// <summary>
    /// Needs the fields from Create. ChangeState(IDLE) runs before targetManager is assigned, which
    /// works because the idle entry never reads it.
    /// </summary>
    public void Start(GameObject owner)
    {
        this.mInteractTime = GameDefines.interactAnimTime + 1;
        this.mTargetDog = this.petManager.mFriendTargDog;
        this.mLastStateName = this.petManager.MachineLastName;
        this.petManager.mCanLookAt = false;
        this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_IDLE, owner);
        this.mHeight = this.mParentTransform.position.y;
        // The target's manager is fetched by component name from the target dog object itself;
        // only READY_INT reads it.
        this.targetManager = (AllPetManager)this.mTargetDog.GetComponent("AllPetManager");
    }

    /// <summary>
    /// Returns false only when the interaction clip list has been played through. Otherwise it
    /// returns true, including on every frame when there is no target dog.
    /// </summary>
    public bool Update(GameObject owner)
    {
        return this.UpdateState(owner);
    }

    public void LateUpdate(GameObject owner)
    {
        // While a turn clip plays, only the root bone position is recorded and the parent stays
        // put.
        if (this.mCurrentTurnState != null && this.mOwnerAnim.IsPlaying(this.mCurrentTurnState))
        {
            this.mRootPosition = this.mRootBoneTransform.position;
        }
        else if (this.mNeedPlace && this.mOwnerAnim.IsPlaying("golden_move_walk"))
        {
            // This is the first frame of walking after a turn. The clip's rotation is baked into
            // the parent, then the parent is pulled back by the root bone's horizontal jump, so
            // the body stays where the clip left it.
            this.mNeedPlace = false;
            // Angles other than 70 and 135 fall through to a 30 degree rotation. With mTurnFlag -1
            // and angle 70, the parent yaws by -70.
            if (this.mTurnAngle == 70f)
            {
                this.mParentTransform.Rotate(0f, 70f * this.mTurnFlag, 0f);
            }
            else if (this.mTurnAngle == 135f)
            {
                this.mParentTransform.Rotate(0f, 135f * this.mTurnFlag, 0f);
            }
            else
            {
                this.mParentTransform.Rotate(0f, 30f * this.mTurnFlag, 0f);
            }
            // Difference between the bone now and its last turn-clip position, with y dropped so
            // only ground position changes. For example, if the bone is now at (2,0,5) and was
            // recorded at (2,0,3), the parent moves 2 back along z.
            Vector3 a = this.mRootBoneTransform.position - this.mRootPosition;
            a.y = 0f;
            this.mParentTransform.position = this.mParentTransform.position - a;
        }
        this.mFrameCount++;
        // Every sixth call keeps only the yaw, clearing any pitch and roll the parent has picked
        // up.
        if (this.mFrameCount > 5)
        {
            this.mFrameCount = 0;
            Vector3 euler = new Vector3(0f, this.mParentTransform.rotation.eulerAngles.y, 0f);
            this.mParentTransform.eulerAngles = euler;
        }
    }

    /// <summary>
    /// Drops the interaction list and clears the movement and look-at flags. mCanFriendInter and
    /// mIsLeaveFriendInteract keep their values.
    /// </summary>
    public void End(GameObject owner)
    {
        this.mCurrentAnimList = null;
        this.petManager.mIsMove = false;
        this.petManager.mCanLookAt = false;
    }

    /// <summary>
    /// No XML settings are read; the states use fixed clip names and GameDefines values.
    /// </summary>
    public void LoadXML(XmlElement element)
    {
    }

    public void SetVales(InstructionData data)
    {
    }

    public void SetPathInfo(bool flag)
    {
    }

    public void SetStartInfo(bool flag)
    {
        this.mIsStartState = flag;
    }

    public void SendMessage(StateMessageData data)
    {
    }

    /// <summary>
    /// Plays the new state's entry clip on layer 0, primes that state's data and then records the
    /// state. It always resets mStateTime and turns look-at off; only the INTERATER entry turns
    /// look-at back on.
    /// </summary>
    private void ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG state, GameObject owner)
    {
        this.petManager.mCanLookAt = false;
        this.mStateTime = 0f;
        switch (state)
        {
            // The left clip is used when mTurnFlag is -1 and the right clip otherwise.
            // WrapMode.Once lets UpdateState time the turn by clip length.
            case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_THIRTY:
                this.mTurnAngle = 30f;
                this.mNeedPlace = true;
                if (this.mTurnFlag == -1f)
                {
                    this.mCurrentTurnState = "golden_turn_30_left";
                    this.mOwnerAnim[this.mCurrentTurnState].wrapMode = WrapMode.Once;
                    this.mOwnerAnim[this.mCurrentTurnState].layer = 0;
                    this.mOwnerAnim.Play(this.mCurrentTurnState, PlayMode.StopSameLayer);
                }
                else
                {
                    this.mCurrentTurnState = "golden_turn_30_right";
                    this.mOwnerAnim[this.mCurrentTurnState].wrapMode = WrapMode.Once;
                    this.mOwnerAnim[this.mCurrentTurnState].layer = 0;
                    this.mOwnerAnim.Play(this.mCurrentTurnState, PlayMode.StopSameLayer);
                }
                break;
            // Plays idle once while UpdateState rotates the parent by script until the remaining
            // angle suits the chosen clip.
            case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_PRO:
                this.mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Once;
                this.mOwnerAnim["golden_stand_idle"].layer = 0;
                this.mOwnerAnim.Play("golden_stand_idle", PlayMode.StopSameLayer);
                break;
            case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_BACK:
                // mTurnAngle 135 is the amount LateUpdate later rotates the parent by once walking
                // starts.
                this.mTurnAngle = 135f;
                this.mNeedPlace = true;
                if (this.mTurnFlag == -1f)
                {
                    this.mCurrentTurnState = "golden_turn_180_left";
                    this.mOwnerAnim[this.mCurrentTurnState].wrapMode = WrapMode.Once;
                    this.mOwnerAnim[this.mCurrentTurnState].layer = 0;
                    this.mOwnerAnim.Play(this.mCurrentTurnState, PlayMode.StopSameLayer);
                }
                else
                {
                    this.mCurrentTurnState = "golden_turn_180_right";
                    this.mOwnerAnim[this.mCurrentTurnState].wrapMode = WrapMode.Once;
                    this.mOwnerAnim[this.mCurrentTurnState].layer = 0;
                    this.mOwnerAnim.Play(this.mCurrentTurnState, PlayMode.StopSameLayer);
                }
                break;
            // Unlike the other turns, this one tests for +1 to pick the right clip, so any other
            // value picks the left clip.
            case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_SIXTY:
                this.mTurnAngle = 70f;
                this.mNeedPlace = true;
                if (this.mTurnFlag == 1f)
                {
                    this.mCurrentTurnState = "golden_turn_70_right";
                    this.mOwnerAnim[this.mCurrentTurnState].wrapMode = WrapMode.Once;
                    this.mOwnerAnim[this.mCurrentTurnState].layer = 0;
                    this.mOwnerAnim.Play(this.mCurrentTurnState, PlayMode.StopSameLayer);
                }
                else
                {
                    this.mCurrentTurnState = "golden_turn_70_left";
                    this.mOwnerAnim[this.mCurrentTurnState].wrapMode = WrapMode.Once;
                    this.mOwnerAnim[this.mCurrentTurnState].layer = 0;
                    this.mOwnerAnim.Play(this.mCurrentTurnState, PlayMode.StopSameLayer);
                }
                break;
            // A looping walk, which is also the clip whose start LateUpdate waits for before
            // re-placing the parent after a turn.
            case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_WALK:
                this.mOwnerAnim["golden_move_walk"].wrapMode = WrapMode.Loop;
                this.mOwnerAnim["golden_move_walk"].layer = 0;
                this.mOwnerAnim.Play("golden_move_walk", PlayMode.StopSameLayer);
                break;
            // Resets the walk speed to 1 before crossfading; the next update picks the turn.
            case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_DIRECTION:
                this.mOwnerAnim["golden_move_walk"].speed = 1f;
                this.mOwnerAnim["golden_move_walk"].wrapMode = WrapMode.Loop;
                this.mOwnerAnim["golden_move_walk"].layer = 0;
                this.mOwnerAnim.CrossFade("golden_move_walk", 0.1f, PlayMode.StopSameLayer);
                break;
            case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_IDLE:
                this.mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Loop;
                this.mOwnerAnim["golden_stand_idle"].layer = 0;
                this.mOwnerAnim.CrossFade("golden_stand_idle", 0.1f, PlayMode.StopSameLayer);
                break;
            // Marks the pet manager as moving; the INTERATER entry and End clear the flag.
            case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_MOVE:
                this.mOwnerAnim["golden_move_walk"].wrapMode = WrapMode.Loop;
                this.mOwnerAnim["golden_move_walk"].layer = 0;
                this.mOwnerAnim.CrossFade("golden_move_walk", 0.1f, PlayMode.StopSameLayer);
                this.petManager.mIsMove = true;
                break;
            // Jump clips loop for as long as the matching state lasts.
            case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_BACK:
                this.mOwnerAnim["golden_move_backjump"].wrapMode = WrapMode.Loop;
                this.mOwnerAnim["golden_move_backjump"].layer = 0;
                this.mOwnerAnim.CrossFade("golden_move_backjump", 0.1f, PlayMode.StopSameLayer);
                break;
            case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_FORWARD:
                this.mOwnerAnim["golden_move_frontjump"].wrapMode = WrapMode.Loop;
                this.mOwnerAnim["golden_move_frontjump"].layer = 0;
                this.mOwnerAnim.CrossFade("golden_move_frontjump", 0.1f, PlayMode.StopSameLayer);
                break;
            case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_LEFT:
                this.mOwnerAnim["golden_move_leftjump"].wrapMode = WrapMode.Loop;
                this.mOwnerAnim["golden_move_leftjump"].layer = 0;
                this.mOwnerAnim.CrossFade("golden_move_leftjump", 0.1f, PlayMode.StopSameLayer);
                break;
            case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_RIGHT:
                this.mOwnerAnim["golden_move_rightjump"].wrapMode = WrapMode.Loop;
                this.mOwnerAnim["golden_move_rightjump"].layer = 0;
                this.mOwnerAnim.CrossFade("golden_move_rightjump", 0.1f, PlayMode.StopSameLayer);
                break;
            case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_INTERATER:
                // The overlay and particle appear only when the selected dog has this pet's
                // user_id and mMakeDogflag is set.
                if (newGameMain.instance.selectDogManager.user_id == this.petManager.user_id && newGameMain.instance.selectDogManager.mMakeDogflag)
                {
                    if (this.mMakeDogBlack == null)
                    {
                        // Built once per behaviour from a copy of the scene's "White BG" object
                        // and coloured with XXOO_COLOR. A particle object is spawned at screen
                        // centre, 10 units in front of the GUI camera.
                        this.mMakeDogBlack = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("White BG"));
                        this.mMakeDogBlack.name = "MakeDogBlack";
                        this.mMakeDogBlackBt = this.mMakeDogBlack.GetComponent<UIButton>();
                        Color color = DogsGameDefines.XXOO_COLOR;
                        ((SpriteRoot)this.mMakeDogBlackBt).SetColor(color);
                        GameObject gameObject = HelperTool.NewGameObject("01_Particles/UI/makelove");
                        gameObject.name = "MakeDogParticle";
                        Transform transform = gameObject.transform;
                        Vector3 position = GameObject.Find("EZGUI_Camera").camera.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height / 2, 10f));
                        this.mMakeDogBlack.transform.position = position;
                        transform.position = position;
                    }
                    // On every entry, the first included, the overlay moves to screen centre at
                    // depth 100, farther from the camera than the particle at depth 10.
                    this.mMakeDogBlack.transform.position = GameObject.Find("EZGUI_Camera").camera.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height / 2, 100f));
                }
                // Restarts the bonus timer and allows one new bonus for this interaction.
                this.mGetFriendInteractBonus = false;
                this.mFriendInteractBonusTime = 0f;
                this.petManager.mCanLookAt = true;
                this.mCurrentTime = 0f;
                this.petManager.mIsMove = false;
                // The list is chosen by the manager's mFriendInteractName. It must hold at least
                // one cell, because the first cell is read without a count check and an empty
                // ArrayList throws here.
                this.mCurrentAnimList = FriendDogActionConfig.GetActionList(this.petManager.mFriendInteractName);
                this.mCurentIndex = 0;
                this.mCurrenAnim = ((FriendDogActionConfig.AnimationCell)this.mCurrentAnimList[0]).animationName;
                this.mCurrenAnimTime = ((FriendDogActionConfig.AnimationCell)this.mCurrentAnimList[0]).loopTime;
                // Each cell's clip plays once; UpdateState decides by elapsed time when to move
                // on.
                this.mOwnerAnim[this.mCurrenAnim].wrapMode = WrapMode.Once;
                this.mOwnerAnim[this.mCurrenAnim].layer = 0;
                this.mOwnerAnim.Play(this.mCurrenAnim);
                break;
            case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_READY_INT:
                // Marks this dog as in place for the target's side, then waits in turn for the
                // target's own flag.
                this.petManager.mCanFriendInter = true;
                this.mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Once;
                this.mOwnerAnim["golden_stand_idle"].layer = 0;
                this.mOwnerAnim.Play("golden_stand_idle", PlayMode.StopSameLayer);
                break;
        }
        // Recorded last, so the entry code above still sees the previous state in mCurState.
        this.mCurState = state;
    }

    /// <summary>
    /// Advances mStateTime, then runs the current state's check once; with no target dog, only the
    /// timer changes. Facing checks compare the parent's forward vector with the direction to the
    /// target's parent, both normalized.
    /// </summary>
    private bool UpdateState(GameObject owner)
    {
        this.mStateTime += Time.deltaTime;
        if (this.mTargetDog != null)
        {
            switch (this.mCurState)
            {
                case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_PRO:
                    {
                        // Facing is measured before this frame's rotation, so the stop test lags
                        // by one frame.
                        Vector3 facing = (this.mParentTransform.rotation * Vector3.forward).normalized;
                        Vector3 toTarget = (this.mTargetDog.transform.parent.position - this.mParentTransform.position).normalized;
                        // Spins at 180 degrees per second toward mTurnFlag's side. For example, a
                        // target 100 degrees off gives mCurrentProTurn 70, so spinning stops below
                        // 75 degrees after about 0.14 s.
                        this.mParentTransform.Rotate(0f, 180f * Time.deltaTime * this.mTurnFlag, 0f);
                        this.mTotalTurn += 180f * Time.deltaTime;
                        if (Vector3.Angle(facing, toTarget) < this.mCurrentProTurn + 5f)
                        {
                            this.ChangeState(this.mNeedTurnState, owner);
                        }
                        break;
                    }
                case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_SIXTY:
                    // After the turn clip's length has passed, TURN_WALK finishes the small
                    // remaining angle, and LateUpdate applies the clip's rotation once walking
                    // starts.
                    if (this.mStateTime > this.mOwnerAnim[this.mCurrentTurnState].length)
                    {
                        this.mLastState = BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_SIXTY;
                        this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_WALK, owner);
                    }
                    break;
                case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_THIRTY:
                    if (this.mStateTime > this.mOwnerAnim[this.mCurrentTurnState].length)
                    {
                        this.mLastState = BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_THIRTY;
                        this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_WALK, owner);
                    }
                    break;
                case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_BACK:
                    if (this.mStateTime > this.mOwnerAnim[this.mCurrentTurnState].length)
                    {
                        this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_WALK, owner);
                    }
                    break;
                case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_DIRECTION:
                    {
                        // Clearing the turn clip name stops LateUpdate's root recording until a
                        // new turn clip starts.
                        this.mCurrentTurnState = null;
                        Vector3 facing = (this.mParentTransform.rotation * Vector3.forward).normalized;
                        Vector3 toTarget = (this.mTargetDog.transform.parent.position - this.mParentTransform.position).normalized;
                        float angleToTarget = Vector3.Angle(facing, toTarget);
                        // A positive cross y puts the target to the right in Unity's y-up,
                        // left-handed frame, so the yaw is positive. Otherwise the flag is -1,
                        // which also covers a target dead ahead or directly behind.
                        if (Vector3.Cross(facing, toTarget).y > 0f)
                        {
                            this.mTurnFlag = 1f;
                        }
                        else
                        {
                            this.mTurnFlag = -1f;
                        }
                        // Above 135 degrees the back turn is used, above 70 the 70 clip, and above
                        // 30 the 30 clip. At 30 or less, clips are skipped and the dog spins
                        // straight into TURN_WALK. For example, 50 degrees picks the 30 clip after
                        // spinning to below 35.
                        if (angleToTarget > 135f)
                        {
                            this.mCurrentProTurn = 135f;
                            this.mLastState = BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_BACK;
                            this.mNeedTurnState = BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_BACK;
                            this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_PRO, owner);
                        }
                        else if (angleToTarget > 70f)
                        {
                            this.mCurrentProTurn = 70f;
                            this.mNeedTurnState = BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_SIXTY;
                            this.mLastState = BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_SIXTY;
                            this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_PRO, owner);
                        }
                        else if (angleToTarget > 30f)
                        {
                            this.mCurrentProTurn = 30f;
                            this.mNeedTurnState = BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_THIRTY;
                            this.mLastState = BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_THIRTY;
                            this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_PRO, owner);
                        }
                        else
                        {
                            // With mCurrentProTurn at 0, TURN_PRO spins until the target is within
                            // 5 degrees.
                            this.mCurrentProTurn = 0f;
                            this.mLastState = BehaviourFriendDog.INTERACT_STATE_DOG.STATE_DIRECTION;
                            this.mNeedTurnState = BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_WALK;
                            this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_PRO, owner);
                        }
                        break;
                    }
                case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_TURN_WALK:
                    {
                        Vector3 facing = (this.mParentTransform.rotation * Vector3.forward).normalized;
                        Vector3 toTarget = (this.mTargetDog.transform.parent.position - this.mParentTransform.position).normalized;
                        if (Vector3.Cross(facing, toTarget).y > 0f)
                        {
                            this.mTurnFlag = 1f;
                        }
                        else
                        {
                            this.mTurnFlag = -1f;
                        }
                        // Turns at 90 degrees per second and leaves after about 0.2 s, so roughly
                        // 18 degrees are corrected here; MOVE's 10 degree check catches any
                        // leftover.
                        this.mParentTransform.Rotate(0f, 90f * Time.deltaTime * this.mTurnFlag, 0f);
                        if (Vector3.Angle(facing, toTarget) < 5f || this.mStateTime > 0.2f)
                        {
                            this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_MOVE, owner);
                        }
                        break;
                    }
                case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_IDLE:
                    {
                        // Checks run in a fixed order: facing first (over 5 degrees), then
                        // distance (over 4 units). Only when both pass does it set readiness and
                        // start interacting at once, without waiting for the target.
                        float distanceToTarget = Vector3.Distance(owner.transform.parent.position, this.mTargetDog.transform.parent.position);
                        Vector3 facing = (this.mParentTransform.rotation * Vector3.forward).normalized;
                        Vector3 toTarget = (this.mTargetDog.transform.parent.position - this.mParentTransform.position).normalized;
                        if (Vector3.Angle(facing, toTarget) > 5f)
                        {
                            this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_DIRECTION, owner);
                            return true;
                        }
                        if (distanceToTarget > 4f)
                        {
                            this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_MOVE, owner);
                            return true;
                        }
                        this.petManager.mCanFriendInter = true;
                        this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_INTERATER, owner);
                        break;
                    }
                case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_MOVE:
                    {
                        Vector3 facing = (this.mParentTransform.rotation * Vector3.forward).normalized;
                        Vector3 toTarget = (this.mTargetDog.transform.parent.position - this.mParentTransform.position).normalized;
                        // Drifting more than 10 degrees off sends the dog back to idle, but the
                        // distance logic below still runs in this frame and may change the state
                        // again.
                        if (Vector3.Angle(facing, toTarget) > 10f)
                        {
                            this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_IDLE, owner);
                        }
                        float distanceToTarget = Vector3.Distance(owner.transform.parent.position, this.mTargetDog.transform.parent.position);
                        // Within 4 units the dog stops approaching and waits in READY_INT.
                        if (distanceToTarget >= 4f)
                        {
                            // In the near band, the walk clip is started if needed and then steps
                            // are taken. Each step is a fixed distance per call along the parent's
                            // forward, not scaled by frame time.
                            if (distanceToTarget < GameDefines.distanceToWalk + 4f)
                            {
                                if (!this.mOwnerAnim.IsPlaying("golden_move_walk"))
                                {
                                    this.mOwnerAnim["golden_move_walk"].wrapMode = WrapMode.Loop;
                                    this.mOwnerAnim["golden_move_walk"].layer = 0;
                                    this.mOwnerAnim.CrossFade("golden_move_walk", 0.1f, PlayMode.StopSameLayer);
                                }
                                else
                                {
                                    this.mParentTransform.position = owner.transform.parent.position + owner.transform.parent.rotation * Vector3.forward * GameDefines.walkSpeed;
                                }
                            }
                            else if (distanceToTarget < GameDefines.walkDistance + 4f)
                            {
                                // In the second band, the dog takes a walk step whichever clip is
                                // playing.
                                this.mParentTransform.position = owner.transform.parent.position + owner.transform.parent.rotation * Vector3.forward * GameDefines.walkSpeed;
                            }
                            else if (this.mOwnerAnim.IsPlaying("golden_move_walk"))
                            {
                                // In the far band, a playing walk is crossfaded to run; once walk
                                // is no longer playing, steps use runSpeed.
                                this.mOwnerAnim["golden_move_run"].wrapMode = WrapMode.Loop;
                                this.mOwnerAnim["golden_move_run"].layer = 0;
                                this.mOwnerAnim.CrossFade("golden_move_run", 0.1f, PlayMode.StopSameLayer);
                            }
                            else
                            {
                                this.mParentTransform.position = owner.transform.parent.position + owner.transform.parent.rotation * Vector3.forward * GameDefines.runSpeed;
                            }
                        }
                        else
                        {
                            this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_READY_INT, owner);
                        }
                        break;
                    }
                case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_READY_INT:
                    {
                        // Waits here each frame until the target's manager also reports that it is
                        // ready.
                        if (this.targetManager.mCanFriendInter)
                        {
                            // Closer than 3.5 units, the dog backs away first. Otherwise it faces
                            // the target's parent and starts interacting, so arriving from MOVE it
                            // starts between 3.5 and 4 units away.
                            if (Vector3.Distance(owner.transform.parent.position, this.mTargetDog.transform.parent.position) < 3.5f)
                            {
                                this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_BACK, owner);
                            }
                            else
                            {
                                this.mParentTransform.LookAt(this.mTargetDog.transform.parent);
                                this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_INTERATER, owner);
                            }
                        }
                        break;
                    }
                case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_BACK:
                    // Backs off along its own back direction at 1 unit per second while facing the
                    // target, then returns to READY_INT once more than 3.5 units away.
                    this.mParentTransform.LookAt(this.mTargetDog.transform);
                    this.mParentTransform.position = this.mParentTransform.position + Time.deltaTime * (this.mParentTransform.rotation * Vector3.back);
                    if (Vector3.Distance(this.mParentTransform.position, this.mTargetDog.transform.parent.position) > 3.5f)
                    {
                        this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_READY_INT, owner);
                    }
                    break;
                case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_LEFT:
                    // Side-stepping stops when the dogs are more than 4 units apart or face
                    // opposite ways, shown by a negative dot product of their forward vectors.
                    if (Vector3.Distance(this.mParentTransform.position, this.mTargetDog.transform.parent.position) > 4f)
                    {
                        this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_IDLE, owner);
                    }
                    else
                    {
                        this.mParentTransform.LookAt(this.mTargetDog.transform);
                        // Each call moves InteractTurnSpeed to the side, unscaled by frame time,
                        // relative to the facing that LookAt has just set.
                        this.mParentTransform.position = owner.transform.parent.position + GameDefines.InteractTurnSpeed * (owner.transform.parent.rotation * Vector3.left);
                        Vector3 targetFacing = this.mTargetDog.transform.rotation * Vector3.forward;
                        Vector3 facing = owner.transform.rotation * Vector3.forward;
                        if (Vector3.Dot(targetFacing.normalized, facing.normalized) < 0f)
                        {
                            this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_IDLE, owner);
                        }
                    }
                    break;
                case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_RIGHT:
                    if (Vector3.Distance(this.mParentTransform.position, this.mTargetDog.transform.parent.position) > 4f)
                    {
                        this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_IDLE, owner);
                    }
                    else
                    {
                        this.mParentTransform.LookAt(this.mTargetDog.transform);
                        // Mirrors the left step but moves from the parent's own position along its
                        // right vector, and compares facing against the target's parent.
                        this.mParentTransform.position = this.mParentTransform.position + GameDefines.InteractTurnSpeed * (this.mParentTransform.rotation * Vector3.right);
                        Vector3 targetFacing = this.mTargetDog.transform.parent.rotation * Vector3.forward;
                        Vector3 facing = this.mParentTransform.rotation * Vector3.forward;
                        if (Vector3.Dot(targetFacing.normalized, facing.normalized) < 0f)
                        {
                            this.ChangeState(BehaviourFriendDog.INTERACT_STATE_DOG.STATE_IDLE, owner);
                        }
                    }
                    break;
                case BehaviourFriendDog.INTERACT_STATE_DOG.STATE_INTERATER:
                    {
                        // The overlay's alpha eases toward 1 by 4% of the remaining gap each
                        // frame, so from 0 it goes to 0.04, then 0.0784, and so on.
                        if (this.mMakeDogBlack != null)
                        {
                            float alpha = ((SpriteRoot)this.mMakeDogBlackBt).Color.a;
                            alpha = Mathf.Lerp(alpha, 1f, 0.04f);
                            Color color = DogsGameDefines.XXOO_COLOR;
                            color.a = alpha;
                            ((SpriteRoot)this.mMakeDogBlackBt).SetColor(color);
                        }
                        this.mFriendInteractBonusTime += Time.deltaTime;
                        // The bonus fires once per interaction after FRIENDDOG_INTERACT_TIME
                        // seconds, and only for the pet whose dog_id matches the selected dog.
                        if (this.mFriendInteractBonusTime > DogsGameDefines.FRIENDDOG_INTERACT_TIME && !this.mGetFriendInteractBonus)
                        {
                            this.mGetFriendInteractBonus = true;
                            if (this.petManager.dog_id == newGameMain.instance.selectDogManager.dog_id)
                            {
                                this.petManager.FriendDogBonus();
                            }
                        }
                        this.mCurrentTime += Time.deltaTime;
                        // A cell lasts its clip length times its loop count. For example, a 2 s
                        // clip with loopTime 3 moves on after just over 6 s.
                        if (this.mCurrentTime > this.mOwnerAnim[this.mCurrenAnim].length * this.mCurrenAnimTime)
                        {
                            this.mCurrentTime = 0f;
                            this.mCurentIndex++;
                            // Past the last cell, the manager is told the interaction is over and
                            // returning false ends the behaviour.
                            if (this.mCurentIndex >= this.mCurrentAnimList.Count)
                            {
                                this.petManager.mIsLeaveFriendInteract = true;
                                return false;
                            }
                            this.mCurrenAnim = ((FriendDogActionConfig.AnimationCell)this.mCurrentAnimList[this.mCurentIndex]).animationName;
                            this.mCurrenAnimTime = ((FriendDogActionConfig.AnimationCell)this.mCurrentAnimList[this.mCurentIndex]).loopTime;
                            this.mOwnerAnim[this.mCurrenAnim].wrapMode = WrapMode.Once;
                            this.mOwnerAnim[this.mCurrenAnim].layer = 0;
                            this.mOwnerAnim.Play(this.mCurrenAnim);
                        }
                        break;
                    }
            }
        }
        return true;
    }

    /// <summary>
    /// Builds a fresh instance wired to the owner: its pet manager, animation, transform, parent
    /// and the root bone at Null/Bip01. The parent is the transform that the states move and
    /// rotate.
    /// </summary>
    public BehaviourInterface Create(GameObject owner)
    {
        return new BehaviourFriendDog
        {
            petManager = (AllPetManager)owner.GetComponent("AllPetManager"),
            mOwnerAnim = owner.animation,
            mOwnerTrans = owner.transform,
            mParentTransform = owner.transform.parent,
            mRootBoneTransform = owner.transform.Find("Null/Bip01")
        };
    }

    /// <summary>
    /// The usual flow runs IDLE, DIRECTION, TURN_PRO, a turn clip state, TURN_WALK, MOVE, READY_INT
    /// and then INTERATER, with BACK used to regain distance.
    /// </summary>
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
        STATE_TURN_SIXTY,
        STATE_TURN_WALK,
        STATE_TURN_THIRTY,
        STATE_TURN_PRO,
        STATE_TURN_BACK,
        STATE_READY_INT
    }
}
