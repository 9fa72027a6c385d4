/*
 * Runs the in-scene training screen for the selected dog. Init takes the dog, its controller and
 * the UI camera from newGameMain and caches every child transform, which the window setup looks up
 * by name. Setup builds a scroll list with one button per motion the dog knows. Pressing a button
 * (PlayMotion) queues that motion's gesture names, picking a side at random for two-sided motions,
 * draws the first gesture path and blocks touching the dog. MotionSuccess or MotionFail then
 * restores touch and switches the dog's training state, reusing the stored skill ID and chosen
 * side.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class UIArgumentedReality : MonoBehaviour
{
    static UIArgumentedReality sInstance = null;
    /// <summary>
    /// Found lazily with FindObjectOfType and cached, so it stays null if no instance is in the
    /// scene.
    /// </summary>
    public static UIArgumentedReality instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(UIArgumentedReality)) as UIArgumentedReality;
            }
            return sInstance;
        }
    }
    Camera EZGUI_Camera;
    Transform[] UIComponentList;
    int CurDogID;
    AllPetManager petManager;
    GameObject petControl;

    //ChangeScenePanel
    UIButton ReturnHouseBtn;

    //DogMotionPanel
    UIPanel DogMotionPanel;
    UIScrollList DogMotionList;

    public Queue<string> gestureQueue;

    Transform MSPSPosi;
    ParticleSystem mTrainSuccessParticle;

    void Start()
    {
        Init();
    }

    void Init()
    {
        petManager = newGameMain.instance.selectDogManager;
        petControl = newGameMain.instance.selectPetControl;
        CurDogID = petManager.dog_id;
        petManager.canTouch = true;
        EZGUI_Camera = transform.parent.camera;

        // Must run before the window inits: GetTransformofName searches only this cached array,
        // including the root's own transform.
        UIComponentList = gameObject.GetComponentsInChildren<Transform>();
        ChangeSceneWindowInit();
        DogMotionsWindowInit();
    }
    
    Transform GetTransformofName(string name)
    {
        // Linear search returning the first transform with that exact name, or null. Callers call
        // GetComponent on the result at once, so each looked-up child must exist.
        for (int i = 0; i < UIComponentList.Length; ++i)
        {
            if (UIComponentList[i].name == name)
            {
                return UIComponentList[i];
            }
        }
        return null;
    }

    void ChangeSceneWindowInit()
    {
        ReturnHouseBtn = GetTransformofName("BackHome").GetComponent<UIButton>();
        // Places the button by screen fraction with integer math. On a 1280x720 screen, x =
        // 1280*3/40 = 96 and y = 720*21/23 = 657 (657.39 truncated), at depth 500 in front of the
        // camera.
        ReturnHouseBtn.transform.position = EZGUI_Camera.ScreenToWorldPoint(new Vector3(Screen.width * 3 / 40, Screen.height * 21 / 23, 500));
        ReturnHouseBtn.scriptWithMethodToInvoke = this;
        // EZGUI calls the handler by method name on scriptWithMethodToInvoke, so renaming
        // ReturnHouse breaks the button. The same applies to every methodToInvoke string below.
        ReturnHouseBtn.methodToInvoke = "ReturnHouse";
    }

    public void ReturnHouse(UIButton btn)
    {
        // The pet is unparented and its renderers re-enabled before the loading screen starts and
        // the scene changes.
        newGameMain.instance.selectPetControl.transform.parent = null;
        SetDogActive(newGameMain.instance.selectPetControl);
        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene( newGameMain.GameScene._GAMEHOUSE);
    }
    public void SetDogActive(GameObject parent)
    {
        // Enables every child renderer except those named "Null", which are always disabled.
        Renderer[] obj = parent.GetComponentsInChildren<Renderer>();
        foreach (Renderer rend in obj)
        {
            if (rend.name == "Null")
            {
                rend.enabled = false;
                continue;
            }
            rend.enabled = true;
        }
    }

    //DogMotionPanel
    void DogMotionsWindowInit()
    {
        DogMotionPanel = GetTransformofName("DogMotionPanel").GetComponent<UIPanel>();
        DogMotionList = GetTransformofName("MotionList").GetComponent<UIScrollList>();
        TextureManager.instance.LoadTexture("Icon_Train material");
        CreateDogMotions();
    }

    void CreateDogMotions()
    {
        string objName;
        GameObject itemInfoPrefab = HelperTool.NewGameObject("New Prefab/Practice/Style_standtouch");
        Transform[] itempart;
        UIListItemContainer itemInfoContainer;
        itempart = itemInfoPrefab.GetComponentsInChildren<Transform>();
        itemInfoContainer = itemInfoPrefab.GetComponent<UIListItemContainer>();
        // The first list entry is a fixed stand item whose button carries ID 0. PlayMotion maps ID
        // 0 to "standtouch" rather than looking it up.
        itemInfoContainer.Text = DogsGameDefines.DogsPraiticeFirstAction_ShowText;
        UIButton item_button = GetMotionByName("MotionBt", ref itempart).GetComponent<UIButton>();
        item_button.scriptWithMethodToInvoke = this;
        item_button.methodToInvoke = "PlayMotion";
        // Cast to short because PlayMotion unboxes Data with (short). Unboxing a boxed int as
        // short would throw InvalidCastException.
        item_button.Data = (short)0;
        GetMotionByName("motionrate", ref itempart).GetComponent<SpriteText>().Text = string.Empty;
        DogMotionList.AddItem(itemInfoContainer);

        protocol.PtCntUserDogMotionList MotionList;
        protocol.PtCntUserDogInfo userdogInfo = GameData.instance.GetCntDogInfoByDogID(CurDogID);
        MotionList = userdogInfo.MotionList;
        foreach (protocol.PtCntUserDogMotionInfo Cntmotion in MotionList)
        {
            objName = PtDogMotionInfoConfig.GetSimpleMotionName(Cntmotion.MotionID);
            // Maps config motion names to prefab suffixes, e.g. "sit" loads "Style_sittouch".
            // Names not listed are used unchanged.
            switch (objName)
            {
                case "idle":
                    objName = "standtouch";
                    break;

                case "sit": objName = "sittouch"; break;
                case "liedown": objName = "liedowntouch"; break;
                case "Lplaydead": objName = "Lplaydeadtouch"; break;
                case "Rplaydead": objName = "Rplaydeadtouch"; break;
                case "Lrollover": objName = "Lrollovertouch"; break;
                case "Rrollover": objName = "Rrollovertouch"; break;
                case "standhowl": objName = "stand_howl"; break;
            }

            itemInfoPrefab = HelperTool.NewGameObject("New Prefab/Practice/Style_" + objName);
            itempart = itemInfoPrefab.GetComponentsInChildren<Transform>();
            itemInfoContainer = itemInfoPrefab.GetComponent<UIListItemContainer>();
            itemInfoContainer.Text = PtDogMotionInfoConfig.GetMotionDescribe(Cntmotion.MotionID);
            item_button = GetMotionByName("MotionBt", ref itempart).GetComponent<UIButton>();
            item_button.scriptWithMethodToInvoke = this;
            item_button.methodToInvoke = "PlayMotion";
            item_button.Data = Cntmotion.MotionID;
            GetMotionByName("motionrate", ref itempart).GetComponent<SpriteText>().Text = string.Empty;
            // Lights toggles Level1 up to Level(n-1) for a motion at level n. Level 3 lights
            // Level1 and Level2, while level 0 or 1 lights none.
            for (int i = 1; i < Cntmotion.Level; ++i)
            {
                GetMotionByName("Level" + i.ToString(),ref itempart).GetComponent<UIStateToggleBtn>().SetToggleState(1);
            }
            DogMotionList.AddItem(itemInfoContainer);
        }
    }

    Transform GetMotionByName(string name, ref Transform[] itempart)
    {
        for (int i = 0; i < itempart.Length; ++i)
        {
            if (itempart[i].name == name)
            {
                return itempart[i];
            }
        }
        return null;
    }

    short mCurrentSkillID;
    bool mIsLeftGesture;

    public void PlayMotion(UIButton btn)
    {
        // Presses are ignored while the dog object is inactive.
        if (!petControl.active)
        {
            return;
        }
        short tempMotionID = (short)btn.Data;
        string targetMotion = tempMotionID == 0 ? "standtouch" : PtDogMotionInfoConfig.GetInstructionName(tempMotionID);
        string currentMotion = petManager.CurrentSMState;
        // The state names "Rplaydead" and "Rrollover" are rewritten to the left touch names before
        // comparison. If the result equals the requested motion, nothing starts and touch stays
        // enabled.
        switch (currentMotion)
        {
            case "Rplaydead": currentMotion = "Lplaydeadtouch"; break;
            case "Rrollover": currentMotion = "Lrollovertouch"; break;
        }
        if (targetMotion == currentMotion)
        {
            return;
        }

        mCurrentSkillID = tempMotionID;

        // The queue is created on first use and otherwise emptied, so gestures from an earlier
        // press never mix with this one.
        if (gestureQueue == null)
        {
            gestureQueue = new Queue<string>();
        }
        else
        {
            gestureQueue.Clear();
        }
        string[] gestures = null;
        MotionInfo mi = PtDogMotionInfoConfig.GetMotionInfoByDictID(tempMotionID);
        if (mi.leftRight)
        {
            // Random.Range with ints returns 0 to 99, so values below 50 give a 50/50 choice. The
            // choice is kept in mIsLeftGesture for MotionSuccess.
            mIsLeftGesture = Random.Range(0, 100) < 50;
            gestures = mIsLeftGesture ? mi.gesture : mi.othergestrue;
        }
        else
        {
            gestures = mi.gesture;
        }
        for (int i = 0; i < gestures.Length; ++i)
        {
            gestureQueue.Enqueue(gestures[i]);
        }

        // A trail object is attached under the UI camera at a fixed local scale and position for
        // drawing the gesture.
        GameObject preTrail = HelperTool.NewGameObject("New Prefab/Motion/GestureTrail");
        preTrail.transform.parent = EZGUI_Camera.transform;
        preTrail.transform.localScale = new Vector3(50f, 50f, 50f);
        preTrail.transform.localPosition = new Vector3(38f, 0f, 202f);
        preTrail.name = "GestureTrail";

        // Only the first gesture's path is built here; the rest stay in the public queue. An empty
        // gesture array would make Dequeue throw InvalidOperationException.
        CreateGesturePath(gestureQueue.Dequeue());

        // Touch stays blocked until MotionSuccess or MotionFail sets canTouch back to true.
        petManager.canTouch = false;
    }

    public void CreateGesturePath(string name)
    {
        GameObject TrainGO = HelperTool.NewGameObject("New Prefab/Motion/" + name);
        GameObject parent = GameObject.Find("EZGUI_Camera");
        Vector3 tempPos = TrainGO.transform.position;
        // The prefab's spawn world position is reused as its local position under the camera, so
        // the path keeps the prefab's authored offset relative to the UI camera.
        TrainGO.transform.parent = parent.transform;

        TrainGO.transform.localPosition = tempPos;  

    }

    public void MotionSuccess()
    {
        petManager.canTouch = true;

        petManager.mTouchTime = 0;
        if (MSPSPosi == null)
        {
            // The head bone is looked up once by full path and cached. The particle system below
            // is also created once and reused.
            MSPSPosi = petManager.transform.Find("Null/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Spine2/Bip01 Neck/Bip01 Neck1/Bip01 Head");
        }
        Vector3 tempPos = MSPSPosi.position;
        // The effect is placed one world unit above the head, then cleared and replayed with its
        // audio on each success.
        tempPos.y += 1;
        if (mTrainSuccessParticle == null)
        {
            mTrainSuccessParticle = HelperTool.NewGameObject("01_Particles/Scene/common/trainsuccess").GetComponent<ParticleSystem>();
        }
        mTrainSuccessParticle.transform.position = tempPos;
        mTrainSuccessParticle.Clear();
        mTrainSuccessParticle.Play();
        mTrainSuccessParticle.gameObject.audio.Play();
        petManager.mDoMotionFaild = false;
        string targetMotion = PtDogMotionInfoConfig.GetSimpleMotionName(mCurrentSkillID);
        switch (targetMotion)
        {
            case "idle":
                targetMotion = "standtouch";
                break;

            case "sit": targetMotion = "sittouch"; break;
            case "liedown": targetMotion = "liedowntouch"; break;
            case "Lplaydead": targetMotion = "Lplaydeadtouch"; break;
            case "Rplaydead": targetMotion = "Rplaydeadtouch"; break;
            case "Lrollover": targetMotion = "Lrollovertouch"; break;
            case "Rrollover": targetMotion = "Rrollovertouch"; break;
            case "standhowl": targetMotion = "stand_howl"; break;
        }
        // For the two-sided motions, the left touch state is swapped for the right one when the
        // right-hand gestures were chosen in PlayMotion.
        if (targetMotion == "Lplaydeadtouch")
        {
            if (!mIsLeftGesture)
            {
                targetMotion = "Rplaydeadtouch";
            }
        }
        else if (targetMotion == "Lrollovertouch")
        {
            if (!mIsLeftGesture)
            {
                targetMotion = "Rrollovertouch";
            }
        }
        petManager.ChangeTrain(targetMotion);
    }

    public void MotionFail()
    {
        // On failure touch is restored, the failure flag is set and the dog switches to the
        // "think" state.
        petManager.canTouch = true;

        petManager.mDoMotionFaild = true;
        petManager.ChangeTrain("think");
    }
}
