using UnityEngine;
using System.Collections;

/// <summary>
/// Per-dog controller, added to each dog model by newGameMain. It owns the dog's state machine
/// (built from the scene's template, StateMachineConfig) and moves it between states: each
/// _PET_STATE sends the machine an instruction naming a state of DogConfigs/State&lt;Scene&gt;, and
/// when that state finishes the dog goes on to the next one (eating ends in idle, idle in the
/// scene's AI, which picks states from StateAIConfig). Walking to a point (bowl, region, the
/// camera, a furniture point) is done here while the machine plays "Move".
/// The model must be parented to a controller named "PetControl_&lt;user&gt;_&lt;dog&gt;" or
/// "StreetPet_&lt;user&gt;_&lt;dog&gt;" before its first frame.
/// </summary>
public class AllPetManager : MonoBehaviour
{
    public enum _PET_STATE
    {
        PET_AI,
        PET_IDLE,
        PET_STAND,
        PET_STANDTOUCH,
        PET_PETMOVEING,
        PET_MOVETO_FOOD,
        PET_MOVETO_WATER,
        PET_EAT,
        PET_DRINK,
        PET_MOVETO_REGION,
        PET_CATCH_FIND,
        PET_CATCH_ANIMAL,
        PET_CATCH_MOVE,
        PET_GATHER_ANIMAL,
        PET_INTERACT_DOGS,
        PET_FRIEDN_IDLE,
        PET_FRIEDN_INTERACT_IDLE,
        PET_MINI_DISCGAME,
        PET_STREET_IDLE,
        PET_STREETRUN,
        PET_STREETRUNTOEND,
        PET_STREETOTHERRUN,
        PET_STREETEVENT
    }

    // State names of the State<Scene> files that the code chooses itself.
    const string STATE_IDLE = "stand";
    const string STATE_MOVE = "Move";
    const string STATE_TOUCH = "standtouch";
    const string STATE_FIND = "smell";
    const string STATE_CATCH = "dig";
    const string STATE_FRIEND = "frienddog";
    const string STATE_INTERACT = "interactdog";
    const string STATE_DISCGAME = "discgame";
    const string STATE_STREET_IDLE = "streetstand";
    const string STATE_STREET_MOVE = "streetmove";

    // Seconds a state lasts when nothing else decides it.
    const float EAT_TIME = 10f;
    const float IDLE_TIME = 3f;
    const float FIND_TIME = 3f;
    const float CATCH_TIME = 3f;
    const float FURNI_TIME = 5f;
    const float EVENT_TIME = 3f;
    // A trick plays its clip once (BehaviourPlayAnimation.CanLeave), then the state ends.
    const float TRAIN_TIME = 0.01f;

    public int dog_id;
    public int user_id;
    public int dog_itemid;
    public bool INIT_FLAG = true;
    public AlterAvatar alteravatar;

    public _PET_STATE curState = _PET_STATE.PET_IDLE;
    public _PET_STATE mLastState = _PET_STATE.PET_IDLE;

    // Touch (BehaviourTouch) and practice (UIHouse.Practice)
    public bool canTouch;
    public bool mIsChoosen;
    public string mCurrentTouchBone;
    public Vector3 mRayBonePos;
    public Transform mRayBoneTrans;
    public float mTouchTime;
    public bool mDoMotionFaild;
    public bool mIsShowPractice;
    public bool mStartFoodForPractice;
    public float mFoodForPracticeTime;
    public int DrillmasterAnimID;
    public int IllnessFlag;

    // Written by StateMachine and the behaviours
    public bool mPlayTrail = true;
    public bool mIsInIdle;
    public bool mIsDisplace;
    public bool mIsMove;
    public bool mStopMove;
    public bool mCanLookAt;

    // Friend-dog interaction (UIHouse.FriendDogInteract/RoleInfoDetail, BehaviourFriendDog)
    public GameObject mFriendTargDog;
    public AllPetManager mFriendTargDogManager;
    public string mFriendInteractName;
    public bool mCanFriendInter;
    public bool mIsInFriendInteract;
    public bool mIsLeaveFriendInteract;
    public bool mMakeDogflag;
    public int mMakeDogTarget;

    // Dog-to-dog interaction at home (BehaviourInteractDog)
    public GameObject mInteractTargetDog;
    public string mCurrentInteractAction;
    public bool mIsInteractState;
    public bool mIsReflectInteract;
    public bool mShouldEndInteract;

    // Furniture interaction (FurniControlManager)
    public FurniInterInfo mFurniInterInfo;
    public bool mInFurniInter;

    // Street (StreetBehaviourManager)
    public Vector3 mStreetDogTargetPosi;

    // Full-outfit effect (AlterAvatar)
    public GameObject mOutFitPS;
    public ParticleSystem mOutFitPartSystem;
    public Transform mOutFitPSTransform;

    private StateMachine mMachine;
    private string mAITarget = string.Empty;
    private bool mMoving;
    private Vector3 mMoveTarget;
    private string mMiniGameType;
    private GameObject mPregnantPS;

    void Start()
    {
        // The controller is named "PetControl_<user>_<dog>" (or "StreetPet_...") by newGameMain.
        string[] parts = transform.parent.name.Split('_');
        user_id = int.Parse(parts[1]);
        dog_id = int.Parse(parts[2]);
        PetListCofig.PetInfo info = PetListCofig.GetPetInfo(gameObject.name);
        if (info != null)
        {
            dog_itemid = info.ID;
        }
        alteravatar = new AlterAvatar(this, gameObject, dog_id, user_id, dog_itemid);
        InitDogLook();
        ReSetAItarget(SceneAITarget());
        ResetSM();
        INIT_FLAG = false;
    }

    /// <summary>
    /// Clothes, fur pattern, size and pregnancy from the owner's dog list; street dogs have no entry.
    /// </summary>
    void InitDogLook()
    {
        ArrayList dogs = null;
        if (GameData.instance.RoleInfo.DogList != null && user_id == GameData.instance.RoleInfo.UserID)
        {
            dogs = GameData.instance.RoleInfo.DogList;
        }
        else if (GameData.instance.VisitUserRoleInfo.DogList != null && user_id == GameData.instance.VisitUserRoleInfo.UserID)
        {
            dogs = GameData.instance.VisitUserRoleInfo.DogList;
        }
        if (dogs == null)
        {
            return;
        }
        foreach (protocol.PtCntUserDogInfo dog in dogs)
        {
            if (dog.UserDogID != dog_id)
            {
                continue;
            }
            if (dog.EquipList != null)
            {
                foreach (protocol.PtCntUserDogEquipInfo equip in dog.EquipList)
                {
                    alteravatar.AvatarInit(equip);
                }
                alteravatar.CheckShowOutFit();
            }
            if (dog.PatternList != null)
            {
                alteravatar.PatternInit(dog.PatternList);
            }
            alteravatar.SetPetScale(dog.GetTime);
            if (dog.MarryState == 3 && dog.Gender == 2) // expecting, as UIHouse.FriendDogInteract.cs/MessageWindow.cs read it
            {
                CreatePregnantState();
            }
            return;
        }
    }

    string SceneAITarget()
    {
        switch (newGameMain.instance.curScene)
        {
            case newGameMain.GameScene._GAMEHOUSE:
                return "house";
            case newGameMain.GameScene._FRIENDSHOUSE:
                return "friendhouse";
            case newGameMain.GameScene._GAMEBACKYARD:
            case newGameMain.GameScene._FRIENDSBACKYARD:
            case newGameMain.GameScene._GAMEVIRTUALREALITY:
                return "backyard";
            case newGameMain.GameScene._GAMEKENNEL:
                return "kennel";
            case newGameMain.GameScene._GAMEPARK:
                return "park";
            case newGameMain.GameScene._GAMESTREET:
                return "street";
            case newGameMain.GameScene._GAMEBATHROOM:
                return "bathroom";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// The scene the dog's free behaviour is for: only house, friend's house, backyard, kennel and
    /// park have an AI list (StateAIConfig); elsewhere the dog stands until told otherwise.
    /// </summary>
    public void ReSetAItarget(string target)
    {
        mAITarget = target;
        mMoving = false;
        mInFurniInter = false;
    }

    bool HasAI()
    {
        return mAITarget == "house" || mAITarget == "friendhouse" || mAITarget == "backyard"
            || mAITarget == "kennel" || mAITarget == "park";
    }

    /// <summary>
    /// Builds the dog's machine again from the template of the current scene.
    /// </summary>
    public void ResetSM()
    {
        mMoving = false;
        mMachine = new StateMachine();
        StateMachineConfig.Create(mMachine, gameObject);
        mMachine.Start(gameObject);
        mLastState = curState;
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET)
        {
            curState = _PET_STATE.PET_STREET_IDLE;
        }
        else if (HasAI())
        {
            // The start state is the idle one: it lasts IDLE_TIME, then the AI takes over.
            curState = _PET_STATE.PET_IDLE;
            InstructionData data = new InstructionData();
            data.Time = IDLE_TIME;
            mMachine.SendData(data);
        }
        else
        {
            curState = _PET_STATE.PET_STAND;
        }
    }

    public string CurrentSMState
    {
        get { return mMachine.CurrentStateName; }
    }

    public bool CurrentStateFinished
    {
        get { return mMachine.CurrentStateFinished; }
    }

    public string MachineLastName
    {
        get { return mMachine.mLastState != null ? mMachine.LastStateName : string.Empty; }
    }

    public bool IsWashing
    {
        get { return newGameMain.instance.curScene == newGameMain.GameScene._GAMEBATHROOM && mIsChoosen; }
    }

    void Instruct(string stateName, float time, params object[] datas)
    {
        InstructionData data = new InstructionData();
        data.InstructionName = stateName;
        data.Time = time;
        data.datas.AddRange(datas);
        mMachine.InstructionProcessor(data, gameObject);
    }

    public void ChangePetState(_PET_STATE state)
    {
        mLastState = curState;
        curState = state;
        mMoving = false;
        switch (state)
        {
            case _PET_STATE.PET_AI:
                mInFurniInter = false;
                NextAIState();
                break;
            case _PET_STATE.PET_IDLE:
                Instruct(STATE_IDLE, IDLE_TIME);
                break;
            case _PET_STATE.PET_STAND:
            case _PET_STATE.PET_FRIEDN_IDLE:
            case _PET_STATE.PET_FRIEDN_INTERACT_IDLE:
            case _PET_STATE.PET_GATHER_ANIMAL:
                Instruct(STATE_IDLE, 0);
                break;
            case _PET_STATE.PET_STANDTOUCH:
                Instruct(STATE_TOUCH, 0);
                break;
            case _PET_STATE.PET_EAT:
                Instruct("eat", EAT_TIME);
                break;
            case _PET_STATE.PET_DRINK:
                Instruct("drink", EAT_TIME);
                break;
            case _PET_STATE.PET_MOVETO_FOOD:
            case _PET_STATE.PET_MOVETO_WATER:
                // The bowl is put down a few steps ahead; UIHouse removes "basin" when feeding ends.
                GameObject basin = HelperTool.NewGameObject("01_GameObject/Object/Tool/basin");
                basin.name = "basin";
                basin.transform.position = transform.parent.position + transform.parent.forward * 3f;
                MoveTo(basin.transform.position);
                break;
            case _PET_STATE.PET_PETMOVEING:
                // Comes to a point in front of the camera.
                Vector3 front = Camera.main.transform.position + Camera.main.transform.forward * DogsGameDefines.PRACTICE_CAMERA_DOG_DIS;
                front.y = transform.parent.position.y;
                MoveTo(front);
                break;
            case _PET_STATE.PET_CATCH_MOVE:
                MoveTo(SmallAnimCreate.instance.currentSmallAnimal.transform.position);
                break;
            case _PET_STATE.PET_CATCH_FIND:
                Instruct(STATE_FIND, FIND_TIME);
                break;
            case _PET_STATE.PET_CATCH_ANIMAL:
                Instruct(STATE_CATCH, CATCH_TIME);
                break;
            case _PET_STATE.PET_INTERACT_DOGS:
                Instruct(STATE_INTERACT, 0);
                break;
            case _PET_STATE.PET_MINI_DISCGAME:
                Instruct(STATE_DISCGAME, 0, GameObject.FindWithTag(mMiniGameType));
                break;
            case _PET_STATE.PET_STREET_IDLE:
                Instruct(STATE_STREET_IDLE, 0);
                break;
            case _PET_STATE.PET_STREETRUN:
                Instruct(STATE_STREET_MOVE, 0, StreetBehaviourManager.instance.Dog_Next_Posi, "run", STREET_TYPE.STREET_DIM_NOBACK);
                break;
            case _PET_STATE.PET_STREETRUNTOEND:
                Instruct(STATE_STREET_MOVE, 0, StreetBehaviourManager.instance.Dog_Next_Posi, "run", STREET_TYPE.STREET_NONE);
                break;
            case _PET_STATE.PET_STREETOTHERRUN:
                Instruct(STATE_STREET_MOVE, 0, mStreetDogTargetPosi, "walk", STREET_TYPE.STREET_PASSBY);
                break;
            case _PET_STATE.PET_STREETEVENT:
                Instruct(StreetBehaviourManager.instance.dog_event_instructname, EVENT_TIME);
                break;
        }
    }

    void NextAIState()
    {
        if (!HasAI())
        {
            Instruct(STATE_IDLE, 0);
            return;
        }
        float time = 0;
        string name = StateAIConfig.RandomState(ref time);
        Instruct(name, time);
    }

    void MoveTo(Vector3 target)
    {
        mMoveTarget = target;
        mMoveTarget.y = transform.parent.position.y;
        mMoving = true;
        mIsMove = true;
        Instruct(STATE_MOVE, 0);
    }

    void Update()
    {
        if (mMachine == null)
        {
            return;
        }
        mMachine.Update(gameObject);

        if (mMoving)
        {
            UpdateMove();
            return;
        }

        if (mIsInFriendInteract && mIsLeaveFriendInteract)
        {
            EndFriendInteract();
            return;
        }
        if (curState == _PET_STATE.PET_INTERACT_DOGS && mShouldEndInteract)
        {
            mIsReflectInteract = false;
            ChangePetState(_PET_STATE.PET_AI);
            return;
        }

        if (mMachine.CurrentStateFinished)
        {
            OnStateFinished();
        }
    }

    void LateUpdate()
    {
        if (mMachine != null)
        {
            mMachine.LateUpdate(gameObject);
        }
    }

    void UpdateMove()
    {
        Transform parent = transform.parent;
        Vector3 offset = mMoveTarget - parent.position;
        offset.y = 0;
        if (offset.magnitude < GameDefines.distanceToEndMove)
        {
            mMoving = false;
            mIsMove = false;
            OnArrive();
            return;
        }
        parent.rotation = Quaternion.LookRotation(offset, Vector3.up);
        float step = GameDefines.runSpeed * Time.deltaTime * 50;
        parent.position += offset.normalized * Mathf.Min(step, offset.magnitude);
    }

    void OnArrive()
    {
        switch (curState)
        {
            case _PET_STATE.PET_MOVETO_FOOD:
                ChangePetState(_PET_STATE.PET_EAT);
                break;
            case _PET_STATE.PET_MOVETO_WATER:
                ChangePetState(_PET_STATE.PET_DRINK);
                break;
            case _PET_STATE.PET_MOVETO_REGION:
                ChangePetState(_PET_STATE.PET_CATCH_FIND);
                break;
            case _PET_STATE.PET_CATCH_MOVE:
                ChangePetState(_PET_STATE.PET_GATHER_ANIMAL);
                SmallAnimCreate.instance.mCanMove = true;
                break;
            case _PET_STATE.PET_PETMOVEING:
                transform.parent.LookAt(new Vector3(Camera.main.transform.position.x, transform.parent.position.y, Camera.main.transform.position.z));
                ChangePetState(_PET_STATE.PET_STANDTOUCH);
                UIHouse.instance.PracticeMode();
                break;
            default:
                if (mInFurniInter)
                {
                    StartFurniture();
                }
                break;
        }
    }

    void OnStateFinished()
    {
        switch (curState)
        {
            case _PET_STATE.PET_AI:
                mInFurniInter = false;
                NextAIState();
                break;
            case _PET_STATE.PET_IDLE:
                ChangePetState(HasAI() ? _PET_STATE.PET_AI : _PET_STATE.PET_STAND);
                break;
            case _PET_STATE.PET_EAT:
            case _PET_STATE.PET_DRINK:
                ChangePetState(_PET_STATE.PET_IDLE);
                break;
            case _PET_STATE.PET_CATCH_FIND:
                ChangePetState(_PET_STATE.PET_CATCH_ANIMAL);
                break;
            case _PET_STATE.PET_CATCH_ANIMAL:
                // The catch is over: the server takes the region's capture tool and says what was caught
                // (ParkRayCast sent the dog only with bones, so no cash is used).
                PtParkRegionInfoConfig.RegionInfo region = ParkRayCast.instance.HitRegionInfo;
                NetControl.instance.netbase.CollectSmallAnimalInPark(dog_id, region.RegionID, region.CaptureTools, 0);
                ChangePetState(_PET_STATE.PET_AI);
                break;
            case _PET_STATE.PET_STREETEVENT:
                ChangePetState(_PET_STATE.PET_STREET_IDLE);
                break;
            case _PET_STATE.PET_STANDTOUCH:
                // A trick (ChangeTrain) has played; the dog waits to be touched again.
                if (CurrentSMState != STATE_TOUCH)
                {
                    Instruct(STATE_TOUCH, 0);
                }
                break;
        }
    }

    /// <summary>
    /// Plays a trick or contest pose once (state of that name); see OnStateFinished for practice.
    /// </summary>
    public void ChangeTrain(string trainName)
    {
        mMoving = false;
        Instruct(trainName, TRAIN_TIME);
    }

    public void MoveToAnimalRegion(Vector3 position)
    {
        ChangePetState(_PET_STATE.PET_MOVETO_REGION);
        MoveTo(position);
    }

    /// <summary>
    /// Walks to the free point of the furniture, then plays the interaction named in the request;
    /// a coin-collecting visit starts the furniture's coin drop on arrival.
    /// </summary>
    public void DoFurniture(FurniInterInfo info)
    {
        mFurniInterInfo = info;
        mLastState = curState;
        curState = _PET_STATE.PET_AI;
        mInFurniInter = true;
        MoveTo(info.source_point);
    }

    void StartFurniture()
    {
        Vector3 look = mFurniInterInfo.target_point;
        look.y = transform.parent.position.y;
        transform.parent.LookAt(look);
        Instruct(mFurniInterInfo.interact_type, FURNI_TIME);
        if (mFurniInterInfo.isTakeCoin)
        {
            foreach (SCENE_FURNI furni in FurniControlManager.instance.furni_list)
            {
                if (furni.furni_unique == mFurniInterInfo.furni_unique)
                {
                    furni.furni_control.FruniDropStartToGetCoin();
                    break;
                }
            }
        }
    }

    public void ChangeNomalInteract()
    {
        mMakeDogflag = false;
        StartFriendInteract();
    }

    public void ChangeXXOOState()
    {
        mMakeDogflag = true;
        StartFriendInteract();
    }

    void StartFriendInteract()
    {
        mIsInFriendInteract = true;
        mLastState = curState;
        curState = _PET_STATE.PET_FRIEDN_INTERACT_IDLE;
        mMoving = false;
        Instruct(STATE_FRIEND, 0);
    }

    void EndFriendInteract()
    {
        mIsInFriendInteract = false;
        mIsLeaveFriendInteract = false;
        mCanFriendInter = true;
        if (mMakeDogflag)
        {
            mMakeDogflag = false;
            // The mating is over: the selected dog's side asks the server for its outcome.
            if (newGameMain.instance.selectDogManager == this)
                NetControl.instance.netbase.DogCopulation(dog_id, mFriendTargDogManager.user_id, mMakeDogTarget, 0);
            Destroy(GameObject.Find("MakeDogBlack"));
            Destroy(GameObject.Find("MakeDogParticle"));
        }
        ChangePetState(_PET_STATE.PET_AI);
    }

    /// <summary>
    /// The interaction has gone on long enough to count: the server adds the relationship.
    /// </summary>
    public void FriendDogBonus()
    {
        NetControl.instance.netbase.DogInteractive(dog_id, mFriendTargDogManager.user_id, mFriendTargDogManager.dog_id, 0);
    }

    public void SetMiniGameType(string type)
    {
        mMiniGameType = type;
    }

    // Messages of the disc-game toy (MiniGameToy) to the dog, handed to its running state
    // (BehaviourHomeGame) under the names that state reads.
    void toyStartFlying(float attract)
    {
        ToyMessage("ToyStartFlying", attract);
    }

    void openMouth(float angle)
    {
        ToyMessage("openMouth", angle);
    }

    void bothDraggingStart()
    {
        ToyMessage("bothDraggingStart", gameObject);
    }

    void bothDraggingEnd()
    {
        ToyMessage("bothDraggingEnd", gameObject);
    }

    void ToyMessage(string name, object value)
    {
        StateMessageData data = new StateMessageData();
        data.Name = name;
        data.datas.Add(value);
        mMachine.ProcessMessage(data);
    }

    /// <summary>
    /// Halo of the disc game while the dog waits for a throw.
    /// </summary>
    public void IncreaseEffect()
    {
    }

    public void CreatePregnantState()
    {
        if (mPregnantPS != null)
        {
            return;
        }
        mPregnantPS = HelperTool.NewGameObject("01_Particles/Dog/pregnant");
        mPregnantPS.transform.parent = transform;
        mPregnantPS.transform.localPosition = Vector3.zero;
    }

    public void DestroyPregnantState()
    {
        if (mPregnantPS != null)
        {
            Destroy(mPregnantPS);
            mPregnantPS = null;
        }
    }

    /// <summary>
    /// Frees what the dog made outside its own hierarchy before newGameMain destroys the model.
    /// </summary>
    public void DestoryPetObject()
    {
        mMachine = null;
        mMoving = false;
        if (mOutFitPS != null)
        {
            Destroy(mOutFitPS);
        }
        DestroyPregnantState();
    }
}
