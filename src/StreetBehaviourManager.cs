/*
 * Drives the player's dog and the stranger dogs that pass along the street. Each frame, Update
 * turns a press on the left or right half of the screen into a run toward that side and a release
 * into idle. It then shows an event reward once both the dog and the server have reported it,
 * spawns one queued stranger dog when a random timer fires, and turns back or despawns dogs at the
 * borders or out of range. Stranger dog data comes from the server through SetStreetDogList and is
 * spawned through newGameMain, which hands the created dog back through ReceiveStreetDog to be
 * placed on a free lane. A street event runs from StreetMeetEvent (chest created) through
 * DogGoToEvent and GetEventReward to the server's reply in TriggerStreetEvent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class StreetBehaviourManager : MonoBehaviour {
    /// <summary>
    /// Layer mask with only bit 12 set (1 &lt;&lt; 12 = 4096), so isRayColStreetLayer hits only
    /// that layer.
    /// </summary>
    private const int s_layer = 4096;
    private static StreetBehaviourManager sInstance;
    private Transform DogTF;
    private AllPetManager petManager;
    private short Response_Interval;
    public Vector3 Dog_Next_Posi;
    private RaycastHit hit_road;
    private Camera maincamera;
    /// <summary>
    /// Dogs already taken from the queue and spawned; isNotContainDog checks this list and the
    /// queue so the same dog is never queued twice.
    /// </summary>
    public PtCntStreetDogList streetdoginfolist;
    private Queue<PtCntStreetDogInfo> streetdoginfoqueue;
    private float time_clock;
    private int dog_index;
    private bool start_move;
    private bool check_stop;
    /// <summary>
    /// One flag per entry of street_line, where true means the lane is taken; lane 3 is reserved in
    /// Init for the player's dog.
    /// </summary>
    private bool[] street_line_flag;
    private GameObject Target_Arrow;
    private ParticleSystem Arrow_Particle;
    public List<STREET_DOG> StreetDogList;
    private float Time_Interval;
    private float createdog_timer;
    private float cleardog_timer;
    private float applydog_timer;
    /// <summary>
    /// Set by DogGoToEvent and consumed in Update when that run finishes, so ordinary runs never
    /// trigger an event reward.
    /// </summary>
    private bool DogGoToEventFlag;
    public GameObject EventObj;
    private PtCntStreetEventInfo street_event_now;
    private bool Street_PlayerCommitEvent;
    private int street_awardgold;
    private int street_awardmaturity;
    private int street_awardexp;
    private PtCntUserGoodsList street_awardgoodslist;
    /// <summary>
    /// The award is shown only when both DogCommitAward and ServerCommitAward are true, in
    /// whichever order they are set.
    /// </summary>
    public bool DogCommitAward;
    private bool ServerCommitAward;
    public string dog_event_instructname;
    private float Original_Point = -120f;
    /// <summary>
    /// Six lane depths 2.5 apart; index 3 equals Original_Point (-120), the depth the player's dog
    /// is held to.
    /// </summary>
    private float[] street_line = new float[] { -112.5f, -115f, -117.5f, -120f, -122.5f, -125f };
    /// <summary>
    /// Events whose chest has been created, keyed by house number; StreetMeetEvent moves entries
    /// here from GameData.StreetEvent.
    /// </summary>
    public Dictionary<int, PtCntStreetEventInfo> Street_Event_Now = new Dictionary<int, PtCntStreetEventInfo>();

    /// <summary>
    /// Found lazily with FindObjectOfType on first access; stays null while no such component
    /// exists in the scene.
    /// </summary>
    public static StreetBehaviourManager instance {
        get {
            if (sInstance == null) {
                sInstance = FindObjectOfType(typeof(StreetBehaviourManager)) as StreetBehaviourManager;
            }
            return sInstance;
        }
    }

    private void Start() {
        Init();
    }

    private void Update() {
        // A run starts only on a fresh press that hits no UI while no run is active; clicks are
        // ignored while the dog plays an event state.
        if (!start_move && GameInput.GetMouseButtonDown(0) && !UIManager.instance.DidAnyPointerHitUI()) {
            if (petManager.curState == AllPetManager._PET_STATE.PET_STREETEVENT) {
                return;
            }
            // CheckStreetBehaviour may claim the click by setting StreetCheckFlag, in which case
            // no run starts.
            StreetManager.instance.CheckStreetBehaviour();
            if (!StreetManager.instance.StreetCheckFlag) {
                check_stop = false;
                Vector3 euler = DogTF.eulerAngles;
                Vector3 moveOffset;
                // Integer half width picks the side: with a 1280 wide screen, a click at x 500 is
                // below 640, so the dog faces -90 and targets 10000 units to the left.
                if (GameInput.mousePosition.x < Screen.width / 2) {
                    moveOffset = new Vector3(-10000f, 0f, 0f);
                    euler.y = -90f;
                    DogTF.eulerAngles = euler;
                } else {
                    moveOffset = new Vector3(10000f, 0f, 0f);
                    euler.y = 90f;
                    DogTF.eulerAngles = euler;
                }
                // The target is far enough that the dog keeps running until the button is
                // released; z is pinned to -120 to keep the dog in its own lane.
                Dog_Next_Posi = DogTF.position + moveOffset;
                Dog_Next_Posi.z = -120f;
                petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREETRUN);
                start_move = true;
            }
        } else if (start_move && GameInput.GetMouseButtonUp(0)) {
            petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREET_IDLE);
            start_move = false;
        }

        // check_stop is set only by DogGoToEvent, so this block runs once when the run to an event
        // ends.
        if (check_stop && petManager.CurrentStateFinished) {
            petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREET_IDLE);
            RemoveTargetArrow();
            check_stop = false;
            if (DogGoToEventFlag) {
                DogGoToEventFlag = false;
                if (EventObj.animation != null) {
                    EventObj.animation.Play();
                }
                GetEventReward();
                // GetEventReward sets this only when the dog has enough bones; otherwise the event
                // state is started by TriggerStreetEventUseCash instead.
                if (Street_PlayerCommitEvent) {
                    StreetEventPlayState();
                }
            }
        }

        // Award display, dog spawning and dog clearing run every frame after input, each with its
        // own timer.
        StreetAwardCheck();
        StreetMeetDog();
        ClearStreetDog();
    }

    /// <summary>
    /// After a short wait, sends the player's dog toward obj's position in the run-to-end state;
    /// does nothing if obj was destroyed during the wait. Throws if the current house has no entry
    /// in Street_Event_Now.
    /// </summary>
    private IEnumerator ReFindEvent(GameObject obj) {
        yield return new WaitForSeconds(0.06f);
        if (obj != null) {
            PtCntStreetEventInfo cnt_event_info = Street_Event_Now[StreetManager.instance.Cur_House_NO];
            StreetEventConfig.StreetEventInfo event_info = StreetEventConfig.StreetEventInfoList[cnt_event_info.EventID];
            Vector3 event_posi = obj.transform.position;
            event_posi.z = event_info.positionz2;
            event_posi = StreetManager.instance.GetEventPosiForPickMoney(event_posi, DogTF.transform.position, event_info.distance);
            Dog_Next_Posi = obj.transform.position;
            petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREETRUNTOEND);
        }
    }

    /// <summary>
    /// Exposes the spawned dog list as an ArrayList, which is why its entries are cast back to
    /// PtCntStreetDogInfo where read.
    /// </summary>
    public ArrayList StreetDogInfoList {
        get { return streetdoginfolist; }
    }

    /// <summary>
    /// Called from Start. createdog_timer starts at 4, so if the first Time_Interval is below 4,
    /// the first dog spawns on the first frame the queue has data.
    /// </summary>
    public void Init() {
        DogTF = newGameMain.instance.selectPetControl.transform;
        petManager = newGameMain.instance.selectDogManager;
        Dog_Next_Posi = Vector3.zero;
        maincamera = Camera.main;
        Response_Interval = 0;
        dog_index = 0;
        start_move = false;
        check_stop = false;
        streetdoginfolist = new PtCntStreetDogList();
        streetdoginfoqueue = new Queue<PtCntStreetDogInfo>();
        StreetDogList = new List<STREET_DOG>();
        Time_Interval = Random.Range(DogsGameDefines.STREET_DOG_RANDOM_MIN, DogsGameDefines.STREET_DOG_RANDOM_MAX);
        createdog_timer = 4f;
        cleardog_timer = 0f;
        applydog_timer = 0f;
        Target_Arrow = HelperTool.NewGameObject("01_GameObject/Object/Tool/object_tool_arrow");
        Arrow_Particle = HelperTool.FindChildGameObject(Target_Arrow, "Shockwave").GetComponent<ParticleSystem>();
        Arrow_Particle.Stop();
        // Parks the arrow at y 3000, out of view; RemoveTargetArrow hides it the same way.
        Target_Arrow.transform.position = new Vector3(0f, 3000f, 0f);
        street_line_flag = new bool[6];
        for (int i = 0; i < 6; i++) {
            street_line_flag[i] = false;
        }
        // Lane 3 has the same depth as the player's dog, so marking it taken keeps stranger dogs
        // out of the player's lane.
        street_line_flag[3] = true;
        NetControl.instance.netbase.GetSomeStreetDog(DogsGameDefines.STREET_DOG_APPLY_NUM);
    }

    private void RemoveTargetArrow() {
        Target_Arrow.transform.position = new Vector3(0f, 3000f, 0f);
        Arrow_Particle.Stop();
    }

    /// <summary>
    /// True only when the pointer ray hits within STREET_DOG_MOVE_AREA of z -120 and the hit
    /// object's name equals STREET_MODEL_PREFIX.
    /// </summary>
    private bool isRayColRoad() {
        if (HelperTool.GetHitObjectByRaycast(out hit_road)) {
            if (Mathf.Abs(hit_road.point.z - Original_Point) > DogsGameDefines.STREET_DOG_MOVE_AREA) {
                return false;
            }
            if (DogsGameDefines.STREET_MODEL_PREFIX == hit_road.transform.name) {
                return true;
            }
        }
        return false;
    }

    private bool isRayColStreetLayer() {
        // Casts from the pointer through the main camera up to ClickRayDis, against the s_layer
        // mask only, and leaves the hit in hit_road.
        if (Physics.Raycast(maincamera.ScreenPointToRay(GameInput.mousePosition), out hit_road, newGameMain.instance.ClickRayDis, s_layer)) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A dog is identified by its UserID and UserDogID pair; a dog that appears twice in one batch
    /// is queued once, because the second copy finds the first in the queue.
    /// </summary>
    public void SetStreetDogList(PtCntStreetDogList doglist) {
        foreach (PtCntStreetDogInfo dog_info in doglist) {
            if (isNotContainDog(dog_info)) {
                streetdoginfoqueue.Enqueue(dog_info);
            }
        }
    }

    private bool isNotContainDog(PtCntStreetDogInfo dog_info) {
        foreach (PtCntStreetDogInfo queueInfo in streetdoginfoqueue) {
            if (queueInfo.UserID == dog_info.UserID && queueInfo.UserDogID == dog_info.UserDogID) {
                return false;
            }
        }
        foreach (PtCntStreetDogInfo listInfo in streetdoginfolist) {
            if (listInfo.UserID == dog_info.UserID && listInfo.UserDogID == dog_info.UserDogID) {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Runs every STREET_CLEAR_DOG_TIME seconds. leftorright true means the dog faces +x; a dog
    /// past the border it is heading for turns around with a new far target. Any other dog farther
    /// than STREET_CREATE_DESTORY_DIS from the player is despawned: with the player at x 100 and a
    /// distance of 300, a dog at x 450 that has not passed a border is removed.
    /// </summary>
    private void ClearStreetDog() {
        cleardog_timer += Time.deltaTime;
        if (cleardog_timer < DogsGameDefines.STREET_CLEAR_DOG_TIME) {
            return;
        }
        cleardog_timer = 0f;
        // Removals are collected and done after the loop, because RemoveDogsInStreet removes from
        // StreetDogList and would shift the indices being walked.
        List<newGameMain.SceneDogs> dogsToRemove = new List<newGameMain.SceneDogs>();
        for (int i = 0; i < StreetDogList.Count; i++) {
            STREET_DOG streetDog = StreetDogList[i];
            if (!streetDog.hasCreate) {
                continue;
            }
            newGameMain.SceneDogs sceneDog = streetDog.scene_dog;
            float dogX = sceneDog.petControl.transform.position.x;
            float leftBound = DogTF.transform.position.x - DogsGameDefines.STREET_CREATE_DESTORY_DIS;
            float rightBound = DogTF.transform.position.x + DogsGameDefines.STREET_CREATE_DESTORY_DIS;
            if (!streetDog.leftorright && dogX < StreetManager.instance.Border_Left_Point) {
                sceneDog.petControl.transform.eulerAngles = new Vector3(0f, 90f, 0f);
                sceneDog.petManager.mStreetDogTargetPosi = sceneDog.petControl.transform.position + new Vector3(5000f, 0f, 0f);
                sceneDog.petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREETOTHERRUN);
                streetDog.leftorright = true;
            } else if (streetDog.leftorright && dogX > StreetManager.instance.Border_Right_Point) {
                sceneDog.petControl.transform.eulerAngles = new Vector3(0f, -90f, 0f);
                sceneDog.petManager.mStreetDogTargetPosi = sceneDog.petControl.transform.position + new Vector3(-5000f, 0f, 0f);
                sceneDog.petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREETOTHERRUN);
                streetDog.leftorright = false;
            } else if (dogX < leftBound || dogX > rightBound) {
                int idx = 0;
                for (; idx < streetdoginfolist.Count; idx++) {
                    PtCntStreetDogInfo info = (PtCntStreetDogInfo)streetdoginfolist[idx];
                    if (info.UserDogID == sceneDog.dog_ID && info.UserID == sceneDog.user_ID) {
                        break;
                    }
                }
                // If no matching info is found the list is left unchanged, but the scene dog is
                // still despawned.
                if (idx < streetdoginfolist.Count) {
                    streetdoginfolist.RemoveAt(idx);
                }
                dogsToRemove.Add(sceneDog);
            }
        }
        foreach (newGameMain.SceneDogs sd in dogsToRemove) {
            RemoveDogsInStreet(sd.dog_ID, sd.user_ID);
        }
    }

    /// <summary>
    /// With an empty queue, asks the server for more dogs every STREET_APPLY_DOG_TIME seconds.
    /// Otherwise, after the random interval it draws a new one, tops up the queue when fewer than 4
    /// remain, and spawns one dog on a free lane. If no lane is free, the dog stays queued and the
    /// next try comes after another full interval.
    /// </summary>
    private void StreetMeetDog() {
        if (streetdoginfoqueue.Count == 0) {
            if (applydog_timer > DogsGameDefines.STREET_APPLY_DOG_TIME) {
                NetControl.instance.netbase.GetSomeStreetDog(DogsGameDefines.STREET_DOG_APPLY_NUM);
                applydog_timer = 0f;
            }
            applydog_timer += Time.deltaTime;
            return;
        }
        createdog_timer += Time.deltaTime;
        if (createdog_timer <= Time_Interval) {
            return;
        }
        createdog_timer = 0f;
        Time_Interval = Random.Range(DogsGameDefines.STREET_DOG_RANDOM_MIN, DogsGameDefines.STREET_DOG_RANDOM_MAX);
        if (streetdoginfoqueue.Count < 4) {
            NetControl.instance.netbase.GetSomeStreetDog(DogsGameDefines.STREET_DOG_APPLY_NUM);
        }
        int freeLine = GetStreetLine();
        if (freeLine < 0) {
            return;
        }
        // The dog is recorded in both lists before the spawn request, so ReceiveStreetDog can
        // match the created dog by user and dog ID.
        PtCntStreetDogInfo newInfo = streetdoginfoqueue.Dequeue();
        streetdoginfolist.Add(newInfo);
        STREET_DOG streetDog = new STREET_DOG(freeLine, newInfo.UserID, newInfo.UserDogID);
        StreetDogList.Add(streetDog);
        StreetAddDogs(newInfo.DogItemID, newInfo.UserDogID, newInfo.UserID);
    }

    /// <summary>
    /// Attaches the created scene dog to its matching entry, marks it created, and places it on its
    /// lane.
    /// </summary>
    public void ReceiveStreetDog(newGameMain.SceneDogs sd) {
        foreach (STREET_DOG streetDog in StreetDogList) {
            if (streetDog.user_id == sd.user_ID && streetDog.dog_id == sd.dog_ID) {
                streetDog.scene_dog = sd;
                streetDog.hasCreate = true;
                DogsSetAndRun(streetDog, streetDog.street_line_id);
            }
        }
    }

    /// <summary>
    /// flag true spawns the dog on the player's left, facing +x. At the last house dogs always come
    /// from the left, at the first always from the right, and while the player runs they spawn
    /// ahead; otherwise the side is 50/50. Spawn x is clamped to the border: player at x 100,
    /// distance 300, left border -500 gives max(-500, -200) = -200.
    /// </summary>
    private void DogsSetAndRun(STREET_DOG sd, int line_id) {
        bool flag;
        if (StreetManager.instance.Cur_House_NO >= GameData.instance.street_end) {
            flag = true;
        } else if (StreetManager.instance.Cur_House_NO <= GameData.instance.street_start) {
            flag = false;
        } else if (petManager.curState == AllPetManager._PET_STATE.PET_STREETRUN) {
            Vector3 euler = DogTF.transform.eulerAngles;
            // Unity reports a facing of -90 as 270, so y strictly between 0 and 180 means the
            // player faces +x and the dog is spawned on the right, ahead of it.
            flag = !(euler.y > 0f && euler.y < 180f);
        } else {
            flag = Random.Range(0, 100) < 50;
        }
        // The lane is marked taken here, once the dog is placed, and freed again in
        // RemoveDogsInStreet.
        street_line_flag[line_id] = true;
        Vector3 spawnPos = Vector3.zero;
        spawnPos.z = street_line[line_id];
        float petX = DogTF.transform.position.x;
        spawnPos.x = flag
            ? Mathf.Max(StreetManager.instance.Border_Left_Point, petX - DogsGameDefines.STREET_CREATE_DESTORY_DIS)
            : Mathf.Min(StreetManager.instance.Border_Right_Point, petX + DogsGameDefines.STREET_CREATE_DESTORY_DIS);
        sd.street_line_id = line_id;
        sd.leftorright = flag;
        sd.scene_dog.petControl.transform.position = spawnPos;
        sd.scene_dog.petControl.transform.eulerAngles = new Vector3(0f, flag ? 90f : -90f, 0f);
        StartCoroutine(SetDogStartState(sd.scene_dog, flag));
    }

    /// <summary>
    /// After one second, if the dog still exists, gives it a target 5000 units in its facing
    /// direction and starts its street run.
    /// </summary>
    private IEnumerator SetDogStartState(newGameMain.SceneDogs part_dog, bool leftorright) {
        yield return new WaitForSeconds(1f);
        if (part_dog.petControl != null) {
            part_dog.petManager.mStreetDogTargetPosi = part_dog.petControl.transform.position
                + (leftorright ? new Vector3(5000f, 0f, 0f) : new Vector3(-5000f, 0f, 0f));
            part_dog.petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREETOTHERRUN);
        }
    }

    /// <summary>
    /// Picks a free lane uniformly at random. Random.Range with ints excludes the maximum, so
    /// randomIdx is 1 to availableCount; the walk stops just after the randomIdx-th free lane,
    /// hence the minus one. With only lane 3 taken and randomIdx 4, the free lanes are 0, 1, 2, 4,
    /// and the result is 4.
    /// </summary>
    private int GetStreetLine() {
        int availableCount = 0;
        for (int k = 0; k < 6; k++) {
            if (!street_line_flag[k]) {
                availableCount++;
            }
        }
        if (availableCount == 0) {
            return -1;
        }
        int randomIdx = Random.Range(1, availableCount + 1);
        int lineIdx = 0;
        int counter = 0;
        while (counter != randomIdx) {
            if (!street_line_flag[lineIdx]) {
                counter++;
            }
            lineIdx++;
        }
        return lineIdx - 1;
    }

    private void StreetAddDogs(int dog_itemid, int dog_id, int user_id) {
        newGameMain.instance.AddDogInStreet(dog_itemid, dog_id, user_id);
    }

    /// <summary>
    /// Iterates a copy so the list can be changed inside the loop; frees the dog's lane and removes
    /// only the first match.
    /// </summary>
    private void RemoveDogsInStreet(int dog_id, int user_id) {
        foreach (STREET_DOG streetDog in StreetDogList.ToArray()) {
            if (!streetDog.hasCreate || streetDog.scene_dog.user_ID != user_id || streetDog.scene_dog.dog_ID != dog_id) {
                continue;
            }
            street_line_flag[streetDog.street_line_id] = false;
            newGameMain.instance.RemoveDogInStreet(streetDog.scene_dog);
            StreetDogList.Remove(streetDog);
            break;
        }
    }

    /// <summary>
    /// Cancels pending spawns, then despawns every created dog and empties the list.
    /// </summary>
    public void ClearAllStreetDogsForChangeScene() {
        newGameMain.instance.StopAllAddDogInStreet();
        foreach (STREET_DOG streetDog in StreetDogList) {
            if (streetDog.hasCreate) {
                newGameMain.instance.RemoveDogInStreet(streetDog.scene_dog);
            }
        }
        StreetDogList.Clear();
    }

    /// <summary>
    /// Returns null when the house has no pending event; otherwise creates the chest and moves the
    /// event to Street_Event_Now. Dictionary.Add throws if that house already has an active event.
    /// </summary>
    public GameObject StreetMeetEvent(int house_no, float house_x) {
        if (!GameData.instance.StreetEvent.ContainsKey(house_no)) {
            return null;
        }
        PtCntStreetEventInfo eventInfo = GameData.instance.StreetEvent[house_no];
        StreetEventConfig.StreetEventInfo cfgInfo = StreetEventConfig.StreetEventInfoList[eventInfo.EventID];
        GameObject chestObj = CreateSetStreetChest(house_no, (int)house_x, cfgInfo);
        Street_Event_Now.Add(house_no, eventInfo);
        GameData.instance.StreetEvent.Remove(house_no);
        return chestObj;
    }

    /// <summary>
    /// The chest goes near house_x. The first chest at the current house while StreetFristFlag is
    /// set is offset by -20 to 19 and clears the flag; every other chest is offset by -75 to 74.
    /// Depth comes from positionz1.
    /// </summary>
    private GameObject CreateSetStreetChest(int house_no, int house_x, StreetEventConfig.StreetEventInfo event_info) {
        GameObject chest = HelperTool.NewGameObject("01_GameObject/Object/Tool/" + event_info.mesh);
        chest.name = "StreetEvent";
        int posX;
        if (house_no == StreetManager.instance.Cur_House_NO && GameData.instance.StreetFristFlag) {
            posX = Random.Range(-20, 20) + house_x;
            GameData.instance.StreetFristFlag = false;
        } else {
            posX = Random.Range(-75, 75) + house_x;
        }
        chest.transform.position = new Vector3(posX, 0f, event_info.positionz1);
        return chest;
    }

    /// <summary>
    /// Turns the dog toward the target and starts the run-to-end state; check_stop lets Update
    /// finish the run, and both award flags are reset so an earlier award can't show early.
    /// </summary>
    public void DogGoToEvent(Vector3 target_posi) {
        Dog_Next_Posi = target_posi;
        Vector3 euler = DogTF.eulerAngles;
        if (Dog_Next_Posi.x > DogTF.transform.position.x) {
            euler.y = 90f;
        } else {
            euler.y = -90f;
        }
        DogTF.eulerAngles = euler;
        petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREETRUNTOEND);
        start_move = false;
        check_stop = true;
        DogGoToEventFlag = true;
        DogCommitAward = false;
        ServerCommitAward = false;
    }

    /// <summary>
    /// Uses the event at the current house. Without enough bones, the cash prompt takes over;
    /// otherwise the chest collider is disabled so the event can't be triggered twice, and the
    /// request is sent with a final argument of 0.
    /// </summary>
    private void GetEventReward() {
        Street_PlayerCommitEvent = false;
        PtCntUserDogInfo dogInfo = GameData.instance.GetCntDogInfoByDogID(petManager.dog_id);
        street_event_now = Street_Event_Now[StreetManager.instance.Cur_House_NO];
        if (dogInfo.Bones < street_event_now.ConsumeBones) {
            UIHouse.instance.StreetEventUseCash();
        } else {
            Street_PlayerCommitEvent = true;
            EventObj.collider.enabled = false;
            if (UITutorial.instance.CheckCurTaskAndUnFinished(1016)) {
                StreetManager.instance.DelectDET();
            }
            NetControl.instance.netbase.TriggerStreetEvent(
                petManager.dog_id,
                street_event_now.HouseNo,
                street_event_now.EventID,
                0);
            Debug.Log(street_event_now.HouseNo + "   " + street_event_now.EventID);
        }
    }

    /// <summary>
    /// Relies on street_event_now having been set by GetEventReward; it sends the same request with
    /// a final argument of 1.
    /// </summary>
    public void TriggerStreetEventUseCash() {
        StreetEventPlayState();
        EventObj.collider.enabled = false;
        NetControl.instance.netbase.TriggerStreetEvent(
            petManager.dog_id,
            street_event_now.HouseNo,
            street_event_now.EventID,
            1);
        if (UITutorial.instance.CheckCurTaskAndUnFinished(1016)) {
            StreetManager.instance.DelectDET();
        }
    }

    /// <summary>
    /// Stores the server's award amounts; the award is shown only after DogCommitAward is also set.
    /// </summary>
    public void TriggerStreetEvent(int awardgold, int awardexp, int awardmaturity, PtCntUserGoodsList awardgoodslist) {
        street_awardgold = awardgold;
        street_awardmaturity = awardmaturity;
        street_awardexp = awardexp;
        street_awardgoodslist = awardgoodslist;
        ServerCommitAward = true;
    }

    /// <summary>
    /// Lists only positive amounts and only the first goods item, plays a level-up particle that is
    /// destroyed after 5 seconds, and stops the chest's particles. Clearing both flags makes the
    /// award show once.
    /// </summary>
    private void StreetAwardCheck() {
        if (DogCommitAward && ServerCommitAward) {
            UINoteWindow noteWindow = new UINoteWindow();
            if (street_awardgold > 0) {
                noteWindow.AddAnItemToNoteList((int)UINoteWindow.NOTEITEM_ID.AddDogCoin, street_awardgold);
            }
            if (street_awardmaturity > 0) {
                noteWindow.AddAnItemToNoteList((int)UINoteWindow.NOTEITEM_ID.AddMaturity, street_awardmaturity);
            }
            if (street_awardexp > 0) {
                noteWindow.AddAnItemToNoteList((int)UINoteWindow.NOTEITEM_ID.AddUserExp, street_awardexp);
            }
            if (street_awardgoodslist.Count > 0) {
                PtCntUserGoodsInfo goods = (PtCntUserGoodsInfo)street_awardgoodslist[0];
                noteWindow.AddAnItemToNoteList(goods.GoodsID, goods.Num);
            }
            UINoteWindow.instance.AddOneShowToNoteList(noteWindow);
            GameObject particle = HelperTool.NewGameObject("01_Particles/UI/levelup");
            particle.transform.position = new Vector3(10000f, 10000f, 10200f);
            Destroy(particle, 5f);
            ParticleSystem chestParticle = EventObj.GetComponentInChildren<ParticleSystem>();
            chestParticle.Stop();
            chestParticle.Clear();
            DogCommitAward = false;
            ServerCommitAward = false;
        }
    }

    /// <summary>
    /// The pet state name comes from the event config; event 1002 replaces it with a fixed name
    /// when the dog's Gender is 2.
    /// </summary>
    private void StreetEventPlayState() {
        StreetEventConfig.StreetEventInfo eventCfg = StreetEventConfig.StreetEventInfoList[street_event_now.EventID];
        dog_event_instructname = eventCfg.statename;
        if (eventCfg.EventID == 1002) {
            PtCntUserDogInfo dogInfo = GameData.instance.GetCntDogInfoByDogID(petManager.dog_id);
            if (dogInfo.Gender == 2) {
                dog_event_instructname = "shit";
            }
        }
        petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREETEVENT);
    }
}
