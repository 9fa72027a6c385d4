/*
 * Watches for clicks on dogs in home, park and backyard scenes. While the state is not UnStart it
 * runs two timers: a click on the already selected dog within CLICK_INTERVAL of the previous click
 * enters call mode, which sets UnStart (stopping this Update), switches the camera, limits the
 * mouse icon to dogs and sets the pet moving. A quick tap on another dog switches the selected pet
 * in the own house, or shows an interaction UI or notice in a friend's house. isRayColDogs caches
 * a once-per-frame raycast and sets Hit_Dog for both paths, and CreateLoveParticle relies on the
 * bone stored when call mode starts.
 */
using UnityEngine;
using System.Collections;
public class PracticeManager : MonoBehaviour
{
    //This is a recaculated version of PraticeManager which supply the all systems of call dog
    //The standard of call dog would be the entrace of training, walking and so on
    //use the round-robin model which begin with the calldog model

    static PracticeManager sInstance = null;
    public static PracticeManager instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(PracticeManager)) as PracticeManager;
            }
            return sInstance;
        }
    }

    //member variable
    private CallDogState calldogstate;
    private Camera maincamera;



    //calldog System
    private float calldog_time_cont;

    //selectdog System
    private float selectdog_time_cout;
    /// <summary>
    /// True from a press on a dog until the release (own house) or the next press (friend's house).
    /// </summary>
    private bool selectdog_btndown;
    private string selectdog_name;
    // Audio
    AudioSource change_dog;
    AudioSource Change_Dog
    {
        get
        {
            if (change_dog == null)
            {
                change_dog = HelperTool.NewGameObject(@"01_Sound/Scene/UI/prefab/changedog").audio;
            }
            return change_dog;
        }
    }

    /// <summary>
    /// Set only when isRayColDogs finds a dog; otherwise it keeps the last dog found.
    /// </summary>
    private GameObject Hit_Dog;

    // This two substitute for RayCastHit
    private bool isRayFlag = false;
    private int FrameCount = 0;
    public CallDogState Call_Dog_State
    {
        get
        {
            return calldogstate;
        }
        set
        {
            calldogstate = value;
        }
    }

    void Start()
    {
        Init();
    }

    /// <summary>
    /// Both timers start at their caps so they stay idle until a click resets them.
    /// </summary>
    void Init()
    {
        maincamera = Camera.main;

        calldog_time_cont = 3f;
        selectdog_time_cout = 1f;
        selectdog_btndown = false;
        selectdog_name = string.Empty;

        // Only these scenes allow calling a dog; any other scene leaves Update returning at once.
        switch (newGameMain.instance.curScene)
        {
            case newGameMain.GameScene._GAMEHOUSE:
            case newGameMain.GameScene._GAMEPARK:
            case newGameMain.GameScene._FRIENDSHOUSE:
            case newGameMain.GameScene._GAMEBACKYARD:
            case newGameMain.GameScene._FRIENDSBACKYARD:
                {
                    calldogstate = CallDogState.Start;
                }
                break;

            default:
                calldogstate = CallDogState.UnStart;
                break;
        }
    }

    void Update()
    {
        if (calldogstate == CallDogState.UnStart)
            return;


        // Counts seconds since the last qualifying click and stops just above 3, once the cap is
        // passed.
        if (calldog_time_cont <= 3f)
        {
            calldog_time_cont += Time.deltaTime;
        }
 
        // The press must miss the UI and hit the selected dog, compared by transform name;
        // isRayColDogs runs before that comparison so Hit_Dog is fresh when it is read.
        if (GameInput.GetMouseButtonDown(0) && !UIManager.instance.blockInput && !UIManager.instance.DidAnyPointerHitUI() && isRayColDogs() && newGameMain.instance.selectPetControl.transform.name == Hit_Dog.transform.name)
        {
            // Two clicks on the selected dog closer together than CLICK_INTERVAL form the call
            // gesture.
            if (calldog_time_cont <= DogsGameDefines.CLICK_INTERVAL)
            {
				// From the next frame Update returns at its top, so calling and tap-switching stay
				// off until something sets Call_Dog_State again.
				calldogstate = CallDogState.UnStart;
    
                // Stored for CreateLoveParticle, which uses it as the spawn point.
                LoveSourceBone = HelperTool.FindBone(newGameMain.instance.selectPetModel, "Bip01 Spine2");
                //transform camera to call state
                DogsCameraContorl.instance.SetCameraState(DogsCameraContorl.CAMERA_STATE.Call_State);
                if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE || newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
                {
                    FurniControlManager.instance.PutOnOffFurniInteract(false);
                }
                MouseBehaviourManager.instance.PutOnOffMouseStateOnly(MouseBehaviourManager.MOUSE_STATE.Hidog_State);
                UIHouse.instance.ChangeOpenTheDoorFlag(false);
                UIHouse.instance.DogsPractice();
                DogsPractice();
            }

            // Reset on every qualifying click, so the second click of a gesture also starts the
            // next interval.
            calldog_time_cont = 0.0f;
        }

        if (selectdog_time_cout <= 1f)
        {
            selectdog_time_cout += Time.deltaTime;
        }

        // A press on any dog starts a tap and remembers which dog it was.
        if (!selectdog_btndown &&GameInput.GetMouseButtonDown(0) && !UIManager.instance.blockInput && !UIManager.instance.DidAnyPointerHitUI() && isRayColDogs())
        {
            selectdog_time_cout = 0.0f;
            selectdog_btndown = true;
            selectdog_name = Hit_Dog.transform.name;
        }

        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
        {
            if (selectdog_btndown && GameInput.GetMouseButtonUp(0) && !UIManager.instance.blockInput && !UIManager.instance.DidAnyPointerHitUI())
            {
                if (selectdog_time_cout < DogsGameDefines.TAP_INTERVAL && Hit_Dog.transform.name == selectdog_name &&
                    selectdog_name != newGameMain.instance.selectPetControl.name)
                {
                    //switch the dog
                    AllPetManager apm_cd = Hit_Dog.GetComponentInChildren<AllPetManager>();
                    // The ids come from the AllPetManager found on the dog or its children.
                    newGameMain.instance.SetSelectPet(apm_cd.dog_id, apm_cd.user_id);

                    DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.ChangeDog_State);
                    UIHouse.instance.SetDogMaturityFlagInit();
                    InfoExChange.instance.SetDogsInfo();
                    UIHouse.instance.CLoseControlWindowForCallDog();
                    UIHouse.instance.showPetExtengBar();
                    Change_Dog.Play();
                }
                // Cleared on any release, so each tap needs a new press.
                selectdog_btndown = false;

            }
        }
        else if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
        {
            // Because the press check above runs first in the same frame, this branch already
            // fires on the press that set selectdog_btndown, with the timer at 0.
            if (selectdog_btndown && GameInput.GetMouseButtonDown(0) && !UIManager.instance.blockInput && !UIManager.instance.DidAnyPointerHitUI() && isRayColDogs())
            {
                if (selectdog_time_cout < DogsGameDefines.TAP_INTERVAL && Hit_Dog.transform.name == selectdog_name &&
                    selectdog_name != newGameMain.instance.selectPetControl.name)
                {
                    // Interaction is offered only on a friend visit; otherwise a note is shown.
                    if (GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.Friend_House)
                    {
                        if (!newGameMain.instance.selectDogManager.mIsInFriendInteract)
                        {
                            AllPetManager apm_cd = Hit_Dog.GetComponentInChildren<AllPetManager>();
                            // Show the Interact UI and check the dog's behaviour.
                            UIHouse.instance.ShowFriendDogInterUI(Hit_Dog);
                        }
                        else
                        {
                            UIHouse.instance.ExcptionWindowShow(DogsGameDefines.DOG_IS_INTERACT, true);
                        }
                    }
                    else
                    {
                        // 非好友
                        UIHouse.instance.ExcptionWindowShow(DogsGameDefines.NON_FRIEND_NOTE, true);

                    }
                }
                // Cleared after each handled press so the next tap starts fresh.
                selectdog_btndown = false;
            }
            // the interact UI is shown but the dog is not interacting, so a click elsewhere hides it
            else if (GameInput.GetMouseButtonDown(0) && !UIManager.instance.blockInput && !UIManager.instance.DidAnyPointerHitUI() && UIHouse.instance.mIsShowInterUI && !newGameMain.instance.selectDogManager.mIsInFriendInteract)
            {
                #region Modification code
                UIHouse.instance.mIsShowInterUI = false;
                // The relationship display is parked at 1000 on every axis.
                UIHouse.instance.mRelationShipDisplay.transform.position = new Vector3(1000f, 1000f, 1000f);
                UIHouse.instance.HideFriendDogInterUI();
                #endregion
            }

        }
    }

    //call dog state
    void DogsPractice()
    {
        newGameMain.instance.ProcessSelectPet().ChangePetState(AllPetManager._PET_STATE.PET_PETMOVEING);
    }

    //check whether the pointer is on a dog, once per frame
    public bool isRayColDogs()
    {
        // Update may call this up to three times per frame; later calls reuse the first result and
        // leave Hit_Dog as it was.
        if (FrameCount == Time.frameCount)
        {
            return isRayFlag;
        }
        FrameCount = Time.frameCount;

        RaycastHit[] hits = HelperTool.GetHitObjectsByRaycastAll();
        string hit_name = string.Empty;
        foreach (RaycastHit hit in hits)
        {
            hit_name = (hit.transform.gameObject).name;

            // Uses the same dog test as MouseBehaviourManager: a long enough PetControl name on an
            // object other than the collider's.
            if (hit_name.Length >= 14 && hit_name != (hit.collider.gameObject).name && hit_name.Substring(0, 10) == "PetControl")
            {
                Hit_Dog = hit.transform.gameObject;
                isRayFlag = true;
                return isRayFlag;
            }
        }
        isRayFlag = false;
        return isRayFlag;
    }

    #region Love Particle Generate

    private Object Love_Particle;
    private Transform LoveSourceBone;
    // generate a love particle at the pet's bone at an interval
    public void CreateLoveParticle()
    {
        // Adds the frame time, so it must be called every frame; a particle spawns each time the
        // total passes LOVE_CREATE_TIME, for example about every 31 frames at 60 frames per second
        // if that were 0.5.
        clp_timer += Time.deltaTime;
        if (clp_timer > DogsGameDefines.LOVE_CREATE_TIME)
        {
            clp_timer = 0.0f;

            if (Love_Particle == null) Love_Particle = Resources.Load("01_Particles/Standard Assets/normal/love");
            ParticleSystem ps = ((GameObject)Instantiate(Love_Particle)).GetComponent<ParticleSystem>();
            // Needs LoveSourceBone, which is set only when call mode begins.
            ps.transform.position = LoveSourceBone.transform.position;
            ps.Clear();
            ps.Play();
            StartCoroutine(WaiteForDestoryLove(ps.gameObject));
        }
    }

    /// <summary>
    /// Each spawned particle object is removed five seconds after it starts.
    /// </summary>
    IEnumerator WaiteForDestoryLove(GameObject ps)
    {
        yield return new WaitForSeconds(5.0f);
        DestroyImmediate(ps.transform.gameObject);
    }
    private float clp_timer = 0.0f;
    #endregion
}
