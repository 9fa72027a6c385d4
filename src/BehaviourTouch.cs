/*
 * Drives a pet's touch interaction as one step of a behaviour state machine. LoadXML fills a
 * template from config, Create copies those settings into a new instance, Start sets up the
 * looping base pose, and Update runs each frame. Until SetPathInfo(true) is called, Update only
 * counts idle time and returns false once the configured pass time is exceeded. After that it
 * handles taps, drags and random idle expressions, using the shortest ray that
 * DynamicColliderConfig finds for the owner's parent. It writes the hit bone, hit point and choice
 * flag into the owner's AllPetManager.
 */
using UnityEngine;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;
/// <summary>
/// One Action entry from the XML: the collider name it matches, plus animation names for a click, a
/// move, and horizontal or vertical drags.
/// </summary>
public class TouchInfo 
{
    public string ColliderName;
    public string Move;
    public string Click;
    public string Horizontal;
    public string Vertical;
}
public class BehaviourTouch : BehaviourInterface {
    /// <summary>
    /// Looping base pose on layer 0. Start and mouse release both crossfade back to it.
    /// </summary>
    private string mPoseName;

    /// <summary>
    /// Seconds the primary button has been held. A tap counts when this is above zero and below
    /// GameDefines.clickTime.
    /// </summary>
    private float mClickTime = 0f;

    private Vector3 mStartPositon;
    private Vector3 mEndPositon;

    /// <summary>
    /// Previous and current pointer positions used for drag speed. Start and release set both to
    /// the current pointer position, so the first measured distance is zero.
    /// </summary>
    private Vector3 mCurMousePo;
    private Vector3 mLasetMousePo;

    private float mDragTime = 0;

    private bool mIsPlayMoveAnim;
    
    /// <summary>
    /// Filled by LoadXML. Create shares this same list with every instance it makes.
    /// </summary>
    private List<TouchInfo> mTouchInfoList = new List<TouchInfo>();

    private RaycastHit mCurrentShortestRay;


    private string mCurrentClickAnim = string.Empty;

    private string mCurrentDragAnim= string.Empty;

    /// <summary>
    /// Set through SetPathInfo. While it is false, Update only counts idle time against mPassTime.
    /// </summary>
    private bool mIsFinishPathNode=false;

    /// <summary>
    /// Seconds spent waiting for the path node. Once this exceeds mPassTime, Update returns false.
    /// </summary>
    private float mIdleTimeCounter ;

    /// <summary>
    /// Read from the Pose passtime attribute with the invariant culture, so the decimal point is
    /// always '.'.
    /// </summary>
    private float mPassTime;

    /// <summary>
    /// Read from the Pose anim attribute. It plays on layer 1 while the drag clip of any collider
    /// other than chest or head plays on layer 0.
    /// </summary>
    private string mHeadAnim;


    /// <summary>
    /// Idle expressions read from the Pose children. It stays null when the Pose has no children,
    /// which turns random expressions off.
    /// </summary>
    private List<ExpressionAnimInfo> mIdleexpressionAnims;
    /// <summary>
    /// mExpressionTime counts idle seconds toward mExpressionRandom. mCurrentExpTime and
    /// mCurrentExpLength stop a new expression from starting while the previous one still plays.
    /// </summary>
    private float mExpressionTime;
    private float mExpressionRandom;
    private string mCurrentExpAnim;
    private float mCurrentExpLength;
    private float mCurrentExpTime;



    private AllPetManager mOwnerManager;
    private Animation mOwnerAnim;

    /// <summary>
    /// Collider name fixed on the first hit of a press and cleared on release.
    /// </summary>
    private string mCurrentDragBone = string.Empty;

    private string mCurrentMoveAnim = string.Empty;

    /// <summary>
    /// Set through SetStartInfo. While it is true, Update returns false as soon as the current
    /// expression clip is no longer playing.
    /// </summary>
    private bool mIsStartState;



    /// <summary>
    /// True while no drag animation has been chosen for the current press. The first frame that
    /// hits a collider chooses one and clears the flag; release sets it again.
    /// </summary>
    private bool mFlag = false;

    /// <summary>
    /// Per-frame pointer positions used to tell whether the pointer moved at least one unit since
    /// the last frame.
    /// </summary>
    private Vector2 mLastInputPos;
    private Vector2 mCurrentInputPos;


    /// <summary>
    /// Marks that a press began while this step was running, so a tap is only handled after a press
    /// seen here.
    /// </summary>
    private bool mMouseButtonDown = false;

	/// <summary>
	/// Only "Pose" and "Action" children are read. Comments are skipped; every other child is cast
	/// to XmlElement, so a text node in the XML throws an InvalidCastException.
	/// </summary>
	public void LoadXML(XmlElement element){
		XmlNodeList nodes = element.ChildNodes;
		for (int i = 0; i < nodes.Count; i++) {
			if (nodes[i].NodeType == XmlNodeType.Comment)
				continue;
			XmlElement itemNode = (XmlElement)nodes[i];
			if (itemNode.Name == "Pose") {
                mPoseName = itemNode.GetAttribute("name");
                mPassTime = float.Parse(itemNode.GetAttribute("passtime"), CultureInfo.InvariantCulture);

                mHeadAnim = itemNode.GetAttribute("anim");
                if (itemNode.ChildNodes.Count > 0)
                {

                    mIdleexpressionAnims = new List<ExpressionAnimInfo>();

                    XmlNodeList aniNodes = itemNode.ChildNodes;
                    foreach (XmlNode aniNode in aniNodes)
                    {
                        if (aniNode.NodeType == XmlNodeType.Comment)
                            continue;
                        ExpressionAnimInfo info = new ExpressionAnimInfo();
                        info.LoadXml((XmlElement)aniNode);
                        mIdleexpressionAnims.Add(info);
                    }
                }
			}
			
			if (itemNode.Name == "Action") {

                    TouchInfo info = new TouchInfo();
                    info.ColliderName = itemNode.GetAttribute("name");
                    info.Move = itemNode.GetAttribute("moveAnim");
                    info.Click = itemNode.GetAttribute("clickAnim");

                    info.Horizontal= itemNode.GetAttribute("horizontal");
                    info.Vertical = itemNode.GetAttribute("vertical");

                    mTouchInfoList.Add(info);
			}
        }

    }

    /// <summary>
    /// Start the behaviour
    /// </summary>
    public void Start(GameObject owner)
    {
        // Caches the manager and the legacy Animation component. Update dereferences both, so
        // Start must run first.
        mOwnerManager = (AllPetManager)owner.GetComponent("AllPetManager");
        mOwnerAnim = owner.animation;
        mFlag = true;
        mIdleTimeCounter = 0f;
        // The base pose loops on layer 0 so that layer 1 click, drag and expression clips can play
        // over it.
        mOwnerAnim[mPoseName].wrapMode = WrapMode.Loop;
        mOwnerAnim[mPoseName].layer = 0;
        mOwnerAnim.CrossFade(mPoseName, 0.3f);

        // Seeding all three positions with the current pointer makes the first drag distance zero.
        mEndPositon = GameInput.mousePosition;
        mLasetMousePo = mEndPositon;
        mCurMousePo = mEndPositon;

        // With integer arguments Random.Range excludes the maximum, so this is always 3 seconds.
        mExpressionRandom = Random.Range(3, 4);
        mExpressionTime = 0;
        mMouseButtonDown = false;
    }

    /// <summary>
    /// Update the behaviour.
    /// </summary>
    public bool Update(GameObject owner) {

        // When the manager disables touching, the step returns false on every frame.
        if(!mOwnerManager.canTouch)
            return false;

        // In the start state, the step lasts only as long as the current expression clip keeps
        // playing.
        if(mIsStartState)
        {
            if (!mOwnerAnim.IsPlaying(mCurrentExpAnim))
            {
                Debug.Log("mCurrentExpAnim");
                return false;
            }
        }
        

		if(!mIsFinishPathNode)
        {
            // Example: with passtime 5 at 60 frames per second, false is returned after about 300
            // frames.
            mIdleTimeCounter += Time.deltaTime;
            if (mIdleTimeCounter > mPassTime)
            {

                return false;
            }
        }
        else
        {
           
            string curAnim = string.Empty;

            // Holding the button adds to click time. Idle expressions only advance while the
            // button is up.
            if (GameInput.GetMouseButton(0))
            {
                mClickTime += Time.deltaTime;
            }
            else
            {
                mCurrentExpTime += Time.deltaTime;
                // A new expression is considered only after the previous clip's length has passed,
                // and then only after mExpressionRandom more seconds.
                if (mCurrentExpTime > mCurrentExpLength)
                {

                    mExpressionTime += Time.deltaTime;
                    if (mExpressionTime > mExpressionRandom)
                    {

                        mExpressionTime = 0;
                        mExpressionRandom = Random.Range(3, 4);
                        // The expression plays once on layer 1 over the looping pose. Storing its
                        // length blocks the next expression until this one finishes.
                        if (mIdleexpressionAnims != null && mIdleexpressionAnims.Count > 0)
                        {
                            int index = Random.Range(0, mIdleexpressionAnims.Count);
                            string animName = mIdleexpressionAnims[index].ExpressionName;

                            mOwnerAnim[animName].layer = 1;
                            mOwnerAnim[animName].wrapMode = WrapMode.Once;
                            mOwnerAnim.Play(animName);
                            mCurrentExpTime = 0;
                            mCurrentExpAnim = animName;
                            mCurrentExpLength = mOwnerAnim[animName].length;
                        }
                    }
                }
            }



            // A fresh press refreshes the shortest ray for the owner's parent. The tap check below
            // reads the result through currentShortestRay.
            if (GameInput.GetMouseButtonDown(0))
            {
                mMouseButtonDown = true;
                DynamicColliderConfig.GetShourtRayPos(owner.transform.parent.name);
            }

            // mClickTime already grew earlier in this frame, so this check normally passes on the
            // press frame itself. For example, a 0.016 s frame passes against any clickTime above
            // 0.016. Clearing mMouseButtonDown and mClickTime stops the tap from firing again
            // during the same press.
            if (mClickTime < GameDefines.clickTime && mClickTime > 0&&mMouseButtonDown)
            {
                mMouseButtonDown = false;
                mCurrentShortestRay = DynamicColliderConfig.currentShortestRay;
                mClickTime = 0;
                // A distance of -1 means nothing was hit. On a hit, the bone transform, point and
                // name go to the manager, and the collider's click clip, if one is configured,
                // crossfades on layer 1.
                if (mCurrentShortestRay.distance != -1)
                {
                    mOwnerManager.mRayBoneTrans = mCurrentShortestRay.collider.gameObject.transform;
                    mOwnerManager.mRayBonePos = mCurrentShortestRay.point;
                    mOwnerManager.mIsChoosen = true;
                    mOwnerManager.mCurrentTouchBone = mCurrentShortestRay.collider.gameObject.name;
                    curAnim = mCurrentShortestRay.collider.gameObject.name;
                    string anim = this.GetClickAnim(curAnim);

                    if (anim != string.Empty)
                    {
                        mOwnerAnim[anim].wrapMode = WrapMode.Once;
                        mOwnerAnim[anim].layer = 1;
                        mOwnerAnim.CrossFade(anim, 0.1f);

                    }
                    mCurrentClickAnim = anim;
                }
                else
                {
                    mOwnerManager.mRayBoneTrans = null;
                }

            }
            // Both input positions start equal on a press, so the first held frame counts as no
            // movement.
            if (GameInput.GetMouseButtonDown(0))
            {
                mCurrentInputPos = GameInput.mousePosition;
                mLastInputPos = mCurrentInputPos;
            }

            if (GameInput.GetMouseButton(0))
            {
                mCurrentInputPos = GameInput.mousePosition;
                // If the pointer moved less than one unit since the last frame, it counts as
                // still. The manager's choice flag is cleared and Update returns true early, which
                // skips the drag and release handling below for this frame.
                if (Vector2.Distance(mLastInputPos, mCurrentInputPos) < 1f)
                {
                    mOwnerManager.mIsChoosen = false;
                    if (mOwnerAnim[mCurrentDragAnim] != null)
                    {
                        mOwnerAnim[mCurrentDragAnim].wrapMode = WrapMode.Loop;
                    }
                    return true;
                }
                mLastInputPos = mCurrentInputPos;
                if (mOwnerAnim[mCurrentDragAnim] != null)
                {
                    // Outside the bathroom scene, dragging while a drag clip exists spawns a love
                    // particle through whichever of the two scene managers has an instance.
                    if (newGameMain.instance.curScene != newGameMain.GameScene._GAMEBATHROOM)
                    {
                        if(PracticeManager.instance!=null)
                            PracticeManager.instance.CreateLoveParticle();
                        else if(ArgumentedRealityLogic.instance!=null)
                            ArgumentedRealityLogic.instance.CreateLoveParticle();
                    }
                    mEndPositon = GameInput.mousePosition;
                    mLasetMousePo = mCurMousePo;
                    mCurMousePo = mEndPositon;

                    // Pointer travel this frame picks a target playback speed. Under 2 leaves the
                    // speed unchanged; over 10 targets 2, over 3 targets 1.5, and anything else
                    // targets 1. The speed then moves 20% of the way toward the target, so a speed
                    // of 1 with a target of 2 becomes 1.2.
                    float length = Vector3.Distance(mCurMousePo, mLasetMousePo);

                    float speed;

                    if (length < 2)
                    {
                        speed = 0.2f;
                    }
                    else
                    {
                        if (length > 10)
                        {
                            speed = 2f;
                        }
                        else if (length > 3)
                        {
                            speed = 1.5f;
                        }
                        else
                        {
                            speed = 1f;
                        }
                        mOwnerAnim[mCurrentDragAnim].speed = Mathf.Lerp(mOwnerAnim[mCurrentDragAnim].speed, speed, .2f);
                    }

                }

                // The ray is refreshed on every moving frame, so the manager follows whatever bone
                // is under the pointer during the drag.
                DynamicColliderConfig.GetShourtRayPos(owner.transform.parent.name);
                mCurrentShortestRay = DynamicColliderConfig.currentShortestRay;


                

                // Touch time only accumulates on frames with a hit. The bone name reported is the
                // one fixed at the start of the drag, not the bone hit now.
                if (mCurrentShortestRay.distance != -1 && mCurrentShortestRay.collider != null)
                {
                    mOwnerManager.mTouchTime += Time.deltaTime;
                    mOwnerManager.mCurrentTouchBone = mCurrentDragBone;
                    mOwnerManager.mRayBonePos = mCurrentShortestRay.point;
                    mOwnerManager.mRayBoneTrans = mCurrentShortestRay.collider.gameObject.transform;
                    mOwnerManager.mIsChoosen = true;
                }
                else
                {
                    mOwnerManager.mRayBoneTrans = null;
                }


                if (mFlag)
                {
                    // The first hit of a press fixes the drag bone and its horizontal animation
                    // for the rest of that press.
                    if (mCurrentShortestRay.distance != -1 && mCurrentShortestRay.collider != null)
                    {
                        mFlag = false;
                        mCurrentDragBone = mCurrentShortestRay.collider.gameObject.name;
                        mCurrentDragAnim = GetHorizontalAnim(mCurrentDragBone);
                            if (mOwnerAnim[mCurrentDragAnim] != null)
                            {
                                // Chest and head drag clips play on layer 1 over the pose. For any
                                // other collider, the head clip runs on layer 1 and the drag clip
                                // replaces the pose on layer 0.
                                if (mCurrentDragBone == "chest collider" || mCurrentDragBone == "head collider")
                                {
                                    mOwnerAnim[mCurrentDragAnim].layer = 1;
                                    mOwnerAnim[mCurrentDragAnim].wrapMode = WrapMode.Loop;
                                    mOwnerAnim.CrossFade(mCurrentDragAnim, 0.3f);
                                    mOwnerAnim[mCurrentDragAnim].speed = 1;
                                }
                                
                                else
                                {
                                    if (mOwnerAnim[mHeadAnim] != null)
                                    {
                                        mOwnerAnim[mHeadAnim].layer = 1;
                                        mOwnerAnim[mHeadAnim].wrapMode = WrapMode.Loop;
                                        mOwnerAnim[mHeadAnim].speed = 1f;
                                        mOwnerAnim.CrossFade(mHeadAnim, 0.3f);
                                    }

                                    mOwnerAnim[mCurrentDragAnim].layer = 0;
                                    mOwnerAnim[mCurrentDragAnim].wrapMode = WrapMode.Loop;
                                    mOwnerAnim.CrossFade(mCurrentDragAnim, 0.3f);
                                    mOwnerAnim[mCurrentDragAnim].speed = 1;
                                }
                                
                            }
                    }
                }
            }


            // Release resets pointer tracking, drops the layered clips back to layer 0 and
            // crossfades to the pose, ready for the next press.
            if (GameInput.GetMouseButtonUp(0))
            {
                mMouseButtonDown = false;
                mEndPositon = GameInput.mousePosition;

                mLasetMousePo = mEndPositon;
                mCurMousePo = mEndPositon;

                mFlag = true;
                if (mOwnerAnim[mCurrentDragAnim] != null)
                {
                    mOwnerAnim[mCurrentDragAnim].layer = 0;
                }
                if (mHeadAnim != string.Empty)
                {
                    mOwnerAnim[mHeadAnim].layer = 0;
                }

                mOwnerAnim.CrossFade(mPoseName, 0.3f);
                mOwnerManager.mIsChoosen = false;
                mClickTime = 0;
                mCurrentDragBone = string.Empty;
                mCurrentDragAnim = null;
            }
        }

        return true;
    }

    /// <summary>
    /// Returns the click clip of the first Action entry whose collider name matches, or an empty
    /// string if none does. The three lookups below search the same way, each returning a different
    /// field.
    /// </summary>
    string GetClickAnim(string name)
    {
        for (int i = 0; i < mTouchInfoList.Count; i++)
        {
            if (name == mTouchInfoList[i].ColliderName)
            {
                return mTouchInfoList[i].Click;
            }
        }
        return string.Empty;
    }

    string GetHorizontalAnim(string name)
    {
        for (int i = 0; i < mTouchInfoList.Count; i++)
        {
            if (name == mTouchInfoList[i].ColliderName)
            {
                return mTouchInfoList[i].Horizontal;
            }
        }
        return string.Empty;
    }

    string GetVerticalAnim(string name)
    {
        for (int i = 0; i < mTouchInfoList.Count; i++)
        {
            if (name == mTouchInfoList[i].ColliderName)
            {
                return mTouchInfoList[i].Vertical;
            }
        }
        return string.Empty;
    }

    string GetMoveAnim(string name)
    {
        for (int i = 0; i < mTouchInfoList.Count; i++)
        {
            if (name == mTouchInfoList[i].ColliderName)
            {
                return mTouchInfoList[i].Move;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// LateUpdate the behaviour
    /// </summary>
    public void LateUpdate(GameObject owner) {
	}

    /// <summary>
    /// End the behaviour
    /// </summary>
    public void End(GameObject owner) {

        // The head and drag clips drop back to layer 0 so they stop overriding the base pose once
        // this step ends.
        mCurrentClickAnim = string.Empty;
        if (mOwnerAnim[mHeadAnim] != null)
        {
            mOwnerAnim[mHeadAnim].layer = 0;
        }
        if (mOwnerAnim[mCurrentDragAnim] != null)
        {
            mOwnerAnim[mCurrentDragAnim].layer = 0;
        }

    }

    public void SetVales(InstructionData data)
    {
    }

    public void SetPathInfo(bool flag)
    {
        mIsFinishPathNode = flag;
    }

    public void SetStartInfo(bool flag)
    {
        mIsStartState = flag;
    }


    public void SendMessage(StateMessageData data)
    {
    }

    #region BehaviourInterface Members

    /// <summary>
    /// Creates a new instance from this loaded template. Scalar settings are copied; the expression
    /// and touch lists are shared, so every instance sees the same entries. All per-press and
    /// timing state starts at its defaults.
    /// </summary>
    public BehaviourInterface Create(GameObject owner)
    {
        BehaviourTouch newState = new BehaviourTouch();

        newState.mPoseName = this.mPoseName;
        newState.mPassTime = this.mPassTime;
        newState.mHeadAnim = this.mHeadAnim;
        newState.mIdleexpressionAnims = this.mIdleexpressionAnims;



        newState.mTouchInfoList = this.mTouchInfoList;

        return newState;


    }

    #endregion
}
