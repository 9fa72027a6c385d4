/*
 * Runs the house scene's furniture system: edit mode, where the player picks, drags and rotates
 * furniture; tap handling outside edit mode, which sends the selected dog to a piece of furniture
 * or collects its coins; camera moves between the edit view and the pet view; wall, floor, carpet
 * and house swaps; saving to the server; and a furniture preview mode. Start calls Init, which
 * finds the scene objects, builds the floor map and loads the saved room set into furni_list.
 * After that, Update drives the edit state machine, the camera easing and tap detection every
 * frame. The methods share furni_list, the selected furniture (Select_Furni and Cur_Furni) and
 * Inter_Hit_Furni, which the tap raycast sets and the later interaction methods read. Each
 * decoration keeps a live id and unique plus a "part_" copy of the last saved values, and the save
 * methods send only what differs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public partial class FurniControlManager : MonoBehaviour
{
	// Singleton
    private static FurniControlManager sInstance = null;
	/// <summary>
	/// Finds the first FurniControlManager in the scene on first use and caches it.
	/// FindObjectOfType returns null when none exists, so the search runs again on the next access.
	/// </summary>
	public static FurniControlManager instance
    {
        get
        {
            if (sInstance == null)
            {
				sInstance = UnityEngine.Object.FindObjectOfType(typeof(FurniControlManager)) as FurniControlManager;
            }

            return sInstance;
        }
    }

    #region 中断家具交互状态
    //中断家具交互状态
    public FURNI_INTERACT_STATE Furni_Inter_State;

    private bool inter_step = false;

    /// <summary>
    /// Seconds since the last tap that hit interactable furniture. The check in Update compares it
    /// with CLICK_INTERVAL to tell a double tap from a single tap.
    /// </summary>
    private float furni_inter_click_time;

    /// <summary>
    /// When true, GetFurniInterInfoByID leaves Inter_Hit_Furni out of its candidates.
    /// </summary>
    private bool inter_hit_furni_flag = false;

    //暂存家具
    private SCENE_FURNI Inter_Hit_Furni;
    #endregion

    // Use this for initialization
    void Start()
    {
        // Init looks up scene objects by name ("Furniture", "camera_1", "floor_02", "wall_01") and
        // Camera.main, so these must exist before Start runs.
        Init();
    }

    /// <summary>
    /// Cached by Init from Camera.main and moved by FurniCameraPosiUpdate.
    /// </summary>
    private Camera maincamera = null;

    /// <summary>
    /// Filled by isRayColFurni. Update reads its transform only after that call has returned true.
    /// </summary>
    private RaycastHit hit_furni;

    /// <summary>
    /// Reused by FurniMove each frame a drag is in progress.
    /// </summary>
    private RaycastHit[] hit_all;

    /// <summary>
    /// Camera pose captured when edit mode enters the Start state.
    /// </summary>
    private Vector3 Camera_Posi;
    private Quaternion Camera_Rota;

    /// <summary>
    /// Only view_one is looked up in Init, and only the View_One case of ChangeFurniView reads it.
    /// </summary>
    private GameObject view_one;
    private GameObject view_two;
    private GameObject view_three;
    private GameObject view_four;

    /// <summary>
    /// UnStart means edit mode is off. Any other value turns on the pick, drag and blink handling
    /// in Update.
    /// </summary>
    public FURNI_STATE Furni_State;

    // Update is called once per frame
    void Update()
    {
        if (Furni_State != FURNI_STATE.UnStart)
        {
            // isRayColFurni comes before the UI checks, so hit_furni is refreshed on every press,
            // even one that lands on UI. A piece is picked only when the press hits a furniture
            // collider, input is not blocked and no UI element is under the pointer.
            if (GameInput.GetMouseButtonDown(0) && isRayColFurni() && !UIManager.instance.blockInput && !UIManager.instance.DidAnyPointerHitUI())
            {
                // Stops the previous piece from blinking before the selection moves to the new
                // one.
                if (Cur_Furni != null)
                {
                    Cur_Furni.EndToNoteBeSelect();
                }

                // The hit collider's parent carries FURNI_COLLIDER_NAME, so the grandparent is the
                // furniture root that holds FurniControl.
                Select_Furni = hit_furni.transform.parent.parent.gameObject;
                Cur_Furni = Select_Furni.GetComponent<FurniControl>();

                UIHouse.instance.FurniListShow = false;
                // Goes through ChangeFurniState, so the control window closes while the piece is
                // dragged.
                ChangeFurniState(FURNI_STATE.Furni_Moving);
            }

            switch (Furni_State)
            {
                case FURNI_STATE.Furni_Moving:
                    FurniMove();
                    break;
                case FURNI_STATE.Furni_Rotate:
                    if (Cur_Furni != null)
                    {
                        // Accumulates frame time and refreshes the selection blink once more than
                        // 0.05 s has passed. This caps the refresh at about 20 times a second,
                        // whatever the frame rate.
                        furni_blink_timer += Time.deltaTime;

                        if (furni_blink_timer > 0.05f)
                        {
                            furni_blink_timer = 0;
                            Cur_Furni.NoteBeSelectUpdate();
                        }
                    }
                    break;
            }
        }

        // Runs every frame in every state, so a camera transition started by ChangeFurniView
        // finishes even after the edit state changes.
        FurniCameraPosiUpdate();

        // PutOnOffFurniInteract switches this block. Entering edit mode (FURNI_STATE.Start) and
        // the preview mode both stop it.
        if (Furni_Inter_State != FURNI_INTERACT_STATE.Stop)
        {
            // The timer stops counting at 3, so after any idle period it holds a value of at least
            // 3. FurniInterInit also starts it at 3, so a first tap never counts as a double tap.
            if (furni_inter_click_time < 3)
            {
                furni_inter_click_time += Time.deltaTime;
            }

             // isRayColFurniForInteract sets Inter_Hit_Furni as a side effect, so it must come
             // before any use of Inter_Hit_Furni below. The dog check comes first, so a tap on a
             // dog never selects furniture behind it.
             if (GameInput.GetMouseButtonDown(0) && !UIManager.instance.blockInput && 
                 !PracticeManager.instance.isRayColDogs() && isRayColFurniForInteract() && 
                 !UIManager.instance.DidAnyPointerHitUI())
            {
                // The timer resets to 0 on every qualifying tap (see below), so this branch runs
                // only on a double tap, the second within CLICK_INTERVAL of the first. A single
                // tap only resets the timer and may show the time left.
                if (furni_inter_click_time <= DogsGameDefines.CLICK_INTERVAL) //点击家具
                {
                    // The click sound plays on every double tap, whichever branch follows.
                    Select_Furni_AS.Play();  //播放该交互家具点击声音

                    // Takes the plain interaction branch when the coins are not ready yet, or when
                    // the player is in a friend's house as a non-friend, or the piece has already
                    // been stolen from. Otherwise the dog goes to collect coins.
                    if ((Inter_Hit_Furni.furni_drop_time > GameTimeManager.instance.Local_Time) ||
                        ((newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE) &&
                         ((GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.NotFriend_House) || 
                          (Inter_Hit_Furni.HasBeenStolen == 1))))    //加速
                    {
                        // At the player's own house with coins not yet ready, only the speed-up
                        // window opens. The return also skips the timer reset below.
                        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
                        {
                            //加速UI窗口
                            UIHouse.instance.FurniProduceSpeedUpNote(Inter_Hit_Furni.funri_id,
                                                                    Inter_Hit_Furni.furni_unique,
                                                                    Inter_Hit_Furni.furni_drop_time);
                            return;
                        }

                        //加速时提示
                        if ((GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.Friend_House) &&
                             (Inter_Hit_Furni.HasBeenStolen == 1))  
                        {
                            // The message is shown and the code then falls through, so the dog
                            // still does the plain interaction.
                            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.FriendFurniHadStolenProp);
                        }

                        //选狗交互
                        ArrayList occupy_points;
                        ArrayList point_ids;

                        // The interaction code used both to look up free points and, through the
                        // enum name, as the text sent to the dog.
                        byte instruct = Inter_Hit_Furni.Get_NoPowerInteract();

                        //交互点是否被其他狗占用
                        ReflashAllFurniInterInfo();

                        // Runs just after the used flags are rebuilt from the dogs now
                        // interacting. Exist_InteractPoint returns points and their ids as
                        // parallel lists, so one index selects from both.
                        if (Inter_Hit_Furni.Exist_InteractPoint(Inter_Hit_Furni.Get_NoPowerInteract(), out occupy_points, out point_ids))
                        {
                            // Random.Range with int arguments excludes the upper bound, so this
                            // picks an index from 0 to Count-1 with equal chance.
                            int rand_direction = UnityEngine.Random.Range(0, occupy_points.Count);
                            
                            FurniInterInfo _interinfo = new FurniInterInfo();

                            INTERACT_TYPE_2 occppuy_struct = (INTERACT_TYPE_2)occupy_points[rand_direction];

                            _interinfo.furni_unique = Inter_Hit_Furni.furni_unique;
                            
                            // Only the first two parts of the id are rejoined with a comma.
                            // ReflashAllFurniInterInfo later parses this "type,point" form back
                            // into list indices.
                            string[] point_id = HelperTool.SplitterString((string)point_ids[rand_direction]);

                            // Gives the lowercase enum member name. GetFurniInterInfoByID reverses
                            // this with ToUpper and Enum.Parse.
                            _interinfo.interact_type = Enum.GetName(typeof(DogsGameDefines.FURNI_INTERACT_TYPE), instruct).ToLower();
                            _interinfo.occupy_point_id = point_id[0] + "," + point_id[1];
                            _interinfo.source_point = occppuy_struct.source_point.transform.position;
                            _interinfo.target_point = occppuy_struct.target_point.transform.position;

                            // The interaction goes to the dog that is currently selected.
                            newGameMain.instance.selectDogManager.DoFurniture(_interinfo);
                        }
                    }
                    else
                    {
                        Debug.Log("狗狗上去收取金币");
                        // A cleared ignoreCoolTime marks a normal collection.
                        // DogDigGoldAfterIngoreFurniWaitime sets it to 1 instead.
                        Inter_Hit_Furni.furni_control.ignoreCoolTime = 0;
                        DogGetFurniCoins();
                    }
                }

                // Every qualifying tap restarts the interval, so the next tap within
                // CLICK_INTERVAL counts as the second tap of a double tap.
                furni_inter_click_time = 0;

                // Shows the countdown only while the drop time is still in the future, at home or
                // at a friend's house where the piece has not been stolen from.
                if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)          //自己家时
                {
                    if (Inter_Hit_Furni.furni_drop_time > GameTimeManager.instance.Local_Time)    //未掉落
                    {
                        Inter_Hit_Furni.furni_control.ShowGetMoneyLeftTime(Inter_Hit_Furni.furni_drop_time);
                    }
                }
                else if ((newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE) &&
                         (GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.Friend_House) &&
                         (Inter_Hit_Furni.HasBeenStolen == 0))  //不是自己的家时
                {
                    if (Inter_Hit_Furni.furni_drop_time > GameTimeManager.instance.Local_Time)    //未掉落
                    {
                        Inter_Hit_Furni.furni_control.ShowGetMoneyLeftTime(Inter_Hit_Furni.furni_drop_time);
                    }
                }
            }
        }
    }

    //忽略冷却时间处理
    public void DogDigGoldAfterIngoreFurniWaitime()
    {
        // Same collection as the double-tap path, but with ignoreCoolTime set to 1. It acts on
        // whatever Inter_Hit_Furni the last interaction tap recorded.
        Inter_Hit_Furni.furni_control.ignoreCoolTime = 1;
        DogGetFurniCoins();
    }

    private void FurniInterInit()
    {
        inter_step = false;
        // Starting at 3 keeps the first tap from counting as the second half of a double tap.
        furni_inter_click_time = 3;
    }

    //交互音效
    private AudioSource select_furni_as = null;
    /// <summary>
    /// On first use, instantiates the sound prefab and keeps its AudioSource. Later calls reuse
    /// that same source.
    /// </summary>
    public AudioSource Select_Furni_AS
    {
        get
        {
            if (select_furni_as == null)
            {
                select_furni_as = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/select_furni").audio;
            }

            return select_furni_as;
        }
    }

    #region 家具系统参数
    /// <summary>
    /// The order matters: furni_list and FurniContaner must exist before HouseFurnitureInit adds
    /// and parents furniture, and BuildChangeInit must cache the materials before
    /// HouseFurnitureInit sets wall and floor textures. Init leaves edit mode off and interaction
    /// on.
    /// </summary>
    private void Init()
    {
        maincamera = Camera.main;

        furni_list = new List<SCENE_FURNI>();

        FurniContaner = GameObject.Find("Furniture").transform;

        Furni_State = FURNI_STATE.UnStart;

        Furni_Inter_State = FURNI_INTERACT_STATE.Start;

        view_one = GameObject.Find("camera_1");

        Hyaline_Shader = Shader.Find(DogsGameDefines.FURNI_HYALINE_SHADER);
        Select_Shader = Shader.Find(DogsGameDefines.FURNI_SELECT_SHADER);

        GetMoneyLeftTimeResource = (GameObject)Resources.Load("01_Particles/Object/Tool/Time_Left");
        PointMoneyResource = (GameObject)Resources.Load("01_Particles/Object/Tool/Point_Money");

        // A separate root object, created without a parent.
        FurniPointOutContainer = new GameObject();
        FurniPointOutContainer.name = "FurniPointOutContainer";

        BuildChangeInit();

        FurniMapInit();

        HouseFurnitureInit();

        FurniInterInit();
    }

    public void PutOnOffFurniInteract(bool isPutOn)
    {
        Furni_Inter_State = isPutOn ? FURNI_INTERACT_STATE.Start : FURNI_INTERACT_STATE.Stop;
    }

    /// <summary>
    /// Runs the entry actions for the new state and only then stores it, so the entry code still
    /// sees the previous Furni_State.
    /// </summary>
    public void ChangeFurniState(FURNI_STATE furnistate)
    {
        switch (furnistate)
        {
            // Leaving edit mode: removes the highlight shader, turns interaction, wall colliders,
            // dogs and small animations back on, and starts the camera's return to the selected
            // pet.
            case FURNI_STATE.UnStart:
                if (Cur_Furni != null)
                {
                    Cur_Furni.SetFurniShader(false);
                }

                PutOnOffFurniInteract(true);
                OpenCloseWallCollider(true);
                CreateDeleteDogs(true);
                SmallAnimCreate.instance.OpenOffSmallAnim(true);
                ChangeFurniView(FURNI_VIEW.Over_Reset);

                // Places the collect-task marker when that tutorial task is current and
                // unfinished.
                if (UITutorial.instance.CheckCurTaskAndUnFinished(1009))
                {
                    DisposeCollectTask();
                }

                break;
            // Entering edit mode: saves the camera pose, removes the dogs, moves the camera to
            // view_one, turns the wall colliders off, and clears the coin hints and the
            // collect-task marker.
            case FURNI_STATE.Start:
                PutOnOffFurniInteract(false);
                Camera_Posi = maincamera.transform.position;
                Camera_Rota = maincamera.transform.rotation;
                CreateDeleteDogs(false);
                SmallAnimCreate.instance.OpenOffSmallAnim(false);
                ChangeFurniView(FURNI_VIEW.View_One);
                OpenCloseWallCollider(false);
                HideAllFurniPointOut();
                DelectDCT();
                break;
            case FURNI_STATE.Furni_Moving:
                ChangeFurniMove();
                break;
            // Opens the control window at the piece and restarts the blink timer, so the first
            // blink comes 0.05 s after entry.
            case FURNI_STATE.Furni_Rotate:
                ChangeFurniRoate();
                if (Cur_Furni != null)
                {
                    Cur_Furni.StartToNoteBeSelect();
                    furni_blink_timer = 0;
                }
                break;
        }

        Furni_State = furnistate;
    }

    /// <summary>
    /// Sets the target pose that FurniCameraPosiUpdate eases toward. View_One snaps the rotation at
    /// once and eases only the position; Over_Reset eases both.
    /// </summary>
    private void ChangeFurniView(FURNI_VIEW furniview)
    {
        switch (furniview)
        {
            case FURNI_VIEW.View_One:
                target_camera_posi = view_one.transform.position;
                target_camera_rotation = view_one.transform.rotation;
                maincamera.transform.rotation = target_camera_rotation;
                CameraPosiUpdate = true;
                CameraStart = true;
                velocity = Vector3.zero;
                break;
            case FURNI_VIEW.View_Two:
                break;
            case FURNI_VIEW.View_Three:
                break;
            case FURNI_VIEW.View_Four:
                break;
            case FURNI_VIEW.Over_Reset:
                //摄像机回到开始出现位置
                CameraPosiUpdate = true;
                CameraStart = false;
                // A temporary object is used only so LookAt can work out the rotation that faces
                // the pet from the target point. It is destroyed at once.
                GameObject TargetOri = new GameObject();
                // The offset is turned by the pet's rotation, so the camera ends up at the same
                // place relative to the way the pet faces.
                target_camera_posi = newGameMain.instance.selectPetControl.transform.position + 
                                     newGameMain.instance.selectPetControl.transform.rotation * DogsGameDefines.CAMERA_START_OFFSET_HOUSE;
                TargetOri.transform.position = target_camera_posi;
                TargetOri.transform.LookAt(newGameMain.instance.selectPetControl.transform);
                target_camera_rotation = TargetOri.transform.rotation;
                UnityEngine.Object.Destroy(TargetOri);
                break;
        }
    }
    
    /// <summary>
    /// Each frame the camera covers deltaTime*4 of the remaining distance. At 60 fps that is about
    /// 6.7 %, which gives an easing that slows near the end. It stops within 1.0 units on the way
    /// into edit mode and within 0.5 units on the way back.
    /// </summary>
    private void FurniCameraPosiUpdate()
    {
        if(CameraPosiUpdate == false)
        {
            return;
        }

        // Vector3.Lerp clamps its factor to 1, so a frame longer than 0.25 s puts the camera
        // exactly on the target.
        maincamera.transform.position = Vector3.Lerp(maincamera.transform.position,
            target_camera_posi, Time.deltaTime * 4f);

        if(CameraStart == true)
        {
            if (Vector3.Distance(maincamera.transform.position, target_camera_posi) < 1.0)
            {
                CameraPosiUpdate = false;
            }
        } 
        else
        {
            // Rotation eases only on the way back. The View_One case has already snapped it.
            maincamera.transform.rotation = Quaternion.Slerp(
                                            maincamera.transform.rotation, 
                                            target_camera_rotation, 
                                            Time.deltaTime * 5f);
            
            if (Vector3.Distance(maincamera.transform.position, target_camera_posi) < 0.5)
            {
                CameraPosiUpdate = false;
                // The camera controller's object is placed at the world point 10 units in front of
                // the screen centre before the controller takes over.
                DogsCameraContorl.instance.gameObject.transform.position = maincamera.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height / 2, 10));
                DogsCameraContorl.instance.ResetCameraInfo();
                DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.ChangeDog_State);
                DogsCameraContorl.instance.CameraPutOn();
                // In preview mode, the controller switches to its test state instead of following
                // the dog.
                if (testfurni_state == TESTFURNI_STATE.Start_State)     //家具测试 - 摄像机状态转换
                {
                    DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.TestFurni_State);
                }

            }

        }
    }

    /// <summary>
    /// Finds each wall by name on every call. GameObject.Find returns null when the name is
    /// missing.
    /// </summary>
    private void OpenCloseWallCollider(bool isOpen)
    {
        GameObject.Find("collider_wall_one").collider.enabled = isOpen;
        GameObject.Find("collider_wall_two").collider.enabled = isOpen;
        GameObject.Find("collider_wall_three").collider.enabled = isOpen;
        GameObject.Find("collider_wall_four").collider.enabled = isOpen;
    }

    /// <summary>
    /// Checks only the nearest hit and only the parent's name. A piece does not need an entry in
    /// furni_list to be picked for editing.
    /// </summary>
    private bool isRayColFurni()
    {
        if (HelperTool.GetHitObjectByRaycast(out hit_furni) && (hit_furni.transform.parent != null))
        {
            if (DogsGameDefines.FURNI_COLLIDER_NAME == hit_furni.transform.parent.name)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Walks every ray hit and stops at the first one whose collider parent is named
    /// FURNI_COLLIDER_NAME and whose root name equals "unique_id" of a furni_list entry. When no
    /// hit matches, Inter_Hit_Furni keeps its old value.
    /// </summary>
    private bool isRayColFurniForInteract()
    {
        RaycastHit[] hits = HelperTool.GetHitObjectsByRaycastAll();
        Transform mytrans = null;
        foreach (RaycastHit hit in hits)
        {
            mytrans = hit.transform.parent;

            if (mytrans == null)
            {
                continue;
            }

            if(DogsGameDefines.FURNI_COLLIDER_NAME == mytrans.name)
            {
                foreach (SCENE_FURNI furni in furni_list)
                {
                    // The root object must be named as HouseFurnitureInit and CreateAndUse name
                    // it: unique, underscore, item id, for example "u1_12".
                    if (mytrans.parent.name == (furni.furni_unique + "_" + furni.funri_id))
                    {
                        Inter_Hit_Furni = furni;    //搜集家具    
                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Adds or removes every dog of the player whose State is not 1. When adding, the first dog
    /// added becomes the selected pet and its info is shown.
    /// </summary>
    private void CreateDeleteDogs(bool isCreate)
    {
        if(isCreate)
        {
            //初始化宝宝
            bool flag = false;
            foreach(PtCntUserDogInfo info in GameData.instance.RoleInfo.DogList)
            {
                if(info.State == 1)     //状态为未放生时,排除
                {
                    continue;
                }
                else
                {
                    newGameMain.instance.AddDogInScene(info.DogItemID, info.UserDogID, GameData.instance.RoleInfo.UserID);
                    if (flag == false)
                    {
                        InfoExChange.instance.SetDogsInfo(info.UserDogID);
                        newGameMain.instance.SetSelectPet(info.UserDogID, GameData.instance.RoleInfo.UserID);
                        flag = true;
                    }
                }
            }
        }
        else
        {
            foreach (PtCntUserDogInfo info in GameData.instance.RoleInfo.DogList)
            {
                if (info.State == 1)     //状态为未放生时,排除
                {
                    continue;
                }
                else
                {
                    newGameMain.instance.RemoveDogInScene(info.UserDogID, GameData.instance.RoleInfo.UserID);
                }
            }
        }
    }
    
    /// <summary>
    /// While the button is held, takes the first hit named collider_ground as the target. If the
    /// ray misses the ground, the piece is sent to the origin (0,0,0).
    /// </summary>
    private void FurniMove()
    {
        if (Select_Furni != null && GameInput.GetMouseButton(0))
        {
            hit_all = HelperTool.GetHitObjectsByRaycastAll();
            Vector3 hitpoint = new Vector3(0, 0, 0);
            foreach (RaycastHit hit in hit_all)
            {
                if(hit.transform.name == "collider_ground")
                {
                    hitpoint = hit.point;
                    break;
                }
                
            }

            SendFurniPosi(hitpoint);
        }

        // On release, drops the piece and then enters Rotate through ChangeFurniState. Without a
        // current piece it sets Start directly, which skips the entry actions.
        if (GameInput.GetMouseButtonUp(0))
        {
            PutDownFurni();

            if (Cur_Furni != null)
            { 
                ChangeFurniState(FURNI_STATE.Furni_Rotate);
            }
            else
            {
                Furni_State = FURNI_STATE.Start;
            }

            // Clearing Select_Furni stops the drag branch on the following frames.
            Select_Furni = null;
        }
    }

    private void SendFurniPosi(Vector3 targetPos)
    {
        Cur_Furni.FurniMove(targetPos);
    }

    private void PutDownFurni()
    {
        Cur_Furni.PutDownFurni();  //放下操作
    }

    private void ChangeFurniMove()
    {
		UIHouse.instance.OpenClosePlayerFurniControlWindow(false);
    }

    private void ChangeFurniRoate()
    {
		// The control window is moved to the piece before it opens.
		UIHouse.instance.PlayerFurniControlWindowMoveTo(Cur_Furni.Furniture.transform.position);
		UIHouse.instance.OpenClosePlayerFurniControlWindow(true);
    }
    
	//家具闪烁时间，每0.x秒执行一次
    public float furni_blink_timer = 0;

    /// <summary>
    /// Turns the current piece one step clockwise or anticlockwise. FurniControl does the turn.
    /// </summary>
    public void FurniRoate(bool isCW)
    {
        Cur_Furni.FurniRoate(isCW);
    }

    /// <summary>
    /// Furniture placed in the room, built by HouseFurnitureInit. The tap raycast, save,
    /// interaction and drop-time code all look pieces up here by furni_unique.
    /// </summary>
    public List<SCENE_FURNI> furni_list;

    /// <summary>
    /// Prefabs loaded once in Init for the countdown and coin effects.
    /// </summary>
    public GameObject GetMoneyLeftTimeResource;
    public GameObject PointMoneyResource;
    public GameObject FurniPointOutContainer;

    /// <summary>
    /// Found by name in Init.
    /// </summary>
    public Shader Hyaline_Shader;
    public Shader Select_Shader;

    /// <summary>
    /// Parent transform of all furniture, the scene object "Furniture".
    /// </summary>
    public Transform FurniContaner;

    /// <summary>
    /// Root object of the piece being dragged. It is null outside a drag.
    /// </summary>
    public GameObject Select_Furni;

    /// <summary>
    /// The piece that is selected and blinking. It stays set after the drag ends, so Rotate can
    /// work on it.
    /// </summary>
    public FurniControl Cur_Furni;



    #endregion
    
    #region 新增家具
    /// <summary>
    /// Spawns a new piece at y = -100, out of view, named "unique_id", for example "u1_12" for id
    /// 12. It becomes the selection in grid-move mode, and Furni_State is set directly without
    /// ChangeFurniState. Update then drags it with the pointer.
    /// </summary>
    public void CreateAndUse(int furni_id, string furni_unique)
    {
        GoodsManager.FurniItem _info = GoodsManager.instance.Furni_GetDictInfo(furni_id);
        string furniItemName = _info.GoodsName;

        string resPath = "01_GameObject/furnitureModel/furniture/" + furniItemName;

        //装配家具
        GameObject furni_object = HelperTool.NewGameObject(resPath);
        furni_object.transform.position = new Vector3(0, -100f, 0);
        furni_object.name = furni_unique + "_" + furni_id.ToString();
        furni_object.transform.parent = FurniContaner;

        Select_Furni = furni_object;
        
        if(Cur_Furni != null)
        {
            Cur_Furni.EndToNoteBeSelect();
        }

        Cur_Furni = Select_Furni.GetComponent<FurniControl>();
        Cur_Furni.move_state = FURNI_MOVE_STATE.Grid_Move;
        Furni_State = FURNI_STATE.Furni_Moving;

        UIHouse.instance.OpenClosePlayerFurniControlWindow(false);

        //新添家具放置声效
        Cur_Furni.NewCreate = true;
    }
    #endregion

    #region 移除家具
    /// <summary>
    /// Uses the first furni_list entry whose unique matches, tells its control to go back out of
    /// the room, then destroys its object.
    /// </summary>
    public void RemoveFurni(string furni_unique)
    {
        FurniControl fc = new  FurniControl();
        foreach (SCENE_FURNI scene_furinfo in furni_list)
        {
            if (scene_furinfo.furni_unique == furni_unique)
            {
                fc = scene_furinfo.furni_control;
                break;
            }
        }

        fc.PutInOrPutOutFurni(false);

        GameObject.Destroy(fc.gameObject);
    }

    #endregion

    /// <summary>
    /// Target pose set by ChangeFurniView.
    /// </summary>
    private Vector3 target_camera_posi;
    private Quaternion target_camera_rotation;

    /// <summary>
    /// CameraPosiUpdate turns the easing on. CameraStart picks the edit-view rules (position only,
    /// stop within 1.0) over the return rules.
    /// </summary>
    private bool CameraPosiUpdate = false;
    private bool CameraStart = false;

    private Vector3 velocity = Vector3.zero;

    #region 房子装修功能
    //底层储存值
    private int house_carpet_id = 0;
    /// <summary>
    /// The string "null" marks that nothing is placed. The part_ fields hold the last saved values,
    /// and the Save methods compare them with the live ones.
    /// </summary>
    private string house_carpet_unique = "null";
    
    private int part_house_carpet_id = 0;
    private string part_house_carpet_unique = "null";

    /// <summary>
    /// The carpet instance now in the scene, replaced by CreateHouseCarpet.
    /// </summary>
    private GameObject carpet_model = null;

    private int house_floor_id = 0;
    private string house_floor_unique = "null";

    private int part_house_floor_id = 0;
    private string part_house_floor_unique = "null";

    /// <summary>
    /// Cached in BuildChangeInit. SetHouseFloor and SetHouseWall change the main texture on these
    /// two.
    /// </summary>
    private Material floor_material = null;

    private int house_Wall_id = 0;
    private string house_Wall_unique = "null";
    
    private int part_house_Wall_id = 0;
    private string part_house_Wall_unique = "null";

    private Material wall_material = null;

    private int house_id = 0;

    private int part_house_id = 0;

    private string house_unique = "null";

    private string part_house_unique = "null";



    /// <summary>
    /// Marks whether the collect-task marker exists, so it is created and destroyed only once.
    /// </summary>
    public bool DCT_Flag = false;
    public Transform DCT_TF;

    /// <summary>
    /// Unity's renderer.material returns a per-renderer instance, so texture changes affect only
    /// these objects.
    /// </summary>
    private void BuildChangeInit()
    {
        floor_material = GameObject.Find("floor_02").renderer.material;
        wall_material = GameObject.Find("wall_01").renderer.material;
    }

    #region 替换地毯
    /// <summary>
    /// Works as a toggle: picking a different carpet shows it, while picking the current one again
    /// reverts to the default rug and clears the state. For example, with "c1" placed, picking "c2"
    /// shows c2, returns c1 to the inventory and takes c2 out; picking "c1" instead shows rug_00
    /// and returns c1.
    /// </summary>
    public void ChangeHouseCarpet(int carpet_id, string carpet_unique)
    {
        RemoveHouseCarpet();

        if (carpet_unique != house_carpet_unique)
        {
            CreateHouseCarpet(carpet_id);
        }
        else
        {
            CreateHouseCarpet(0);
        }

        // Must run before the fields are overwritten, because it returns the old unique.
        if (house_carpet_unique != "null")
        {
            UIHouse.instance.PutInOrPutOutFurni(false, house_carpet_unique);
        }

        if (carpet_unique != house_carpet_unique)
        {
            house_carpet_id = carpet_id;
            house_carpet_unique = carpet_unique;
            UIHouse.instance.PutInOrPutOutFurni(true, house_carpet_unique);
        }
        else
        {
            house_carpet_id = 0;
            house_carpet_unique = "null";
        }
    }

    /// <summary>
    /// Id 0 loads the default rug_00. Other ids load the model by goods name. Position, angle and
    /// scale always come from the fixed carpet constants.
    /// </summary>
    private void CreateHouseCarpet(int carpet_id)
    {
        string resPath = string.Empty;

        if (carpet_id != 0)
        {//创建种子ID对应的地毯
            resPath = "01_GameObject/furnitureModel/furniture/rug/" + GoodsManager.instance.Furni_GetDictInfo(carpet_id).GoodsName;
        }
        else
        {//默认创建地毯0
            resPath = "01_GameObject/furnitureModel/furniture/rug/rug_00";
        }

        carpet_model = HelperTool.NewGameObject(resPath);
        carpet_model.name = "Carpet";
        carpet_model.transform.position = DogsGameDefines.CARPET_POSITION;
        carpet_model.transform.localEulerAngles = DogsGameDefines.CARPET_ROTATION;
        carpet_model.transform.localScale = DogsGameDefines.CARPET_SCALE;

    }

    /// <summary>
    /// Object.Destroy takes effect at the end of the frame.
    /// </summary>
    private void RemoveHouseCarpet()
    {
        if (carpet_model != null)
        {
            UnityEngine.Object.Destroy(carpet_model);
        }
    }
    #endregion

    #region 替换地板
    /// <summary>
    /// The same toggle as for carpets, but it swaps the floor texture instead of a model.
    /// </summary>
    public void ChangeHouseFloor(int floor_id, string floor_unique)
    {
        if (floor_unique != house_floor_unique)
        {
            SetHouseFloor(floor_id);
        }
        else
        {
            SetHouseFloor(0);
        }

        if (house_floor_unique != "null")
        {
            UIHouse.instance.PutInOrPutOutFurni(false, house_floor_unique);
        }

        if (floor_unique != house_floor_unique)
        {
            house_floor_id = floor_id;
            house_floor_unique = floor_unique;
            UIHouse.instance.PutInOrPutOutFurni(true, house_floor_unique);
        }
        else
        {
            house_floor_id = 0;
            house_floor_unique = "null";
        }
    }

    /// <summary>
    /// Id 0 loads floor_00. Other ids load the texture named after the goods entry.
    /// </summary>
    private void SetHouseFloor(int floor_id)
    {
        string resPath = string.Empty;
        if (floor_id != 0)
        {//创建种子ID对应的地板
            resPath = "01_Arts/furniture/mesh/floor/" + GoodsManager.instance.Furni_GetDictInfo(floor_id).GoodsName;
        }
        else
        {//默认原装地板
            resPath = "01_Arts/furniture/mesh/floor/floor_00";
        }

        floor_material.SetTexture("_MainTex", (Texture2D)Resources.Load(resPath));
    }
    #endregion

    #region 替换墙壁
    /// <summary>
    /// The same toggle as for floors, applied to the wall texture.
    /// </summary>
    public void ChangeHouseWall(int wall_id, string wall_unique)
    {
        if (wall_unique != house_Wall_unique)
        {
            SetHouseWall(wall_id);
        }
        else
        {
            SetHouseWall(0);
        }

        if (house_Wall_unique != "null")
        {
            UIHouse.instance.PutInOrPutOutFurni(false, house_Wall_unique);
        }

        if (wall_unique != house_Wall_unique)
        {
            house_Wall_id = wall_id;
            house_Wall_unique = wall_unique;
            UIHouse.instance.PutInOrPutOutFurni(true, house_Wall_unique);
        }
        else
        {
            house_Wall_id = 0;
            house_Wall_unique = "null";
        }
    }

    private void SetHouseWall(int wall_id)
    {
        string resPath = string.Empty;
        if (wall_id != 0)
        {
            resPath = "01_Arts/furniture/mesh/wall/" + GoodsManager.instance.Furni_GetDictInfo(wall_id).GoodsName;
        }
        else
        {
            resPath = "01_Arts/furniture/mesh/wall/wall_00";
        }

        wall_material.SetTexture("_MainTex", (Texture2D)Resources.Load(resPath));
    }
    #endregion
    #region 替换房子
    /// <summary>
    /// Sets the live and saved house values together, so HouseSave has nothing to send afterwards.
    /// Id 0 stores "null" as the unique.
    /// </summary>
    public void ChangeHouseFale(int h_id, string h_unique)
    {
        house_id = part_house_id = h_id;

        house_unique = part_house_unique = ((h_id == 0) ? "null" : h_unique);
    }

    /// <summary>
    /// The same toggle and inventory exchange as the other decorations, but nothing in the scene is
    /// changed.
    /// </summary>
    public void ChangeHouse(int h_id, string h_unique)
    {
        if (house_unique != "null")
        {
            UIHouse.instance.PutInOrPutOutFurni(false, house_unique);
        }

        if (h_unique != house_unique)
        {
            house_id = h_id;
            house_unique = h_unique;
            UIHouse.instance.PutInOrPutOutFurni(true, house_unique);
        }
        else
        {
            house_id = 0;
            house_unique = "null";
        }
    }
    #endregion

    #endregion

    #region 地表单元系统
    /// <summary>
    /// Each floor cell holds 0 or 1. Rows 3 to 10 and columns 3 to 14 (8 x 12 = 96 cells) are set
    /// to 1. Every other cell of the 20 x 20 grid stays 0. Zeroing rows 0 to 12 and columns 0 to 16
    /// first matters only when the map is set up again.
    /// </summary>
    public int[,] Furni_Map = new int[20, 20];

    public void FurniMapInit()
    {
        for (int i = 0; i <= 12; i++)
        {
            for (int j = 0; j <= 16; j++)
            {
                Furni_Map[i, j] = 0;
            }
        }

        for (int i = 3; i <= 10; i++)
        {
            for (int j = 3; j <= 14; j++)
            {
                Furni_Map[i, j] = 1;
            }
        }
    }
    #endregion

    #region 场景家具初始化
    /// <summary>
    /// Builds the house from the room set of the house shown (the visited user's in a friend's
    /// house): furniture at its saved map coordinate and facing, then wallpaper, floor, carpet and
    /// house style. The saved values equal the live ones, so the next save sends only changes.
    /// </summary>
    private void HouseFurnitureInit()
    {
        // Reads only the first room in the list.
        PtCntUserRoleInfo role = (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE) ?
            GameData.instance.VisitUserRoleInfo : GameData.instance.RoleInfo;
        int carpet_id = 0;
        foreach (PtCntUserRoomSetInfo set_info in ((PtCntUserRoomInfo)role.RoomList[0]).RoomSet)
        {
            switch (set_info.C_GoodsClass)
            {
                case EnumGoodsClass.EGC_Wallpaper:
                    SetHouseWall(set_info.FurnitureID);
                    house_Wall_id = part_house_Wall_id = set_info.FurnitureID;
                    house_Wall_unique = part_house_Wall_unique = set_info.UniqueID;
                    break;
                case EnumGoodsClass.EGC_Floor:
                    SetHouseFloor(set_info.FurnitureID);
                    house_floor_id = part_house_floor_id = set_info.FurnitureID;
                    house_floor_unique = part_house_floor_unique = set_info.UniqueID;
                    break;
                case EnumGoodsClass.EGC_Carpet:
                    carpet_id = set_info.FurnitureID;
                    house_carpet_id = part_house_carpet_id = set_info.FurnitureID;
                    house_carpet_unique = part_house_carpet_unique = set_info.UniqueID;
                    break;
                default:
                    // Each grid step is 2.5 units. For example, PosX 4 gives 10 minus half of
                    // HOUSE_WIDTH.
                    GameObject furni_object = HelperTool.NewGameObject("01_GameObject/furnitureModel/furniture/" + GoodsManager.instance.Furni_GetDictInfo(set_info.FurnitureID).GoodsName);
                    // The inverse of FurniControl.GetFurniMapCoord; FurniControl.Init reads the
                    // coordinate back from this position and marks the map.
                    furni_object.transform.position = new Vector3((float)(set_info.PosX * 2.5 - DogsGameDefines.HOUSE_WIDTH / 2.0), 0f,
                                                                  (float)(set_info.PosY * 2.5 - DogsGameDefines.HOUSE_HEIGHT / 2.0));
                    // PosForward counts quarter turns, for example 3 gives 270 degrees about the
                    // vertical axis.
                    furni_object.transform.localEulerAngles = new Vector3(furni_object.transform.localEulerAngles.x, set_info.PosForward * 90, 0f);
                    furni_object.name = set_info.UniqueID + "_" + set_info.FurnitureID.ToString();
                    furni_object.transform.parent = FurniContaner;
                    FurniControl fc = furni_object.GetComponent<FurniControl>();
                    SCENE_FURNI scene_furni = new SCENE_FURNI(set_info.C_GoodsClass, set_info.UniqueID, set_info.FurnitureID, fc);
                    // DateTime.Parse throws when the stored drop time is not a valid date.
                    scene_furni.furni_drop_time = System.DateTime.Parse(set_info.C_NextFurnitureDropTime);
                    scene_furni.HasBeenStolen = set_info.C_HasBeenStolen;
                    furni_list.Add(scene_furni);
                    break;
            }
        }
        // Runs after the loop, so exactly one carpet is created: rug_00 when the set holds no
        // carpet.
        CreateHouseCarpet(carpet_id);
        ChangeHouseFale(role.HouseID, role.HouseUniqueID);
    }
    #endregion

    #region 保存家具和装修信息
    /// <summary>
    /// Uses house id 1. The furniture list is sent every time, while the decorations and the house
    /// style are sent only when they differ from the saved copy.
    /// </summary>
    public void HouseFurniSaveAll()
    {
        short house_id = 1;
        NetControl.instance.netbase.RoomSetSaveAll(house_id, instance.ChangeFurniDataType(EnumGoodsClass.EGC_Furniture));

        HouseWallSave(house_id);   //墙壁

        HouseFloorSave(house_id);   //地板

        HouseCarpetSave(house_id);   //地毯

        HouseSave();   //房子结构
    }

    /// <summary>
    /// Does nothing when the wall is unchanged. Otherwise it updates the saved copy before sending,
    /// and sends an empty unique when the wall is the default id 0. Floor and carpet work the same
    /// way.
    /// </summary>
    public void HouseWallSave(short house_id)
    {
        if (house_Wall_unique == part_house_Wall_unique)
        {
            return;
        }

        part_house_Wall_unique = house_Wall_unique;
        part_house_Wall_id = house_Wall_id;
        NetControl.instance.netbase.RoomChangeWallpaper(house_id, house_Wall_id,
                                                       (house_Wall_id == 0 ? string.Empty : house_Wall_unique));
    }

    public void HouseFloorSave(short house_id)
    {
        if (house_floor_unique == part_house_floor_unique)
        {
            return;
        }

        part_house_floor_unique = house_floor_unique;
        part_house_floor_id = house_floor_id;
        NetControl.instance.netbase.RoomChangeFloor(house_id, house_floor_id,
                                                    (house_floor_id == 0 ? string.Empty : house_floor_unique));
    }

    public void HouseCarpetSave(short house_id)
    {
        if (house_carpet_unique == part_house_carpet_unique) 
        {
            return;
        }

        part_house_carpet_unique = house_carpet_unique;
        part_house_carpet_id = house_carpet_id;
        NetControl.instance.netbase.RoomChangeCarpet(house_id, house_carpet_id, 
                                                    (house_carpet_id == 0 ? string.Empty : house_carpet_unique));
    }

    /// <summary>
    /// Sends the house style only when its unique differs from the saved value.
    /// </summary>
    public void HouseSave()
    {
        if (house_unique == part_house_unique)
        {
            return;
        }

        part_house_id = house_id;
        part_house_unique = house_unique;
        NetControl.instance.netbase.ChangeHouse(house_id, house_unique);
    }

    #region 家具数据格式转递
    /// <summary>
    /// Makes one entry for each piece in furni_list from its control's current grid coordinate,
    /// height level and facing, the facing cast to a byte.
    /// </summary>
    public PtRoomSetChangeList ChangeFurniDataType(EnumGoodsClass furni_class)
    {
        protocol.PtRoomSetChangeList temp = new PtRoomSetChangeList();
        foreach (SCENE_FURNI furniInfo in furni_list)
        {
            protocol.PtRoomSetChangeInfo info;
            info = new protocol.PtRoomSetChangeInfo();
            info.furnitureid = furniInfo.furni_control.furni_itemid;
            info.furnitureuniqueid = furniInfo.furni_unique;
            info.posx = furniInfo.furni_control.cur_furni_croord.x;
            info.posy = furniInfo.furni_control.cur_furni_croord.y;
            info.posz = furniInfo.furni_control.furni_height_level;
            info.posforward = (byte)furniInfo.furni_control.RotateState;
            temp.Add(info);
        }
        
        return temp;
    }
    #endregion

    #endregion

    #region 收集任务提示
    /// <summary>
    /// Puts the marker on the first furniture entry's furni_boom parent, and only if furniture
    /// exists and no marker is shown yet.
    /// </summary>
    public void DisposeCollectTask()
    {
        if (!DCT_Flag && furni_list.Count > 0)
        {
            DCT_Flag = true;
            DCT_TF = HelperTool.NewGameObject("01_Particles/Object/Tool/DCT").transform;
            DCT_TF.parent = furni_list[0].furni_boom.transform.parent;
            DCT_TF.localEulerAngles = Vector3.zero;
            DCT_TF.position = furni_list[0].furni_boom.transform.position;
        }
    }

    public void DelectDCT()
    {
        if (DCT_Flag)
        {
            DCT_Flag = false;
            UnityEngine.Object.Destroy(DCT_TF.gameObject);
        }
    }
    #endregion

    #region 刷新家具掉落时间
    //刷新家具掉落时间 
    public void UpdateFurniDataForServerSaveAll()
    {
        // Updates the drop time of each piece whose unique matches an entry in the player's first
        // room. Pieces with no matching entry keep their old time.
        protocol.PtCntUserRoomInfo curUserHouseInfo = (protocol.PtCntUserRoomInfo)GameData.instance.RoleInfo.RoomList[0];

        foreach (protocol.PtCntUserRoomSetInfo furniChangeInfo in curUserHouseInfo.RoomSet)
        {
            foreach (SCENE_FURNI furniInfo in furni_list)
            {
                if (furniInfo.furni_unique == furniChangeInfo.UniqueID)
                {
                    furniInfo.furni_drop_time = System.DateTime.Parse(furniChangeInfo.C_NextFurnitureDropTime);
                    break;
                }
            }
        }
    }

    #endregion

    #region 按照交互指令获取ID交互信息
    /// <summary>
    /// Clears and rebuilds the used flags, then collects every point the given interaction returns
    /// on any furniture and picks one at random into the ref argument. On false, the ref argument
    /// keeps only the interact_type set here.
    /// </summary>
    public bool GetFurniInterInfoByID(string instruct_name, ref FurniInterInfo furni_inter_info)
    {
        ReflashAllFurniInterInfo();

        furni_inter_info.interact_type = instruct_name;

        // Enum.Parse throws when the uppercased name is not a member of FURNI_INTERACT_TYPE.
        DogsGameDefines.FURNI_INTERACT_TYPE instruct = (DogsGameDefines.FURNI_INTERACT_TYPE)Enum.Parse(typeof(DogsGameDefines.FURNI_INTERACT_TYPE), instruct_name.ToUpper());

        ArrayList interinfolist = new ArrayList();

        ArrayList occupy_points;
        ArrayList point_ids;

        INTERACT_TYPE_2 occppuy_struct;
        
        foreach (SCENE_FURNI scene_furni in furni_list)
        {
            if (inter_hit_furni_flag == true && scene_furni.furni_unique == Inter_Hit_Furni.furni_unique)
            {
                continue;
            }

            if (!scene_furni.Exist_InteractPoint((byte)instruct, out occupy_points, out point_ids))
            {
                continue;
            }
            else
            {
                for (int i = 0; i < occupy_points.Count; i++)
                {
                    FurniInterInfo _interinfo = new FurniInterInfo();
                    occppuy_struct = (INTERACT_TYPE_2)occupy_points[i];

                    _interinfo.source_point = occppuy_struct.source_point.transform.position;  //双向点
                    _interinfo.target_point = occppuy_struct.target_point.transform.position;
                    _interinfo.furni_unique = scene_furni.furni_unique;
                    // Unlike the tap path, the id is stored unsplit.
                    _interinfo.occupy_point_id = (string)point_ids[i];
                    interinfolist.Add(_interinfo);
                }
            }
        }

        if (interinfolist.Count > 0)
        {
            // Every point has the same chance, so furniture with more points is picked more often.
            // With 3 points on A and 1 on B, B is chosen one time in four.
            furni_inter_info = (FurniInterInfo)interinfolist[UnityEngine.Random.Range(0, interinfolist.Count)];
            return true;
        }

        return false;
    }

    /// <summary>
    /// First clears every used flag, then marks the point of each dog now in a furniture
    /// interaction. An occupy id such as "1,2" marks point 2 of interaction type 1 on the piece
    /// with that unique.
    /// </summary>
    public void ReflashAllFurniInterInfo()
    {
        foreach (SCENE_FURNI scene_furni in furni_list)
        {
            foreach (INTERACT_TYPE_1 interact_type in scene_furni.furni_interact_list)
            {
                foreach (INTERACT_TYPE_2 interinfo in interact_type.interactpointlist)
                {
                    interinfo.used = false;
                }
            }
        }

        foreach (newGameMain.SceneDogs scene_dog in newGameMain.instance.dogList)
        {
            if (scene_dog.petManager.mInFurniInter)
            {
                FurniInterInfo _interinfo = scene_dog.petManager.mFurniInterInfo;
                
                string[] ids = HelperTool.SplitterString(_interinfo.occupy_point_id);

                // Ids with fewer than two parts are skipped. Convert.ToInt32 throws on parts that
                // are not numbers.
                if (ids.Length < 2)
                {
                    continue;
                }

                int type_id = Convert.ToInt32(ids[0]);
                int interpoint_id = Convert.ToInt32(ids[1]);
                foreach (SCENE_FURNI scene_furni in furni_list)
                {
                    if (scene_furni.furni_unique != _interinfo.furni_unique)     //找到对应的交互对象
                    {
                        continue;
                    }
                    else
                    {
                        scene_furni.furni_interact_list[type_id].interactpointlist[interpoint_id].used = true;
                    }
                }
            }
        }
    }
    #endregion

    #region 狗狗收集Buff处理
    /// <summary>
    /// With the auto-collect buff, the piece drops its coins straight away and no dog moves.
    /// Without it, the selected dog is sent to a random free point of the piece's power
    /// interaction, flagged as a coin collection.
    /// </summary>
    private void DogGetFurniCoins()
    {//获取交互家具的种类->选狗 bit7 - 是否有帮助
        if (GameData.instance.CheckUserBuffer(EnumAddBuffType.EABT_AutoTakeMoney))   //有收取金币buff
        {
            Inter_Hit_Furni.furni_control.WaiteForServerCommit = false;
            Inter_Hit_Furni.furni_control.WaiteForFurniDrop = false;
            Inter_Hit_Furni.furni_control.FurniDropByBuffer();
        }
        else   //没有收取金币buff
        {
            ArrayList occupy_points;
            ArrayList point_ids;
            byte help_dog_type = 0;

            byte instruct = Inter_Hit_Furni.Get_PowerInteract(ref help_dog_type);

            ReflashAllFurniInterInfo();

            if (Inter_Hit_Furni.Exist_InteractPoint(instruct, out occupy_points, out point_ids))
            {
                int rand_direction = UnityEngine.Random.Range(0, occupy_points.Count);
                
                FurniInterInfo _interinfo = new FurniInterInfo();

                INTERACT_TYPE_2 occppuy_struct = (INTERACT_TYPE_2)occupy_points[rand_direction];
                _interinfo.furni_unique = Inter_Hit_Furni.furni_unique;

                string[] point_id = HelperTool.SplitterString((string)point_ids[rand_direction]);

                _interinfo.interact_type = Enum.GetName(typeof(DogsGameDefines.FURNI_INTERACT_TYPE), instruct).ToLower();
                _interinfo.occupy_point_id = point_id[0] + "," + point_id[1];
                _interinfo.source_point = occppuy_struct.source_point.transform.position;
                _interinfo.target_point = occppuy_struct.target_point.transform.position;
                _interinfo.isTakeCoin = true;

                newGameMain.instance.selectDogManager.DoFurniture(_interinfo);

                // The wait flags are cleared only when a point was found and the dog was sent.
                Inter_Hit_Furni.furni_control.WaiteForServerCommit = false;
                Inter_Hit_Furni.furni_control.WaiteForFurniDrop = false;
            }
        }
    }
    #endregion

    #region 关闭所有交互点说明提示(主要针对射中家具但无狗交互时)
    /// <summary>
    /// Hides the coin marker and the countdown on every piece, at once rather than with a fade.
    /// </summary>
    private void HideAllFurniPointOut()
    {
        foreach (SCENE_FURNI furni_info in furni_list)
        {
            furni_info.furni_control.HidePointMoney();

            furni_info.furni_control.HideGetMoneyLeftTimeImmediately();
        }
    }
    #endregion

    #region 家具测试系统
    public enum TESTFURNI_STATE
    {
        Unstart_State = 0,
        Start_State = 1
    }

    /// <summary>
    /// FurniCameraPosiUpdate reads this to keep the camera in its test state after a transition.
    /// </summary>
    private TESTFURNI_STATE testfurni_state = TESTFURNI_STATE.Unstart_State;
    
    /// <summary>
    /// Ids shown during preview. Starting preview copies the live ids, and ResetTestFurni restores
    /// the live ones.
    /// </summary>
    private int test_house_id = 0;
    private int test_wall_id = 0;
    private int test_floor_id = 0;
    private int test_carpet_id = 0;
    private int test_furni_id = 0;

    private GameObject TestFurniGo;

    /// <summary>
    /// Object created for the camera to follow while previewing. It is destroyed when preview ends.
    /// </summary>
    public GameObject CameraFollowTarget;

    /// <summary>
    /// Start removes the dogs, copies the live decoration ids and places the follow target at
    /// (0,1,0), then turns off dog calling, furniture interaction, the scene object checks and the
    /// door. Unstart undoes these and restores the live decorations.
    /// </summary>
    public void ChangeTestFurniState(TESTFURNI_STATE state)
    {
        switch(state)
        {
            case TESTFURNI_STATE.Unstart_State:
                CreateDeleteDogs(true);
                ResetTestFurni();
                DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.ChangeDog_State);

                GameObject.Destroy(CameraFollowTarget);

                PracticeManager.instance.Call_Dog_State = CallDogState.Start;
                UIHouse.instance.ChangeOpenTheDoorFlag(true);                      //打开开门功能
                MouseBehaviourManager.instance.PutOnOffSceneObjCheck(true);        //开启boss和水池接触检测

                instance.PutOnOffFurniInteract(true);   //家具交互开启

                break;
            case TESTFURNI_STATE.Start_State:
                CreateDeleteDogs(false);
                test_house_id = house_id;
                test_wall_id = house_Wall_id;
                test_floor_id = house_floor_id;
                test_carpet_id = house_carpet_id;
                test_furni_id = 0;

                CameraFollowTarget = new GameObject();
                CameraFollowTarget.name = "TestFurniCameraFollow";
                CameraFollowTarget.transform.position = new Vector3(0f, 1f, 0f);

                DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.TestFurni_State);

                PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;

                instance.PutOnOffFurniInteract(false);
                MouseBehaviourManager.instance.PutOnOffSceneObjCheck(false);
                UIHouse.instance.ChangeOpenTheDoorFlag(false);

                break;
        }

        testfurni_state = state;
    }

    /// <summary>
    /// Any existing preview piece is destroyed and its id cleared first, so the block below always
    /// runs. It keeps only the model's "good" child, unparents it, destroys the rest at once,
    /// scales it by FURNI_TEST_SCALE and sets it at the origin.
    /// </summary>
    public void ChangeTestFurni(int furni_id)
    {
        if (test_furni_id != 0)
        {
            GameObject.Destroy(TestFurniGo);
            test_furni_id = 0;
        }

        if (test_furni_id == 0 || (test_furni_id != furni_id))
        {
            GoodsManager.FurniItem _info = GoodsManager.instance.Furni_GetDictInfo(furni_id);
            string furniItemName = _info.GoodsName;

            string resPath = "01_GameObject/furnitureModel/furniture/" + furniItemName;

            //装配家具  
                GameObject furni_object = HelperTool.NewGameObject(resPath);
                TestFurniGo = HelperTool.FindChildTransform(furni_object, "good").gameObject;
                TestFurniGo.transform.parent = null;
                // DestroyImmediate takes effect before the scale and position lines below run, and
                // it does not touch the child, which is already unparented.
                UnityEngine.Object.DestroyImmediate(furni_object);

            Vector3 originScale = TestFurniGo.transform.localScale;
            TestFurniGo.transform.localScale = originScale * DogsGameDefines.FURNI_TEST_SCALE;
            TestFurniGo.transform.position = Vector3.zero;
            test_furni_id = furni_id;
        }
    }

    public void ChangeTestHouse(int part_house_id)
    {

    }

    /// <summary>
    /// Nothing happens when both the preview and the request equal the live wall. Asking for the
    /// wall already previewed reverts to the default 0. For example, with live 5: request 7 shows
    /// 7, request 7 again shows the default, and request 5 shows 5.
    /// </summary>
    public void ChangeTestWall(int wall_id)
    {
        if (test_wall_id == house_Wall_id && wall_id == house_Wall_id)
        {
            return;
        }

        if (wall_id == test_wall_id)
        {
            SetHouseWall(0);
            test_wall_id = 0;
        }
        else
        {
                SetHouseWall(wall_id);
                test_wall_id = wall_id;
        }
    }

    public void ChangeTestFloor(int floor_id)
    {
        if (test_floor_id == house_floor_id && floor_id == house_floor_id)
        {
            return;
        }

        if (floor_id == test_floor_id)
        {
            SetHouseFloor(0);
            test_floor_id = 0;
        }
        else
        {
            SetHouseFloor(floor_id);
            test_floor_id = floor_id;
        }
    }

    /// <summary>
    /// The same toggle as ChangeTestWall, but it replaces the carpet model instead of a texture.
    /// </summary>
    public void ChangeTestCarpet(int carpet_id)
    {
        if (test_carpet_id == house_carpet_id && carpet_id == house_carpet_id)
        {
            return;
        }

        RemoveHouseCarpet();

        if (carpet_id == test_carpet_id)
        {
            CreateHouseCarpet(0);
            test_carpet_id = 0;
        }
        else
        {
            CreateHouseCarpet(carpet_id);
            test_carpet_id = carpet_id;
        }
    }

    /// <summary>
    /// Restores each decoration through the toggle methods with the live id. For example, live wall
    /// 5 and preview 7 give ChangeTestWall(5), which shows 5 because 5 differs from 7. The preview
    /// piece is destroyed at the end of the frame.
    /// </summary>
    public void ResetTestFurni()
    {
        if (test_wall_id != house_Wall_id)
        {
            ChangeTestWall(house_Wall_id);
        }

        if (test_carpet_id != house_carpet_id)
        {
            ChangeTestCarpet(house_carpet_id);
        }

        if (test_floor_id != house_floor_id)
        {
            ChangeTestFloor(house_floor_id);
        }

        if (TestFurniGo != null)
        {
            UnityEngine.Object.Destroy(TestFurniGo);
        }

    }
    #endregion
}
