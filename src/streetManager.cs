/*
 * Builds and scrolls a side-scrolling street around the player's dog, keeping at most three houses
 * (left neighbour, current, right neighbour) in street_scene, ordered left to right. Update
 * watches the dog's x against trigger points. Crossing one shifts Cur_House_NO, returns the far
 * house's pooled yard, house and resident card, and places the next house. It then recomputes the
 * trigger and border points and asks the server for more lodgers and events near the loaded edge.
 * Houses are laid out from StartHouseNO at x = 0, 180 units apart plus 60 for each road crossed,
 * and Init must fill the object pools before any house is placed. CheckStreetBehaviour runs at
 * most once per frame and turns clicks on street dogs, doors and event objects into resident
 * cards, scene changes, visits or walks to an event.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public partial class StreetManager : MonoBehaviour
{
    /// <summary>
    /// Seconds since the last door click; a door click acts only when it comes within
    /// CLICK_INTERVAL of the previous one. It starts at 2 and stops advancing once it reaches 2.
    /// </summary>
    float door_hit_timer = 2;
    /// <summary>
    /// Same timing rule as door_hit_timer, for clicks on street event objects.
    /// </summary>
    float event_hit_timer = 2;
    /// <summary>
    /// Yard pool indexed by style, then slot; Init creates 15 style lists but fills only style 0
    /// with three yards.
    /// </summary>
    List<List<GameObject>> yardstyle_list;
    List<RESI_INFO> residentinfo_list;
    /// <summary>
    /// Marks which of the three pooled default houses, indexes 0 to 2 of houseSourceList, are
    /// placed in the street.
    /// </summary>
    bool[] housemodel_used;
    /// <summary>
    /// Slot-in-use flags matching yardstyle_list, indexed [style, slot].
    /// </summary>
    bool[,] yardmodel_used;
    /// <summary>
    /// In-use flags for the resident cards; GetResidentWindow checks only the first four, matching
    /// the four cards Init creates.
    /// </summary>
    bool[] residentinfo_used;
    /// <summary>
    /// Loaded houses ordered left to right, at most three: rightward moves append and leftward
    /// moves insert at index 0.
    /// </summary>
    List<HOUSE_TAG> street_scene;
    GameObject[] houseSourceList;
    GameObject Model_Yard;
    GameObject Model_House;
    GameObject StreetScene;
    GameObject MyDog;
    GameObject Model_Road;
    GameObject ResidentWindowContainer;
    Texture2D Default_Boy_Image;
    Texture2D Default_Girl_Iamge;
    GameObject Model_Roadblock;
    GameObject Cur_Resident_Window;
    Transform Main_Camera;
    Camera maincamera;
    int count;
    /// <summary>
    /// StartHouseNO is the house placed at x = 0; every house position is measured from it, and
    /// nothing here changes it after Init.
    /// </summary>
    int MyHouseNO, StartHouseNO;
    public int Cur_House_NO;
    /// <summary>
    /// Dog x positions that change the current house: 90 units, half a yard, either side of the
    /// current yard, plus 60 on the right when a road follows that house.
    /// </summary>
    float trigger_left_point, trigger_right_point;
    /// <summary>
    /// Outer edges of the loaded in-range houses, exposed through Border_Left_Point and
    /// Border_Right_Point.
    /// </summary>
    float border_left_point, border_right_point;
    /// <summary>
    /// When true, a tapped street dog holds the resident card at index resi_id, and Update keeps
    /// that card facing the camera.
    /// </summary>
    bool isHitStreetDog;
    RaycastHit hit;
    AllPetManager Hit_Dog;
    string str;
    int resi_id;
    /// <summary>
    /// Frame number of the last CheckStreetBehaviour run, used to skip repeat calls in the same
    /// frame.
    /// </summary>
    int StreetCheckCount = 0;
    /// <summary>
    /// Set when this frame's click hit a street dog, door or street event; cleared at the start of
    /// each CheckStreetBehaviour run.
    /// </summary>
    public bool StreetCheckFlag = false;
    /// <summary>
    /// Street dog chosen by the last tap; ChallengeWithDog and StartChallengeStreetDog read its
    /// user and dog IDs.
    /// </summary>
    protocol.PtCntStreetDogInfo ChallengeDogInfo;

    /// <summary>
    /// True while the DET marker held in DET_TF exists; DisposeEventTask and DelectDET keep the two
    /// in step.
    /// </summary>
    public bool DET_Flag = false;
    public Transform DET_TF;

    private static Dictionary<string,int> ig;

    void Start()
    {
        StreetLoadConfig();
        Init();
    }

    void Update()
    {
        int mydog_pos_x = (int)MyDog.transform.position.x;

        // Crossing the right trigger makes the right neighbour current. The leftmost house is
        // freed when three are loaded, and the next house is placed while the current one is
        // within street_end, so the house just past the end still appears, with a roadblock.
        if (MyDog.transform.position.x > trigger_right_point)
        {
            Cur_House_NO++;

            if (street_scene.Count == 3)
            {
                RemoveHouse_Yard(street_scene[0]);
            }

            if (Cur_House_NO <= GameData.instance.street_end)
            {
                AddHouse_Yard_StreetInScene(Cur_House_NO + 1, true);
            }
            // Trigger and border points depend on the updated street_scene, so they are recomputed
            // only after the swap.
            ResetTriggerPoint();
            ResetBorderPoint();
            RequestForStreetInfo(true);
            RequestForStreetEvent(true);
            ResetCurResidentWindow();
        }
        else if (MyDog.transform.position.x < trigger_left_point)
        {
            // Mirror of the rightward move: the rightmost house is freed, and Cur_House_NO - 1 is
            // inserted at the front, down to street_start - 1.
            Cur_House_NO--;

            if (street_scene.Count == 3)
            {
                RemoveHouse_Yard(street_scene[2]);
            }

            if (Cur_House_NO >= GameData.instance.street_start)
            {
                AddHouse_Yard_StreetInScene(Cur_House_NO - 1, false);
            }
            ResetTriggerPoint();
            ResetBorderPoint();
            RequestForStreetInfo(false);
            RequestForStreetEvent(false);
            ResetCurResidentWindow();
        }


        // Turns each shown resident card, and the tapped street dog's card, toward the camera so
        // the text faces the player.
        if (count++ < 3)
        {
            count = 0;
            foreach (HOUSE_TAG st in street_scene)
            {
                if (st.Resi_Info_ID != -1)
                {
                    residentinfo_list[st.Resi_Info_ID].ResidentInfoWindow.transform.LookAt(Main_Camera);
                }
            }
            if (isHitStreetDog)
            {
                residentinfo_list[resi_id].ResidentInfoWindow.transform.LookAt(Main_Camera);
            }
        }

        CheckStreetBehaviour();

        // Each tapped dog is appended with the same two-second delay, so the head of the queue is
        // the earliest due and only it needs checking. At most one dog is released per frame.
        if (HiDogList.Count != 0 && HiDogList[0].time <= Time.realtimeSinceStartup)
        {
            HiDogList[0].petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREETOTHERRUN);
            HiDogList.RemoveAt(0);
        }
    }

    /// <summary>
    /// Left and right limits of the loaded in-range street, set by ResetBorderPoint.
    /// </summary>
    public float Border_Left_Point
    {
        get { return border_left_point; }
    }

    public float Border_Right_Point
    {
        get { return border_right_point; }
    }

    void StreetLoadConfig()
    {
        StreetEventConfig.StreetEventInfo_LoadFromXml("DogConfigs/PtStreetEventInfo");
    }

    /// <summary>
    /// Builds every pool before LoadingStartHouse draws from it: three default houses, three
    /// style-0 yards found by name under Model_Yard, and four resident cards parked under a
    /// container.
    /// </summary>
    void Init()
    {
        MyHouseNO = GameData.instance.RoleInfo.HouseNo;
        // Cur_House_NO starts at the saved street house, which StartChallengeStreetDog updates
        // before leaving for a contest.
        StartHouseNO = Cur_House_NO = GameData.instance.StreetStartHouseNO;

        Debug.Log("Cur_House_NO = " + Cur_House_NO);

        Model_Yard = GameObject.Find("Model_Yard");
        Model_House = GameObject.Find("Model_House");
        StreetScene = GameObject.Find("Scene");
        Model_Road = GameObject.Find("street_road");
        MyDog = newGameMain.instance.selectPetControl;

        maincamera = Camera.main;
        Main_Camera = maincamera.transform;



        isHitStreetDog = false;

        street_scene = new List<HOUSE_TAG>();
        yardstyle_list = new List<List<GameObject>>();
        residentinfo_list = new List<RESI_INFO>();
        houseSourceList = new GameObject[5];

        for (int i = 0; i < 15; i++)
        {
            yardstyle_list.Add(new List<GameObject>());
        }

        string yard_name = string.Empty;
        // Yards are looked up as children named street_yard_0_0 to street_yard_0_2.
        for (int i = 0; i < 3; i++)
        {
			yard_name = "street_yard_" + 0 + "_" + i;
			yardstyle_list[0].Add(HelperTool.FindChildTransform(Model_Yard, yard_name).gameObject);
        }
        for (int i = 0; i < 3; i++)
        {
            houseSourceList[i] = HelperTool.NewGameObject("01_GameObject/Scene/house/scene_backyard_house00");
            houseSourceList[i].transform.parent = Model_House.transform;
            houseSourceList[i].transform.localPosition = new Vector3(0, 0, 0);
        }

        Default_Boy_Image = (Texture2D)Resources.Load("Image/Player/player_boy");
        Default_Girl_Iamge = (Texture2D)Resources.Load("Image/Player/player_girl");
        ResidentWindowContainer = new GameObject();
        // Unused cards are parked under this container at (5000, 5000, 5000), away from the
        // street.
        ResidentWindowContainer.transform.position = new Vector3(5000,5000,5000);
        ResidentWindowContainer.name = "ResidentWindowContainer";
        UnityEngine.Object ResidentWindow = Resources.Load("New Prefab/MainHouseUI/StreetResidentInfoWindow");

        // Four cards cover three loaded houses plus one tapped street dog.
        for (int i = 0; i < 4; i++)
        {
            GameObject res_w = (GameObject)Instantiate(ResidentWindow);
            residentinfo_list.Add(new RESI_INFO(res_w));
            res_w.transform.parent = ResidentWindowContainer.transform;
            res_w.transform.localPosition = new Vector3(0, 0, 0);
        }

        housemodel_used = new bool[5];
        yardmodel_used = new bool[15, 3];
        residentinfo_used = new bool[5];

        for (int i = 0; i < 15; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                yardmodel_used[i, j] = false;
            }
        }

        for (int i = 0; i < 5; i++)
        {
            residentinfo_used[i] = false;
            housemodel_used[i] = false;
        }
        LoadingStartHouse();
    }

    /// <summary>
    /// Appends Cur - 1, Cur and Cur + 1 in that order, so street_scene starts out left to right. A
    /// neighbour is added even when it lies one past street_start or street_end, where it gets a
    /// roadblock.
    /// </summary>
    void LoadingStartHouse()
    {
        if (GameData.instance.street_start <= Cur_House_NO)
        {
            AddHouse_Yard_StreetInScene(Cur_House_NO - 1, true);
        }
        AddHouse_Yard_StreetInScene(Cur_House_NO, true);
        if (GameData.instance.street_end >= Cur_House_NO)
        {
            AddHouse_Yard_StreetInScene(Cur_House_NO + 1, true);
        }
        ResetTriggerPoint();
        ResetBorderPoint();
        ResetCurResidentWindow();
    }

    /// <summary>
    /// Picks the house style from the lodger in StreetPlayer, or 0, the pooled default, when that
    /// number has no entry, then positions the yard. right_left true appends the house to
    /// street_scene and false inserts it at the front. It also moves the road after a block end and
    /// adds a resident card for an occupied house other than the player's. Finally it fetches the
    /// chest event and roadblock.
    /// </summary>
    void AddHouse_Yard_StreetInScene(int house_no, bool right_left)
    {
        HOUSE_TAG tag;
        int house_style_id;
        bool isFriend = false;
        protocol.PtCntStreetLodgerInfo lodgerinfo;
        lodgerinfo = new protocol.PtCntStreetLodgerInfo();
        if (GameData.instance.StreetPlayer.ContainsKey(house_no))
        {
            lodgerinfo = (protocol.PtCntStreetLodgerInfo)GameData.instance.StreetPlayer[house_no];
            house_style_id = lodgerinfo.HouseID;
            isFriend = true;
        }
        else
        {
            house_style_id = 0;
            isFriend = false;
        }

        GameObject house_yard;
        house_yard = GetHouseAndYardInScene(house_style_id, out tag);
        SetHouseAndYardInScene(house_yard, house_no);

        tag.Player_House_NO = house_no;
        if (right_left)
        {
            street_scene.Add(tag);
        }
        else
        {
            street_scene.Insert(0, tag);
        }

        // A house whose number is a multiple of HOUSE_NUM_BETWEEN_STREET ends a block; the single
        // road object moves 120 units right of that yard, into the 60-unit gap
        // SetHouseAndYardInScene leaves there.
        if (house_no % DogsGameDefines.HOUSE_NUM_BETWEEN_STREET == 0)
        {
            Vector3 street_posi = new Vector3(0f, 0f, 0f);
            street_posi.x = house_yard.transform.localPosition.x + 120;
            SetStreetInScene(Model_Road, street_posi);
        }
        // The player's own house gets no card even when it appears in StreetPlayer.
        if (isFriend && (house_no != MyHouseNO))
        {
            RESI_INFO resident_window = GetResidentWindow(ref tag.Resi_Info_ID);
            SetResidentInfoInScene(resident_window, lodgerinfo, house_yard);
        }

        tag.Chest = StreetBehaviourManager.instance.StreetMeetEvent(house_no,
            house_yard.transform.position.x);

        CheckAndSetRoadblock(house_no, house_yard);
    }

    void SetStreetInScene(GameObject street, Vector3 street_posi)
    {
        street.transform.localPosition = street_posi;
    }

    /// <summary>
    /// Places the yard at (house_no - StartHouseNO) * 180, then adds 60 for each road between it
    /// and the start, with the sign of its side. Example with HOUSE_NUM_BETWEEN_STREET 5,
    /// StartHouseNO 3 and house 12: GetStreetNum(3, 12, 5) counts houses 5 and 10, giving 9 * 180 +
    /// 2 * 60 = 1740.
    /// </summary>
    void SetHouseAndYardInScene(GameObject house_yard, int house_no)
    {
        float pos;
        int STREET_NUM;
        pos = (house_no - StartHouseNO) * 180;
        if (house_no >= StartHouseNO)
        {
            STREET_NUM = GetStreetNum(StartHouseNO, house_no,DogsGameDefines.HOUSE_NUM_BETWEEN_STREET);
        }
        else
        {
            // For houses left of the start, roads are counted from the house up to StartHouseNO
            // and the offset is subtracted.
            STREET_NUM = GetStreetNum(house_no, StartHouseNO, DogsGameDefines.HOUSE_NUM_BETWEEN_STREET);
        }
        if (pos >= 0)
        {
            pos += (60 * STREET_NUM);
        }
        else
        {
            pos -= (60 * STREET_NUM);
        }

        house_yard.transform.localPosition = new Vector3(pos, 0, 0);
    }

    /// <summary>
    /// Fills a resident card from lodger data and hangs it on the yard at local (-43, 17, 79), so
    /// it moves with that yard. Its first button is routed to StreetAddFriend, with the user ID as
    /// data.
    /// </summary>
    void SetResidentInfoInScene(RESI_INFO ri, protocol.PtCntStreetLodgerInfo lodgerinfo, GameObject backyard)
    {
        ri.UserAge.Text = lodgerinfo.UserID.ToString();
        ri.UserName.Text = lodgerinfo.RoleName;
        ri.Location.Text = string.Empty;
        ri.UserLevel.Text = lodgerinfo.Level.ToString();

		ri.AddFriendBtn.Text = DogsGameDefines.Add_Btn_Show_Text;
		ri.AddFriendBtn.methodToInvoke = "StreetAddFriend";

        ri.AddFriendBtn.Data = lodgerinfo.UserID;
        ri.VisitBtn.Data = lodgerinfo.UserID;
        ri.ImageInfoBtn.Data = lodgerinfo.UserID;

        // Gender 2 selects state 1 of the BoyOrGirl control; every other value selects state 0.
        if (lodgerinfo.Gender == 2)
        {
            ri.BoyOrGirl.SetState(1);
        }
        else
        {
            ri.BoyOrGirl.SetState(0);
        }

        ri.NeedEnergySign.SetActiveRecursively(false);

        // The photo request ID is kept so RemoveResidentWindow can stop the load when the card is
        // returned.
        ri.Photo_Apply_Id = LoadPhotoManager.instance.GetApplyEnumeratorID();
        LoadPhotoManager.instance.ApplyPhoto(ri.Photo_Apply_Id, lodgerinfo.Icon, ri.UserImage, 90, 90, lodgerinfo.Gender);
        ri.ResidentInfoWindow.transform.parent = backyard.transform;
        ri.ResidentInfoWindow.transform.localPosition = new Vector3(-43, 17, 79);
    }

    /// <summary>
    /// Shows the tapped street dog's owner on a resident card above the dog. On a street dog the
    /// card's first button challenges the dog (ChallengeWithDog reads ChallengeDogInfo).
    /// </summary>
    void SetStreetInfo(AllPetManager dog, RESI_INFO ri)
    {
        foreach (protocol.PtCntStreetDogInfo doginfo in StreetBehaviourManager.instance.StreetDogInfoList)
        {
            // A dog matches only when both its user ID and its dog ID agree.
            if (doginfo.UserID != dog.user_id || doginfo.UserDogID != dog.dog_id)
            {
                continue;
            }
            // The challenge target is recorded before the null check, so it is set even when no
            // card was free.
            ChallengeDogInfo = doginfo;
            if (ri == null)
            {
                return;
            }
            ri.UserAge.Text = doginfo.UserID.ToString();
            ri.UserName.Text = doginfo.RoleName;
            ri.Location.Text = string.Empty;
            ri.UserLevel.Text = doginfo.Level.ToString();

            ri.AddFriendBtn.Text = DogsGameDefines.Chanllage_Btn_Show_Text;
            ri.AddFriendBtn.methodToInvoke = "ChallengeWithDog";

            ri.AddFriendBtn.Data = doginfo.UserID;
            ri.VisitBtn.Data = doginfo.UserID;
            ri.ImageInfoBtn.Data = doginfo.UserID;
            ri.BoyOrGirl.SetState(doginfo.Gender == 2 ? 1 : 0);
            ri.NeedEnergySign.SetActiveRecursively(false);

            ri.Photo_Apply_Id = LoadPhotoManager.instance.GetApplyEnumeratorID();
            LoadPhotoManager.instance.ApplyPhoto(ri.Photo_Apply_Id, doginfo.Icon, ri.UserImage, 90, 90, doginfo.Gender);
            // Parented to the dog, 8 units above it, so the card follows the dog as it moves.
            ri.ResidentInfoWindow.transform.parent = dog.transform;
            ri.ResidentInfoWindow.transform.localPosition = new Vector3(0, 8, 0);
            return;
        }
    }

    /// <summary>
    /// Takes a house for house_id and a free style-0 yard, seats the house on the yard at
    /// STREET_HOUSE_DEVIANT, and moves the yard under the Scene object. The pool slots used are
    /// written into house_tag so they can be released later.
    /// </summary>
    GameObject GetHouseAndYardInScene(int house_id, out HOUSE_TAG house_tag)
    {
        house_tag = new HOUSE_TAG();
        house_tag.House_ID = house_id;
        house_tag.House = GetHouseStyleByHouseID(house_id, ref house_tag.House_Num_ID);
        house_tag.Yard_Style_ID = 0;

        GameObject yard = GetYardStyleByHouseID(0, ref house_tag.Yard_Num_ID);

        house_tag.House.transform.parent = yard.transform;
        house_tag.House.transform.localEulerAngles = new Vector3(0, 0, 0);
        house_tag.House.transform.localPosition = DogsGameDefines.STREET_HOUSE_DEVIANT;

        yard.transform.parent = StreetScene.transform;
        return yard;
    }

    /// <summary>
    /// Style 0 borrows one of the three pooled default houses and records its slot in num_id,
    /// returning null when all three are taken. Any other ID instantiates a new house from the
    /// furniture entry's GoodsName and leaves num_id untouched; RemoveHouseStyle destroys these
    /// houses instead of pooling them.
    /// </summary>
    GameObject GetHouseStyleByHouseID(int house_id, ref int num_id)
    {
        if (house_id == 0)
        {
            for (int i = 0; i < 3; i++)
            {
                if (housemodel_used[i])
                {
                    continue;
                }
                num_id = i;
                housemodel_used[i] = true;
                return houseSourceList[i];
            }
            return null;
        }
        else
        {
            GoodsManager.FurniItem fi = GoodsManager.instance.Furni_GetDictInfo(house_id);
            return HelperTool.NewGameObject("01_GameObject/Scene/house/" + fi.GoodsName);
        }
    }

    /// <summary>
    /// Takes the first free of three yards for yard_id, or returns null with num_id unchanged when
    /// all three are in use.
    /// </summary>
    GameObject GetYardStyleByHouseID(int yard_id, ref int num_id)
    {
        for (int i = 0; i < 3; i++)
        {
            if (yardmodel_used[yard_id, i])
            {
                continue;
            }
            num_id = i;
            yardmodel_used[yard_id, i] = true;
            return yardstyle_list[yard_id][i];
        }
        return null;
    }

    /// <summary>
    /// Claims the first free of the four cards; when all are taken it returns null and leaves
    /// num_id as passed, so callers preset it (CheckStreetBehaviour uses -1).
    /// </summary>
    RESI_INFO GetResidentWindow(ref int num_id)
    {
        for (int i = 0; i < 4; i++)
        {
            if ((!residentinfo_used[i]))
            {
                residentinfo_used[i] = true;
                num_id = i;
                return residentinfo_list[i];
            }
        }
        return null;
    }

    /// <summary>
    /// A house outside street_start..street_end gets a roadblock on its yard at z 120. One past the
    /// end gets it at x 80; one before the start gets x -120 when its number is a multiple of
    /// STREET_YARD_STYLE_NUM, else -80. Model_Roadblock holds only the most recent one, which
    /// RemoveHouse_Yard destroys when an out-of-range house leaves.
    /// </summary>
    void CheckAndSetRoadblock(int house_no, GameObject back_yard)
    {
        if (house_no < GameData.instance.street_start || house_no > GameData.instance.street_end)
        {
            Model_Roadblock = HelperTool.NewGameObject("01_GameObject/Scene/common/scene_common_roadblock");
            Model_Roadblock.transform.parent = back_yard.transform;
            if (house_no < GameData.instance.street_start)
            {
                int pos_x = ((house_no % DogsGameDefines.STREET_YARD_STYLE_NUM == 0) ? -120 : -80);
                Model_Roadblock.transform.localPosition = new Vector3(pos_x, 0, 120);
            }
            else
            {
                Model_Roadblock.transform.localPosition = new Vector3(80, 0, 120);
            }


        }
    }

    /// <summary>
    /// Releases what AddHouse_Yard_StreetInScene took for a house: its roadblock, house, yard and
    /// resident card, then its entry in street_scene and its chest.
    /// </summary>
    void RemoveHouse_Yard(HOUSE_TAG house_tag)
    {
        if (house_tag.Player_House_NO < GameData.instance.street_start ||
            house_tag.Player_House_NO > GameData.instance.street_end)
        {
            DestroyImmediate(Model_Roadblock);
        }
        RemoveHouseStyle(house_tag);
        RemoveYardStyle(house_tag.Yard_Style_ID, house_tag.Yard_Num_ID);
        if (house_tag.Resi_Info_ID != -1)
        {
            RemoveResidentWindow(house_tag.Resi_Info_ID);
        }

        StreetBehaviourManager.instance.Street_Event_Now.Remove(house_tag.House_ID);

        street_scene.Remove(house_tag);

        if (house_tag.Chest != null)
        {
            Destroy(house_tag.Chest);
        }
    }

    /// <summary>
    /// Default houses go back to their pool under Model_House and free their slot; purchased styles
    /// are destroyed.
    /// </summary>
    void RemoveHouseStyle(HOUSE_TAG house_tag)
    {
        if (house_tag.House_ID == 0)
        {
            house_tag.House.transform.parent = Model_House.transform;
            house_tag.House.transform.localPosition = new Vector3(0, 0, 0);
            housemodel_used[house_tag.House_Num_ID] = false;
        }
        else
        {
            DestroyImmediate(house_tag.House);
        }
    }

    /// <summary>
    /// Returns the yard to its pool under Model_Yard at the origin and frees its slot.
    /// </summary>
    void RemoveYardStyle(int yard_id, int num_id)
    {
        GameObject yr = yardstyle_list[yard_id][num_id];
        yr.transform.parent = Model_Yard.transform;
        yr.transform.localPosition = new Vector3(0, 0, 0);
        yardmodel_used[yard_id, num_id] = false;
    }

    /// <summary>
    /// Cancels the card's photo load, parks the card under the container at a 0.07 scale, then
    /// frees its slot.
    /// </summary>
    void RemoveResidentWindow(int resi_id)
    {
        RESI_INFO ri = residentinfo_list[resi_id];
        LoadPhotoManager.instance.OverTheEnumerator(ri.Photo_Apply_Id);
        ri.ResidentInfoWindow.transform.parent = ResidentWindowContainer.transform;
        ri.ResidentInfoWindow.transform.localPosition = new Vector3(0, 0, 0);
        ri.ResidentInfoWindow.transform.localScale = new Vector3(0.07f, 0.07f, 1);
        residentinfo_used[resi_id] = false;
    }

    /// <summary>
    /// Example: a current yard at x 360 gives triggers 270 and 450, or 270 and 510 when the current
    /// house ends a block, since the road gap lies to its right. Adding 0.5 before the int cast
    /// rounds positive positions to the nearest unit, and the points stay unchanged if the current
    /// house is not loaded.
    /// </summary>
    void ResetTriggerPoint()
    {
        foreach (HOUSE_TAG h in street_scene)
        {
            if (h.Player_House_NO == Cur_House_NO)
            {
                int p_x = (int)(yardstyle_list[h.Yard_Style_ID][h.Yard_Num_ID].transform.localPosition.x + 0.5);
                trigger_left_point = p_x - 90;
                trigger_right_point = p_x + 90;
                if (h.Player_House_NO % DogsGameDefines.HOUSE_NUM_BETWEEN_STREET == 0)
                {
                    trigger_right_point += 60;
                }
                break;
            }
        }
    }

    /// <summary>
    /// Points Cur_Resident_Window at the current house's card, or null when that house has none; if
    /// the current house is not loaded, the old value stays.
    /// </summary>
    void ResetCurResidentWindow()
    {
        foreach (HOUSE_TAG h in street_scene)
        {
            if (h.Player_House_NO == Cur_House_NO)
            {
                if (h.Resi_Info_ID == -1)
                {
                    Cur_Resident_Window = null;
                    break;
                }
                else
                {
                    Cur_Resident_Window = residentinfo_list[h.Resi_Info_ID].ResidentInfoWindow;
                }
            }
        }
    }

    /// <summary>
    /// Uses the outermost loaded houses that lie inside street_start..street_end, skipping a
    /// roadblocked neighbour, so the border stops at the last real house. Example: a leftmost
    /// in-range yard at 0 and a rightmost one at 360 give borders -90 and 450, or -90 and 510 if
    /// the right house ends a block.
    /// </summary>
    void ResetBorderPoint()
    {

        HOUSE_TAG left_house, right_house;
        
        left_house = ((street_scene[0].Player_House_NO >= GameData.instance.street_start) ?
        street_scene[0] : street_scene[1]);

        border_left_point = yardstyle_list[left_house.Yard_Style_ID][left_house.Yard_Num_ID].transform.localPosition.x - 90;

        right_house = ((street_scene[street_scene.Count - 1].Player_House_NO <= GameData.instance.street_end) ?
        street_scene[street_scene.Count - 1] : street_scene[street_scene.Count - 2]);

        border_right_point = yardstyle_list[right_house.Yard_Style_ID][right_house.Yard_Num_ID].transform.localPosition.x + 90;
        if (right_house.Player_House_NO % DogsGameDefines.HOUSE_NUM_BETWEEN_STREET == 0)
        {
            border_right_point += 60;
        }
    }

    /// <summary>
    /// Counts multiples of house_num from house_no_a to house_no_b - 1, which are the roads between
    /// the two houses, since each road sits right of a multiple. Example: (3, 12, 5) raises a to 5,
    /// lowers b from 11 to 10, and returns (10 - 5) / 5 + 1 = 2. Example: (6, 8, 5) gives a 10 and
    /// b 5, so it returns 0.
    /// </summary>
    int GetStreetNum(int house_no_a, int house_no_b, int house_num)
    {
        while (house_no_a % house_num != 0)
        {
            house_no_a++;
        }
        house_no_b--;
        while (house_no_b % house_num != 0)
        {
            house_no_b--;
        }

        if (house_no_b < house_no_a)
        {
            return 0;
        }

        return ((house_no_b - house_no_a) / house_num) + 1;

    }

    /// <summary>
    /// Returns the number of the first loaded house, scanning left to right, whose yard centre is
    /// within 90 units of the dog's local x, or -1 when none is.
    /// </summary>
    int GetMyDogInFrontOfWhoseHouse()
    {
        float dog_pos;
        float house_pos;
        dog_pos = MyDog.transform.localPosition.x;
        foreach (HOUSE_TAG h in street_scene)
        {
            house_pos = yardstyle_list[h.Yard_Style_ID][h.Yard_Num_ID].transform.localPosition.x;
            if (Mathf.Abs(house_pos - dog_pos) <= 90)
            {
                return h.Player_House_NO;
            }
        }
        return -1;
    }

    /// <summary>
    /// When the dog comes within two houses of the loaded lodger range's edge, asks for the next
    /// block beyond it; the second argument is 1 for rightward and 2 for leftward. Example:
    /// street_end 20 and Cur_House_NO 18 request lodgers from house 21, and leftward requests stop
    /// once street_start is 1.
    /// </summary>
    void RequestForStreetInfo(bool isright)
    {
        if (isright)
        {
            if ((GameData.instance.street_end - Cur_House_NO) <= 2)
            {
                NetControl.instance.netbase.GetStreetLodgerList(GameData.instance.street_end + 1, 1);
            }
        }
        else
        {
            if ((GameData.instance.street_start > 1) && ((Cur_House_NO - GameData.instance.street_start) <= 2))
            {
                NetControl.instance.netbase.GetStreetLodgerList(GameData.instance.street_start - 1, 2);
            }
        }
    }

    /// <summary>
    /// Same rule for events, by ranges of house numbers: rightward asks for event_end + 1 to
    /// event_end + 10. Leftward with event_start 15 asks for 4 to 14, with the start clamped to at
    /// least 1.
    /// </summary>
    void RequestForStreetEvent(bool isright)
    {
        if (isright)
        {
            if ((GameData.instance.event_end - Cur_House_NO) <= 2)
            {
                NetControl.instance.netbase.RefreshStreetEvent(GameData.instance.event_end + 1, GameData.instance.event_end + 10);
            }
        }
        else
        {
            if ((GameData.instance.event_start > 1) && ((Cur_House_NO - GameData.instance.event_start) <= 2))
            {
                NetControl.instance.netbase.RefreshStreetEvent(Mathf.Max(1, GameData.instance.event_start - 11), GameData.instance.event_start - 1);
            }
        }
    }

    /// <summary>
    /// Button handler named by methodToInvoke on a resident card; the button's Data carries the
    /// lodger's user ID.
    /// </summary>
    public void StreetAddFriend(UIButton btn)
    {
        int userid = (int)btn.Data;
        Debug.Log("click StreetAddFriend");
        NetControl.instance.netbase.ApplyFriend(userid);
    }

    /// <summary>
    /// Marks the visit as a friend or non-friend house visit, based on FriendList, before asking to
    /// visit with the selected dog.
    /// </summary>
    public void StreetVisit(UIButton btn)
    {
        int userid = (int)btn.Data;

        Debug.Log("click StreetVisit");

        if (GameData.instance.FriendList.ContainsKey(userid))
        {
            GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.Friend_House;
        }
        else
        {
            GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_House;
        }
        NetControl.instance.VisitFriendUser(newGameMain.instance.selectDogManager.dog_id, userid, 0, 0);

    }

    /// <summary>
    /// Handler named on a street dog's card: it needs the selected dog to hold at least
    /// STREET_PROSTREET_NEED_BONES bones. When either check fails it shows the matching message and
    /// sends nothing. The opponent is the dog stored in ChallengeDogInfo by SetStreetInfo.
    /// </summary>
    public void ChallengeWithDog(UIButton btn)
    {  
        protocol.PtCntUserDogInfo myDog = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        if (myDog.MotionList == null || myDog.MotionList.Count <= 0)//动作不为空且动作数大于0
        {
            UIHouse.instance.ExcptionWindowShow(DogsGameDefines.MyDogNoAction);
            return;
        }
        
        if (myDog.Bones >= DogsGameDefines.STREET_PROSTREET_NEED_BONES)
        {
            UIHouse.instance.OPCloseConectingWaiting(true, true);
            NetControl.instance.netbase.AskStreetFight(newGameMain.instance.selectDogManager.dog_id, ChallengeDogInfo.UserID, ChallengeDogInfo.UserDogID);

        }
        else
        {
            UIHouse.instance.ExcptionWindowShow(DogsGameDefines.INTERACT__NOT_Encough);
        }
    }


    /// <summary>
    /// Adds the player's selected dog, frozen with a kinematic rigidbody, and a dog built for
    /// targetdog to the contest list, then loads the contest scene. Saving Cur_House_NO as
    /// StreetStartHouseNO makes Init reopen the street at this house.
    /// </summary>
    public void StartChallengeStreetDog(protocol.PtCntUserDogInfo targetdog, long premierID)
    {
        newGameMain.instance.ClearContestDogList();
        foreach (newGameMain.SceneDogs scenedog in newGameMain.instance.dogList)
        {
            if (scenedog.dog_ID == newGameMain.instance.selectDogManager.dog_id &&
                scenedog.user_ID == newGameMain.instance.selectDogManager.user_id)
            {
                newGameMain.instance.AddDogInContest(scenedog);
                scenedog.petControl.rigidbody.isKinematic = true;
            }
        }
        newGameMain.instance.AddDogInContest(newGameMain.instance.CreateDogForStreetChallenge(targetdog.DogItemID,
            targetdog.UserDogID, ChallengeDogInfo.UserID));
        
        NetPremier.instance.Init();
        NetPremier.instance.AskPremierInit(targetdog, premierID);
        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMECONTEST);

        GameData.instance.StreetStartHouseNO = Cur_House_NO;
        GameData.instance.DogContestType = (int)DogsGameDefines.DOGFIGHT_TYPE.ProStreet;
    }


    /// <summary>
    /// A click first dismisses any street dog card and queues that dog to resume running two
    /// seconds later. A raycast then decides what was hit, ignoring clicks over the UI or while
    /// input is blocked. Colliders are matched by name: a StreetPet prefix on a name of at least 13
    /// characters, Door_To followed by a target, or exactly StreetEvent.
    /// </summary>
    public void CheckStreetBehaviour()
    {
        if (StreetCheckCount == Time.frameCount)//每个frame只执行一次，update和ontrigger中都会可能调用此函数
        {
            return;
        }
        StreetCheckCount = Time.frameCount;
        StreetCheckFlag = false;

        // The timers stop advancing at 2 seconds, so they stay small between clicks.
        if (door_hit_timer < 2f)
        {
            door_hit_timer += Time.deltaTime;
        }

        if (event_hit_timer < 2f)
        {
            event_hit_timer += Time.deltaTime;
        }


        if (GameInput.GetMouseButtonDown(0))
        {
            //点击后回到idle状态
            if (isHitStreetDog && !UIManager.instance.blockInput && !UIManager.instance.DidAnyPointerHitUI())
            {
                RemoveResidentWindow(resi_id);
                // Drops any pending resume entry for this dog before its new one is queued.
                for (int j = 0; j < HiDogList.Count; j++)
                {
                    if (HiDogList[j].petManager.user_id == Hit_Dog.user_id &&
                        HiDogList[j].petManager.dog_id == Hit_Dog.dog_id)
                    {
                        HiDogList.RemoveAt(j);
                    }
                }
                HiStreetDog anime_ = new HiStreetDog();
                anime_.petManager = Hit_Dog;
                anime_.time = Time.realtimeSinceStartup + 2f;
                HiDogList.Add(anime_);
                isHitStreetDog = false;
            }

            HelperTool.GetHitObjectByRaycast(out hit);
            if (hit.collider == null || UIManager.instance.blockInput || UIManager.instance.DidAnyPointerHitUI())
            {
                return;
            }

            str = hit.collider.name;
            
            // A tapped street dog switches to idle and gets a free card showing its owner with a
            // challenge button. It also leaves the resume queue, so it stays still while the card
            // is open.
            if (str.Length >= 13 && (str.Substring(0, 9) == "StreetPet"))
            {
                StreetCheckFlag = true;

                Hit_Dog = hit.transform.gameObject.GetComponentInChildren<AllPetManager>();
                Hit_Dog.ChangePetState(AllPetManager._PET_STATE.PET_STREET_IDLE);
                resi_id = -1;
                RESI_INFO ri = GetResidentWindow(ref resi_id);
                SetStreetInfo(Hit_Dog, ri);
                isHitStreetDog = true;

                for (int j = 0; j < HiDogList.Count; j++)
                {
                    if (HiDogList[j].petManager.user_id == Hit_Dog.user_id &&
                        HiDogList[j].petManager.dog_id == Hit_Dog.dog_id)
                    {
                        HiDogList.RemoveAt(j);
                    }
                }
            }
            else if (str.Length > 7 && (str.Substring(0, 7) == "Door_To"))
            {
                StreetCheckFlag = true;
                if (door_hit_timer < DogsGameDefines.CLICK_INTERVAL)
                {
                    GameData.instance.Open_Door.Play();
                    // The name after Door_To, lower-cased, picks the target, house or backyard;
                    // any other suffix only plays the door sound.
                    switch ((str.Substring(7)).ToLower())
                    {
                        case "house":
                            // At the player's own house the door goes home. At another house it
                            // visits only when that house has a lodger in StreetPlayer, flagged as
                            // friend or non-friend from FriendList.
                            if (Cur_House_NO == MyHouseNO)
                            {
                                LoadingLevelControl.instance.StartToLoading();
                                NetControl.instance.netbase.GoHome();
                                newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
                            }
                            else
                            {
                                if (GameData.instance.StreetPlayer.ContainsKey(Cur_House_NO))
                                {
                                    protocol.PtCntStreetLodgerInfo frined_info = (protocol.PtCntStreetLodgerInfo)GameData.instance.StreetPlayer[Cur_House_NO];

                                    if (GameData.instance.FriendList.ContainsKey(frined_info.UserID))
                                    {
                                        GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.Friend_House;
                                    }
                                    else
                                    {
                                        GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_House;
                                    }

                                    NetControl.instance.VisitFriendUser(newGameMain.instance.selectDogManager.dog_id,
                                            frined_info.UserID, 0, 0);
                                }
                            }
                            break;
                        case "backyard":
                            if (Cur_House_NO == MyHouseNO)
                            {
                                LoadingLevelControl.instance.StartToLoading();
                                newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEBACKYARD);
                            }
                            else
                            {
                                if (GameData.instance.StreetPlayer.ContainsKey(Cur_House_NO))
                                {
                                    protocol.PtCntStreetLodgerInfo frined_info = (protocol.PtCntStreetLodgerInfo)GameData.instance.StreetPlayer[Cur_House_NO];

                                    if (GameData.instance.FriendList.ContainsKey(frined_info.UserID))
                                    {
                                        GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.Friend_BackYard;
                                    }
                                    else
                                    {
                                        GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_BackYard;
                                    }

                                    NetControl.instance.VisitFriendUser(newGameMain.instance.selectDogManager.dog_id,
                                            frined_info.UserID, 0, 0);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
                // Reset on every door click, so the next click is timed from this one.
                door_hit_timer = 0f;
            }
            else if (str == "StreetEvent")
            {
                StreetCheckFlag = true;

                // Acts only on a quick repeat click, and only when the current house has an event
                // entry.
                if (event_hit_timer < DogsGameDefines.CLICK_INTERVAL &&
                    StreetBehaviourManager.instance.Street_Event_Now.ContainsKey(Cur_House_NO))
                {

                    HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/select_furni").audio.Play();

                    // Reached only when the current house has an event entry.
                    var HouseEvent = StreetBehaviourManager.instance.Street_Event_Now[Cur_House_NO];

                    var StreetInfo = StreetEventConfig.StreetEventInfoList[HouseEvent.EventID];

                    // The walk target is the clicked object's position with z taken from the event
                    // config, pulled toward the dog so the dog stops the configured distance short
                    // of it.
                    Vector3 P = hit.transform.position;
                    P.z = StreetInfo.positionz2;
                    P = GetEventPosiForPickMoney(P, newGameMain.instance.selectPetControl.transform.position, StreetInfo.distance);

                    StreetBehaviourManager.instance.DogGoToEvent(P);
                    StreetBehaviourManager.instance.EventObj = hit.collider.gameObject;
                }
                event_hit_timer = 0f;
            }
        }
    }

    /// <summary>
    /// Spawns the DET marker over the current house's chest, offset by DCT_DEVIANT, unless one
    /// already exists; it does nothing when the current house has no chest.
    /// </summary>
    public void DisposeEventTask()
    {
        if (!DET_Flag)
        {
            for (int i = 0; i < street_scene.Count; i++)
            {
                if (street_scene[i].Player_House_NO == Cur_House_NO &&
                    street_scene[i].Chest != null)
                {
                    DET_Flag = true;
                    DET_TF = HelperTool.NewGameObject("01_Particles/Object/Tool/DET").transform;
                    DET_TF.position = street_scene[i].Chest.transform.position + DogsGameDefines.DCT_DEVIANT;
                }
            }
        }
    }

    /// <summary>
    /// Destroys the marker and clears the flag; a second call does nothing.
    /// </summary>
    public void DelectDET()
    {
        if (DET_Flag)
        {
            DET_Flag = false;
            Destroy(DET_TF.gameObject);
        }
    }

    /// <summary>
    /// Returns the point along the line from sourceposi toward targetposi at distance d - r, where
    /// d is their distance, or at r when d is not above r. Example: source (0,0,0), target (10,0,0)
    /// and r 3 give (7,0,0), while target (2,0,0) gives (3,0,0), beyond the target. Equal points
    /// give sourceposi, as the direction normalises to zero.
    /// </summary>
    public Vector3 GetEventPosiForPickMoney(Vector3 targetposi, Vector3 sourceposi, float r)
    {
        float d = Vector3.Distance(targetposi, sourceposi);

        d = (d > r) ? (d - r) : r;

        return sourceposi + ((targetposi - sourceposi).normalized * d);
    }

    /// <summary>
    /// Tapped dogs waiting to go back to running, each with the real time at which it is due.
    /// </summary>
    private List<HiStreetDog> HiDogList = new List<HiStreetDog>();
    private class HiStreetDog
    {
        public AllPetManager petManager;
        public float time;
    }

    private static StreetManager sInstance = null;
    /// <summary>
    /// Finds the scene's StreetManager on first use and caches it. Unity's null comparison makes a
    /// destroyed instance trigger a new lookup, and the result is null when none exists.
    /// </summary>
    public static StreetManager instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = (StreetManager)FindObjectOfType(typeof(StreetManager));
            }
            return sInstance;
        }
    }
}
