/*
 * Runs the house screen's mini-game launches, their reward prompts, and its furniture inventory
 * list. Each Play_ method spawns a toy prefab, sets up the camera and pet, asks the server for a
 * game score, and stores the toy's id and unique id in GameData. The award prompts later read that
 * id to check bones and bag stock, then either replay the matching game manager or end it and
 * restore the camera and main UI. The furniture half builds AllFurni_List from the user's room,
 * house and bag, filters it into Furni_List by the selected category tab, and pages it into
 * good_list. Clicks on list items sell, drag, place or remove pieces through FurniControlManager,
 * and PutInOrPutOutFurni keeps the used marks in step; ShowFurnitureWindowInit creates the lists,
 * so it must run first.
 */
using UnityEngine;
using System.Collections;

public partial class UIHouse : UIBase{
    /// <summary>
    /// Starts the push-ball game. Unlike the head-ball and cookie games, it switches the camera
    /// controller to a push-ball move state instead of turning it off.
    /// </summary>
    private void Play_PushBall(GoodsManager.GoodItem toy_item, string toy_unique)
    {
        // Toy prefabs are looked up by GoodsName under this folder, so the item's GoodsName must
        // match a prefab name there.
        HelperTool.NewGameObject("01_GameObject/Object/Toy/" + toy_item.GoodsName);
        DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.PushBall_State);
        // Data02 of a toy holds the game id sent with the score request. short.Parse throws on
        // text that is not a number or that lies outside -32768..32767.
        NetControl.instance.netbase.GetGameScore(0, short.Parse(toy_item.Data02), 0);
        // The award OK and Cancel handlers read GameToy_ID back to find the toy's bone cost, its
        // bag stock and its game type, so it must be set before any award prompt appears.
        GameData.instance.GameToy_ID = toy_item.GoodsID;
        GameData.instance.GameToy_Unique = toy_unique;
    }
    /// <summary>
    /// Starts the cup game with the camera controller turned off. BackyardAwardCancel turns it back
    /// on when the game ends.
    /// </summary>
    private void Play_GuessCup(GoodsManager.GoodItem toy_item, string toy_unique)
    {
        HelperTool.NewGameObject("01_GameObject/Object/Toy/" + toy_item.GoodsName);
        DogsCameraContorl.instance.CameraPutOff();
        NetControl.instance.netbase.GetGameScore(0, short.Parse(toy_item.Data02), 0);
        GameData.instance.GameToy_ID = toy_item.GoodsID;
        GameData.instance.GameToy_Unique = toy_unique;
    }
    /// <summary>
    /// Starts rope skipping, with the rope spawned where the selected pet stands.
    /// </summary>
    private void Play_RopeSkipping(GoodsManager.GoodItem toy_item, string toy_unique)
    {
        GameObject rope_toy = HelperTool.NewGameObject("01_GameObject/Object/Toy/" + toy_item.GoodsName);
        //The positio and rotation of player and rope.
        rope_toy.transform.position = newGameMain.instance.selectPetControl.transform.position;
        // Adds 90 degrees of yaw, so the rope lies at right angles to the way the pet faces. A pet
        // at yaw 30 gives a rope at yaw 120.
        rope_toy.transform.eulerAngles = newGameMain.instance.selectPetControl.transform.eulerAngles + new Vector3(0, 90f, 0);

        // Both the camera's move state and its view state are switched to the rope-skip mode.
        DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.GameRopeSkip_State);
        DogsCameraContorl.instance.SetCameraState(DogsCameraContorl.CAMERA_STATE.GameRopeSkip_State);
        NetControl.instance.netbase.GetGameScore(0, short.Parse(toy_item.Data02), 0);
        GameData.instance.GameToy_ID = toy_item.GoodsID;
        GameData.instance.GameToy_Unique = toy_unique;
    }
    /// <summary>
    /// Places camera, ball and pet by hand after turning the camera controller off.
    /// </summary>
    private void Play_HeadBall(GoodsManager.GoodItem toy_item, string toy_unique)
    {
        GameObject headball_toy = HelperTool.NewGameObject("01_GameObject/Object/Toy/" + toy_item.GoodsName);
        DogsCameraContorl.instance.CameraPutOff();
        // Yaw 270 points the main camera's forward axis along world -X.
        Camera.main.transform.position = new Vector3(30f, 3f, -5f);
        Camera.main.transform.eulerAngles = new Vector3(0, 270f, 0);
        Vector3 pos=new Vector3(0,2.977711f,45f);
        // Turns the camera-local offset into world space. At yaw 270, the local (0, 2.977711, 45)
        // becomes (-45, 2.977711, 0), so the ball lands at (30-45, 3+2.977711, -5) = (-15,
        // 5.977711, -5).
        pos=Camera.main.transform.position+ Camera.main.transform.rotation * pos;
        headball_toy.transform.position = pos;
        // The pet stands just behind the ball on the ground, at x = -15 - 0.87707 = -15.87707. Yaw
        // 90 turns it toward +X, back at the camera.
        newGameMain.instance.selectPetControl.transform.position = new Vector3(pos.x - 0.87707f, 0, -5f);
        newGameMain.instance.selectPetControl.transform.eulerAngles = new Vector3(0, 90f, 0);

        NetControl.instance.netbase.GetGameScore(0, short.Parse(toy_item.Data02), 0);
        GameData.instance.GameToy_ID = toy_item.GoodsID;
        GameData.instance.GameToy_Unique = toy_unique;
    }
    /// <summary>
    /// Starts the cookie-throw game. The camera is set by hand at x = -27.5 looking along +X, and
    /// the pet at the origin faces -X, toward the camera.
    /// </summary>
    private void Play_ThrowCookies(GoodsManager.GoodItem toy_item, string toy_unique)
    {
        GameObject cookie_toy = HelperTool.NewGameObject("01_GameObject/Object/Toy/" + toy_item.GoodsName);

        DogsCameraContorl.instance.CameraPutOff();
        //The position and rotation of camera.
        Camera.main.transform.position = new Vector3(-27.5f, 3f, -5f);
        Camera.main.transform.eulerAngles = new Vector3(0, 90f, 0);
        //The position and rotation of player.
        newGameMain.instance.selectPetControl.transform.position = new Vector3(0, 0, -5f);
        newGameMain.instance.selectPetControl.transform.eulerAngles = new Vector3(0, 270f, 0);

        NetControl.instance.netbase.GetGameScore(0, short.Parse(toy_item.Data02), 0);
        GameData.instance.GameToy_ID = toy_item.GoodsID;
        GameData.instance.GameToy_Unique = toy_unique;
    }

    /// <summary>
    /// ThrowCookiesAward.
    /// </summary>
    public void ThrowCookiesAward(int toygoodsid, int awardmaturity, byte addedhealth, int awardexp)
    {
        UINoteWindow note_window = new UINoteWindow();
        string notestr = DogsGameDefines.GAME_WORD_YOUGET;
        if (awardmaturity != 0) notestr += awardmaturity + " " + DogsGameDefines.GAME_WORD_POINT + DogsGameDefines.EDP_Manturity;
        if (addedhealth != 0) notestr += addedhealth + " " + DogsGameDefines.GAME_WORD_POINT + DogsGameDefines.EDP_Health;
        if (awardexp != 0) notestr += awardexp + " " + DogsGameDefines.GAME_WORD_POINT + DogsGameDefines.GAME_WORD_PLAYEREXP;
        if (awardmaturity + addedhealth + awardexp == 0)
        {
            notestr = DogsGameDefines.GAME_WORD_YOUGETNOTHING;
        }
        // All three reward lines are added, even when a value is zero; BackyardGameAward skips the
        // zero ones.
        note_window.AddAnItemToNoteList((int)UINoteWindow.NOTEITEM_ID.AddUserExp, awardexp);
        note_window.AddAnItemToNoteList((int)UINoteWindow.NOTEITEM_ID.AddMaturity, awardmaturity);
        note_window.AddAnItemToNoteList((int)UINoteWindow.NOTEITEM_ID.AddDogHealth, (int)addedhealth);

        note_window.note2 = DogsGameDefines.GAME_WORD_REPLAY;
        note_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note_window.UINoteWindowComFirmDele = this.ThrowCookiesAwardOK;
        note_window.UINoteWindowCancelDele = this.ThrowCookiesAwardCancel;

        UINoteWindow.instance.AddOneShowToNoteList(note_window);
    }
    /// <summary>
    /// Replays the cookie game only if the pet has enough bones and the bag holds at least one of
    /// the current toy. Either failure shows a single-button note whose confirm ends the game.
    /// </summary>
    private void ThrowCookiesAwardOK()
    {
        bool hasgoods = false;
        int num = 0;
        //Calculate the bone number form user bag.
        protocol.PtCntUserDogInfo main_dog_info = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        // Data03 of the toy is the bone cost of a replay. A pet with 4 bones facing a cost of 5
        // gets the not-enough note and no replay.
        if (main_dog_info.Bones < int.Parse(GoodsManager.instance.Good_GetDictInfo(GameData.instance.GameToy_ID).Data03))
        {
            UINoteWindow note_not_encough_window = new UINoteWindow();
            note_not_encough_window.note1 = DogsGameDefines.INTERACT__NOT_Encough;
            note_not_encough_window.IsDiamondIconShow = false;
            note_not_encough_window.uinote_style = UINoteWindow.UINoteStyle.One_ComFirm;
            note_not_encough_window.UINoteWindowComFirmDele = this.ThrowCookiesAwardCancel;

            UINoteWindow.instance.AddOneShowToNoteList(note_not_encough_window);
            return;
        }
        // Stops at the first bag entry with the toy's id, even when its count is zero. A later
        // entry with the same id is never looked at.
        foreach (protocol.PtCntUserGoodsInfo goods_obj in GameData.instance.RoleInfo.GoodsBag)
        {
            if (goods_obj.GoodsID == GameData.instance.GameToy_ID)
            {
                if (goods_obj.Num > 0)
                {
                    hasgoods = true;
                    num = goods_obj.Num;
                }
                break;
            }
        }
        if (hasgoods)
        {
            if (ThrowCookiesManager.instance != null)
            {
                // The bag count found above is handed to the manager, which the other game
                // managers' replays do not receive.
                ThrowCookiesManager.instance.ReplayTheGame(num);
            }
        }
        else
        {
            UINoteWindow note_window_one = new UINoteWindow();
            note_window_one.note1 = DogsGameDefines.GAME_WORD_REPLAY_WITHOUT_NOT_ENOUGH_TOY;
            note_window_one.IsDiamondIconShow = false;
            note_window_one.uinote_style = UINoteWindow.UINoteStyle.One_ComFirm;
            note_window_one.UINoteWindowComFirmDele = this.ThrowCookiesAwardCancel;

            UINoteWindow.instance.AddOneShowToNoteList(note_window_one);
        }
    }
    /// <summary>
    /// Ends the cookie game if its manager still exists, gives the camera back to the camera
    /// controller, shows the main UI and returns to the empty show state.
    /// </summary>
    private void ThrowCookiesAwardCancel()
    {
        if (ThrowCookiesManager.instance != null)
        {
            ThrowCookiesManager.instance.OverTheGame();
        }

        DogsCameraContorl.instance.CameraPutOn();
        DogsCameraContorl.instance.CameraInfoReset();

        ShowHideAllWindow(true);
        ChangeShowState(SHOW_STATE.Empty_State);
    }

    /// <summary>
    /// Queues the reward note for the backyard games, listing only the non-zero rewards.
    /// </summary>
    public void BackyardGameAward(int GameID, int awardmaturity, byte addedhealth, int awardexp, int awardcoin)
    {
        UINoteWindow note_window = new UINoteWindow();
        if (awardexp != 0) note_window.AddAnItemToNoteList((int)UINoteWindow.NOTEITEM_ID.AddUserExp, awardexp);
        if (awardmaturity != 0) note_window.AddAnItemToNoteList((int)UINoteWindow.NOTEITEM_ID.AddMaturity, awardmaturity);
        if (addedhealth != 0) note_window.AddAnItemToNoteList((int)UINoteWindow.NOTEITEM_ID.AddDogHealth, (int)addedhealth);
        if (awardcoin != 0) note_window.AddAnItemToNoteList((int)UINoteWindow.NOTEITEM_ID.AddDogCoin, awardcoin);
        // The bitwise OR is zero only when all four values are zero. For example, 0|0|5|0 is 5, so
        // one non-zero reward keeps the "got nothing" text off.
        if((awardmaturity | addedhealth | awardexp | awardcoin) == 0)
        {
            note_window.note1 = DogsGameDefines.GAME_WORD_YOUGETNOTHING;
        }

        // Game id 4 gets a single confirm button, which ends the game with no replay offer. Every
        // other id gets replay and cancel buttons.
        if (GameID == 4)
        {
            note_window.uinote_style = UINoteWindow.UINoteStyle.One_ComFirm;
            note_window.UINoteWindowComFirmDele = this.BackyardAwardCancel;
        }
        else
        {
            note_window.note2 = DogsGameDefines.GAME_WORD_REPLAY;
            note_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
            note_window.UINoteWindowComFirmDele = this.BackyardAwardOK;
            note_window.UINoteWindowCancelDele = this.BackyardAwardCancel;
        }
        UINoteWindow.instance.AddOneShowToNoteList(note_window);
    }
    /// <summary>
    /// Replays the current backyard game after the same bone-cost and bag-stock checks as
    /// ThrowCookiesAwardOK. It picks the manager from the toy's ItemType.
    /// </summary>
    private void BackyardAwardOK()
    {
        bool hasgoods = false;
        int num = 0;
        GoodsManager.GoodItem toy_item = GoodsManager.instance.Good_GetDictInfo(GameData.instance.GameToy_ID);
        //Calculate the bone number form user bag.
        protocol.PtCntUserDogInfo main_dog_info = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        // The toy item is read from GameToy_ID, which a Play_ method stored when the game began.
        if (main_dog_info.Bones < int.Parse(toy_item.Data03))
        {
            UINoteWindow note_not_encough_window = new UINoteWindow();
            note_not_encough_window.note1 = DogsGameDefines.INTERACT__NOT_Encough;
            note_not_encough_window.IsDiamondIconShow = false;
            note_not_encough_window.uinote_style = UINoteWindow.UINoteStyle.One_ComFirm;
            note_not_encough_window.UINoteWindowComFirmDele = this.BackyardAwardCancel;

            UINoteWindow.instance.AddOneShowToNoteList(note_not_encough_window);
            return;
        }
        //Calculate the toy number form user bag.
        foreach (protocol.PtCntUserGoodsInfo goods_obj in GameData.instance.RoleInfo.GoodsBag)
        {
            if (goods_obj.GoodsID == toy_item.GoodsID)
            {
                if (goods_obj.Num > 0)
                {
                    hasgoods = true;
                    num = goods_obj.Num;
                }
                break;
            }
        }
        if (hasgoods)
        {
            // Only these four ItemType values trigger a replay; any other type passes the checks
            // and then does nothing. Each manager is null-checked because it may no longer exist.
            switch (toy_item.ItemType)
            {
                case "toycookie":
                    if (ThrowCookiesManager.instance != null)
                    {
                        ThrowCookiesManager.instance.ReplayTheGame(num);
                    }
                    break;
                case "ball":
                    if (HeadBallManager.instance != null)
                    {
                        HeadBallManager.instance.ReplayTheGame();
                    }
                    break;
                case "rope":
                    if (RopeSkipManager.instance != null)
                    {
                        RopeSkipManager.instance.ReplayTheGame();
                    }
                    break;
                case "bowl":
                    if (GuessCupManager.instance != null)
                    {
                        GuessCupManager.instance.ReplayTheGame();
                    }
                    break;
            }
        }
        else
        {
            UINoteWindow note_window_one = new UINoteWindow();
            note_window_one.note1 = DogsGameDefines.GAME_WORD_REPLAY_WITHOUT_NOT_ENOUGH_TOY;
            note_window_one.IsDiamondIconShow = false;
            note_window_one.uinote_style = UINoteWindow.UINoteStyle.One_ComFirm;
            note_window_one.UINoteWindowComFirmDele = this.BackyardAwardCancel;

            UINoteWindow.instance.AddOneShowToNoteList(note_window_one);
        }
    }
    /// <summary>
    /// Ends whichever backyard game matches the toy's ItemType, then restores the house UI.
    /// </summary>
    private void BackyardAwardCancel()
    {
        GoodsManager.GoodItem toy_item = GoodsManager.instance.Good_GetDictInfo(GameData.instance.GameToy_ID);
        switch (toy_item.ItemType)
        {
            case "toycookie":
                if (ThrowCookiesManager.instance != null)
                {
                    ThrowCookiesManager.instance.OverTheGame();
                }
            break;
            case "ball":
                if (HeadBallManager.instance != null)
                {
                    HeadBallManager.instance.OverTheGame();
                }
            break;
            case "rope":
                if (RopeSkipManager.instance != null)
                {
                    RopeSkipManager.instance.OverTheGame();
                }
            break;
            case "bowl":
                if (GuessCupManager.instance != null)
                {
                    GuessCupManager.instance.OverTheGame();
                }
            break;
        }
        // Camera control is restored for every type except "pushball". The push-ball game only
        // changed the camera's move state and never turned the camera off.
        if (toy_item.ItemType!="pushball")
        {
            DogsCameraContorl.instance.CameraPutOn();
            DogsCameraContorl.instance.CameraInfoReset();
        }
        ShowHideAllWindow(true);
        ChangeShowState(SHOW_STATE.Empty_State);
    }

    /// <summary>
    /// The frisbee and ball games share one pet state and differ only in the mini-game type string,
    /// which is set before the state change.
    /// </summary>
    void PlayFrisbee()
    {
        newGameMain.instance.ProcessSelectPet().SetMiniGameType("Frisbee");
        newGameMain.instance.ProcessSelectPet().ChangePetState(AllPetManager._PET_STATE.PET_MINI_DISCGAME);
    }
    void PlayerBall()
    {
        newGameMain.instance.ProcessSelectPet().SetMiniGameType("Ball");
        newGameMain.instance.ProcessSelectPet().ChangePetState(AllPetManager._PET_STATE.PET_MINI_DISCGAME);
    }
    /// <summary>
    /// Maps the flag straight onto the main UI switch: true turns it on, false turns it off.
    /// </summary>
    void ShowHideAllWindow(bool isShow)
    {
        if (isShow)
        {
            this.MainUI_Switch = PrimierUIState.On;
        }
        else
        {
            this.MainUI_Switch = PrimierUIState.Off;
        }
    }

    #region furniture function


    /// <summary>
    /// The tutorial is told about the current show state and the new furniture state before
    /// furniture_state is overwritten.
    /// </summary>
    void ChangeFurnitureState(FURNITURE_STATE state)
    {
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
        furniture_state = state;
    }
    //--------------------------------------
    void ShowFurnitureWindowInit()
    {
        // Finds the six category tabs under the furniture window and routes all of them to
        // FurnitureRadioButtonSelected.
        furniture_state = FURNITURE_STATE.Empty_State;

        go = FurnitureWindow.gameObject;

        Furn_all = HelperTool.FindChildTransform(go, "Label_Furn_All").GetComponent<UIRadioBtn>();
        build_rb = HelperTool.FindChildTransform(go, "Label_Build").GetComponent<UIRadioBtn>();
        decor_rb = HelperTool.FindChildTransform(go, "Label_Decor").GetComponent<UIRadioBtn>();
        device_rb = HelperTool.FindChildTransform(go, "Label_Device").GetComponent<UIRadioBtn>();
        furniture_rb = HelperTool.FindChildTransform(go, "Label_Furniture").GetComponent<UIRadioBtn>();
        house_rb = HelperTool.FindChildTransform(go, "Label_House").GetComponent<UIRadioBtn>();

        Furn_all.SetValueChangedDelegate(FurnitureRadioButtonSelected);
        build_rb.SetValueChangedDelegate(FurnitureRadioButtonSelected);
        decor_rb.SetValueChangedDelegate(FurnitureRadioButtonSelected);
        device_rb.SetValueChangedDelegate(FurnitureRadioButtonSelected);
        furniture_rb.SetValueChangedDelegate(FurnitureRadioButtonSelected);
        house_rb.SetValueChangedDelegate(FurnitureRadioButtonSelected);

        // The put-back and rotate control window is only looked up in the house scene.
        // PlayerFurniControlWindowMoveTo and OpenClosePlayerFurniControlWindow rely on it being
        // set.
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
        {
            PlayerFurniContorlWindow = FindPanel("PlayerFurniContorl Window");
            SetButtonMedthod(PlayerFurniContorlWindow.gameObject, "FurniContorlPutBackBtn", "FurniPutBack");
            SetButtonMedthod(PlayerFurniContorlWindow.gameObject, "FurniContorlRoateBtn", "FurniRoate");
        }

        // These lists must exist before FurnitureStartGetDate or FurnitureRadioButtonSelected
        // runs, because both clear them.
        Furni_List = new ArrayList();
        AllFurni_List = new System.Collections.Generic.List<FurniCompareItem>();

        DragFurni = false;
        isfurnilistshow = true;
    }

    #region The functions that used for reading furniture info from the RoleInfo.
    /// <summary>
    /// Rebuilds AllFurni_List from three sources: pieces placed in the user's room (used = 1), the
    /// current house if HouseID is non-zero (used = 1), and furniture goods still in the bag (used
    /// = 0).
    /// </summary>
    void FurnitureStartGetDate()
    {
        AllFurni_List.Clear();
        //The first room should alway be the user house.
        protocol.PtCntUserRoomInfo user_house = ((protocol.PtCntUserRoomInfo)GameData.instance.RoleInfo.RoomList[0]);
        GoodsManager.FurniItem furniinfo_temp;
        foreach (protocol.PtCntUserRoomSetInfo furni_info in user_house.RoomSet)
        {
            furniinfo_temp = GoodsManager.instance.Furni_GetDictInfo(furni_info.FurnitureID);
            FurniCompareItem FurniItem = new FurniCompareItem();
            FurniItem.iteminfo = furniinfo_temp;
            FurniItem.good_id = furni_info.FurnitureID;
            // Expire times arrive as strings; DateTime.Parse throws a FormatException on text it
            // cannot read.
            FurniItem.expiretime = System.DateTime.Parse(furni_info.ExpireTime);
            FurniItem.unique = furni_info.UniqueID;
            FurniItem.used = 1;
            AllFurni_List.Add(FurniItem);
        }
        //Put house item into the list.
        if (GameData.instance.RoleInfo.HouseID != 0)
        {
            FurniCompareItem HouseItem = new FurniCompareItem();
            HouseItem.iteminfo = GoodsManager.instance.Furni_GetDictInfo(GameData.instance.RoleInfo.HouseID);
            HouseItem.good_id = GameData.instance.RoleInfo.HouseID;
            HouseItem.expiretime = System.DateTime.Parse(GameData.instance.RoleInfo.HouseExpireTime);
            HouseItem.unique = GameData.instance.RoleInfo.HouseUniqueID;
            HouseItem.used = 1;
            AllFurni_List.Add(HouseItem);
        }

        foreach (protocol.PtCntUserGoodsInfo goods_info in GameData.instance.RoleInfo.GoodsBag)
        {
            // Bag goods that are not furniture fail the lookup and are skipped. Only furniture
            // items reach the list.
            if (!GoodsManager.instance.Furni_GetDictInfo(goods_info.GoodsID, out furniinfo_temp))
            {

            }
            else
            {
                FurniCompareItem FurniItem = new FurniCompareItem();
                FurniItem.iteminfo = furniinfo_temp;
                FurniItem.good_id = furniinfo_temp.GoodsID;
                FurniItem.expiretime = System.DateTime.Parse(goods_info.ExpireTime);
                FurniItem.unique = goods_info.UniqueID;
                FurniItem.used = 0;
                AllFurni_List.Add(FurniItem);
            }
        }
    }
    #endregion Finish

    #region The functions that used for switch the category button.
    /// <summary>
    /// Rebuilds the visible list whenever a category tab is turned on.
    /// </summary>
    void FurnitureRadioButtonSelected(IUIObject obj)
    {
        UIRadioBtn rb = (UIRadioBtn)obj;

        // The value-changed event also fires on a tab that is turned off; returning here keeps
        // only the newly selected tab from rebuilding.
        if (!rb.Value)
            return;
        RecycleFlag = false;
        isfurnilistshow = true;
        cur_showname = obj.name;
        // Strips the six-character "Label_" prefix from the tab's name. "Label_Furn_All" becomes
        // "Furn_All", and "Label_Decor" becomes "Decor".
        cur_showname = cur_showname.Substring(6);
        ChangeFurnitureState(GetFurnitureByName(cur_showname));

        good_list.ClearList(true);
        // Furni_Index and Furni_List are reset before CreateFurnitureItem, so paging starts again
        // from the first matching entry.
        Furni_Index = 0;
        Furni_List.Clear();
        CreateFurnitureItem();
    }

    /// <summary>
    /// Maps a tab suffix to a furniture state. Any name not listed falls back to Furniture_State.
    /// </summary>
    FURNITURE_STATE GetFurnitureByName(string name)
    {
        switch (name)
        {
            case "Build":
                return FURNITURE_STATE.Build_State;
            case "Furniture":
                return FURNITURE_STATE.Furniture_State;
            case "House":
                return FURNITURE_STATE.House_State;
            case "Device":
                return FURNITURE_STATE.Device_State;
            case "Decor":
                return FURNITURE_STATE.Decor_State;
            case "Furn_All":
                return FURNITURE_STATE.Furni_All;
            default:
                return FURNITURE_STATE.Furniture_State;
        }
    }

    /// <summary>
    /// Keeps every entry in the Furn_All state. Otherwise it keeps only entries whose BagClass
    /// matches the tab suffix, ignoring case ("Decor" matches "decor"). It then sorts them and
    /// shows the first ten.
    /// </summary>
    void CreateFurnitureItem()
    {
        foreach (FurniCompareItem furni_info in AllFurni_List)
        {
            if (furniture_state == FURNITURE_STATE.Furni_All || furni_info.iteminfo.BagClass.ToLower() == cur_showname.ToLower())
            {
                Furni_List.Add(furni_info);
            }
        }
        DataAnalysis.ListSort(Furni_List, 2);
        AddSomeFurniItem(10);
    }

    /// <summary>
    /// Adds up to num entries to good_list, starting at Furni_Index, and returns how many entries
    /// it used. For 23 entries, the first call shows indices 0-9 and returns 10. Later calls carry
    /// on from index 10, and the last returns 3.
    /// </summary>
    private int AddSomeFurniItem(int num)
    {
        int house_id = GameData.instance.RoleInfo.HouseID;

        int k = 0;
        while (k < num && Furni_Index < Furni_List.Count)
        {
            UIListItemContainer uilistitemobj;
            FurniCompareItem furni_info = (FurniCompareItem)Furni_List[Furni_Index];

            uilistitemobj = null;
            // Create the Item On List.
            uilistitemobj = CreateFurniOfUserHouse(furni_info);

            if (uilistitemobj != null)
            {
                good_list.AddItem(uilistitemobj);
            }
            // The index moves on even when no container was made, so an entry that yields null is
            // passed over rather than retried.
            k++;
            ++Furni_Index;
        }

        return k;
    }

    #endregion Finish
    /// <summary>
    /// Builds one list row: an icon prefab inside a clone of Good_BG2, named after the item's
    /// unique id. Its container Data is a bool that marks a placed non-house piece.
    /// </summary>
    private UIListItemContainer CreateFurniOfUserHouse(FurniCompareItem furni_info)
    {
        GoodsManager.FurniItem goods_item = furni_info.iteminfo;

        string GoodsBGResPath = "New Prefab/furniture/" + goods_item.Icon;
        UIButton GoodsBG_Btn = HelperTool.NewGameObject(GoodsBGResPath).GetComponent<UIButton>();
        GameObject go = (GameObject)Instantiate(Good_BG2);
        // Naming the row after the unique id lets PutInOrPutOutFurni find it and lets
        // FurniBtnClick read the id back from the button's parent.
        go.name = furni_info.unique;

        UIListItemContainer goodbtn = go.GetComponent<UIListItemContainer>();
        int time_limit_num = 0;
        time_limit_num = GetDiffSecOfTwoDate(GameTimeManager.instance.Local_Time, furni_info.expiretime);
        // An expired item is clamped to 0 seconds, so its bar reads 0. FurniBtnClick treats a bar
        // at 0 or below as out of date.
        if (time_limit_num < 0) time_limit_num = 0;
        HelperTool.FindChildTransform(go, "Good_TimeLimit").localPosition = new Vector3(0, 0, -1000);
        UIProgressBar valuebar = HelperTool.FindChildTransform(go, "Good_TimeLimit").GetComponent<UIProgressBar>();
        // Data02 of a furniture item is its full lifetime in seconds. With 43200 seconds left of
        // 86400, the bar shows 0.5.
        valuebar.Value = (time_limit_num * 1f) / System.Convert.ToInt32(goods_item.Data02);

        UIButton good_clear_button = HelperTool.FindChildTransform(go, "GoodClear_Btn").GetComponent<UIButton>();
        good_clear_button.scriptWithMethodToInvoke = this;
        good_clear_button.methodToInvoke = "FurniBtnClick";
        // Both buttons carry the GoodsID as Data and call FurniBtnClick. That handler casts Data
        // back to int and takes the row from the button's parent.
        good_clear_button.Data = goods_item.GoodsID;
        UIButton good_bg = HelperTool.FindChildTransform(go, "Good_Bg").GetComponent<UIButton>();
        good_bg.scriptWithMethodToInvoke = this;
        good_bg.methodToInvoke = "FurniBtnClick";
        good_bg.Data = goods_item.GoodsID;

        //Set the decorate to used if put on, or set the furniture if the item is house its input if false.
        if (goods_item.ItemType == "house")
        {
            goodbtn.Data = false;
            good_bg.whenToInvoke = POINTER_INFO.INPUT_EVENT.TAP;
            if (furni_info.used == 1)
            {
                Transform UsedTransform = HelperTool.FindChildTransform(go, "Good_Used");
                Vector3 pos2 = UsedTransform.localPosition;
                pos2.z = -5;
                UsedTransform.localPosition = pos2;
            }
            //Set the decorate to used if put on.
        }
        else
        {
            if (furni_info.used == 1)
            {
                goodbtn.Data = true;
                Transform UsedTransform = HelperTool.FindChildTransform(go, "Good_Used");
                Vector3 pos2 = UsedTransform.localPosition;
                pos2.z = -5;
                UsedTransform.localPosition = pos2;
            }
            //The data is false means not in use currently.
            else
            {
                goodbtn.Data = false;
                //Check the limited time.
                good_bg.whenToInvoke = furni_info.expiretime > GameTimeManager.instance.Local_Time ? POINTER_INFO.INPUT_EVENT.PRESS : POINTER_INFO.INPUT_EVENT.TAP;
            }
        }
        // The house currently worn is forced to Data false, matching the rule for house rows
        // above.
        if (furni_info.unique == GameData.instance.RoleInfo.HouseUniqueID)
        {
            goodbtn.Data = false;
        }

        GoodsBG_Btn.transform.parent = go.transform;
        GoodsBG_Btn.transform.localPosition = new Vector3(0, 20, -15);

        // Shows the item's Data07 text when it has some; otherwise it shows the plain description.
        if (!Buffer2Setting_Data7(goods_item.Data07, "GoodBuffer_1", go))
        {
            HelperTool.FindChildTransform(go, "GoodBuffer_1").GetComponent<SpriteText>().Text = goods_item.Describe;
        }
        return goodbtn;
    }
    /// <summary>
    /// Handles a tap or press on a furniture row. In recycle mode it sells unused items; otherwise
    /// it prompts for expiry and then places, drags or removes the item depending on its type and
    /// used state.
    /// </summary>
    public void FurniBtnClick(UIButton btn)
    {

        int furni_id = (int)btn.Data;
        UIListItemContainer furni_item_container = btn.transform.parent.GetComponent<UIListItemContainer>();
        UIProgressBar furni_item_progressbar = HelperTool.FindChildTransform(btn.transform.parent.gameObject, "Good_TimeLimit").GetComponent<UIProgressBar>();

        GoodsManager.FurniItem goods_item = GoodsManager.instance.Furni_GetDictInfo(furni_id);
        // The clicked item's id and unique id are kept in fields before any prompt is queued.
        OutOfDateGoodID = furni_id;
        OutOfDateUnique = btn.transform.parent.name;

        bool is_cash_prize = goods_item.GoldPrice == 0 ? false : true;
        // Repair price is (cash + gold) × RepairPriceRate / 100, rounded half up by adding 0.5
        // before truncating. With gold 155 and a rate of 30, 46.5 + 0.5 gives 47.
        int cur_goods_price = (int)((goods_item.CashPrice + goods_item.GoldPrice) * goods_item.RepairPriceRate / 100.0 + 0.5);
        if (RecycleFlag)
        {
            if (goods_item.ItemType == "house")
            {
                // For a house, a Good_Used marker with a negative z means the house is in use, so
                // selling is refused with a message.
                if (HelperTool.FindChildTransform(furni_item_container.gameObject, "Good_Used").transform.localPosition.z < 0)
                {
                    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.SellAfterRecover);
                }
                else
                {
                    SellMyGoods(true, goods_item.SellPrice, 1);
                }
            }
            else if ((bool)furni_item_container.Data == false)
            {
                SellMyGoods(true, goods_item.SellPrice, 1);//ste sellnum to 1.
            }
            else
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.SellAfterRecover);
            }
        }
        else
        {
            // The out-of-date prompt does not return, so the place or remove step below still runs
            // for the same click.
            if (furni_item_progressbar.Value <= 0)
            {
                PromptGoodsOutOfDate(DogsGameDefines.FURNI_OUTOFDATE_INFO, cur_goods_price, is_cash_prize, goods_item.SellPrice);
            }
            if ((bool)furni_item_container.Data == false)
            {
                // Ground and device pieces start a drag as regular furniture (isbuild false).
                // Wall, floor and rug start a drag as building parts (isbuild true). A house is
                // swapped in at once.
                switch (goods_item.ItemType.ToLower())
                {
                    case "ground":
                        DragFurniId = furni_id;
                        DragFurniUnique = btn.transform.parent.name;
                        DragFurni = true;
                        isbuild = false;
                        break;
                    case "device":
                        DragFurniId = furni_id;
                        DragFurniUnique = btn.transform.parent.name;
                        DragFurni = true;
                        isbuild = false;
                        break;
                    case "wall":
                    case "floor":
                    case "rug":
                        DragFurniId = furni_id;
                        DragFurniUnique = btn.transform.parent.name;
                        DragFurni = true;
                        isbuild = true;
                        break;
                    case "house":
                        DragFurni = false;
                        Furni_House(furni_id, btn.transform.parent.name);
                        break;
                }
            }
            else
            {
                // For a piece already in use, ground and device items are removed, while wall, rug
                // and floor re-apply through FurniControlManager. A used house has no case here
                // and nothing happens.
                switch (goods_item.ItemType.ToLower())
                {
                    case "ground":
                    case "device":
                        FurniControlManager.instance.RemoveFurni(furni_item_container.name);
                        break;
                    case "wall":
                        FurniControlManager.instance.ChangeHouseWall(furni_id, btn.transform.parent.name);
                        break;
                    case "rug":
                        FurniControlManager.instance.ChangeHouseCarpet(furni_id, btn.transform.parent.name);
                        break;
                    case "floor":
                        FurniControlManager.instance.ChangeHouseFloor(furni_id, btn.transform.parent.name);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Applies a building part by its goods class rather than its ItemType string. Other classes
    /// are ignored.
    /// </summary>
    void Furni_Build(int furni_id, string furni_unique)
    {
        GoodsManager.FurniItem goods_item = GoodsManager.instance.Furni_GetDictInfo(furni_id);
        switch (goods_item.GoodsClass)
        {
            case protocol.EnumGoodsClass.EGC_Wallpaper:
                FurniControlManager.instance.ChangeHouseWall(furni_id, furni_unique);
                break;
            case protocol.EnumGoodsClass.EGC_Carpet:
                FurniControlManager.instance.ChangeHouseCarpet(furni_id, furni_unique);
                break;
            case protocol.EnumGoodsClass.EGC_Floor:
                FurniControlManager.instance.ChangeHouseFloor(furni_id, furni_unique);
                break;
        }
    }
    void Furni_House(int house_id, string house_unique)
    {
        FurniControlManager.instance.ChangeHouse(house_id, house_unique);
    }
    void CreateAndMoveFurni(int furni_id, string furni_unique)
    {
        FurniControlManager.instance.CreateAndUse(furni_id, furni_unique);
    }
    /// <summary>
    /// Marks one row as placed or taken off. It updates the row's Data, the Good_Used marker's
    /// depth and the button's trigger event, then the matching Furni_List entry's used flag.
    /// </summary>
    public void PutInOrPutOutFurni(bool isPutOn, string furni_unique)
    {
        for (int i = 0; i < good_list.Count; i++)
        {
            IUIListObject obj = good_list.GetItem(i);
            if (obj.name == furni_unique)
            {
                UIButton good_btn = HelperTool.FindChildTransform(obj.gameObject, "Good_Bg").GetComponent<UIButton>();
                GoodsManager.FurniItem goods_item = GoodsManager.instance.Furni_GetDictInfo((int)good_btn.Data);
                // House rows keep Data false; their used state lives only in the marker depth set
                // below.
                if (goods_item.ItemType != "house")
                {
                    obj.Data = isPutOn;
                }
                Transform UsedTransform = HelperTool.FindChildTransform(obj.gameObject, "Good_Used");
                Vector3 pos2 = UsedTransform.localPosition;
                // A z of -5 shows the used marker in front; 2000 pushes it back. FurniBtnClick
                // reads this z for houses.
                pos2.z = isPutOn ? -5 : 2000;
                UsedTransform.localPosition = pos2;

                if (goods_item.ItemType != "house")
                {
                    good_btn.whenToInvoke = isPutOn ? POINTER_INFO.INPUT_EVENT.TAP : POINTER_INFO.INPUT_EVENT.PRESS;
                }

                break;
            }
        }
        //change the data to wear or take off.
        for (int i = 0; i < Furni_List.Count; i++)
        {
            if (((FurniCompareItem)Furni_List[i]).unique == furni_unique)
            {
                ((FurniCompareItem)Furni_List[i]).used = isPutOn ? 1 : 0;
                break;
            }
        }
    }

    public void PlayerFurniControlWindowMoveTo(Vector3 targetPos)
    {
        // Projects the furniture's world position to the screen, then back into the UI camera's
        // world at 400 units from that camera, so the control window sits over the piece.
        Vector3 screen_pos = Camera.main.WorldToScreenPoint(targetPos);
        screen_pos.z = 400;
        screen_pos = EZGUI_Camera.ScreenToWorldPoint(screen_pos);
        PlayerFurniContorlWindow.transform.position = screen_pos;
    }
    public void OpenClosePlayerFurniControlWindow(bool isshow)
    {
        PlayerFurniContorlWindow.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.eShow : UIPanelManager.SHOW_MODE.eHide);

    }

    public void FurniPutBack(UIButton btn)
    {
        // Removes the piece currently being edited, hides the control window, brings the list back
        // and re-runs the tutorial check for the current state.
        FurniControlManager.instance.RemoveFurni(FurniControlManager.instance.Cur_Furni.furni_unique);
        OpenClosePlayerFurniControlWindow(false);
        FurniListShow = true;
        UITutorial.instance.ReCurStateTutorialTrigger();
    }
    public void FurniRoate(UIButton btn)
    {
        // Makes no change to the furniture itself here; it only restores the list, hides the
        // window and sends the tutorial to step 5.
        FurniListShow = true;
        OpenClosePlayerFurniControlWindow(false);
        UITutorial.instance.GoToAssignStepTutorial(5);
    }


    void FurniWindowControl(bool isshow)
    {
        if (isshow)
        {
            this.MainUI_Switch = PrimierUIState.On;

        }
        else
        {
            this.MainUI_Switch = PrimierUIState.Off;
        }
    }

    #endregion furniture function

    //-----other functions.

    int GetDiffSecOfTwoDate(System.DateTime datetime_a, System.DateTime datetime_b)
    {
        // Returns b minus a in whole seconds, negative when b is earlier; milliseconds are
        // dropped. A gap of 1 day 2:30:15 gives 86400 + 7200 + 1800 + 15 = 95415.
        System.TimeSpan time_span = datetime_b.Subtract(datetime_a);
        return time_span.Days * 3600 * 24 + time_span.Hours * 3600 + time_span.Minutes * 60 + time_span.Seconds;
    }
    bool Buffer2Setting_Data7(string data, string buffertext_name, GameObject parent)
    {
        // Empty data returns false without touching the label, so the caller falls back to the
        // item's description.
        if (data.Length == 0) return false;
        HelperTool.FindChildTransform(parent, buffertext_name).GetComponent<SpriteText>().Text = DataAnalysis.DataAnalysis_7(data);
        return true;
    }
}
