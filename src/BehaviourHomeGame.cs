/*
 * Drives a pet through a disc-fetch mini-game, one Update call per frame, as a state machine over
 * _STATE. The pet walks to a start point and idles facing the camera. After a throw it waits out a
 * delay and chases the toy on the ground plane. It catches the toy by jumping or dashing,
 * depending on the toy's height, then plays a happy animation, runs to a drop point and waits for
 * a click on itself to walk back. SetVales must supply the toy before Start, which reads
 * toy.collider and faces currentTarget. SendMessage events from other objects move the machine
 * between states. Time stamps shared between states time the transitions and tell a catch from a
 * miss.
 */
using UnityEngine;
using System;
using System.Xml;

public class BehaviourHomeGame : BehaviourInterface
{
    /// <summary>
    /// Stages of the fetch cycle; each value has a case in Update, and the pet moves to the next
    /// stage either inside Update or through SendMessage, checkCatched and showingToy.
    /// </summary>
    public enum _STATE
    {
        INIT_MINI_GAME,
        IDLE,
        CHECK_START_RUNNING,
        FOLLOWING,
        CATCHING_WAY_JUMP,
        CATCHING_WAY_RUN,
        CATCHING_MISS,
        GET_TOY_BY_WAY_JUMP,
        JUMP_TO_GROUND,
        JUMP_TO_GROUND01,
        GET_TOY_BY_WAY_DASH,
        HAPPY_WITH_TOY_DISCBITE,
        HAPPY_WITH_TOY_LIEDOWN_01,
        HAPPY_WITH_TOY_LIEDOWN_02,
        HAPPY_WITH_TOY_LIEDOWN_03,
        TURN_TO_MASTER,
        RETURN_TO_MASTER,
        WAITING,
        RETURN_TO_IDLE,
        TMP_TURN_TO_TOY,
        BOTH_DRAGGING_START,
        BOTH_DRAGGING,
        BOTH_DRAGGING_END
    }
    /// <summary>
    /// Sub-phase of the chase; it is set to RUN_READY when the chase begins.
    /// </summary>
    private enum _RUNTARGET
    {
        RUN_READY,
        RUN_ROT,
        RUN_TO
    }
    /// <summary>
    /// Set through SetStartInfo; while true, Update returns false instead of true.
    /// </summary>
    private bool mIsStartState;
    /// <summary>
    /// Time.time of the most recent catch, starting at 0. After a landing it is compared with
    /// toyStartFlyingTime to tell a catch from a miss, and with dogHoldToyTime to keep the toy for
    /// a while.
    /// </summary>
    private float dogGetToyTime;
    /// <summary>
    /// Minimum seconds between a catch and the run back, counted from dogGetToyTime.
    /// </summary>
    private float dogHoldToyTime = 3f;
    /// <summary>
    /// Time.time when the idle or expect animation last started; IDLE replays the expect clip once
    /// more than FBGAMEDEFINES.expect_ani_sec has passed since then.
    /// </summary>
    private float animationStartTime;
    GameObject currentTarget;
    /// <summary>
    /// Time.time of the latest ToyStartFlying message; it is the reference point for the start
    /// delay and for catch detection.
    /// </summary>
    private float toyStartFlyingTime;
    /// <summary>
    /// Value carried by ToyStartFlying; a larger value shortens the start delay by toyAttract/100
    /// seconds.
    /// </summary>
    private float toyAttract;
    /// <summary>
    /// Degrees the mouth point was turned about its local x axis by openMouth, kept so that
    /// closeMouth and OnDestroy can turn it back by the same amount.
    /// </summary>
    private float mouthAngleOffset;

    //Attribute
    GameObject toy;
    private float catchJumpDistance;
    private float catchDashDistance;
    //nodes
    Transform mouthLinkPoint;
    //process data

    Vector2 myPositionV2;
    /// <summary>
    /// Toy position projected onto the ground plane (x, z), so the chase distance ignores the toy's
    /// height.
    /// </summary>
    Vector2 targetPositionV2;
    /// <summary>
    /// Holds the pet's y position recorded in Start; a jump ends once the pet falls back to this
    /// height.
    /// </summary>
    float mDistance;
    /// <summary>
    /// Passed to PetMoveToIngoreY as moveDistance: beyond arrival radius plus this value the pet
    /// runs, and inside it the pet walks.
    /// </summary>
    float startWalkDistance = FBGAMEDEFINES.startWalkDistance;

    float runSpeed = FBGAMEDEFINES.runSpeed;
    float turnSpeed = FBGAMEDEFINES.turnSpeed;
    float walkTurnSpeed = FBGAMEDEFINES.walkTurnSpeed;

    /// <summary>
    /// Ground distance to the toy at which FOLLOWING stops running and picks a catch method.
    /// </summary>
    float startFollowDistance = FBGAMEDEFINES.startFollowDistance;

    /// <summary>
    /// Toy heights that pick the catch: below catch1Y the pet dashes, and strictly between catch2Y1
    /// and catch2Y2 it jumps; at any other height it keeps creeping forward.
    /// </summary>
    float catch1Y = FBGAMEDEFINES.catch1Y;
    float catch2Y1 = FBGAMEDEFINES.catch2Y1;
    float catch2Y2 = FBGAMEDEFINES.catch2Y2;

    float walkSpeed = FBGAMEDEFINES.walkSpeed;
    float jumpUpSpeed = FBGAMEDEFINES.jumpUpSpeed;
    float jumpDownSpeed = FBGAMEDEFINES.jumpDownSpeed;
    float dashSpeed = FBGAMEDEFINES.dashSpeed;

    /// <summary>
    /// Lower obedience lengthens the wait before the chase in checkStartRunning.
    /// </summary>
    float skill_obedient = FBGAMEDEFINES.default_skill_obedient;
    private _RUNTARGET runState;
    /// <summary>
    /// Public so other code can read the stage; Start overwrites this initial IDLE with
    /// INIT_MINI_GAME.
    /// </summary>
    public _STATE state = _STATE.IDLE;
    public BehaviourHomeGame()
    {

    }

    public void LoadXML(System.Xml.XmlElement element)
    {
    }

    /// <summary>
    /// Returns a fresh instance and ignores owner, so toy and the other settings must be given to
    /// the new object through SetVales.
    /// </summary>
    public BehaviourInterface Create(GameObject owner)
    {
        BehaviourHomeGame script = new BehaviourHomeGame();
        return script;
    }
    /// <summary>
    /// Needs toy and currentTarget set beforehand, since it reads toy.collider and turns toward
    /// currentTarget right away.
    /// </summary>
    public void Start(GameObject owner)
    {
        state = _STATE.INIT_MINI_GAME;
        // Fixed bone path inside the selected pet model; the transform found here serves as the
        // catch point and is passed to the toy on a catch.
        mouthLinkPoint = newGameMain.instance.selectPetModel.transform.Find("Null/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Spine2/Bip01 Neck/Bip01 Neck1/Bip01 Head/Mouth Point");
        animationStartTime = Time.time;

        // Keeps the physics engine from colliding the toy with the pet's body, so the pet can
        // reach and carry it without pushing it away.
        Physics.IgnoreCollision(toy.collider, owner.transform.parent.gameObject.collider);

        updateDirectonToTarget(currentTarget, turnSpeed, true, owner);

        // Ground height captured once here; GET_TOY_BY_WAY_JUMP compares the falling pet against
        // it.
        mDistance = owner.transform.parent.position.y;
        owner.animation["golden_stand_idle"].wrapMode = WrapMode.Loop;
        owner.animation["golden_stand_idle"].layer = 0;
        owner.animation.CrossFade("golden_stand_idle", 0.3f);
    }
    /// <summary>
    /// 状态切换
    /// </summary>
    public bool Update(GameObject owner)
    {


        // With no toy nothing moves and the state stays as it is; the call just returns true.
        if (!toy)
        {
            return true;
        }
        //小狗需要知道玩具的存在
        myPositionV2 = new Vector2(owner.transform.parent.position.x, owner.transform.parent.position.z);
        targetPositionV2 = new Vector2(toy.transform.position.x, toy.transform.position.z);

        // Horizontal distance only; FOLLOWING checks the toy's height separately against the catch
        // bands.
        float distance = Vector2.Distance(targetPositionV2, myPositionV2);

        switch (state)
        {
            case _STATE.INIT_MINI_GAME://小狗需要从教练处走到一个点
                // Looked up by name on each frame of this state; PetMoveTo reports arrival within
                // 4 units, and only then does idling start.
                GameObject point1 = GameObject.Find("DogInitObj");
                if (PetMoveTo(point1.transform, 4f, owner))
                {
                    owner.animation["golden_stand_idle"].wrapMode = WrapMode.Loop;
                    owner.animation["golden_stand_idle"].layer = 0;
                    owner.animation.CrossFade("golden_stand_idle", 0.1f);
                    state = _STATE.IDLE;
                }
                break;
            case _STATE.IDLE:
                // Plays the expect clip once each time expect_ani_sec has passed since the last
                // start, then restarts the timer.
                if (Time.time - animationStartTime > FBGAMEDEFINES.expect_ani_sec)
                {
                    owner.animation["golden_stand_expect"].wrapMode = WrapMode.Once;
                    owner.animation["golden_stand_expect"].layer = 0;
                    owner.animation.CrossFade("golden_stand_expect", 0.1f);
                    animationStartTime = Time.time;
                }
                //光圈边框增加
                if (!owner.animation.IsPlaying("golden_stand_expect"))
                {
                    (owner.GetComponent("AllPetManager") as AllPetManager).IncreaseEffect();
                    // On every frame that the expect clip is not playing, the idle loop is
                    // crossfaded again after the effect increase above.
                    owner.animation["golden_stand_idle"].wrapMode = WrapMode.Loop;
                    owner.animation["golden_stand_idle"].layer = 0;
                    owner.animation.CrossFade("golden_stand_idle", 0.1f);
                }


                // Turns toward the camera by at most turnSpeed degrees per frame.
                updateDirectonToTarget(Camera.main.gameObject, turnSpeed, false, owner);
                break;
            case _STATE.CHECK_START_RUNNING:
                // Stays here until the delay from checkStartRunning has passed since the throw,
                // then switches to running.
                if (checkStartRunning())
                {
                    runState = _RUNTARGET.RUN_READY;
                    state = _STATE.FOLLOWING;
                    owner.animation["golden_move_run"].wrapMode = WrapMode.Loop;
                    owner.animation["golden_move_run"].layer = 0;
                    owner.animation.CrossFade("golden_move_run", 0.1f);

                }
                break;
            case _STATE.FOLLOWING://远距离的时候是需要一边判断措施 以及 防止无限追赶
                //目标点朝向狗
                updateDirectonToTarget(currentTarget, turnSpeed, true, owner);
                // Example: once within startFollowDistance, a toy below catch1Y starts the dash,
                // and a toy strictly between catch2Y1 and catch2Y2 starts the jump; at any other
                // height the pet creeps toward the toy and tests again next frame.
                if (distance <= startFollowDistance)
                {
                    if (toy.transform.position.y < catch1Y)//当玩具够低的时候 就用dash来抓 
                    {

                        state = _STATE.CATCHING_WAY_RUN;
                    }
                    else if ((toy.transform.position.y > catch2Y1) && (toy.transform.position.y < catch2Y2))
                    {
                        state = _STATE.CATCHING_WAY_JUMP;

                        owner.animation["golden_play_discjumptake01"].wrapMode = WrapMode.Once;
                        owner.animation["golden_play_discjumptake01"].layer = 0;
                        // The jump-up clip runs at a tenth of its speed while jumpingBySpeed lifts
                        // the body.
                        owner.animation["golden_play_discjumptake01"].speed = 0.1f;
                        owner.animation.CrossFade("golden_play_discjumptake01", 0.1f);
                    }
                    else
                    {
                        // The toy is close but at no catchable height, so the pet moves forward at
                        // a fifth of runSpeed.
                        owner.transform.parent.position += owner.transform.parent.forward * Time.deltaTime * runSpeed / 5f;
                    }

                }
                else
                {
                    // Moves along the current facing, which the turn above brings toward the toy
                    // by at most turnSpeed degrees per frame.
                    owner.transform.parent.position += owner.transform.parent.forward * Time.deltaTime * runSpeed;
                }

                break;
            case _STATE.CATCHING_WAY_JUMP:
                // Each frame lifts the body toward the toy, then tests whether the mouth is within
                // the toy's jump catch distance.
                updateDirectonToTarget(currentTarget, turnSpeed, false, owner);
                jumpingBySpeed(toy, jumpUpSpeed, owner);
                checkCatched(state, owner);//更换狗的状态

                // Once the mouth rises above the toy the pet starts descending, even if
                // checkCatched found no catch this frame; a miss is told apart after landing.
                if (mouthLinkPoint.position.y > toy.transform.position.y)
                {
                    state = _STATE.GET_TOY_BY_WAY_JUMP;

                }
                break;
            case _STATE.CATCHING_WAY_RUN:
                updateDirectonToTarget(currentTarget, turnSpeed, false, owner);
                // The body slides in x and z toward the toy at its current height; the run-take
                // clip is crossfaded again each frame of the dash.
                dashBySpeed(toy, dashSpeed, owner);

                owner.animation["golden_play_discruntake"].wrapMode = WrapMode.Once;
                owner.animation["golden_play_discruntake"].layer = 0;
                owner.animation.CrossFade("golden_play_discruntake", 0.1f);
                // Moves to GET_TOY_BY_WAY_DASH only when the mouth comes within catchDashDistance;
                // until then the dash repeats on the next frame.
                checkCatched(state, owner);//更换狗的状态
                break;
            case _STATE.CATCHING_MISS:
                // A missed jump goes back to the chase after the toy.
                state = _STATE.CHECK_START_RUNNING;
                break;
            case _STATE.GET_TOY_BY_WAY_JUMP:
                //小狗下落
                owner.transform.parent.position = owner.transform.parent.position + owner.transform.parent.forward * runSpeed * Time.deltaTime + owner.transform.parent.up * jumpDownSpeed * Time.deltaTime;
                // Moves forward and adds jumpDownSpeed along the up axis, so the pet sinks only if
                // that value is negative; landing is reached at or below the height recorded in
                // Start.
                if (owner.transform.parent.position.y <= mDistance)
                {
                    // Sets the global time scale back to normal speed on landing.
                    Time.timeScale = 1f;
                    state = _STATE.JUMP_TO_GROUND;
                    // Stops any leftover rigidbody motion so the pet stays on the landing spot.
                    owner.transform.parent.gameObject.rigidbody.velocity = Vector3.zero;
                }
                break;
            case _STATE.JUMP_TO_GROUND:
                // Starts the landing clip once, then hands over to JUMP_TO_GROUND01, which waits
                // for the clip to end.
                owner.animation["golden_play_discjumptake03"].wrapMode = WrapMode.Once;
                owner.animation["golden_play_discjumptake03"].layer = 0;
                owner.animation.CrossFade("golden_play_discjumptake03", 0.1f);
                state = _STATE.JUMP_TO_GROUND01;
                break;
            case _STATE.JUMP_TO_GROUND01:
                if (!owner.animation.IsPlaying("golden_play_discjumptake03"))
                {
                    // The toy is shown only when it was caught after this throw.
                    if (dogGetToyTime > toyStartFlyingTime)
                    {
                        // Example: toy thrown at 10.0 s and caught at 11.2 s shows the toy; if the
                        // last catch was at 5.0 s, this throw was missed.
                        showingToy(_STATE.JUMP_TO_GROUND, owner);
                    }
                    else
                    {
                        state = _STATE.CATCHING_MISS;
                    }
                }
                break;

            case _STATE.GET_TOY_BY_WAY_DASH:
                if (!owner.animation.IsPlaying("golden_play_discruntake"))
                {

                    // After the dash-take clip ends, the lie-down sequence starts.
                    showingToy(_STATE.GET_TOY_BY_WAY_DASH, owner);
                }

                break;
            case _STATE.HAPPY_WITH_TOY_DISCBITE:
                // Both the bite clip must be over and at least dogHoldToyTime seconds must have
                // passed since the catch.
                if (!owner.animation.IsPlaying("golden_play_discbite") && Time.time - dogGetToyTime > dogHoldToyTime)
                {
                    owner.animation["golden_move_run"].wrapMode = WrapMode.Loop;
                    owner.animation["golden_move_run"].layer = 0;
                    owner.animation.CrossFade("golden_move_run", 0.1f);
                    state = _STATE.TURN_TO_MASTER;
                }
                break;
            case _STATE.HAPPY_WITH_TOY_LIEDOWN_01:
                // Lie down, bite while lying, then stand up; each step waits for the previous clip
                // to finish.
                if (!owner.animation.IsPlaying("golden_stand_liedown01_p"))
                {
                    state = _STATE.HAPPY_WITH_TOY_LIEDOWN_02;
                    owner.animation["golden_play_discliedownbite"].wrapMode = WrapMode.Once;
                    owner.animation["golden_play_discliedownbite"].layer = 0;
                    owner.animation.CrossFade("golden_play_discliedownbite", 0.1f);
                }
                break;
            case _STATE.HAPPY_WITH_TOY_LIEDOWN_02:
                if (!owner.animation.IsPlaying("golden_play_discliedownbite"))
                {
                    state = _STATE.HAPPY_WITH_TOY_LIEDOWN_03;
                    owner.animation["golden_liedown01_stand_p"].wrapMode = WrapMode.Once;
                    owner.animation["golden_liedown01_stand_p"].layer = 0;
                    owner.animation.CrossFade("golden_liedown01_stand_p", 0.1f);
                }
                break;
            case _STATE.HAPPY_WITH_TOY_LIEDOWN_03:
                // As with the bite, the pet leaves only after the stand-up clip ends and the hold
                // time has passed.
                if (!owner.animation.IsPlaying("golden_liedown01_stand_p") && Time.time - dogGetToyTime > dogHoldToyTime)
                {
                    owner.animation["golden_move_run"].wrapMode = WrapMode.Loop;
                    owner.animation["golden_move_run"].layer = 0;
                    owner.animation.CrossFade("golden_move_run", 0.1f);
                    state = _STATE.TURN_TO_MASTER;
                }
                break;

            case _STATE.TURN_TO_MASTER:
                // Turns a little each frame and moves on only when the facing matches the target's
                // direction exactly.
                if (updateDirectonToTarget(currentTarget, turnSpeed, false, owner))
                {
                    state = _STATE.RETURN_TO_MASTER;
                    owner.animation["golden_move_run"].wrapMode = WrapMode.Loop;
                    owner.animation["golden_move_run"].layer = 0;
                    owner.animation.CrossFade("golden_move_run", 0.1f);

                }
                break;
            case _STATE.RETURN_TO_MASTER:
                //小狗返回放玩具的点
                GameObject destObj = GameObject.Find("ToyInitObj");
                // Arrival means coming within 2 units of ToyInitObj on the ground plane; the pet
                // runs or walks depending on the remaining distance.
                if (runningToTarget(destObj.transform, Camera.main.gameObject, runSpeed, turnSpeed, false, owner))
                {
                    owner.transform.parent.gameObject.rigidbody.velocity = Vector3.zero;
                    owner.animation["golden_stand_idle"].wrapMode = WrapMode.Loop;
                    owner.animation["golden_stand_idle"].layer = 0;
                    owner.animation.CrossFade("golden_stand_idle", 0.1f);
                    state = _STATE.WAITING;
                    // Tells the toy the pet is now waiting at the drop point.
                    toy.SendMessage("beWaiting", owner);
                }
                break;
            case _STATE.RETURN_TO_IDLE:
                GameObject point2 = GameObject.Find("DogInitObj");
                // Same arrival test as the return run, but with walking speed and turn rate.
                if (runningToTarget(point2.transform, Camera.main.gameObject, walkSpeed, walkTurnSpeed, false, owner))
                {
                    state = _STATE.TMP_TURN_TO_TOY;
                    // Points the pet back at the toy so the next throw is faced and chased.
                    currentTarget = toy;
                }
                break;
            case _STATE.TMP_TURN_TO_TOY:
                if (updateDirectonToTarget(currentTarget, walkTurnSpeed, false, owner))
                {
                    if (state == _STATE.TMP_TURN_TO_TOY)
                    {
                        state = _STATE.IDLE;
                        owner.animation["golden_stand_idle"].wrapMode = WrapMode.Loop;
                        owner.animation["golden_stand_idle"].layer = 0;
                        owner.animation.CrossFade("golden_stand_idle", 0.1f);
                    }
                }
                break;
            case _STATE.WAITING:
                //狗狗面朝camera  当点击狗就表示再次开始
                updateDirectonToTarget(Camera.main.gameObject, turnSpeed, false, owner);

                // A left-button press whose hit test lands on the pet's parent transform restarts
                // the cycle.
                if (GameInput.GetMouseButtonDown(0) && GameInput.hitObject(owner.transform.parent, 0))
                {
                    // currentTarget is the toy here; after it is told the toy was taken,
                    // closeMouth undoes the openMouth rotation.
                    currentTarget.SendMessage("toyIsTaked");
                    closeMouth();
                    owner.animation["golden_move_walk"].wrapMode = WrapMode.Loop;
                    owner.animation["golden_move_walk"].layer = 0;
                    owner.animation.CrossFade("golden_move_walk", 0.1f);
                    state = _STATE.RETURN_TO_IDLE;
                }

                break;
            case _STATE.BOTH_DRAGGING_START:
                // Waits for the press clip started in SendMessage, then loops the pressed idle.
                if (!owner.animation.IsPlaying("golden_stand_press_p"))
                {
                    owner.animation["golden_press_idle"].wrapMode = WrapMode.Loop;
                    owner.animation["golden_press_idle"].layer = 0;
                    owner.animation.CrossFade("golden_press_idle", 0.1f);
                    state = _STATE.BOTH_DRAGGING;
                }

                break;
            // Does nothing per frame; only a bothDraggingEnd message leaves this state.
            case _STATE.BOTH_DRAGGING:

                break;
            case _STATE.BOTH_DRAGGING_END:
                if (!owner.animation.IsPlaying("golden_press_stand_p"))
                {
                    owner.animation["golden_stand_idle"].wrapMode = WrapMode.Loop;
                    owner.animation["golden_stand_idle"].layer = 0;
                    owner.animation.CrossFade("golden_stand_idle", 0.1f);
                    // After dragging ends, the pet goes back to waiting for a click rather than to
                    // IDLE.
                    state = _STATE.WAITING;
                }
                break;
        }
        // The return value depends only on mIsStartState, not on the state reached this frame.
        if (mIsStartState)
        {
            return false;
        }
        return true;
    }

    public void LateUpdate(GameObject owner)
    {

    }

    /// <summary>
    /// Handles several event names in independent if blocks; a message can move the pet into a new
    /// state from any stage, including the middle of a chase.
    /// </summary>
    public void SendMessage(StateMessageData data)
    {
        //当飞盘发射出去2秒内    不会触发跑动
        if (data.Name == "ToyStartFlying")
        {
            // Records the throw time and target; datas[0] must hold a boxed float, or the cast
            // throws.
            toyStartFlyingTime = Time.time;
            currentTarget = toy;
            toyAttract = (float)data.datas[0];
            state = _STATE.CHECK_START_RUNNING;
        }
        if (data.Name == "bothDraggingStart")
        {
            // The clip plays on the GameObject passed in datas[0], not on the owner that Update
            // animates.
            GameObject dogPosition = (GameObject)data.datas[0];
            dogPosition.animation["golden_stand_press_p"].wrapMode = WrapMode.Once;
            dogPosition.animation["golden_stand_press_p"].layer = 0;
            dogPosition.animation.CrossFade("golden_stand_press_p", 0.1f);
            state = _STATE.BOTH_DRAGGING_START;
        }

        if (data.Name == "bothDraggingEnd")
        {
            // Sets the state and then plays the stand-up clip that BOTH_DRAGGING_END waits for.
            state = _STATE.BOTH_DRAGGING_END;
            GameObject dogPosition = (GameObject)data.datas[0];
            dogPosition.animation["golden_press_stand_p"].wrapMode = WrapMode.Once;
            dogPosition.animation["golden_press_stand_p"].layer = 0;
            dogPosition.animation.CrossFade("golden_press_stand_p", 0.1f);
        }
        if (data.Name == "openMouth")
        {
            float angleOffset = (float)data.datas[0];
            mouthAngleOffset = angleOffset;
            // Rotates the mouth point about its local x axis and keeps the angle so the same
            // amount can be turned back later.
            mouthLinkPoint.Rotate(Vector3.right * angleOffset, Space.Self);
        }

    }

    public void End(GameObject owner)
    {

    }

    public void SetVales(InstructionData data)
    {
        // Only the "discgame" instruction is handled; its first datum becomes both the toy and the
        // current target.
        if (data.InstructionName == "discgame")
        {
            toy = (GameObject)data.datas[0];
            currentTarget = toy;
        }
    }
    public void SetPathInfo(bool flag)
    {
    }
    public void SetStartInfo(bool flag)
    {
        mIsStartState = flag;
    }
    /// <summary>
    /// 依靠速度直接跳跃上
    /// </summary>
    public void jumpingBySpeed(GameObject target, float speed, GameObject owner)
    {//进行抓取的位移
        // Lerp fraction is deltaTime times speed. Example: mouth 1 unit below the toy, speed 5,
        // deltaTime 0.02 gives fraction 0.1, so the whole body shifts by 0.1 units. The mouth
        // closes a tenth of the gap each frame, and Lerp clamps fractions above 1.
        Vector3 moveV3 = Vector3.Lerp(mouthLinkPoint.position, target.transform.position, Time.deltaTime * speed) - mouthLinkPoint.position;
        owner.transform.parent.position += moveV3;
    }
    /// <summary>
    /// 依靠速度移动直接移动
    /// </summary>
    public void dashBySpeed(GameObject target, float speed, GameObject owner)
    {
        // Only x and z are interpolated, by deltaTime times speed, and the pet keeps its current
        // height.
        Vector2 targetPointV2 = new Vector2(target.transform.position.x, target.transform.position.z);
        Vector2 ownerPointV2 = new Vector2(owner.transform.parent.position.x, owner.transform.parent.position.z);
        Vector2 resultV2 = Vector2.Lerp(ownerPointV2, targetPointV2, Time.deltaTime * speed);
        owner.transform.parent.position = new Vector3(resultV2.x, owner.transform.parent.position.y, resultV2.y);
    }
    public bool updateDirectonToTarget(GameObject obj, float speed, bool immediate, GameObject owner)
    {
        // The target's height is replaced by the pet's height, so only the yaw changes.
        Vector3 selfPos = obj.transform.position;
        selfPos.y = owner.transform.parent.position.y;
        Quaternion lookRotation = Quaternion.LookRotation(selfPos - owner.transform.parent.position, Vector3.up);
        // speed is the maximum number of degrees turned per call; the method returns true only
        // when the resulting Euler angles equal the look rotation's exactly.
        owner.transform.parent.rotation = Quaternion.RotateTowards(owner.transform.parent.rotation, lookRotation, speed);
        if (owner.transform.parent.rotation.eulerAngles == lookRotation.eulerAngles)
        {
            return true;
        }
        return false;
    }
    public bool runningToTarget(Transform t, GameObject looktarget, float speed, float turnSpeed, bool immediate, GameObject owner)
    {
        // Arrival radius 2 on the ground plane, with startWalkDistance as the walking band beyond
        // it.
        if (PetMoveToIngoreY(t, 2f, speed, startWalkDistance, owner))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 狗追赶和飞碟抓取的方式是一样的   依靠way判断播放何种动画
    /// </summary>
    public void checkCatched(BehaviourHomeGame._STATE way, GameObject owner)
    {
        // The toy's tag selects its catch distances from DiscgameToyConfig.
        DiscgameToyConfig.ToyData data = DiscgameToyConfig.GetToyData(toy.tag);
        // Full 3D distance from the mouth point to the toy, so height counts here, unlike in
        // Update.
        float distance = Vector3.Distance(mouthLinkPoint.position, toy.transform.position);
        if (way == _STATE.CATCHING_WAY_JUMP)
        {
            if (distance < data.catchJumpDistance)
            {
                toy.SendMessage("beCatched", mouthLinkPoint);
                owner.animation["golden_play_discjumptake02"].wrapMode = WrapMode.Once;
                owner.animation["golden_play_discjumptake02"].speed = 0.5f;
                owner.animation["golden_play_discjumptake02"].layer = 0;
                owner.animation.CrossFade("golden_play_discjumptake02", 0.1f);
                // The catch time makes JUMP_TO_GROUND01 show the toy instead of reporting a miss.
                dogGetToyTime = Time.time;
                state = _STATE.GET_TOY_BY_WAY_JUMP;
            }
        }
        else
        {
            if (distance < data.catchDashDistance)
            {
                toy.SendMessage("beCatched", mouthLinkPoint);
                // Switches the main camera to follow this pet after a dash catch.
                Camera.main.gameObject.SendMessage("setCurrentTarget", owner);
                Camera.main.gameObject.SendMessage("changeCameraState", MiniGameCamera._STATE.FOLLOW_DOG);
                state = _STATE.GET_TOY_BY_WAY_DASH;
                owner.transform.parent.gameObject.rigidbody.velocity = Vector3.zero;
                dogGetToyTime = Time.time;
            }
        }
    }

    public void showingToy(BehaviourHomeGame._STATE s, GameObject owner)
    {
        // Clears rigidbody motion, then picks the bite clip after a jump or the lie-down sequence
        // after a dash.
        owner.transform.parent.gameObject.rigidbody.velocity = Vector3.zero;
        if (s == _STATE.JUMP_TO_GROUND)
        {
            owner.animation["golden_play_discbite"].wrapMode = WrapMode.Once;
            owner.animation["golden_play_discbite"].layer = 0;
            owner.animation.CrossFade("golden_play_discbite");
            state = _STATE.HAPPY_WITH_TOY_DISCBITE;
        }
        else if (s == _STATE.GET_TOY_BY_WAY_DASH)
        {
            owner.animation["golden_stand_liedown01_p"].wrapMode = WrapMode.Once;
            owner.animation.CrossFade("golden_stand_liedown01_p", 0.1f);
            state = _STATE.HAPPY_WITH_TOY_LIEDOWN_01;
        }
    }
    public void closeMouth()
    {
        // Undoes the openMouth rotation and clears the stored angle, so a second call does nothing
        // more.
        mouthLinkPoint.Rotate(Vector3.right * -mouthAngleOffset, Space.Self);
        mouthAngleOffset = 0f;
    }

    public bool checkStartRunning()
    {
        // Delay is 2 + (100 - obedient)/100 - attract/100 seconds. Example: obedient 80 and
        // attract 20 give 2 + 0.2 - 0.2 = 2 s; obedient 50 and attract 0 give 2.5 s.
        if (Time.time - toyStartFlyingTime >= 2f + ((100 - skill_obedient) / 100f - toyAttract / 100f))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 计算奔跑动画速度并返回 满足线性关系
    /// </summary>
    public float getRunAniSpeed(float speed)
    {
        // Linear map from movement speed to animation speed, with both coefficients from
        // FBGAMEDEFINES.
        return speed * FBGAMEDEFINES.runSpeedAdjust_a + FBGAMEDEFINES.runSpeedAdjust_b;
    }
    private void OnDestroy()
    {
        // Turns the mouth point back if an openMouth rotation is still applied.
        if (mouthAngleOffset != 0f)
        {
            mouthLinkPoint.Rotate(Vector3.right * -mouthAngleOffset, Space.Self);
        }
    }

    public bool PetMoveTo(Transform obj, float dis, GameObject owner)
    {
        // Writes the pet's height into the target transform's own position, so the target object
        // itself is moved before distances are measured.
        Vector3 vt3 = obj.position;
        vt3.y = owner.transform.parent.position.y;
        obj.position = vt3;
        if (Vector3.Distance(owner.transform.parent.position, obj.position) < dis)
        {
            return true;
        }

        // Beyond dis + 10 the pet runs a fixed GameDefines.runSpeed step per call; nearer, it runs
        // only while the selected pet is farther than dis from the target.
        float maxDis = dis + 10;
        if (Vector3.Distance(owner.transform.parent.position, obj.position) > maxDis)
        {
            owner.animation.Play("golden_move_run");
            owner.transform.parent.Translate(Vector3.forward * GameDefines.runSpeed);
        }
        else if (Vector3.Distance(newGameMain.instance.ProcessSelectPet().transform.position, obj.position) > dis)
        {
            owner.animation.Play("golden_move_run");
            owner.transform.parent.Translate(Vector3.forward * GameDefines.runSpeed);
        }

        Vector3 targetPos = new Vector3(obj.gameObject.transform.position.x,
                                  owner.transform.parent.position.y,
                                  obj.gameObject.transform.position.z);
        Quaternion TargetR = Quaternion.LookRotation(targetPos - owner.transform.parent.position, Vector3.up);
        // When nearly facing the target (|dot| above 0.9) the pet turns 10% of the remaining angle
        // per call, otherwise 5%; the method returns false until the arrival check passes.
        if (Mathf.Abs(Quaternion.Dot(owner.transform.parent.rotation, TargetR)) > 0.9f)
        {
            owner.transform.parent.rotation = Quaternion.Slerp(owner.transform.parent.rotation, TargetR, 0.1f);
        }
        else
        {
            owner.transform.parent.rotation = Quaternion.Slerp(owner.transform.parent.rotation, TargetR, 0.05f);
        }
        return false;
    }

    public bool PetMoveToIngoreY(Transform obj, float dis, float speed, float moveDistance, GameObject owner)
    {
        Vector3 vt3 = obj.position;
        vt3.y = owner.transform.parent.position.y;
        // Like PetMoveTo, it writes the pet's height into the target's position.
        obj.position = vt3;

        float disReal = Vector2.Distance(new Vector2(owner.transform.parent.position.x, owner.transform.parent.position.z), new Vector2(obj.position.x, obj.position.z));

        if (disReal < dis)
        {
            return true;
        }
        // Example: with dis 2 and moveDistance 3, the pet runs beyond 5 units, walks between 2 and
        // 5 units, and arrives under 2 units.
        if (disReal > (dis + moveDistance))
        {
            newGameMain.instance.ProcessSelectPet().animation.Play("golden_move_run");
            owner.transform.parent.Translate(Vector3.forward * Time.deltaTime * speed);
        }
        else if (disReal > dis)
        {
            owner.animation.Play("golden_move_walk");
            // The walking step is a fixed GameDefines.walkSpeed per call, while the running step
            // above is scaled by deltaTime.
            owner.transform.parent.Translate(Vector3.forward * GameDefines.walkSpeed);
        }


        Vector3 targetPos = new Vector3(obj.gameObject.transform.position.x,
                                  owner.transform.parent.position.y,
                                  obj.gameObject.transform.position.z);
        Quaternion TargetR = Quaternion.LookRotation(targetPos - owner.transform.parent.position, Vector3.up);
        // Same turning rule as PetMoveTo; false is returned every time the pet has not yet
        // arrived.
        if (Mathf.Abs(Quaternion.Dot(owner.transform.parent.rotation, TargetR)) > 0.9f)
        {
            owner.transform.parent.rotation = Quaternion.Slerp(owner.transform.parent.rotation, TargetR, 0.1f);
        }
        else
        {
            owner.transform.parent.rotation = Quaternion.Slerp(owner.transform.parent.rotation, TargetR, 0.05f);
        }
        return false;
    }

}
