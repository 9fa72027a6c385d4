/*
 * Builds and clears the panel that shows another player's profile and dog cards, and queues the
 * two-button confirmation notes for friend, shop, chest, logout, speed-up, renewal and discovery
 * actions. A profile view starts with a request for the clicked user id. The first reply fills the
 * text fields and opens the panel, and the second reply lays that user's dogs out in pages of six
 * cards. Most confirmation flows store their arguments in UIHouse fields, then queue a
 * UINoteWindow whose confirm delegate reads those fields later, so the fields must still hold that
 * request's values when the player confirms.
 */
using System.Collections.Generic;
using System;
using protocol;
using UnityEngine;
using Object = UnityEngine.Object;

public partial class UIHouse : UIBase
{
        /// <summary>
        /// Starts a paired interaction between the selected dog and the visited friend's dog. It
        /// needs at least one bone and a relationship of 80 or more with the visited user. A bone
        /// value of 0.5 is rejected the same way as 0: the relationship panel is moved far off
        /// screen, the friend UI is hidden and a notice is shown.
        /// </summary>
        public void DoInteractActionFour(UIButton btn)
    {
        float bone = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Bones;
        if (bone < 1)
        {
            mRelationShipDisplay.transform.position = new Vector3(10060, 1000, 1000);
            HideFriendDogInterUI();
            ExcptionWindowShow(DogsGameDefines.INTERACT__NOT_Encough, true);
            return;
        }

        // The friend dog's manager is found in the children of the selected friend dog, and the
        // friendship entry is looked up by the visited user's id.
        AllPetManager petmanager = (AllPetManager)mSelectedFriendDog.GetComponentInChildren(typeof(AllPetManager));
        int friend_id = GameData.instance.VisitUserRoleInfo.UserID;
        if (GameData.instance.FriendList[friend_id].RelationShip >= 80)
        {//当亲密度在80以上的时候

            // Each manager is given the other as its target before an action is picked. These
            // links stay in place even if no action is returned below.
            petmanager.mFriendTargDog = newGameMain.instance.selectPetModel;
            petmanager.mFriendTargDogManager = newGameMain.instance.selectDogManager;
            newGameMain.instance.selectDogManager.mFriendTargDog = petmanager.gameObject;
            newGameMain.instance.selectDogManager.mFriendTargDogManager = petmanager;

            // The two dogs play matching animations: the selected dog gets the random action, and
            // the friend dog gets the action that GetRelativeAction pairs with it.
            string fmyaction = FriendDogActionConfig.GetRandomAction(100);
            if (fmyaction == null)
                return;
            newGameMain.instance.selectDogManager.mFriendInteractName = fmyaction;
            petmanager.mFriendInteractName = FriendDogActionConfig.GetRelativeAction(fmyaction);

            petmanager.ChangeNomalInteract();
            newGameMain.instance.selectDogManager.ChangeNomalInteract();

            // Moving the interaction UI to 1000,1000,1000 takes it out of view instead of
            // disabling it.
            mFriendDogInteractUI.transform.position =
                new Vector3(1000, 1000, 1000);

            // Both dogs are marked as taking part in the interaction and unable to start another
            // one. Only the selected dog's manager records that it is in the interaction.
            petmanager.mIsLeaveFriendInteract = false;
            newGameMain.instance.selectDogManager.mIsLeaveFriendInteract = false;

            petmanager.mCanFriendInter = false;
            newGameMain.instance.selectDogManager.mCanFriendInter = false;

            newGameMain.instance.selectDogManager.mIsInFriendInteract = true;
        }
        else
        {
            // Below 80, both dogs go back to PET_AI so neither is left waiting in an interaction
            // pose.
            mRelationShipDisplay.transform.position = new Vector3(10060, 1000, 1000);
            newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
            petmanager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
            HideFriendDogInterUI();

            ExcptionWindowShow(DogsGameDefines.NeedAchieveCloseLevel, true);
        }

    }

/// <summary>
/// One-time setup for the profile panel. It finds the windows, text fields, portrait and sign
/// buttons by scene name and binds button clicks to handlers by method name. The four sign buttons
/// start hidden, and RoleInfoShowSetting reveals only the VIP and member signs.
/// </summary>
private void LoadRoleInfoDetailWindow()
    {
        IsRoleInfoShow = false;
        // FequestIdList is the list of ids sent with each profile request, and ClearRoleInfoWindow
        // empties it.
        FequestIdList = new PtIntList();

        RoleInfoDetailWindow = FindPanel("RoleInfoDetail Window");
        FriendDetailAddComfirmWindow = FindPanel("FriendDetailAddComfirm Window");

        other_role_dog_scroller = FindScrollList("RoleInfoDetailDogs Window", "RoleInfoDetailDogs List");
        role_dogs_mover = GameObject.Find("role dogs mover").GetComponent("UIListItemContainer") as UIListItemContainer;
        RoleInfoVipSign = GameObject.Find("RoleInfoDetailVipSign").GetComponent<UIButton>();
        RoleInfoVipSign.Hide(true);

        RoleInfoMemberSign = GameObject.Find("RoleInfoCrownSign").GetComponent<UIButton>();
        RoleInfoMemberSign.Hide(true);

        RoleInfoAutoFeedSign = GameObject.Find("RoleInfoAutoFeedSign").GetComponent<UIButton>();
        RoleInfoAutoFeedSign.Hide(true);

        RoleInfoCollectSign = GameObject.Find("RoleInfoAutoCollectSign").GetComponent<UIButton>();
        RoleInfoCollectSign.Hide(true);

        GameObject Role_detail = RoleInfoDetailWindow.transform.Find("RoleDetailInfo").gameObject;
        RoleInfoDetail_Age = HelperTool.FindChildGameObject(Role_detail,  "RoleInfoDetail_Age").GetComponent<UITextField>();
        RoleInfoDetail_ID = HelperTool.FindChildGameObject(Role_detail, "RoleInfoDetail_ID").GetComponent<UITextField>();
        RoleInfoDetail_B_Type = HelperTool.FindChildGameObject(Role_detail, "RoleInfoDetail_B_Type").GetComponent<UITextField>();
        RoleInfoDetail_City = HelperTool.FindChildGameObject(Role_detail, "RoleInfoDetail_City").GetComponent<UITextField>();
        RoleInfoDetail_Signature = HelperTool.FindChildGameObject(Role_detail, "RoleInfoDetail_Signature").GetComponent<SpriteText>();
        RoleInfoDetail_Name = HelperTool.FindChildGameObject(Role_detail, "RoleInfoDetail_Name").GetComponent<UITextField>();
        RoleInfoDetail_Polaris = HelperTool.FindChildGameObject(Role_detail, "RoleInfoDetail_Polaris").GetComponent<UITextField>();
        RoleInfoDetail_Gender = HelperTool.FindChildGameObject(Role_detail, "RoleInfoDetail_Gender").GetComponent<UIStateToggleBtn>();

        GameObject Role_det_portrait = RoleInfoDetailWindow.transform.Find("RoleInfoDetailPortrait").gameObject;
        RoleInfoDetail_Level = HelperTool.FindChildGameObject(Role_det_portrait, "RoleInfoDetail_Level").GetComponent<SpriteText>();
        RoleInfoDetail_Image = HelperTool.FindChildGameObject(Role_det_portrait, "RoleInfoDetail_Image").GetComponent<SimpleSprite>();

        // The add-friend button's parent is kept because RoleInfoShowSetting renames it to the
        // viewed role name, and FriendDetailMoverAddClick reads that name back from the button's
        // parent.
        addbtn_parent = RoleInfoDetailWindow.transform.Find("RoleInfoNameParent").gameObject;
        RoleInfoDetailAddFriendBtn = HelperTool.FindChildGameObject(addbtn_parent, "RoleInfoDetailAddFriendBtn").GetComponent<UIButton>();
        RoleInfoDetailAddFriendBtn.Text = DogsGameDefines.AddFriend_Btn_Show_Text;

        // The handlers are bound by name strings, so renaming any handler method breaks its button
        // without a compile error.
        SetButtonMedthod("RoleInfoDetail Window", "RoleInfoDetailAddFriendBtn", "FriendDetailMoverAddClick");
        SetButtonMedthod("RoleInfoDetail Window", "RoleInfoDetailVisitBtn", "RoleInfoDetailVisitFriendClick");
        SetButtonMedthod("FriendDetailAddComfirm Window", "FriendDetailAddComfirmBtn", "ApplyComfirmOKCancelClick");
        SetButtonMedthod("FriendDetailAddComfirm Window", "FriendDetailAddComfirmCannelBtn", "ApplyComfirmOKCancelClick");

        // -1 marks that no list entry is selected.
        FrendDetailListSelectId = -1;
    }

   /// <summary>
   /// Both buttons close the confirmation panel. Only the OK button also sends a friend
   /// application, for the id held in FrendDetailListSelectId.
   /// </summary>
   public void ApplyComfirmOKCancelClick(UIButton btn)
    {
        if (btn.name == "FriendDetailAddComfirmCannelBtn")
        {
            FriendDetailAddComfirmWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
        }

        if (btn.name == "FriendDetailAddComfirmBtn")
        {
            FriendDetailAddComfirmWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
            NetControl.instance.netbase.ApplyFriend(FrendDetailListSelectId);
        }
    }

    /// <summary>
    /// Visits the house of the profile currently shown, which GetRoleInfoFromSever stored in
    /// image_roleinfo.
    /// </summary>
    public void RoleInfoDetailVisitFriendClick(UIButton btn)
    {
        VisitRoleInfoHouse(image_roleinfo.UserID);
    }

    public void RoleInfoDetailCloseWindowClick(UIButton btn)
    {
        ClearRoleInfoWindow();
    }

    /// <summary>
    /// Clicks carrying the player's own id, 0 or a negative id are ignored, so the profile panel
    /// never opens for oneself. Any other id in btn.Data starts a profile request.
    /// </summary>
    public void ViewRoleInfoClick(UIButton btn)
    {
        if ( (int)(btn.Data) == GameData.instance.RoleInfo.UserID || (int)(btn.Data) < 1)
        {
            return;
        }

        RequestRoleInfoFromSever((int)btn.Data);
    }

    /// <summary>
    /// btn.Data holds the target user id, and ClearRoleInfoWindow resets it to -1 so a click after
    /// closing does nothing. The display name comes from the parent object's name, which
    /// RoleInfoShowSetting set to the role name.
    /// </summary>
    public void FriendDetailMoverAddClick(UIButton btn)
    {
        if ((int)(btn.Data) < 0)
        {
            return;
        }

        string name = ((UIButton)btn).transform.parent.name;

        AddFriendFunction(name, (int)btn.Data);
    }

    /// <summary>
    /// Handles the profile reply. If a second-level window is already open, the profile is added as
    /// an extra window with a back delegate and the current panel state is saved. Otherwise the
    /// profile becomes the main window with a close delegate. Either way ClearRoleInfoWindow runs
    /// when the panel is left. IsRoleInfoShow is set first because the dog-list reply checks it.
    /// </summary>
    public void GetRoleInfoFromSever(PtCntUserRoleInfo roleinfo)
    {
        IsRoleInfoShow = true;
        if (UIL2TypeWindow.instance.L2TypeWindowShowFlag)
        {
            UIL2TypeWindow.instance.ShowHideExtraWindow(true, RoleInfoDetailWindow.gameObject);

            UIL2TypeWindow.instance.AddL2ExtraBackDele(
               new UIL2TypeWindow.L2UIActionDelegate(ClearRoleInfoWindow));

            UIL2TypeWindow.instance.SaveAndResetCurPanelInfo();
            UIL2TypeWindow.instance.ExtraShowName = DogsGameDefines.PlayerDetailTitile;
        }

        else
        {
            UIL2TypeWindow.instance.SetUpRadioButton();
            UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.PlayerDetailTitile;
            UIL2TypeWindow.instance.AddL2CloseDele(
                 new UIL2TypeWindow.L2UIActionDelegate(ClearRoleInfoWindow));

            // A UIPanel component is added to the profile window object here, so the component is
            // added each time this branch runs.
            UIL2TypeWindow.instance.CurShowWindow = RoleInfoDetailWindow.gameObject.AddComponent<UIPanel>();
            UIL2TypeWindow.instance.L2WindowShow();
        }

        // A new photo request id is taken for each profile, and ClearRoleInfoWindow ends that
        // request.
        roleinfo_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();
        image_roleinfo = roleinfo;
        RoleInfoShowSetting();
    }

    /// <summary>
    /// Handles the dog-list reply by attaching it to the stored profile and building the cards. It
    /// relies on the profile reply having already arrived, both for image_roleinfo and for
    /// IsRoleInfoShow.
    /// </summary>
    public void GetRoleInfoFromSever(PtCntUserDogList doglist)
    {
        image_roleinfo.DogList = doglist;
        CreateOtherRoleDogsListInfo();
    }

    /// <summary>
    /// Copies the stored profile into the panel fields. Age and star sign are both derived from the
    /// birthday.
    /// </summary>
    private void RoleInfoShowSetting()
    {
        RoleInfoDetail_Age.Text = DataAnalysis.CulcalatePlayerAge(image_roleinfo.Birthday).ToString();
        RoleInfoDetail_B_Type.Text = image_roleinfo.Blood;
        RoleInfoDetail_City.Text = image_roleinfo.City;
        RoleInfoDetail_ID.Text = image_roleinfo.UserID.ToString();
        RoleInfoDetail_Name.Text = image_roleinfo.RoleName;
        RoleInfoDetail_Polaris.Text = DataAnalysis.GetSIGNByDate(image_roleinfo.Birthday);

        // The add-friend button's parent takes the role name so the add-friend click can read it
        // back.
        addbtn_parent.name = image_roleinfo.RoleName;
        RoleInfoDetail_Level.Text = image_roleinfo.Level.ToString();
        RoleInfoDetail_Signature.Text = image_roleinfo.Signature;

        // Existing friends get no add button. For anyone else, the button's Data carries the user
        // id that FriendDetailMoverAddClick checks and passes on.
        if (GameData.instance.FriendList.ContainsKey(image_roleinfo.UserID))
        {
            RoleInfoDetailAddFriendBtn.Hide(true);
        }
        else
        {
            RoleInfoDetailAddFriendBtn.Hide(false);
            RoleInfoDetailAddFriendBtn.Data = image_roleinfo.UserID;
        }

        // Signs are only revealed here and never hidden again, so this relies on
        // ClearRoleInfoWindow having hidden them after the previous profile.
        if (image_roleinfo.C_IsVip != 0)
        {
            RoleInfoVipSign.Hide(false);
        }

        // DateTime.Parse throws a FormatException if MemberExpireTime is not a date string it can
        // read.
        if (System.DateTime.Parse(image_roleinfo.MemberExpireTime) > GameTimeManager.instance.Local_Time)
        {//会员到期时间大于当前时间
            RoleInfoMemberSign.Hide(false);
        }

        // A gender value of 1 maps to toggle state 0, and any other value maps to state 1.
        RoleInfoDetail_Gender.SetState(image_roleinfo.Gender == 1 ? 0 : 1);

        // The photo target list is built once and reused. It holds the single portrait sprite that
        // ApplyPhoto fills at 89 by 89, with gender also passed in.
        if (RoleInfoDetail_PhotoList == null)
        {
             RoleInfoDetail_PhotoList = new List<SimpleSprite>();
             RoleInfoDetail_PhotoList.Add(RoleInfoDetail_Image);
        }

        LoadPhotoManager.instance.ApplyPhoto(roleinfo_photo_apply_id, image_roleinfo.Icon, RoleInfoDetail_PhotoList, 89, 89, image_roleinfo.Gender);

    }

    /// <summary>
    /// Appends the id to the shared request list and sends the whole list, so ids viewed earlier
    /// stay in it until ClearRoleInfoWindow clears it. Ids of 0 or below are not sent.
    /// </summary>
    private void RequestRoleInfoFromSever(int roleid)
    {
        if (roleid > 0)
        {
            FequestIdList.Add(roleid);
            NetControl.instance.netbase.RequestSomeUserData("TapPhotoViemInfo", FequestIdList);
        }
    }

    /// <summary>
    /// Lays out the viewed user's dogs six per page: three cards per row at x -222, 0 and 222, in
    /// two rows at y 62 and -80. Each page is added to the scroller when it is full. If the last
    /// page is not full, it is filled with disabled background tiles. With 4 dogs, cards go at row
    /// 1 x -222, 0, 222 and row 2 x -222, then tiles go at row 2 x 0 and 222, and page 0 is added.
    /// An empty list adds no page. The page array has room for five pages.
    /// </summary>
    private void CreateOtherRoleDogsListInfo()
    {
        if (!IsRoleInfoShow)
        {
            return;
        }

        int i = 0;

        Vector3 pos = new Vector3(0, 0, 0);
        UIListItemContainer[] page = new UIListItemContainer[5];
        foreach (PtCntUserDogInfo doginfo in image_roleinfo.DogList)
        {
            // Index 0, 6, 12 and so on starts a new page instance, named by its page number, and
            // resets the position to the top-left slot.
            if (i % 6 == 0)
            {
                pos = new Vector3(-222, 62, -5);
                page[i / 6] = Object.Instantiate(role_dogs_mover) as UIListItemContainer;
                page[i / 6].name = (i / 6).ToString();
            }
            else if (i % 3 == 0)
            {
                pos = new Vector3(-222, -80,
                    -5);
            }

            CreatOthersCard(doginfo, page[i / 6], pos);

            pos.x = pos.x + 222;
            i++;

            // i has already been incremented, so (i - 1) / 6 is the page that was just completed.
            if (i % 6 == 0)
            {
                other_role_dog_scroller.AddItem(page[(i - 1) / 6]);
            }
        }

        // Padding tiles continue from the last card slot until the count reaches a multiple of
        // six.
        while (i % 6 != 0)
        {//凑成一页
            UIStateToggleBtn bg_toggle;
            bg_toggle = (UIStateToggleBtn)Object.Instantiate(dogscard_bg);

            bg_toggle.SetState(1);
            bg_toggle.controlIsEnabled = false;

            // This handles the case where padding starts exactly at the bottom row, for example
            // after 3 dogs, because the card loop's row change did not run for that slot.
            if (i % 3 == 0 && i % 6 != 0)
            {
                pos = new Vector3(-222, -80,
                    -5);
            }
            bg_toggle.transform.parent = page[i / 6].transform;
            // Layer 8 matches the layer given to dog cards, so tiles and cards are drawn together.
            bg_toggle.transform.gameObject.layer = 8;
            bg_toggle.transform.localPosition = pos;

            pos.x = pos.x + 222;
            i++;

            if (i % 6 == 0)
            {
                other_role_dog_scroller.AddItem(page[(i - 1) / 6]);
            }
        }
    }

    /// <summary>
    /// Builds one dog card from the dogs_card prefab and places it at posit inside the page. It
    /// sets the generation text, the marriage state, the nickname, the gender radio and the icon
    /// model. The lock toggle is left disabled.
    /// </summary>
    private void CreatOthersCard(PtCntUserDogInfo doginfo, UIListItemContainer page, Vector3 posit)
    {
        GameObject roledogcard = (GameObject)Object.Instantiate(dogs_card);
        SpriteText nick_name = (SpriteText)HelperTool.FindChildGameObject(roledogcard.gameObject, "DogsCardName").GetComponent("SpriteText");
        SpriteText state = (SpriteText)HelperTool.FindChildGameObject(roledogcard.gameObject, "DogsCardMarriage").GetComponent("SpriteText");
        SpriteText gen = HelperTool.FindChildGameObject(roledogcard.gameObject, "DogsCardGen").GetComponent<SpriteText>();
        // The "X" in the generation template is replaced by the dog's generation number.
        gen.Text = DogsGameDefines.Gen_Show_Text.Replace("X", doginfo.Generations.ToString());

        UIStateToggleBtn lockStateIco = (UIStateToggleBtn)HelperTool.FindChildGameObject(roledogcard.gameObject, "Dogs Lock Btn").GetComponent("UIStateToggleBtn");
        UIRadioBtn genderIco = (UIRadioBtn)HelperTool.FindChildGameObject(roledogcard.gameObject, "ProfileDogs GenderIco").GetComponent("UIRadioBtn");

        // MarryState 0 means single, and any other value is shown as married.
        if (doginfo.MarryState == 0)
        {
            state.Text = DogsGameDefines.Attribute_Single_SHOW_Text;
        }
        else
        {
            state.Text = DogsGameDefines.Attribute_Married_SHOW_Text;
        }

        nick_name.text = doginfo.NickName;
        // The icon model is loaded from Resources by the dog's C_Icon name. If nothing is found at
        // that path, the card is shown without a model.
        string icon_path = "New Prefab/dogsUI/" + doginfo.C_Icon;

        Object icon = Resources.Load(icon_path);

        if (icon != null)
        {
            GameObject dog = (GameObject)Object.Instantiate(icon);
            dog.transform.parent = roledogcard.transform;
            dog.transform.localPosition = new Vector3(-60, 16, -5);
        }

        if (doginfo.Gender == 1)
        {
            genderIco.Value = true;
        }
        else
        {
            genderIco.Value = false;
        }

        roledogcard.transform.parent = page.transform;
        roledogcard.transform.localPosition = posit;
        roledogcard.transform.gameObject.layer = 8;
        lockStateIco.controlIsEnabled = false;
    }

    private void VisitRoleInfoHouse(int roleid)
    {
        string dogstate = string.Empty;
        // The go-out check only applies when leaving from the house or the backyard. From other
        // scenes the visit request is sent without it. If the check fails, dogstate holds the
        // message that is shown.
        if ((newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE) || (newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD))
        {
            if (!CheckDogCanGoOut(ref dogstate))
            {
                ExcptionWindowShow(dogstate, true);
                return;
            }
        }

        // The visit type follows whether the target is already in the friend list.
        GameData.instance.Visit_Behaviour = GameData.instance.FriendList.ContainsKey(roleid) ? VISIT_BEHAVIOUR.Friend_House : VISIT_BEHAVIOUR.NotFriend_House;

        // The visit is made with the currently selected dog. The last two arguments are passed as
        // 0.
        NetControl.instance.VisitFriendUser(newGameMain.instance.selectDogManager.dog_id, roleid, 0, 0);
    }

    /// <summary>
    /// Resets the profile panel so the next profile starts clean. It clears the dog pages, empties
    /// the text fields, hides all four signs, puts back the parent name set at load and resets the
    /// add button's Data to -1. It also empties the request id list and ends the photo request.
    /// Clearing IsRoleInfoShow makes a late dog-list reply build nothing.
    /// </summary>
    private void ClearRoleInfoWindow()
    {
        other_role_dog_scroller.ClearList(true);

        RoleInfoDetail_Age.Text = string.Empty;
        RoleInfoDetail_B_Type.Text = string.Empty;
        RoleInfoDetail_City.Text = string.Empty;
        RoleInfoDetail_ID.Text = string.Empty;
        RoleInfoDetail_Name.Text = string.Empty;
        RoleInfoDetail_Polaris.Text = string.Empty;
        RoleInfoDetail_Level.Text = string.Empty;

        addbtn_parent.name = "RoleInfoNameParent";

        RoleInfoVipSign.Hide(true);
        RoleInfoMemberSign.Hide (true);
        RoleInfoAutoFeedSign.Hide(true);
        RoleInfoCollectSign.Hide(true);

        RoleInfoDetailAddFriendBtn.Data = -1;

        image_roleinfo.DogList.Clear();
        FequestIdList.Clear();

        LoadPhotoManager.instance.OverTheEnumerator(roleinfo_photo_apply_id);

        IsRoleInfoShow = false;
    }


    /// <summary>
    /// Keeps the dog and visited-user ids for the confirm handler and queues the cost prompt with
    /// the given text.
    /// </summary>
    public void GetCostDiamondDogIteractPara(int myuserdogid, int visiteduserid, int visiteduserdogid, string note)
    {
        note_dogid = myuserdogid;
        note_visiteusrid = visiteduserid;
        note_visitedogid = visiteduserdogid;

        UINoteWindow noteinfo = new global::UINoteWindow();
        noteinfo.note1 = note;
        noteinfo.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        noteinfo.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(CostDiamondToEnergyAction_DogInteract);
        UINoteWindow.instance.AddOneShowToNoteList(noteinfo);
    }
    void CostDiamondToEnergyAction_DogInteract()
    {
        // The final argument 1 is the only thing this call adds to the stored ids.
        NetControl.instance.netbase.DogInteractive(note_dogid, note_visiteusrid, note_visitedogid, 1);
    }

    /// <summary>
    /// Only the prompt is shown. None of the three arguments reach it, because its text is built
    /// from fixed defines.
    /// </summary>
    public void GetCostDiamondLbsAddrExplorePara(int lbsAddrID, int userdogid, string note)
    {
        CheckEnergyFailShow_LbsAddrExplore(note);
    }

    void CheckEnergyFailShow_LbsAddrExplore(string note)
    {
        UINoteWindow noteinfo = new global::UINoteWindow();
        // "xx" in the first line is replaced by the number of diamonds required.
        noteinfo.note1 =  DogsGameDefines.DISCOVER_TAKE_MONEY_1.Replace("xx",DogsGameDefines.Discorver_Need_Diamond_Num.ToString());
        noteinfo.note2 = DogsGameDefines.DISCOVER_TAKE_MONEY_2;
        noteinfo.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(CostDiamondToEnergyAction_LbsAddrExplore);
        noteinfo.UINoteWindowCancelDele = new UINoteWindow.UINoteDelegate(CancelCostDiamondToEnergyAction_LbsAddrExplore);
        noteinfo.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(noteinfo);
    }

    /// <summary>
    /// Reads the diamond count from the goods bag by goods id 99007. If several entries match, the
    /// last one counted wins. With 0 found or fewer than required, a not-enough notice is shown and
    /// mIsIntheDiscover is set. Otherwise the paid flag is set and the discovery reward runs.
    /// </summary>
    void CostDiamondToEnergyAction_LbsAddrExplore()            //勾选了，，希望消耗钻石直接探索
    {
        int diac = 0;
        foreach (PtCntUserGoodsInfo goods in GameData.instance.RoleInfo.GoodsBag)
        {
            if (goods.GoodsID == 99007)//钻石的ID      99007
            {
                diac = goods.Num;
            }
        }
        if (diac < DogsGameDefines.Discorver_Need_Diamond_Num)
        {
            ExcptionWindowShow(DogsGameDefines.HAVENOT_ENOUGH_JEWEL, true);
            mIsIntheDiscover = true;
        }
        else
        {
            useMoneyDiscover = true;
            UIHouse.instance.DiscoverWinBonus();
        }
    }

    /// <summary>
    /// Cancelling only sets mIsIntheDiscover back to true, the same state as the failure path
    /// above.
    /// </summary>
    void CancelCostDiamondToEnergyAction_LbsAddrExplore()               //取消,,，一直点击显示提示信息
    {
        mIsIntheDiscover = true;
    }

    /// <summary>
    /// Queues a prompt shown when the trumpet count is used up. Confirming it leads the player to
    /// the shop's other-goods tab.
    /// </summary>
    public void TrumpetNumEmpty()
    {
        UINoteWindow noteinfo = new UINoteWindow();
        noteinfo.note1 = DogsGameDefines.Trunpet_Run_Out_Note;
        noteinfo.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(CostDiamondToEnergyAction_TrumpetNumEmpty);
        noteinfo.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(noteinfo);
    }

    void CostDiamondToEnergyAction_TrumpetNumEmpty()
    {
        UIL2TypeWindow.instance.L2WindowClose();     //关闭商店以返回所有道具的界面
        // The map button is toggled only when it is in state 1, so it is left in its other state
        // before Map_Care_Function runs.
        if (map_btn.StateNum == 1)
        {
            map_btn.ToggleState();
        }
        Map_Care_Function();
        // Setting the radio to false first makes the assignment to true a real change, even if the
        // button was already selected.
        shopother_rb.Value = false;
        shopother_rb.Value = true;  //单选按钮选择其他选项
    }

    /// <summary>
    /// The action id travels with the note in its Data, and the confirm handler reads it back from
    /// there. The learnnewactionid field is also set.
    /// </summary>
    void LearnNewActionComfirm(int id)
    {
        learnnewactionid = id;
        UINoteWindow noteinfo = new global::UINoteWindow();
        noteinfo.note1 = DogsGameDefines.LEARN_NEW_ACTION_COMFIRM_NOTE;
        noteinfo.UINoteActionComFirmDele = new UINoteWindow.UINoteActionDelegate(CostDiamondToEnergyAction_LearnNewActionComfirm);
        noteinfo.Data = id;
        noteinfo.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(noteinfo);
    }
    void CostDiamondToEnergyAction_LearnNewActionComfirm(UINoteWindow note)
    {
        LeveUpMotion((int)note.Data);
    }
    /// <summary>
    /// Confirming logout restarts the game through GameReStartForLOG_OUT.
    /// </summary>
    void CostDiamondToEnergyAction_LogOutFunctionComfirm()
    {
		newGameMain.instance.GameReStartForLOG_OUT();
    }

    void LogoutFuctionComfirm()
    {
        UINoteWindow noteinfo = new global::UINoteWindow();
        noteinfo.note1 = DogsGameDefines.LOG_OUT_COMFIRM_NOTE;
        noteinfo.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(CostDiamondToEnergyAction_LogOutFunctionComfirm);
        noteinfo.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(noteinfo);
    }

    /// <summary>
    /// Queues a not-enough-energy prompt. Confirming it buys 10 bones for the selected dog.
    /// </summary>
    public void FurniInterUseCash()
    {
        UINoteWindow noteinfo = new UINoteWindow();
        noteinfo.note1 = DogsGameDefines.Energy_NOT_Encough_INFO;
        noteinfo.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(CostDiamondToGetBones);
        noteinfo.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(noteinfo);
    }

    void CostDiamondToGetBones()
    {
        NetControl.instance.netbase.BuyDogBones(newGameMain.instance.selectDogManager.dog_id, 10, string.Empty);
    }

    /// <summary>
    /// Queues the same energy notice, but confirming it finishes the current street event with
    /// cash.
    /// </summary>
    public void StreetEventUseCash()
    {
        UINoteWindow noteinfo = new UINoteWindow();
        noteinfo.note1 = DogsGameDefines.Energy_NOT_Encough_INFO;
        noteinfo.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(CostDiamondToFinishStreetEvent);
        noteinfo.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(noteinfo);
    }

    void CostDiamondToFinishStreetEvent()
    {
        StreetBehaviourManager.instance.TriggerStreetEventUseCash();
    }

    /// <summary>
    /// Looks up the item's unlock price and appends it to the notice with the diamond icon. The
    /// item id is kept for the confirm handler.
    /// </summary>
    void UNLockShopItemComfirm(int id)
    {
        GoodsManager.DataItem iteminfo = GoodsManager.instance.AllType_GetDictInfo(id);
        string price = iteminfo.UnlockNeedCash.ToString();
        unlockitemid = id;
        UINoteWindow noteinfo = new global::UINoteWindow();
        noteinfo.note1 = DogsGameDefines.UnlockGoods_INFO + price;
        noteinfo.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(CostDiamondToEnergyAction_UnLockShopItem);
        noteinfo.IsDiamondIconShow = true;
        noteinfo.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(noteinfo);
    }
    /// <summary>
    /// CheckUnLockAcoount decides whether the unlock is sent. If it returns false, nothing is
    /// requested.
    /// </summary>
    void CostDiamondToEnergyAction_UnLockShopItem()
    {
        if (MyExceptionManager.instance.CheckUnLockAcoount(unlockitemid))
        {
            NetControl.instance.netbase.UnlockBuyGoods(unlockitemid);
        }
    }
    /// <summary>
    /// The time left until collection is converted to a diamond cost from its total minutes. For
    /// example, 30 minutes left passes 30.0 to DataAnalysisFurniSpeedUp. Unlike the other prompts,
    /// the diamond count (goods id 99007) is checked before the prompt, and if it is short only a
    /// screen message is shown. A collection time already past gives a negative span.
    /// </summary>
    public void FurniProduceSpeedUpNote(int furni_itemid, string furni_unique, DateTime collect_furni_time)
    {
        TimeSpan span;
        span = new TimeSpan();
        span = collect_furni_time - GameTimeManager.instance.Local_Time;

        costdiamond_intpara1 = furni_itemid;
        frunispeedup_cost = DataAnalysis.DataAnalysisFurniSpeedUp(span.TotalMinutes);
        int diac = 0;
        foreach (PtCntUserGoodsInfo goods in GameData.instance.RoleInfo.GoodsBag)
        {
            if (goods.GoodsID == 99007)
            {
                diac = goods.Num;
            }
        }
        if (diac < frunispeedup_cost)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.HAVENOT_ENOUGH_JEWEL);
            return;
        }

        costdiamond_strpara1 = furni_unique;
        UINoteWindow noteinfo = new global::UINoteWindow();
        // "xx" in the notice is replaced by the computed cost.
        noteinfo.note1 = DogsGameDefines.CollectFurniCoinImeidially_INFO.Replace("xx", frunispeedup_cost.ToString());
        noteinfo.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(CostDiamondToEnergyAction_FurniSpeedUp);
        noteinfo.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(noteinfo);
    }
    void CostDiamondToEnergyAction_FurniSpeedUp()
    {
        FurniControlManager.instance.DogDigGoldAfterIngoreFurniWaitime();
    }

    /// <summary>
    /// Nothing is queued while IsCostDiamondNoteShow is set. The item id and cost are stored after
    /// queuing, and the confirm handler runs later, so it sees them.
    /// </summary>
    public void ExchangeNowComfirmNote(int target_id, int needdiamond)
    {
        if (IsCostDiamondNoteShow)
        {
            return;
        }

        UINoteWindow noteinfo = new global::UINoteWindow();
        noteinfo.note1 = DogsGameDefines.ExchangeIMedially_INFO + needdiamond;
        noteinfo.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(CostDiamondToEnergyAction_ComfirmExchangeNow);
        noteinfo.IsDiamondIconShow = true;
        noteinfo.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(noteinfo);
        exchagenow_itemid = target_id;
        exchangenow_cost = needdiamond;
    }
    void CostDiamondToEnergyAction_ComfirmExchangeNow()
    {
        ExchangeTOServerFunction(exchagenow_itemid, exchangenow_cost);
    }

    /// <summary>
    /// isgold chooses both the icon shown and the currency checked on confirm: gold when true,
    /// account cash when false. The repair cost is appended to the given text. SellPrice does not
    /// reach the prompt.
    /// </summary>
    private void PromptGoodsOutOfDate(string OutOfDate_Info, int RepairCost, bool isgold, int SellPrice)
    {
        costdiamond_intpara1 = RepairCost;
        costdiamond_boolpara1 = isgold;
        UINoteWindow noteinfo = new global::UINoteWindow();
        noteinfo.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(CostDiamondToEnergyAction_OutOfDateFunction);
        noteinfo.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        if (!isgold)
        {
            noteinfo.IsDiamondIconShow = true;
        }
        else
        {
            noteinfo.IsGoldenShow = true;
        }
        noteinfo.note1 = OutOfDate_Info + RepairCost;
        UINoteWindow.instance.AddOneShowToNoteList(noteinfo);
    }

    void CostDiamondToEnergyAction_OutOfDateFunction()
    {
        // A cost greater than the player's gold or cash stops the renewal with the matching
        // notice. An equal amount is allowed.
        if (costdiamond_boolpara1 && GameData.instance.RoleInfo.Gold < costdiamond_intpara1)
        {
            UIHouse.instance.ExcptionWindowShow(DogsGameDefines.BuyDogNoMoney_INFO, true);
            return;
        }

        if (!costdiamond_boolpara1 && GameData.instance.AccountInfo.Cash < costdiamond_intpara1)
        {
            UIHouse.instance.ExcptionWindowShow(DogsGameDefines.BuyDogNoDiamond_INFO, true);
            return;
        }

        // The goods to renew come from OutOfDateGoodID and OutOfDateUnique, not from this prompt's
        // arguments.
        NetControl.instance.netbase.RenewGoods(OutOfDateGoodID, OutOfDateUnique);
    }

    /// <summary>
    /// Offers friendship to the user whose house is being visited.
    /// </summary>
    public void AddFriendBtnFunction(UIButton btn)
    {
        AddFriendFunction(GameData.instance.VisitUserRoleInfo.RoleName, GameData.instance.VisitUserRoleInfo.UserID);
    }

    /// <summary>
    /// The role name is put between MESSAGE_TEST_COLOR and the text form of a fixed Color, and that
    /// Color text also starts the note. The result replaces "XX" in the template. The id is stored
    /// for the confirm handler.
    /// </summary>
    private void AddFriendFunction(string rolename, int id)
    {
        string item_name = DogsGameDefines.MESSAGE_TEST_COLOR + rolename + new Color(0.35686275f, 0.13725491f, 0.09803922f);
        UINoteWindow noteinfo = new global::UINoteWindow();
        noteinfo.note1 = new Color(0.35686275f, 0.13725491f, 0.09803922f) + DogsGameDefines.ADD_FRIEND_NOTICE.Replace("XX", item_name);
        noteinfo.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(CostDiamondToEnergyAction_AddFriendFunction);
        noteinfo.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(noteinfo);
        addfreindnoteid = id;
    }

    /// <summary>
    /// Builds the delete prompt the same way as AddFriendFunction, with the id stored for its own
    /// confirm handler.
    /// </summary>
    private void FriendAddDeleteFunction(string rolename, int id)
    {
        deletefreindnoteid = id;
        string item_name = DogsGameDefines.MESSAGE_TEST_COLOR + rolename + new Color(0.35686275f, 0.13725491f, 0.09803922f);
        UINoteWindow noteinfo = new global::UINoteWindow();
        noteinfo.note1 = new Color(0.35686275f, 0.13725491f, 0.09803922f) + DogsGameDefines.DELETE_FRIEND_NOTICE.Replace("XX", item_name);
        noteinfo.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(CostDiamondToEnergyAction_DeleteFriendFunction);
        noteinfo.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(noteinfo);
    }

    void CostDiamondToEnergyAction_AddFriendFunction()
    {
        NetControl.instance.netbase.ApplyFriend(addfreindnoteid);
    }

    void CostDiamondToEnergyAction_DeleteFriendFunction()
    {
        NetControl.instance.netbase.DelFriend(deletefreindnoteid);
    }

    /// <summary>
    /// Nothing is queued while IsCostDiamondNoteShow is set. Otherwise the chest's class, id and
    /// unique key are stored for UseChestOK.
    /// </summary>
    public void UseChestComfirmNote(int GoodsClass, int id, string unique, string goodsname)
    {
        if (IsCostDiamondNoteShow)
        {
            return;
        }
        UseChestNote_goodid = id;
        UseChestNote_goodclass = GoodsClass;
        UseChestNote_unique = unique;
        UINoteWindow noteinfo = new global::UINoteWindow();
        noteinfo.note1 = DogsGameDefines.OPEN_CHEST_PROMPT + goodsname;
        noteinfo.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(UseChestOK);
        noteinfo.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(noteinfo);
    }
    /// <summary>
    /// Goods class 91 opens an item chest and 93 opens a dog chest. Any other class sends nothing.
    /// </summary>
    void UseChestOK()
    {
        if (UseChestNote_goodclass == 91)
        {
            NetControl.instance.netbase.OpenChest(UseChestNote_goodid, UseChestNote_unique);
        }
        else
        {
            if (UseChestNote_goodclass == 93)
            {
                NetControl.instance.netbase.OpenDogChest(UseChestNote_goodid, UseChestNote_unique);
            }
        }

    }

    /// <summary>
    /// Shows each new-dog unlock prompt once when the player reaches its level. For every owned
    /// dog, the unlock levels listed for its item id are checked, and each one at or below
    /// new_level that is not yet flagged is prompted and then flagged. For example, with new_level
    /// 10 and levels 5 and 12, only 5 is prompted. The flag keeps a level shared by two dogs, or
    /// reached on a later level-up, from being shown again.
    /// </summary>
    public void HasNewDogUnLock(byte new_level)
    {
        foreach (protocol.PtCntUserDogInfo item in GameData.instance.RoleInfo.DogList)
        {
            foreach (int new_dog_unlock in mData_HashNewDogUnLock_Reference.GetElementByUint32((uint)item.DogItemID).Dog_Unlock_Arr)
            {
                if (new_level >= new_dog_unlock && !UIHouse.instance.mData_HashIsShowNewDogUnLock.GetElementByArray(new_dog_unlock))
                {
                    NewDogInfoPromopt_OnRoleLevelup(new_dog_unlock, true);
                    mData_HashIsShowNewDogUnLock.SetElement(new int[1] { new_dog_unlock } , true);
                }
            }
        }
    }
}
