/*
 * Acts as the game's central controller: it loads configuration, moves between game scenes,
 * creates and destroys dog objects, and runs the network-interrupt and restart flows. Other code
 * reaches it through the static instance property. A scene change runs in two stages.
 * ChangeNextScene records curScene, destroys unselected dogs and asks LoadingLevelControl for the
 * level, and SceneInit later places the dogs and sets up the camera for that scene. Dogs are
 * SceneDogs records held in dogList, which points at either the player's list or the visited
 * friend's list; contest dogs sit in their own list. Update polls the interrupt timer each frame
 * and finishes a requested restart once LoadingLevel is up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using proto = protocol;

public class newGameMain : MonoBehaviour 
{

    /// <summary>
    /// Static flag shared by every instance; Start resets it to false.
    /// </summary>
    public static bool ifCamerastay =false;
    /// <summary>
    /// Written by ChangeNextScene before the level loads. OverTheScene, SceneInit, SetDogsInitPosi,
    /// InitHouseDog and the restart paths all branch on it.
    /// </summary>
    public   GameScene curScene = GameScene._GAMESTART;

    /// <summary>
    /// Kept alive across level loads by Start. Both restart paths destroy it with DestroyImmediate
    /// as their last step.
    /// </summary>
    public GameObject gameMainLogic;
    
    /// <summary>
    /// Filled by AddDogInFriendsList. It becomes dogList while the friend's house is active and is
    /// cleared each time that scene is entered.
    /// </summary>
    private ArrayList frienddogslist = new ArrayList();//好朋友的狗
    /// <summary>
    /// dogList points here from Start and again whenever the house scene is entered.
    /// </summary>
    private ArrayList mydogslist = new ArrayList();//我的狗
    /// <summary>
    /// Filled through AddDogInContest. SceneInit for the contest scene indexes entries 0 and 1, so
    /// both must be present before that runs.
    /// </summary>
    private List<SceneDogs> contestdoglist = new List<SceneDogs>();//PK的两只狗
    /// <summary>
    /// Holds a reference to one of the two lists above, not a copy. Adding or removing through
    /// dogList changes whichever list it currently points at. Entries are SceneDogs and are cast
    /// back from object on every read.
    /// </summary>
    public ArrayList dogList;

    /// <summary>
    /// Prefab loaded by PetSourceInit. Every dog controller is an Instantiate of it, so
    /// PetSourceInit must run before any dog is created.
    /// </summary>
    private UnityEngine.Object petControlSource;
    /// <summary>
    /// Found by name the first time a street dog is built, then cached for later street dogs.
    /// </summary>
    private Animation StreetResourceDogAnimation;

    /// <summary>
    /// Has 20 slots. Slot i holds the prefab for DynamicColliderConfig.colliderList[i], and both
    /// PetSourceInit and DynamicAddCollider rely on that index match.
    /// </summary>
    private UnityEngine.Object[] colliderSource;

    private bool InitScene;
    /// <summary>
    /// Backing field for the instance property, filled lazily by FindObjectOfType.
    /// </summary>
    private static newGameMain sInstance;

    /// <summary>
    /// SetSelectPet and SetNextDog set this together with selectPetControl and selectPetModel, so
    /// all three describe the same dog. Many scene branches dereference it directly.
    /// </summary>
    public AllPetManager selectDogManager;
    public GameObject selectPetControl;
    public GameObject selectPetModel;
    /// <summary>
    /// Set per scene by ChangeNextScene, for example 40 for the kennel, 220 for the street and 0
    /// for the start and contest scenes. The nursery branch leaves the previous value in place.
    /// </summary>
    public int ClickRayDis;
    /// <summary>
    /// Set to the player's selected dog when the friend's house is entered. OverTheScene uses it to
    /// reselect that dog on leaving, and it stays -1 until the first visit.
    /// </summary>
    public int VisitFriendsDogID = -1;

	// first start调用 唯一的
    private void Start() 
    {
        // The logic root is kept alive first. dogList is aliased to the player's list, and then
        // the _GAMESTART branch loads every config table. PetSourceInit comes after that branch
        // because it reads DynamicColliderConfig.colliderList to build colliderSource.
        if (gameMainLogic != null)
        {
            UnityEngine.Object.DontDestroyOnLoad(gameMainLogic);
        }
        else
        {
            Debug.LogError("game MainLogic is null");
        }

        ifCamerastay = false;

        // Aliases the player's list, so dogs added before any scene change land in mydogslist.
        dogList = mydogslist;

        // With curScene already _GAMESTART, this destroys nothing, since the list is empty. It
        // loads the config tables and sets ClickRayDis to 0 without requesting a level.
        ChangeNextScene( GameScene._GAMESTART );

        PetSourceInit();
    }
    private void Update()
    {
        // Runs every frame, so the interrupt timers in CheckForRestart are checked without a
        // coroutine.
        CheckForRestart();
        // BeginToReStart is raised by the BeginToReStartGame overloads after they request
        // LoadingLevel. Both restart methods return early until that level has finished loading,
        // so this branch retries frame after frame.
        if (BeginToReStart)
        {
            // Type 1 reloads the GameStart level. Type 2, set by GameReStartForNI, rebuilds the
            // persistent prefabs in place.
            if (ReStartType == 1)
            {
                ReStartGame();
            }
            else if (ReStartType == 2)
            {
                ReStartGameQuick();          
            }
        }
    }

    private void GetAvatarInfoByKey()
    {
        // Acts only in the "house" level while the house UI shows clothes, and only on the frame
        // the G key goes down.
        if (Application.loadedLevelName == "house" && UIHouse.instance.cur_showstate == UIHouse.SHOW_STATE.Clothes_State)
        {
            if (Input.GetKeyDown(KeyCode.G))
            {
                //输出每个服装位置和大小
                selectDogManager.alteravatar.GetAvatarInfoForConfig();
            }
        }
    }
	// 离开当前场景后执行
	public void OverTheScene()
	{
        // Runs cleanup for the scene named by curScene, so it has to be called before
        // ChangeNextScene overwrites that field. Loaded photos are cleared first for every scene.
        LoadPhotoManager.instance.ClearAllLoadPhoto();
		switch( curScene )
		{
		case GameScene._GAMEKENNEL:
			// Removes, for the current user, every kennel entry whose dog id is 0.
			RemoveDogInScene( 0 , GameData.instance.RoleInfo.UserID );
			break;
		case GameScene._GAMESTREET:
            if (StreetBehaviourManager.instance != null)
            {
                StreetBehaviourManager.instance.ClearAllStreetDogsForChangeScene();
            }
			break;
        case GameScene._GAMEBATHROOM:
                // Reverses PutOffAllClothForWashing from SceneInit's bathroom branch, then gathers
                // any drops still lying in the scene.
                selectDogManager.alteravatar.PutOnAllClothForWashing();                
                if (GetDropManager.instance != null)
                {
                    GetDropManager.instance.CollectAllDrops();
                }
			break;
		case GameScene._GAMECONTEST:
			// Destroys the contest opponent. It then turns physics back on for the rigidbody on
			// the selected dog's parent transform.
			DestoryDogForStreetChallenge();
            selectDogManager.transform.parent.rigidbody.isKinematic = false;
			break;
		case GameScene._GAMEHOUSE:
            if (GetDropManager.instance != null)
            {
                GetDropManager.instance.CollectAllDrops();
            }
			break;
		case GameScene._FRIENDSHOUSE:
            // A selected manager owned by another user means a friend's dog is selected. The
            // player's dog is reselected from VisitFriendsDogID. dogList still points at the
            // friend list here, and the copied entry for the player's dog was added to it on
            // entry, so SetSelectPet can find it.
            if (selectDogManager.user_id != GameData.instance.RoleInfo.UserID)
            {
                SetSelectPet(VisitFriendsDogID, GameData.instance.RoleInfo.UserID);
            }
            if (GetDropManager.instance != null)
            {
                GetDropManager.instance.CollectAllDrops();
            }
			break;
		case GameScene._FRIENDSBACKYARD:
			break;
        case GameScene._GAMEVIRTUALREALITY:
            break;
        case GameScene._GAMEARGUMENTEDREALITY:
            break;
		// The start, park, backyard and nursery scenes need no cleanup; returning here has the
		// same effect as a break.
		default:	
			return;
		}
	}

	// 移动到当前场景
	public void ChangeGameScene( GameScene scene )
	{
        // Outside the loading level, the target scene goes to
        // LoadingLevelControl.ResetInfoForNextLevel. Only when LoadingLevel is already loaded does
        // this switch directly through ChangeNextScene.
        if (Application.loadedLevelName != "LoadingLevel")
        {
            LoadingLevelControl.instance.ResetInfoForNextLevel(scene);
        }
        else
        {
            ChangeNextScene(scene);
        }
	}

    public void ChangeNextScene(GameScene scene)
    {
        // Keeps the previous scene so the kennel branch can tell whether it came from the start
        // scene.
        GameScene temp = curScene;
        curScene = scene; 
        // Destroys the objects of every unselected dog in the current dogList, which may still be
        // the friend list. The selected dog survives, because its objects were marked
        // DontDestroyOnLoad when created.
        DestoryDogs();
        // Camera updates stay off while the level loads. SceneInit turns them back on.
        DogsCameraContorl.instance.UpdateFlag = false;
        switch (scene)
        {
            case GameScene._GAMESTART:
                LoadResConfig();
                ClickRayDis = 0;                
                break;
            case GameScene._GAMEKENNEL:
                // Coming from any scene other than start clears choosedog. The next house visit
                // then rebuilds the dog list from the server data.
                if (temp != GameScene._GAMESTART) 
                    GameData.instance.choosedog = false;
                // Clears the first selected flag. The second DestoryDogs call below then destroys
                // that dog as well, which the first call skipped.
                foreach (SceneDogs sd in dogList)
                {
                    if (sd.isSelected)
                    {
                        sd.isSelected = false;
                        break;
                    }
                }
                DestoryDogs();
                ClickRayDis = 40;
                LoadingLevelControl.instance.LoadingNextLevel("kennel");
                StateMachineConfig.Reset();
                // The dog mall is requested only while its list is empty, so a repeat kennel visit
                // sends no request.
                if (GameData.instance.DogMallList.Count == 0)
                {
                    NetControl.instance.netbase.OpenDogMall();
                }
                break;
            case GameScene._GAMECONTEST:
                LoadingLevelControl.instance.LoadingNextLevel("contest");
                StateMachineConfig.Reset();
                ClickRayDis = 0;
                break;
            case GameScene._GAMEHOUSE:
                LoadingLevelControl.instance.LoadingNextLevel("house");
                StateMachineConfig.Reset();
                dogList = mydogslist;
                ClickRayDis = 190; 
                // With choosedog false, the list is rebuilt from RoleInfo.DogList and entries with
                // State 1 are skipped. The first remaining dog is spawned and selected. Every
                // later one is stored as a data-only SceneDogs whose objects InitHouseDog creates
                // in SceneInit. Example: states [1,0,0] spawn and select the second dog and store
                // the third without objects.
                if (!GameData.instance.choosedog)
                {
                    bool isSetSelect = true;
                    dogList.Clear();
                    foreach (proto.PtCntUserDogInfo doginfo in GameData.instance.RoleInfo.DogList)
                    {
                        if (doginfo.State == 1)
                        {
                            continue;
                        }
                        if (isSetSelect)
                        {
                            // curScene is already _GAMEHOUSE, so AddDogInScene places this dog
                            // inside the house rectangle.
                            AddDogInScene(doginfo.DogItemID, doginfo.UserDogID, GameData.instance.RoleInfo.UserID);
                            SetSelectPet(doginfo.UserDogID, GameData.instance.RoleInfo.UserID);
                            isSetSelect = false;
                        }
                        else
                        {
                            SceneDogs sdNew = new SceneDogs();
                            sdNew.dogItemID = doginfo.DogItemID;
                            sdNew.dog_ID = doginfo.UserDogID;
                            sdNew.user_ID = GameData.instance.RoleInfo.UserID;
                            dogList.Add(sdNew);
                        }
                    }
                    // Later house visits skip the rebuild and reuse mydogslist. InitHouseDog then
                    // recreates the objects that DestoryDogs nulled.
                    GameData.instance.choosedog = true;
                }
                break;
            case GameScene._GAMEBATHROOM:
                LoadingLevelControl.instance.LoadingNextLevel("bathroom");
                StateMachineConfig.Reset();
                ClickRayDis = 20;
                if (selectDogManager != null)
                {
                    selectDogManager.ReSetAItarget("bathroom");
                    selectDogManager.ResetSM();
                }
                selectDogManager.animation.Play("golden_stand_idle");
                break;
            case GameScene._GAMEPARK:
                LoadingLevelControl.instance.LoadingNextLevel("park");
                StateMachineConfig.Reset();
                ClickRayDis = 190;
                if (selectDogManager != null)
                {
                    selectDogManager.ReSetAItarget("park");
                    selectDogManager.ResetSM();
                }
                break;
            case GameScene._GAMESTREET:
                LoadingLevelControl.instance.LoadingNextLevel("street");
                StateMachineConfig.Reset();
                // Turns the controller to a 90° yaw before the street loads. SceneInit sets the
                // yaw again along with the street start position.
                selectPetControl.transform.eulerAngles = new Vector3(0f, 90f, 0f);
                ClickRayDis = 220;
                if (selectDogManager != null)
                {
                    selectDogManager.ReSetAItarget("street");
                    selectDogManager.ResetSM();
                }
                selectDogManager.animation.Play("golden_stand_idle");
                break;
            case GameScene._FRIENDSHOUSE:
                LoadingLevelControl.instance.LoadingNextLevel("friendshouse");
                StateMachineConfig.Reset();
                ClickRayDis = 190;
                
                // dogList is switched to the friend list, which is cleared before
                // GameData.AddVisitUserDogs runs.
                dogList = frienddogslist;
                frienddogslist.Clear();
                GameData.instance.AddVisitUserDogs();
                // The copy is shallow: the new entry shares the player's controller, model and
                // manager and keeps isSelected true. The player's dog therefore survives
                // DestoryDogs and InitHouseDog while the friend list is active. It is appended
                // after whatever AddVisitUserDogs added.
                foreach (SceneDogs sd in mydogslist)
                {
                    if (sd.isSelected)
                    {
                        SceneDogs sdNew = new SceneDogs();
                        sdNew.user_ID = sd.user_ID;
                        sdNew.dogItemID =  sd.dogItemID;
                        sdNew.dog_ID = sd.dog_ID;
                        VisitFriendsDogID = sd.dog_ID;
                        sdNew.isSelected = sd.isSelected;
                        sdNew.petControl = sd.petControl;
                        sdNew.petModel = sd.petModel;
                        sdNew.petManager = sd.petManager;
                        dogList.Add(sdNew);
                       break;
                    }
                }
                if (selectDogManager != null)
                {
                    selectDogManager.ReSetAItarget("friendhouse");
                    selectDogManager.ResetSM();
                }
                break;
            case GameScene._GAMEBACKYARD:
                LoadingLevelControl.instance.LoadingNextLevel("backyard");
                StateMachineConfig.Reset();
                ClickRayDis = 160;
                if (selectDogManager != null)
                {
                    selectDogManager.ReSetAItarget("backyard");
                    selectDogManager.ResetSM();
                }
                break;
            case GameScene._FRIENDSBACKYARD:
                LoadingLevelControl.instance.LoadingNextLevel("friendsbackyard");
                StateMachineConfig.Reset();
                ClickRayDis = 160;
                if (selectDogManager != null)
                {
                    // The friend's backyard, VR and AR scenes all reuse the "backyard" AI target.
                    selectDogManager.ReSetAItarget("backyard");
                    selectDogManager.ResetSM();
                }
                break;
            case GameScene._GAMEVIRTUALREALITY:
                LoadingLevelControl.instance.LoadingNextLevel("VirtualReality");
                StateMachineConfig.Reset();
                ClickRayDis = 160;
                if (selectDogManager != null)
                {
                    selectDogManager.ReSetAItarget("backyard");
                    selectDogManager.ResetSM();
                }
                break;
            case GameScene._GAMEARGUMENTEDREALITY:
                // The camera is put off before the level request here. The nursery branch puts it
                // off after its request and sets no ClickRayDis or AI target.
                DogsCameraContorl.instance.CameraPutOff();
                LoadingLevelControl.instance.LoadingNextLevel("ArgumentedReality");
                StateMachineConfig.Reset();
                ClickRayDis = 160;
                if (selectDogManager != null)
                {
                    selectDogManager.ReSetAItarget("backyard");
                    selectDogManager.ResetSM();
                }
                break;
            case GameScene._GAMENURSERY:
                LoadingLevelControl.instance.LoadingNextLevel("babyhouse");
                DogsCameraContorl.instance.CameraPutOff();
                StateMachineConfig.Reset();
                if (selectDogManager != null)
                {
                    selectDogManager.ResetSM();
                }
                break;
            default:
                break;
        }
    }

    //加载和ChangeNextScene异步调用
    public void SceneInit()
    {
        // Starts by unloading unused assets and forcing a collection, which clears what the
        // previous level left behind. It then resumes the camera updates that ChangeNextScene
        // stopped.
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
        MouseBehaviourManager.instance.RevertMouseState();
        DogsCameraContorl.instance.UpdateFlag = true;
        switch (curScene)
        {
            case GameScene._GAMEBATHROOM:
                // Uses a fixed bathroom spot and a 90° yaw. Clothes come off here and go back on
                // in OverTheScene.
                selectPetControl.transform.position = new Vector3(-22.40368f,2.7f, 5.22693f);
                selectPetControl.transform.eulerAngles = new Vector3(0,90f,0);
                selectDogManager.alteravatar.PutOffAllClothForWashing();
                DogsCameraContorl.instance.CameraPutOff();
                DogsCameraContorl.instance.CameraInfoReset();
                break;
            case GameScene._FRIENDSHOUSE:
                // Places the selected dog first, then spawns every unselected friend entry under
                // the visited user's id. Each new dog is spaced away from those already placed.
                SetDogsInitPosi(selectPetControl);
                InitHouseDog();
                DogsCameraContorl.instance.CameraPutOn();
                DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.Normal_State);
                DogsCameraContorl.instance.SetCameraState(DogsCameraContorl.CAMERA_STATE.Normal_State);
                DogsCameraContorl.instance.CameraInfoReset();
                break;
            case GameScene._GAMEHOUSE:                
                SetDogsInitPosi(selectPetControl);
                InitHouseDog();
                if (selectDogManager != null)
                {
                    selectDogManager.ReSetAItarget("house");
                    selectDogManager.ResetSM();
                    // Copies the server's illness value only when it is positive. A zero leaves
                    // the manager's existing IllnessFlag untouched.
                    protocol.PtCntUserDogInfo doginfo = GameData.instance.GetCntDogInfoByDogID(selectDogManager.dog_id);
                    if (doginfo.Illness > 0) 
                    {
                        selectDogManager.IllnessFlag = doginfo.Illness;
                    }
                }
                DogsCameraContorl.instance.CameraPutOn();
                DogsCameraContorl.instance.SetCameraState(DogsCameraContorl.CAMERA_STATE.Normal_State);
                DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.Normal_State);
                DogsCameraContorl.instance.CameraInfoReset();
                // Each mall list is requested only while empty, so a repeat visit sends no new
                // request.
                if (GameData.instance.MallInfoList.Count == 0)
                {
                    NetControl.instance.netbase.OpenGoodsMall(0,string.Empty);
                }
                if(GameData.instance.PatternMallList.Count == 0)
                {
                    NetControl.instance.netbase.OpenPatternMall();
                }
                break;                
            case GameScene._GAMEKENNEL:
                SetDogsInitPosi(selectPetControl);
                DogsCameraContorl.instance.CameraPutOn();
                DogsCameraContorl.instance.SetCameraState(DogsCameraContorl.CAMERA_STATE.Normal_State);
                DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.Normal_State);
                DogsCameraContorl.instance.CameraInfoReset();
                break;
            case GameScene._GAMEPARK:
                SetDogsInitPosi(selectPetControl);
                DogsCameraContorl.instance.CameraPutOn();
                DogsCameraContorl.instance.SetCameraState(DogsCameraContorl.CAMERA_STATE.Normal_State);
                DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.Normal_State);
                DogsCameraContorl.instance.CameraInfoReset();
                break;
            case GameScene._GAMESTART:
                break;
            case GameScene._GAMESTREET:
                // Fixed street start position and the street camera states.
                // InitStreetAnimationTemp then stores the golden model's needed clips on
                // StreetDogAnimList, and CreateDogInStreet copies them onto each street dog.
                selectPetControl.transform.position = new Vector3(0f, 0f, -120f);
                selectPetControl.transform.eulerAngles = new Vector3(0f, 90f, 0f);
                DogsCameraContorl.instance.CameraPutOn();
                DogsCameraContorl.instance.SetCameraState(DogsCameraContorl.CAMERA_STATE.Steet_State);
                DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.Street_State);
                DogsCameraContorl.instance.CameraInfoReset();
                InitStreetAnimationTemp();
                break;
            case GameScene._GAMEBACKYARD:
                SetDogsInitPosi(selectPetControl);
                DogsCameraContorl.instance.CameraPutOn();
                DogsCameraContorl.instance.SetCameraState(DogsCameraContorl.CAMERA_STATE.Normal_State);
                DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.Normal_State);
                DogsCameraContorl.instance.CameraInfoReset();
                break;
            case GameScene._FRIENDSBACKYARD:
               SetDogsInitPosi(selectPetControl);
                DogsCameraContorl.instance.CameraPutOn();
                DogsCameraContorl.instance.SetCameraState(DogsCameraContorl.CAMERA_STATE.Normal_State);
                DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.Normal_State);
                DogsCameraContorl.instance.CameraInfoReset();
                break;
            case GameScene._GAMECONTEST:
                // Needs exactly the two entries added through AddDogInContest. Only user ids are
                // compared: the entry owned by the selected dog's user goes to x = -3 facing 100°,
                // and the other goes to x = 2.54 facing 260°. For example, if entry 0 belongs to
                // the player, entry 0 takes the -3 spot.
                contestdoglist[0].petManager.ResetSM();
                contestdoglist[1].petManager.ResetSM();
                if (contestdoglist[0].user_ID == newGameMain.instance.selectDogManager.user_id)
                {
                    contestdoglist[1].petControl.transform.position = new Vector3(2.54f, 1.87f, -2f);
                    contestdoglist[1].petControl.transform.eulerAngles = new Vector3(0f, 260f, 0f);
                    contestdoglist[0].petControl.transform.position = new Vector3(-3f, 1.87f, -2f);
                    contestdoglist[0].petControl.transform.eulerAngles = new Vector3(0f, 100f, 0f);
                }
                else
                {
                    contestdoglist[0].petControl.transform.position = new Vector3(2.54f, 1.87f, -2f);
                    contestdoglist[0].petControl.transform.eulerAngles = new Vector3(0f, 260f, 0f);
                    contestdoglist[1].petControl.transform.position = new Vector3(-3f, 1.87f, -2f);
                    contestdoglist[1].petControl.transform.eulerAngles = new Vector3(0f, 100f, 0f);
                }
                break;
            case GameScene._GAMEVIRTUALREALITY:
                //初始化 狗的位置
                SetDogsInitPosi(selectPetControl);
                break;
            case GameScene._GAMEARGUMENTEDREALITY:
                // The AR scene sets only the pet state. Its camera and position are not touched
                // here.
                selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_STANDTOUCH);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Loads every config table from resources. It is called from the _GAMESTART branch of
    /// ChangeNextScene and ends with a garbage-collection pass.
    /// </summary>
    private void LoadResConfig()
    {
        PetListCofig.LoadConfig(GameDefines.petListConfig);
        PetInfoConfig.LoadConfig(GameDefines.petInfoConfig);
        StateAIConfig.LoadConfig(GameDefines.stateAIConfig);
        DynamicColliderConfig.LoadConfig(GameDefines.dynamicConfig);
        AvatarInfomationConfig.LoadConfig(GameDefines.avatarInformationConfig);
        ItemDataConfig.LoadConfig(GameDefines.ItemDataConfig);
        ActionAnimationConfig.LoadConfig(GameDefines.ActionAnimationConfigPath);
        LanguageInfo.LoadFromXml("DogConfigs/PtLanguage");
        StateBetweenConfig.LoadConfig("DogConfigs/AnimBetweenStates");
        AnimBoneConfig.LoadConfig("DogConfigs/AnimBoneConfig");
        PtDogMotionInfoConfig.LoadConfig("DogConfigs/PtDogMotionInfo");
        PtDogMotionLevelInfoConfig.LoadConfig("DogConfigs/PtDogMotionLevelInfo");
        PtLbsAddrInfoConfig.LoadConfig("DogConfigs/PtLbsAddrInfo");
        FriendDogActionConfig.LoadConfig("DogConfigs/FriendDogAction");
        AnimationSoundConfig.LoadConfig("DogConfigs/AnimationSound");
        PtParkRegionInfoConfig.LoadConfig("DogConfigs/PtParkRegionInfo");
        PtGatherItemInfoConfig.LoadConfig("DogConfigs/PtGatherItemInfo");
        DiscgameToyConfig.LoadConfig(GameDefines.DiscgameToyConfigPath);
        DogsInfoConfig.instance.LoadConfig("DogConfigs/PtDogInfo");
        GoodsManager.instance.LoadFromXml("DogConfigs/PtGoodsInfo");
        AvatarAdjustConfig.LoadingConfig("DogConfigs/AvatarAdjust");
        ContinuousLoginAwardInfoConfig.LoadFromXml("DogConfigs/PtContinuousLoginAwardInfo");
        FurniInteractConfig.LoadFromXml("DogConfigs/PtFunriInteract");
        RoleLevelNeedExpConfig.LoadConfig("DogConfigs/PtRoleLevelNeedExpInfo");
        GoodsExchangeConfig.LoadConfig("DogConfigs/PtGoodsExchangeInfo");
        DiamondInfoConfig.LoadConfig("DogConfigs/DiamondInfo");
        MallGoldInfoConfig.LoadConfig("DogConfigs/PtGoldMallInfo");
        TaskManager.TaskInfo_LoadFromXml("DogConfigs/PtTaskInfo");
        TaskManager.TaskCondInfo_LoadFromXml("DogConfigs/PtTaskCondInfo");
        TaskManager.TaskAwardInfo_LoadFromXml("DogConfigs/PtTaskAwardInfo");
        GameStrategyConfig.LoadFromXml("DogConfigs/GameStrategy");
        TutorialConfig.LoadFromXml("DogConfigs/TutorialInfo");
        StreetAnimConfig.LoadConfig("DogConfigs/StreetAnimConfig");
        PtPatternInfoConfig.LoadConfig("DogConfigs/PtPatternInfo");
        GrowInfoConfig.LoadConfig("DogConfigs/GrowInfo");
        ServerLanguageInfoConfig.LoadFromXml("DogConfigs/PtServerLanguage");
        GC.Collect();
    }


/// <summary>
/// ///////////////////////////////////////////Friend
/// </summary>
/// <param name="id"></param>
/// <param name="dog_id"></param>
/// <param name="user_id"></param>
    public void AddDogInFriendsList(int id, int dog_id, int user_id)
    {
        // Builds a data-only entry with no objects. InitHouseDog creates its controller and model
        // when the friend's house is initialised.
        SceneDogs sceneDogs = new SceneDogs();
        sceneDogs.dogItemID = id;
        sceneDogs.dog_ID = dog_id;
        sceneDogs.user_ID = user_id;
        sceneDogs.isSelected = false;
        frienddogslist.Add(sceneDogs);
    }

///////////////////////////////////////////////Street
    public void AddDogInStreet(int id, int dog_id, int user_id)
    {
        // StartCoroutine by name accepts one argument, so the three ids travel in an SD_Info.
        // Starting by string also lets StopAllAddDogInStreet stop every pending creation with one
        // StopCoroutine call.
        SD_Info sdinfo = new SD_Info(id, dog_id, user_id);
        StartCoroutine("CreateDogInStreet", sdinfo);
        
    }

    public void StopAllAddDogInStreet()
    {
        StopCoroutine("CreateDogInStreet");
    }

    /// <summary>
    /// Spreads one street dog's creation over several frames. The controller, the model and the
    /// later animation clips each cost a frame. Unlike CreateNewPet, it adds no tongue and no
    /// colliders. The finished entry goes to StreetBehaviourManager and never enters dogList.
    /// </summary>
    private IEnumerator CreateDogInStreet(SD_Info sdinfo)
    {
        SceneDogs sd = new newGameMain.SceneDogs();
        sd.petControl = (GameObject)Instantiate(petControlSource);
        yield return 1;        
        //创建模型
        PetListCofig.PetInfo pt = PetListCofig.GetPetInfo(sdinfo.id);
        if (pt != null)
        {
            sd.petModel = HelperTool.NewGameObject(GameDefines.petResourcesFile + "/" + pt.Name);
            yield return 2;
            sd.petModel.name = pt.Name;
            if (StreetResourceDogAnimation == null)
            {
                // Looked up once and cached in StreetResourceDogAnimation for every later street
                // dog.
                StreetResourceDogAnimation = GameObject.Find("StreetDogAnimList").GetComponent<Animation>();
            }
            Animation petAnim = sd.petModel.GetComponent<Animation>();

            // The counter is compared before it increments, so the first seven clips are added in
            // the same frame and each clip after that waits one frame. Example: with ten clips,
            // the 8th, 9th and 10th each yield.
            byte anims_time = 0;
            foreach (AnimationState anims in StreetResourceDogAnimation)
            {
                petAnim.AddClip(anims.clip, anims.name);
                if (anims_time++ > 6)
                {
                    yield return 1;
                }
            }
            sd.petModel.transform.localPosition = Vector3.zero;

        }

        DontDestroyOnLoad(sd.petControl);
        DontDestroyOnLoad(sd.petModel);
        
        sd.petManager = sd.petModel.AddComponent<AllPetManager>();
        sd.petModel.AddComponent<AudioSource>();
        sd.petModel.transform.localRotation = Quaternion.identity;
        sd.petModel.transform.localScale = Vector3.one;
        sd.petModel.transform.parent = sd.petControl.transform;
        sd.petModel.transform.localPosition = Vector3.zero;
        sd.petControl.transform.position = Vector3.zero;
        // Named "StreetPet_<user>_<dog>", the same pattern CreateDogForStreetChallenge uses.
        sd.petControl.name = "StreetPet_" + sdinfo.user_id.ToString() + "_" + sdinfo.dog_id.ToString();

        //初始化信息
        sd.dogItemID = sdinfo.id;
        sd.dog_ID = sdinfo.dog_id;
        sd.user_ID = sdinfo.user_id;
        sd.isSelected = false;

        StreetBehaviourManager.instance.ReceiveStreetDog(sd);
    }

    /// <summary>
    /// Destroys the objects only. Street dogs are never in dogList, so nothing is removed from a
    /// list.
    /// </summary>
    public void RemoveDogInStreet(SceneDogs sd)
    {
        DestoryPet(sd);
    }

//////////////////////////////////////////////////
    public void AddDogInScene(int id, int dog_id, int user_id)
    {
        //添加进游戏场景   
        SceneDogs sceneDogs = new SceneDogs();
        
        // CreateNewPet writes the controller, model and manager straight into the new entry's
        // fields through ref. SetDogsInitPosi runs before the entry is appended, so the spacing
        // check covers only the dogs already listed.
        CreateNewPet(id, dog_id, user_id, ref sceneDogs.petControl, ref sceneDogs.petModel, ref sceneDogs.petManager);
        SetDogsInitPosi(sceneDogs.petControl);
        sceneDogs.dogItemID = id;
        sceneDogs.dog_ID = dog_id;
        sceneDogs.user_ID = user_id;
        sceneDogs.isSelected = false;            //default is not selected
        
        dogList.Add(sceneDogs);
    }

    /// <summary>
    /// Parks the dog at -10000 on every axis with a kinematic rigidbody, so physics leaves it alone
    /// until it is placed. It is not added to any list here; AddDogInContest is the way into
    /// contestdoglist.
    /// </summary>
    public SceneDogs CreateDogForStreetChallenge(int id, int dog_id, int user_id)
    {
        SceneDogs sceneDogs = new SceneDogs();
        
        CreateNewPet(id, dog_id, user_id, ref sceneDogs.petControl, ref sceneDogs.petModel, ref sceneDogs.petManager);
        sceneDogs.petControl.transform.position = new Vector3(-10000, -10000, -10000);
        sceneDogs.petControl.rigidbody.isKinematic = true;

        sceneDogs.petControl.name = "StreetPet_" + user_id.ToString() + "_" + dog_id.ToString();
        sceneDogs.dogItemID = id;
        sceneDogs.dog_ID = dog_id;
        sceneDogs.user_ID = user_id;
        sceneDogs.isSelected = false;

        return sceneDogs;
    }

    public void DestoryDogForStreetChallenge()
    {
        // Destroys only the first entry that differs from the selected dog by user or dog id, then
        // stops. The entry stays in the list until ClearContestDogList.
        foreach (SceneDogs sd in contestdoglist)
        {
            if (sd.user_ID != instance.selectDogManager.user_id || sd.dog_ID != instance.selectDogManager.dog_id)
            {
                DestoryPet(sd);
                return;
            }
        }
    }

    public void AddDogInContest(SceneDogs dog)
    {
        contestdoglist.Add(dog);
    }

    public bool IsTwoContest()
    {
        if (contestdoglist.Count == 2)
            return true;
        else
            return false;
    }

    public void ClearContestDogList()
    {
        contestdoglist.Clear();
    }

    public GameObject GetContestFriendDog()
    {
        // Returns the model of the first entry that differs from the selected dog and clears its
        // selected flag. It returns null when the list is empty or every entry matches.
        foreach (SceneDogs sd in contestdoglist)
        {
            if (sd.user_ID != selectDogManager.user_id || sd.dog_ID != selectDogManager.dog_id)
            {
                sd.isSelected = false;
                return sd.petModel;
            }

        }
        return null;
    }

    void PetSourceInit()
    {
        // Loads the controller prefab and one collider prefab per config entry. Index i in
        // colliderSource matches index i in DynamicColliderConfig.colliderList.
        petControlSource = Resources.Load(GameDefines.logicObject + "/PetControl");
        colliderSource = new UnityEngine.Object[20];
        for (int i = 0; i < DynamicColliderConfig.colliderList.Count; i++)
        {
            DynamicColliderConfig.ColliderData node;
            node = (DynamicColliderConfig.ColliderData)DynamicColliderConfig.colliderList[i];
            colliderSource[i] = Resources.Load(GameDefines.logicObject + "/" + node.colliderName);
        }
    }

	/// <summary>
	/// Builds a controller and a model and hands both back, with the manager, through ref
	/// parameters. The objects are kept across loads, the manager, tongue and colliders are added,
	/// and then the model is parented under the controller with its local transform reset. The
	/// controller goes to the origin so callers can place it. The name follows
	/// "PetControl_&lt;user&gt;_&lt;dog&gt;".
	/// </summary>
	void CreateNewPet( int dogItemID , int dog_ID, int usr_id , ref GameObject petControl , ref GameObject petModel , ref
	                  AllPetManager petManager )
	{
        petControl = CreateController();
		petModel = CreatePetMode( dogItemID );
		petModel.AddComponent<AudioSource>();
		
		DontDestroyOnLoad( petControl );
		DontDestroyOnLoad( petModel );
		
		petManager = AddAllPetManagerComponent( petModel );
		AddTongue( petModel );
		AddPetComponent( petModel );

        petModel.transform.localRotation = Quaternion.identity;
        petModel.transform.localScale = Vector3.one;
        petModel.transform.parent = petControl.transform;
        petModel.transform.localPosition = Vector3.zero;
        petControl.transform.position = Vector3.zero;
        petControl.name = "PetControl_" + usr_id.ToString() + "_" + dog_ID.ToString();
    }

    /// <summary>
    /// Builds a nursery dog that belongs to no list and is not kept across loads. It gets a fixed
    /// position, a 270° turn and half scale. A pattern is added only when PatternID is non-zero.
    /// </summary>
    public void CreateNetPet(proto.PtUserBabyDogInfo doginfo)
    {
        GameObject petControl = CreateController();
        GameObject petModel = CreatePetMode(doginfo.DogItemID);
        petModel.AddComponent<AudioSource>();
        AddTongue(petModel);
        AddPetComponent(petModel);
        AllPetManager petManager = AddAllPetManagerComponent(petModel);
        petModel.transform.localRotation = Quaternion.identity;
        petModel.transform.localScale = Vector3.one;
        petModel.transform.parent = petControl.transform;
        petModel.transform.localPosition = Vector3.zero;
        petControl.transform.position = DogsGameDefines.BABYHOUSE_DOG_POS;
        petControl.transform.Rotate(0,270,0);
        petControl.transform.localScale = 0.5f * Vector3.one;
        petControl.name = "PetControl_0_0";

        //create pattern
        if(doginfo.PatternID != 0)
        {
            string patternName = PtPatternInfoConfig.GetPatternInfoByID(doginfo.PatternID).PatternName;
            CreatePattern(petModel, patternName, doginfo.PatternPos);              
        }
    }

    /// <summary>
    /// Builds a decal material from the "NewDecal" shader and the pattern texture. patternPos holds
    /// comma-separated invariant-culture numbers: the first two are the decal offset, and an
    /// optional next three are RGB with alpha 0. Example: "0.1,0.2,1,0.5,0" gives offset (0.1,0.2)
    /// and colour (1,0.5,0,0). At least two fields are needed, and a third requires a fourth and
    /// fifth.
    /// </summary>
    public void CreatePattern(GameObject petModel , string patternName , string patternPos)
    {
        Shader shader = Shader.Find("NewDecal");
        Material patternMat = new Material(shader);
        Texture tex = HelperTool.NewTexture2DRes("01_Arts/pattern/" + patternName);
        SkinnedMeshRenderer[] meshList = petModel.GetComponentsInChildren<SkinnedMeshRenderer>();
        string[] posList = patternPos.Split(',');
        Vector2 pos = new Vector2(float.Parse(posList[0], CultureInfo.InvariantCulture), float.Parse(posList[1], CultureInfo.InvariantCulture));
        if (posList.Length > 2)
        {
            Vector4 patternColor4 = new Vector4(float.Parse(posList[2], CultureInfo.InvariantCulture),float.Parse(posList[3], CultureInfo.InvariantCulture),float.Parse(posList[4], CultureInfo.InvariantCulture),0); 
            patternMat.SetVector("_Color", patternColor4);
        }
        patternMat.SetTexture("_DecalTex", tex);
        for (int i = 0; i < meshList.Length; i++)
        {
            // For body meshes, a copy of the decal material takes over, and each mesh's original
            // main texture is copied onto its own copy. The shared patternMat, used by the head,
            // keeps the last mesh's texture.
            if (meshList[i].gameObject.name != "dog_head" && meshList[i].gameObject.name != "dog_eye")
            {
                Texture td = meshList[i].sharedMaterial.mainTexture;
                patternMat.SetTexture("_MainTex", td);
                patternMat.SetTextureOffset("_DecalTex", pos);
                meshList[i].sharedMaterial = new Material(patternMat);
                meshList[i].sharedMaterial.SetTexture("_MainTex", td);
                meshList[i].sharedMaterial.SetTexture("_DecalTex", tex);
                meshList[i].sharedMaterial.SetTextureOffset("_DecalTex", pos);
            }
            // Eye meshes keep their materials. A head with two slots gets the pattern in slot 1
            // when its first material has the name checked here and in slot 0 otherwise. A head
            // with one slot is replaced outright.
            if (meshList[i].gameObject.name == "dog_head")
            {
                if (meshList[i].sharedMaterials.Length == 2)
                {
                    Material[] mats = new Material[2];
                    if (meshList[i].sharedMaterial.name == "dog_shih_tzu_a") // dog_shih_tzu_a
                    {
                        mats[1] = patternMat;
                        mats[0] = meshList[i].sharedMaterials[0];
                    }
                    else
                    {
                        mats[0] = patternMat;
                        mats[1] = meshList[i].sharedMaterials[1];
                    }

                    meshList[i].sharedMaterials = mats;
                }
                if (meshList[i].sharedMaterials.Length == 1)
                {
                    meshList[i].sharedMaterial = patternMat;
                }
            }
        }
    }

    /// <summary>
    /// Loads the "&lt;model name&gt;_tongue" prefab and moves its skinned mesh under the model as
    /// "dog_tongue". Each tongue bone is rebound by name to a transform under the model's "Null"
    /// child, and then the rest of the prefab is destroyed. A bone with no name match stays null in
    /// the new array.
    /// </summary>
    void AddTongue( GameObject petModel)
    {
        GameObject tongue_copy = HelperTool.FindChildGameObject(petModel , "Null");
        Transform[] bones = tongue_copy.GetComponentsInChildren<Transform>();        
        string tongue_name = "01_GameObject/Dog/" + petModel.name + "_tongue";
        GameObject tongue_pre = HelperTool.NewGameObject(tongue_name);
        SkinnedMeshRenderer smr = tongue_pre.GetComponentInChildren<SkinnedMeshRenderer>();
        smr.gameObject.transform.parent = petModel.transform;
        smr.gameObject.name = "dog_tongue";
        Transform[] tr = new Transform[smr.bones.Length];
        Matrix4x4[] bp = new Matrix4x4[smr.bones.Length];
        for (int tongue = 0; tongue < smr.bones.Length; tongue++)
        {
            foreach (Transform bone in bones)
            {
                if (bone.name != smr.bones[tongue].name)
                    continue;
                tr[tongue] = bone;
                bp[tongue] = bone.worldToLocalMatrix * tongue_copy.transform.localToWorldMatrix;
            }
        }
        smr.bones = tr;
        // Keeps the tongue's bounds updating when it is off screen.
        smr.updateWhenOffscreen = true;
        Destroy(tongue_pre);
    }
	
    /// <summary>
    /// Returns null when the id is not in PetListCofig. Removing "(Clone)" from the name matters,
    /// because AddTongue builds its prefab path from this name. Models other than golden receive
    /// the golden clips through AddAnimation.
    /// </summary>
    GameObject CreatePetMode( int dogID )
    {
        GameObject petModel = null;
        PetListCofig.PetInfo petInfo = PetListCofig.GetPetInfo( dogID );
        if( petInfo != null )
        {
            petModel = HelperTool.NewGameObject(GameDefines.petResourcesFile + "/" + petInfo.Name);          
            petModel.name = HelperTool.DeletePartString(petModel.name, "(Clone)");
            if (petInfo.Name != "golden")
            {
                AddAnimation(petModel);
            }
            petModel.transform.localPosition = Vector3.zero;
        }
        return petModel;
    }
	
	AllPetManager AddAllPetManagerComponent( GameObject dog )
	{
		AllPetManager petManager;
		petManager = dog.AddComponent<AllPetManager>();
		return petManager;
	}
	
    GameObject CreateController()
    {
        // Each controller is a fresh instance of petControlSource, so PetSourceInit must have run
        // first.
        GameObject controller = (GameObject)Instantiate(petControlSource);
        return controller;
    }
	
	// 存储Street动画中的基础动作
	private void InitStreetAnimationTemp()
	{
        // Loads a temporary golden model and copies the clips that StreetAnimConfig.isNeedLoad
        // accepts onto StreetDogAnimList. It then destroys the temporary model immediately, so it
        // never appears in the scene.
        GameObject StreetClip = GameObject.Find("StreetDogAnimList");
        Animation StreetAnim = StreetClip.GetComponent<Animation>();

		GameObject petModel = HelperTool.NewGameObject(GameDefines.petResourcesFile +"/"+"golden");
		Animation petAnim = petModel.GetComponent<Animation>();
		foreach (AnimationState anims in petAnim)
		{
            if (StreetAnimConfig.isNeedLoad(anims.name))
            {
				StreetAnim.AddClip(anims.clip,anims.name);
            }
		}
		DestroyImmediate(petModel);
	}

    private void InitHouseDog()
    {
        // Creates objects only for non-null, unselected entries. The owner id comes from the
        // visited user in the friend's house and from the player otherwise. Each dog is placed in
        // turn, so later dogs keep their spacing from earlier ones.
        for (int i = 0; i < dogList.Count; i++)
        {
            SceneDogs sd = (SceneDogs)dogList[i];

            if (sd == null) continue;            
            if ( sd.isSelected)
                continue;
            int user_id;
            if (curScene == GameScene._FRIENDSHOUSE)
            { 
                user_id = GameData.instance.VisitUserRoleInfo.UserID;
            }
            else
            {
                user_id = GameData.instance.RoleInfo.UserID;
            }
            CreateNewPet(sd.dogItemID, sd.dog_ID, user_id , ref sd.petControl, ref sd.petModel, ref sd.petManager);
            SetDogsInitPosi(sd.petControl);
        }
    }

    public void RemoveDogInScene( int dog_id , int user_id)
    {
        // Destroys and removes every entry whose dog and user ids both match.
        for (int i = 0; i < dogList.Count; i++)
        {
            SceneDogs sd = (SceneDogs)dogList[i];
            if (sd.dog_ID == dog_id && sd.user_ID == user_id)
            {
                DestoryPet(sd);
                dogList.Remove(sd);                
            }   
        }
    }

    //销毁一只狗
    private void DestoryPet(SceneDogs sd)
    {
        // The manager releases its own objects before the model and controller are destroyed, so
        // the model must carry an AllPetManager. The entry's references are not cleared here;
        // DestoryDogs nulls them afterwards.
        GameObject petModel = sd.petModel;
        GameObject petControl = sd.petControl;

        AllPetManager pm = (AllPetManager)petModel.GetComponent("AllPetManager");
        pm.DestoryPetObject();
        
        Destroy(petModel);
        Destroy(petControl);
    }

    //销毁场景中未选中的狗
    private void DestoryDogs()
    {
        // Skips selected entries and entries whose model is already null. Calling it twice is
        // therefore harmless, as the kennel branch does. The entries stay in the list with null
        // objects, so InitHouseDog can rebuild them later.
        for (int i = 0; i < dogList.Count; i++)
        {
            SceneDogs sd = (SceneDogs)dogList[i];
            if (sd == null) continue;            
            if ( sd.isSelected)
                continue;

            if (sd.petModel == null)
                continue;

            DestoryPet(sd);

            sd.petControl = null;
            sd.petModel = null;
        }
    }
	// 给宠物添加碰撞体
	public void AddPetComponent( GameObject dog )
	{
        // Only attaches the configured colliders.
        DynamicAddCollider(dog);
	}
	
    public void AddAnimation(GameObject target)
    {
        // Copies every clip from a temporary golden model onto the target. The temporary model is
        // destroyed immediately, so it does not survive the frame.
        Animation target_anim = target.GetComponent<Animation>();
        GameObject petModel = HelperTool.NewGameObject(GameDefines.petResourcesFile +"/"+"golden");
        Animation petAnim = petModel.GetComponent<Animation>();
        foreach (AnimationState anims in petAnim)
        {
            target_anim.AddClip(anims.clip, anims.name);
        }
        DestroyImmediate(petModel);
    }

    private void DynamicAddCollider(GameObject pet)
    {
        // For each config entry, the bone path must resolve under the pet. The collider is created
        // from the prefab at the same index and placed as a sibling of that bone, with the
        // configured local offset and rotation.
        for (int i = 0; i < DynamicColliderConfig.colliderList.Count; i++)
        {
            DynamicColliderConfig.ColliderData node;
            node = (DynamicColliderConfig.ColliderData)DynamicColliderConfig.colliderList[i];
            GameObject skeleton = pet.transform.Find(node.skeletonName).gameObject;
            GameObject temp = (GameObject)Instantiate(colliderSource[i]);
            temp.gameObject.name = node.colliderName;
            temp.transform.parent = skeleton.transform.parent;
            temp.transform.localPosition = node.adjustPos;
            temp.transform.localEulerAngles = node.adjustRot;

            DontDestroyOnLoad(skeleton);
            DontDestroyOnLoad(temp);
        }
    }


    /// <summary>
    /// Clears every flag and then marks the entry matching both ids, updating the selection fields
    /// and the camera target. If nothing matches, no entry stays selected and the previous
    /// selection fields are kept. If several match, the last one wins.
    /// </summary>
    public void SetSelectPet(int dogID , int userID)
    {
        for (int i = 0; i < dogList.Count; i++)
        {
            SceneDogs onedog = (SceneDogs)dogList[i];
            onedog.isSelected = false;
            if (onedog.dog_ID != dogID || onedog.user_ID != userID) continue;
            onedog.isSelected = true;
            selectPetControl = onedog.petControl;
            selectPetModel = onedog.petModel;
            DogsCameraContorl.instance.LookAt_Bone = selectPetControl;
            selectDogManager = onedog.petManager;
        }
    }

    /// <summary>
    /// Clears the first selected entry and selects the one after it, wrapping at the end. Example
    /// with three dogs: index 1 moves to 2, and index 2 moves to 0. With none selected, i ends at
    /// 3, becomes 4 and then 4 % 3 = 1. The list must not be empty, because of the modulo.
    /// </summary>
    public void SetNextDog()
    {
        int i = 0;
        for (; i < dogList.Count; i++)
        {
            SceneDogs sd = (SceneDogs)dogList[i];
            if (sd.isSelected)
            {
                sd.isSelected = false;
                break;
            }
        }
        i++;
        i %= dogList.Count;
        SceneDogs onedog = (SceneDogs)dogList[i];
        onedog.isSelected = true;
        selectPetControl = onedog.petControl;
        selectPetModel = onedog.petModel;
        DogsCameraContorl.instance.LookAt_Bone = selectPetControl;
        selectDogManager = onedog.petManager;
    }
    
    /// <summary>
    /// Picks a rectangle and height for the current scene. Start, street, bathroom and VR leave the
    /// dog where it is. AR also returns after choosing values, so it places nothing. Scenes missing
    /// from the switch keep a zero rectangle and height.
    /// </summary>
    public void SetDogsInitPosi(GameObject dog)
    {
        Vector2 left_bottom = new Vector2();//int
        Vector2 right_top = new Vector2();//int
        float high = 0f;
        switch (curScene)
        {
            case GameScene._GAMEHOUSE:
                left_bottom = DogsGameDefines.HOUSE_DOGS_START_POSI_LEFT_BOTTOM;
                right_top = DogsGameDefines.HOUSE_DOGS_START_POSI_RIGHT_TOP;
                high = DogsGameDefines.FRIENDSHOUSE_DOGS_START_POSI_HIGHT;
                break;
            case GameScene._FRIENDSHOUSE:
                left_bottom = DogsGameDefines.FRIENDSHOUSE_DOGS_START_POSI_LEFT_BOTTOM;
                right_top = DogsGameDefines.FRIENDSHOUSE_DOGS_START_POSI_RIGHT_TOP;
                high = DogsGameDefines.FRIENDSHOUSE_DOGS_START_POSI_HIGHT;
                break;
            case GameScene._GAMEBACKYARD:
            case GameScene._FRIENDSBACKYARD:
                left_bottom = DogsGameDefines.BACKYARD_DOGS_START_POSI_LEFT_BOTTOM;
                right_top = DogsGameDefines.BACKYARD_DOGS_START_POSI_RIGHT_TOP;
                high = DogsGameDefines.BACKYARD_DOGS_START_POSI_HIGHT;
                break;
            case GameScene._GAMEKENNEL:
                left_bottom = DogsGameDefines.KENNEL_DOGS_START_POSI_LEFT_BOTTOM;
                right_top = DogsGameDefines.KENNEL_DOGS_START_POSI_RIGHT_TOP;
                high = DogsGameDefines.KENNEL_DOGS_START_POSI_HIGHT;
                break;
            case GameScene._GAMEPARK:
                left_bottom = DogsGameDefines.PARK_DOGS_START_POSI_LEFT_BOTTOM;
                right_top = DogsGameDefines.PARK_DOGS_START_POSI_RIGHT_TOP;
                high = DogsGameDefines.PARK_DOGS_START_POSI_HIGHT;
                break;
            case GameScene._GAMESTART:
            case GameScene._GAMESTREET:
            case GameScene._GAMEBATHROOM:
            case GameScene._GAMEVIRTUALREALITY:
				return;
            case GameScene._GAMEARGUMENTEDREALITY:
                left_bottom = DogsGameDefines.HOUSE_DOGS_START_POSI_LEFT_BOTTOM;
                right_top = DogsGameDefines.HOUSE_DOGS_START_POSI_RIGHT_TOP;
                high = DogsGameDefines.FRIENDSHOUSE_DOGS_START_POSI_HIGHT;
                return;
        }
        // Tries up to 100 random integer points. The integer Random.Range excludes the maximum, so
        // a rectangle from (-5,-5) to (5,5) gives x and z in -5..4. A point is rejected when it
        // lies within DOG_SPACE of any listed controller.
        Vector3 trypos = new Vector3(0f, high, 0f);
        int si;
        int cnt = 0;
        while (cnt++ < 100)
        {
            trypos.x = UnityEngine.Random.Range((int)left_bottom.x, (int)right_top.x);
            trypos.z = UnityEngine.Random.Range((int)left_bottom.y, (int)right_top.y);
            for (si = 0; si < dogList.Count; si++)
            {
                SceneDogs sd = (SceneDogs)dogList[si];
                if (sd.petControl != null && Vector3.Distance(trypos, sd.petControl.transform.position) <= DogsGameDefines.DOG_SPACE)
                    break;
            }
            // Every dog cleared the check, so the point is used with a random yaw from 0 to 359.
            // After 100 failed tries the dog is left where it was.
            if (si >= dogList.Count)
            {
                dog.transform.position = trypos;
                dog.transform.eulerAngles = new Vector3(0f, UnityEngine.Random.Range(0, 360));
                return;
            }
        }
    }
	
	// 用于切换房间时替换默认的宠物
	public void CreateDeleteOtherDog(bool isCreate)
	{
		// Both branches act on the same set: owned dogs whose State is not 1, other than the
		// selected one. A create followed by a delete therefore removes exactly what was added.
		if( isCreate )
		{			
            foreach (proto.PtCntUserDogInfo doginfo in GameData.instance.RoleInfo.DogList)
            {
                if (doginfo.State == 1 || doginfo.UserDogID == selectDogManager.dog_id) continue;   
                AddDogInScene(doginfo.DogItemID, doginfo.UserDogID, GameData.instance.RoleInfo.UserID);
            }
		}
        else
        {
            foreach (proto.PtCntUserDogInfo doginfo in GameData.instance.RoleInfo.DogList)
            {
                if (doginfo.State == 1 || doginfo.UserDogID == selectDogManager.dog_id) continue;
                instance.RemoveDogInScene(doginfo.UserDogID, GameData.instance.RoleInfo.UserID);
            }
        }
	}

	
    public AllPetManager ProcessSelectPet()
    {
        // Logs an error and returns null when no model is selected. Otherwise it returns the
        // selected manager.
        if (selectPetModel == null)
        {
            Debug.LogError(" select dog is null ");
            return null;
        }

        return selectDogManager;
    }

    /***************PART FOR NETWORKINTERRUPT**************/
    private void CheckForRestart()
    {
        // While checking, the restart prompt appears once NET_INTERRUPT_WAITE_RESTART_TIME seconds
        // have passed since the interrupt. Before that, after 15 seconds and only once, the wait
        // panel's button is enlarged. realtimeSinceStartup ignores timeScale.
        if (NIStartToCheck)
        {
            if (Time.realtimeSinceStartup - NItimer > DogsGameDefines.NET_INTERRUPT_WAITE_RESTART_TIME)
            {
                NetworkInterruptForReStart();
            }
            else if (RestartButStillConnect && !ShowRestart && (Time.realtimeSinceStartup - NItimer) > 15.0f)
            {
                NetworkRestartButStillConnect();
                RestartButStillConnect = false;
            }
        }
    }
    /// <summary>
    /// Raised by NetworkInterruptForWaite and lowered on reconnect or when the restart prompt
    /// appears. It also stops a second interrupt window from being created.
    /// </summary>
    public bool NIStartToCheck = false;
    /// <summary>
    /// realtimeSinceStartup at the moment the interrupt began.
    /// </summary>
    private float NItimer = 0f;




    UIPanel NoticeReStartPanel;
    UIPanel NoticeWaitePanel;
    GameObject NetworkInterruptWindow;
    /// <summary>
    /// Does nothing while already checking. The buttons call their handlers by method-name string,
    /// so renaming GameReStartForNI or GameQuitForNI would break them. The wait panel's button and
    /// the quit button both quit.
    /// </summary>
    public void NetworkInterruptForWaite()
    {
        if (NIStartToCheck)
        {
            return;
        }
        NetworkInterruptWindow = HelperTool.NewGameObject("New Prefab/MainHouseUI/Network Interrupt");
        NoticeReStartPanel = NetworkInterruptWindow.transform.FindChild("NoticeReStartPanel").GetComponent<UIPanel>();
        NoticeWaitePanel = NetworkInterruptWindow.transform.FindChild("NoticeWaitePanel").GetComponent<UIPanel>();
        UIButton btn = NoticeReStartPanel.transform.FindChild("ReStartBtn").GetComponent<UIButton>();
        btn.methodToInvoke = "GameReStartForNI";
        btn.scriptWithMethodToInvoke = this;
        btn.Text = DogsGameDefines.NETWORK_RELOGIN;

        btn = NoticeReStartPanel.transform.FindChild("GameQuitBtn").GetComponent<UIButton>();
        btn.methodToInvoke = "GameQuitForNI";
        btn.scriptWithMethodToInvoke = this;
        btn.Text = DogsGameDefines.ContestQuitShowText;

        WaiteReStart = NoticeWaitePanel.transform.FindChild("ReStartBtn").GetComponent<UIButton>();
        WaiteReStart.methodToInvoke = "GameQuitForNI";
        WaiteReStart.scriptWithMethodToInvoke = this;
        WaiteReStart.Text = DogsGameDefines.ContestQuitShowText;

        // Closes the connecting-wait UI of the house-like scenes or the kennel, but only outside
        // the loading level.
        if (Application.loadedLevelName != "LoadingLevel")
        {
            if (curScene == GameScene._GAMEHOUSE || curScene == GameScene._GAMEBACKYARD ||
                curScene == GameScene._FRIENDSHOUSE || curScene == GameScene._GAMEPARK ||
                curScene == GameScene._GAMESTREET)
            {
                UIHouse.instance.OPCloseConectingWaiting(false, false);
            }
        }

        if (Application.loadedLevelName != "LoadingLevel")
        {
            if (curScene == GameScene._GAMEKENNEL)
            {
                UIKennel.instance.OPCloseConectingWaiting(false, false);
            }
        }

        NetworkInterruptWindow.transform.position = new Vector3(10000, 10000, 10050);
        NoticeReStartPanel.transform.Find("Notice Word").GetComponent<SpriteText>().Text = DogsGameDefines.NETWORK_INTERRUPT_RELOGIN;
        NoticeWaitePanel.transform.Find("Notice Word").GetComponent<SpriteText>().Text = DogsGameDefines.NETWORK_RELINK_NOW;

        // Shows the wait panel, starts the timer and arms the one-time 15-second button step.
        NoticeWaitePanel.StartTransition(UIPanelManager.SHOW_MODE.SHOW_IMMEDIATELY);
        NItimer = Time.realtimeSinceStartup;
        NIStartToCheck = true;
        RestartButStillConnect = true;
    }
    public void NetworkInterruptForReStart()
    {
        // Runs only once, because of ShowRestart. It swaps the wait panel for the restart panel
        // and stops the timer checks.
        if (!ShowRestart)
        {
            NoticeWaitePanel.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY);
            NoticeReStartPanel.StartTransition(UIPanelManager.SHOW_MODE.SHOW_IMMEDIATELY);
            NIStartToCheck = false;
            ShowRestart = true;
        }
    }
    UIButton WaiteReStart;
    bool ShowRestart = false;
    bool RestartButStillConnect = false;
    public void NetworkRestartButStillConnect()
    {
        // Sets the wait panel's quit button to unit scale.
        WaiteReStart.transform.localScale=new Vector3(1,1,1);
    }
    public void NetworkInterruptForConnect()
    {
        // Ignored when no interrupt is being timed or the restart prompt is already up. The window
        // is destroyed after a 0.5 s delay.
        if (!NIStartToCheck || ShowRestart)
        {
            return;
        }

        NoticeWaitePanel.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY);
        Destroy(NetworkInterruptWindow, 0.5f);
        NIStartToCheck = false;
    }

    public void GameReStartForLOG_OUT()
    {
        // Turns off automatic login before the type-1 restart.
        GameData.instance.IsAutoLog = false;
        BeginToReStartGame();
    }
    public void GameQuitForNI(UIButton btn)
    {
        // Android quits through Application.Quit and iPhone through VersionInterface.Exit. Other
        // platforms do nothing.
        if (Application.platform == RuntimePlatform.Android)
        {
            Application.Quit();
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {            
            VersionInterface.Exit();
        }
    }

    public void GameReStartForNI(UIButton btn)
    {
        BeginToReStartGame(2);
    }
    /// <summary>
    /// 1 selects ReStartGame and 2 selects ReStartGameQuick; Update reads it once BeginToReStart is
    /// set.
    /// </summary>
    private byte ReStartType = 1;
    bool BeginToReStart = false;
    private void BeginToReStartGame()
    {
        // Street dogs and the contest opponent are not in dogList, so they are cleared here before
        // the level change. The rest of the teardown waits in Update until LoadingLevel has
        // loaded.
        switch (instance.curScene)
        {
            case GameScene._GAMESTREET:
                StreetBehaviourManager.instance.ClearAllStreetDogsForChangeScene();
                break;
            case GameScene._GAMECONTEST:
                DestoryDogForStreetChallenge();
                break;
        }
        Application.LoadLevel("LoadingLevel");
        BeginToReStart = true;
        ReStartType = 1;
    }
    /// <summary>
    /// Same as the overload above, but it records the given restart type.
    /// </summary>
    private void BeginToReStartGame(byte restarttype)
    {
        //设置环境信息
        switch (instance.curScene)
        {
            case GameScene._GAMESTREET:
                StreetBehaviourManager.instance.ClearAllStreetDogsForChangeScene();
                break;
            case GameScene._GAMECONTEST:
                DestoryDogForStreetChallenge();
                break;
        }
        Application.LoadLevel("LoadingLevel");
        BeginToReStart = true;
        ReStartType = restarttype;
    }
    private void ReStartGameQuick()
    {
        // Returns while a level is loading or when a different level is active, so Update tries
        // again next frame.
        if (Application.isLoadingLevel)
        {
            return;
        }
        if (Application.loadedLevelName != "LoadingLevel")
        {
            return;
        }
        BeginToReStart = false;

        // Destroys every dog in dogList that still has a controller.
        foreach (SceneDogs sd in dogList)
        {
            if (sd.petControl != null)
            {
                DestoryPet(sd);
            }
        }

        MouseBehaviourManager.instance.DestroyMosueBehaviour();
        DogsCameraContorl.instance.DestroyCameraControl();
        ClientMessageManager.instance.ReSetCMM();
        GameData.instance.ReSetGameDate();
        LoadingLevelControl.instance.DestorySelfForRestart();
        LoadPhotoManager.instance.DestorySelfForRestart();
        // The login fields are copied out of the network layer before DestoryForReStartGame tears
        // it down.
        GameData.instance.m_Account = NetControl.instance.netbase.m_account;
        GameData.instance.m_Password = NetControl.instance.netbase.m_password;
        GameData.instance.m_Maccode = NetControl.instance.netbase.m_mac_code;
        GameData.instance.isguest_login = NetControl.instance.netbase.m_isguest_login;
        NetControl.instance.DestoryForReStartGame();
        AdvertisementHandler.DisableAds();
        Resources.UnloadUnusedAssets();
        GC.Collect();

        // Creates replacement prefabs for the persistent objects and renames most of them without
        // the "(Clone)" suffix. MusicTitle is kept across loads and becomes the scene audio
        // source. The old logic root is destroyed last.
        GameObject temp = HelperTool.NewGameObject("New Prefab/ReStart/AutoReLoginPart");
        temp = HelperTool.NewGameObject("New Prefab/ReStart/Camera_Target");
        temp.name = "Camera_Target";

        temp = HelperTool.NewGameObject("New Prefab/ReStart/GameMainLogic");
        temp.name = "GameMainLogic";

        temp = HelperTool.NewGameObject("New Prefab/ReStart/LoadingManager");
        temp.name = "LoadingManager";

        temp = HelperTool.NewGameObject("New Prefab/ReStart/MouseManager");
        temp.name = "MouseManager";

        temp = HelperTool.NewGameObject("New Prefab/ReStart/Net_Control");
        temp.name = "Net_Control";

        temp = HelperTool.NewGameObject("New Prefab/ReStart/MusicTitle");
               
        temp.name = "MusicTitle";
        GameData.instance.Scene_AS = temp.GetComponent<AudioSource>();

        DontDestroyOnLoad(temp);
        DestroyImmediate(gameMainLogic);
    }
    private void ReStartGame()
    {
        // Same guards as the quick path: it proceeds only once LoadingLevel is fully loaded.
        if (Application.isLoadingLevel)
        {
            return;
        }
        if (Application.loadedLevelName != "LoadingLevel")
        {
            return;
        }
        BeginToReStart = false;

        // Uses the same teardown as the quick path, but without saving login fields. It reloads
        // the GameStart level instead of creating prefabs.
        foreach (SceneDogs sd in dogList)
        {
            if (sd.petControl != null)
            {
                DestoryPet(sd);
            }
        }

        MouseBehaviourManager.instance.DestroyMosueBehaviour();
        DogsCameraContorl.instance.DestroyCameraControl();

        ClientMessageManager.instance.ReSetCMM();
        GameData.instance.ReSetGameDate();
        LoadingLevelControl.instance.DestorySelfForRestart();
        LoadPhotoManager.instance.DestorySelfForRestart();
        NetControl.instance.DestoryForReStartGame();
        AdvertisementHandler.DisableAds();
        Resources.UnloadUnusedAssets();
        GC.Collect();
        Application.LoadLevel("GameStart");
        DestroyImmediate(gameMainLogic);
    }

    public void SendNoticationToken(string tocken)
    {
        // Forwards the token to the network layer.
        NetControl.instance.netbase.SetIosNotifyPush(tocken);
    }
    
    public void CloseNoticationToken(string token)
    {
        // The token argument is ignored; the call only closes the push setting.
        NetControl.instance.netbase.CloseIosNotifyPush();
    }
    /***************PART FOR NETWORKINTERRUPT**************/
    
    public static newGameMain instance
    {
        get
        {
            // Searches the scene only when the cached reference is null. Unity treats a destroyed
            // object as null here, so the search runs again after this object is destroyed. With
            // no object found, it logs an error and returns null.
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(newGameMain)) as newGameMain;
                if (sInstance == null) { Debug.LogError("Could not locate a GameMain object. We have to have exactly one GameMain in the scene to start game."); }
            }
            return sInstance;
        }
    }
    
    /// <summary>
    /// A reference type, so list entries are changed in place, including through the ref fields
    /// that CreateNewPet fills. Data-only entries keep null objects until InitHouseDog runs.
    /// </summary>
    public class SceneDogs
    {
        public int dogItemID;
        public int dog_ID;
        public int user_ID;
        public bool isSelected;
        public GameObject petModel;
        public GameObject petControl;
        public AllPetManager petManager;
    }

    /// <summary>
    /// Carries the three ids into CreateDogInStreet through the string-based StartCoroutine.
    /// </summary>
    private class SD_Info
    {
        public int id;
        public int dog_id;
        public int user_id;

        public SD_Info(int itemid, int dogid, int userid)
        {
            id = itemid;
            dog_id = dogid;
            user_id = userid;
        }
    }

    /// <summary>
    /// ChangeNextScene maps each member to a level name, except _GAMESTART, which only loads the
    /// config tables.
    /// </summary>
    public  enum GameScene{
        _GAMESTART  ,
        _GAMEKENNEL   ,
        _GAMEHOUSE   ,
        _GAMESTREET   ,
        _GAMEPARK    ,
        _GAMEBATHROOM   ,
        _FRIENDSHOUSE ,
        _GAMEBACKYARD ,
        _FRIENDSBACKYARD ,
        _GAMECONTEST ,
        _GAMEVIRTUALREALITY,
        _GAMEARGUMENTEDREALITY,
        _GAMENURSERY
    }
}
