/*
 * Builds and drives the house screen's friend-related panels: the invite panel, the add-friend
 * detail list, the new-chat badge, the scrolling world-message strip and the exchange window's
 * category tabs. Button presses reach it through UIButton callbacks named as strings, and network
 * replies come back into public methods such as GetMyFriendApplyList and ReceiverMySearchInfo,
 * which fill AddFriendsDetailList. Paging, alternating row looks and in-flight requests are
 * tracked in shared fields (addfriend_state, current_pageno, addfriend_apply_count,
 * addfriend_page, Addfriend_color, online_friend_has_apply). The world-message strip is a small
 * state machine kept in isworldscrolerractive, AlreadySetUpScroll and IsUpdateScroll, and it is
 * driven by coroutines and InvokeRepeating timers.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

public partial class UIHouse : UIBase
{
    #region Invite
    public void CreateInviteUI()
    {
        // Players below level 5 get a container that also has an invite-code input and verify
        // button. Everyone else gets a container with only the two share buttons.
        int LV = GameData.instance.RoleInfo.Level;
        if (LV < 5)
        {
            // The labels below are found by global name with GameObject.Find, so the new container
            // must already be in the scene and active before these lookups run.
            mCurrentInviteUI = HelperTool.NewGameObject("UI/Invite/InviteLowLvlUIContainer");
            GameObject.Find("NoteInviteInputTxt").GetComponent<SpriteText>().Text = DogsGameDefines.INVITE_NOTE_INPUT;
            // Shared invite text is prefix + own invite code + middle text + user ID.
            // InviteSendMsgCall and InviteSendWBCall rebuild the same string when sending.
            GameObject.Find("NoteInviteInfoTxt").GetComponent<SpriteText>().Text =
                DogsGameDefines.INVITE_SEND_INFO_F +
                GameData.instance.RoleInfo.C_MyInviteCode +
                DogsGameDefines.INVITE_SEND_INFO_B +
                GameData.instance.RoleInfo.UserID;

            UIButton sendVerityBt = GameObject.Find("InviteSendVerifyBt").GetComponent<UIButton>();
            sendVerityBt.scriptWithMethodToInvoke = this;
            // The callback is named by a string, so renaming InviteServerVertifyCall breaks this
            // binding without any compile error.
            sendVerityBt.methodToInvoke = "InviteServerVertifyCall";

            UIButton sendMsgBt = GameObject.Find("InviteSendMsgBt").GetComponent<UIButton>();
            sendMsgBt.scriptWithMethodToInvoke = this;
            sendMsgBt.methodToInvoke = "InviteSendMsgCall";

            UIButton sendWBBt = GameObject.Find("InviteSendWBBt").GetComponent<UIButton>();
            sendWBBt.scriptWithMethodToInvoke = this;
            sendWBBt.methodToInvoke = "InviteSendWBCall";

            SpriteText temp = null;
            temp = GameObject.Find("InviteSendMsgBtTxt").GetComponent<SpriteText>();
            if (temp != null)
            {
                temp.Text = DogsGameDefines.UI_INVITE_SENDMESSAGE;
            }
            temp = GameObject.Find("InviteSendWBBTxt").GetComponent<SpriteText>();
            if (temp != null)
            {
                temp.Text = DogsGameDefines.UI_INVITE_SENDWB;
            }
            temp = GameObject.Find("InviteSendVerifyBtTxt").GetComponent<SpriteText>();
            if (temp != null)
            {
                temp.Text = DogsGameDefines.UI_INVITE_VERTIFY;
            }
            temp = GameObject.Find("InviteInputNoteTxt").GetComponent<SpriteText>();
            if (temp != null)
            {
                temp.Text = DogsGameDefines.UI_INVITE_CODE;
            }
        }
        else
        {
            mCurrentInviteUI = HelperTool.NewGameObject("UI/Invite/InviteHighLvlUIContainer");
            GameObject.Find("NoteInviteSendTxt").GetComponent<SpriteText>().Text = DogsGameDefines.INVITE_NOTE_SEND;
            GameObject.Find("NoteInviteInfoTxt").GetComponent<SpriteText>().Text = DogsGameDefines.INVITE_SEND_INFO_F +
                GameData.instance.RoleInfo.C_MyInviteCode + 
                DogsGameDefines.INVITE_SEND_INFO_B +
                GameData.instance.RoleInfo.UserID;

            UIButton sendMsgBt = GameObject.Find("InviteSendMsgBt").GetComponent<UIButton>();
            sendMsgBt.scriptWithMethodToInvoke = this;
            sendMsgBt.methodToInvoke = "InviteSendMsgCall";

            UIButton sendWBBt = GameObject.Find("InviteSendWBBt").GetComponent<UIButton>();
            sendWBBt.scriptWithMethodToInvoke = this;
            sendWBBt.methodToInvoke = "InviteSendWBCall";

            SpriteText temp = null;
            temp = GameObject.Find("InviteSendMsgBtTxt").GetComponent<SpriteText>();
            if (temp != null)
            {
                temp.Text = DogsGameDefines.UI_INVITE_SENDMESSAGE;
            }
            temp = GameObject.Find("InviteSendWBBtTxt").GetComponent<SpriteText>();
            if (temp != null)
            {
                temp.Text = DogsGameDefines.UI_INVITE_SENDWB;
            }
        }
        // The container is placed under the add-friend window and centred at its local origin, so
        // it moves and hides with that window.
        mCurrentInviteUI.transform.parent = GameObject.Find("AddFriendsDetail Window").transform;
        mCurrentInviteUI.transform.localPosition = UnityEngine.Vector3.zero;
    }

    public void InviteSendMsgSuccess(string note)
    {
        // Tells the server that an invite message was sent. No other reporting happens here.
        NetControl.instance.netbase.MessageInvite();
    }

    public void SendMsgNotSupport(string note)
    {
        ExcptionWindowShow(DogsGameDefines.DEVICE_NOT_SUPPORT_MS, true);
    }

    /// <summary>
    /// Builds the invite text again from the current role data, so a changed invite code is picked
    /// up at send time.
    /// </summary>
    public void InviteSendMsgCall(UIButton button)
    {
        string temp = DogsGameDefines.INVITE_SEND_INFO_F +
               GameData.instance.RoleInfo.C_MyInviteCode +
               DogsGameDefines.INVITE_SEND_INFO_B +
               GameData.instance.RoleInfo.UserID;
        // On iPhone the native share interface sends the SMS and the method returns. Every other
        // platform falls through to the Android path.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            WBShareInterface.SendSMS(temp);
            return;
        }
        // The using blocks release the JNI references to UnityPlayer and the current activity once
        // the Java-side "SendMessage" method has been called with the text.
        using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("SendMessage", temp);
            }
        }
    }

    /// <summary>
    /// Follows the same platform split as InviteSendMsgCall, but iPhone uses WBInvite and Android
    /// calls the activity's "ShareInvite" method.
    /// </summary>
    public void InviteSendWBCall(UIButton button)
    {
        string temp = DogsGameDefines.INVITE_SEND_INFO_F +
               GameData.instance.RoleInfo.C_MyInviteCode +
               DogsGameDefines.INVITE_SEND_INFO_B +
               GameData.instance.RoleInfo.UserID;

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            WBShareInterface.WBInvite(temp);
            return;
        }
        using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("ShareInvite", temp);
            }
        }
    }

    /// <summary>
    /// Reads the code typed into the low-level container's input field. This button only exists
    /// when the player is below level 5.
    /// </summary>
    public void InviteServerVertifyCall(UIButton button)
    {
        string tmp = GameObject.Find("InviteInputTxt").GetComponent<UITextField>().Text;

        if (tmp != null)
        {
            // The waiting indicator is shown before the request goes out. The server's reply is
            // handled outside this method.
            OPCloseConectingWaiting(true,true);
            NetControl.instance.netbase.SetInviteCode(tmp);
        }
        else
        {
            ExcptionWindowShow(DogsGameDefines.INVITE_VERIFY_ERROR, true);
        }
    }
    #endregion

    #region AddFriendsDetail Window
    /// <summary>
    /// Maps a tab's object name to the list mode it selects. Any unknown name gives Empty_State,
    /// which FreindDetailReleaseToUpdate and AddFriendPrevNextPage then ignore.
    /// </summary>
    AddFriend_State GetAddFriendStateByName(string str)
    {
        switch (str)
        {
            case "AddLabel_Activly":
                return AddFriend_State.FriendDetail_Active;
            case "AddLabel_Request":
                return AddFriend_State.FriendDetail_Apply;
            case "AddLabel_Invite":
                return AddFriend_State.FriendApply_Invite;
            default:
                return AddFriend_State.Empty_State;
        }
    }

    /// <summary>
    /// The row index comes from the button's parent list container. The row is removed at once,
    /// before the server is told, and btn.Data holds the applicant's RelatedUserID as set in
    /// CreateApplyItem.
    /// </summary>
    public void FriendDetailDealYesApply(UIButton btn)
    {
        int index = btn.transform.parent.GetComponent<UIListItemContainer>().Index;
        AddFriendsDetailList.RemoveItem(index, true);
        FriendAppyDeal(true, (int)btn.Data);
    }

    public void FriendDetailDealNoApply(UIButton btn)
    {
        int index = btn.transform.parent.GetComponent<UIListItemContainer>().Index;
        AddFriendsDetailList.RemoveItem(index, true);
        FriendAppyDeal(false, (int)btn.Data);
    }


    /// <summary>
    /// Pull-to-update handler. It asks for more only when no request is in flight, the server has
    /// not reported the end, and fewer than 3 batches fill the current window.
    /// </summary>
    public void FreindDetailReleaseToUpdate()
    {
        // While the list's IsUpdatetopSign is set, no request is made.
        if (AddFriendMoverList.IsUpdatetopSign)
            return;
        if (!(online_friend_has_apply) && !Addfriend_Over && (addfriend_apply_count < 3))
        {
            switch (addfriend_state)
            {
                case AddFriend_State.FriendDetail_Active:
                    FriendDetaileDifferGetData();
                    online_friend_has_apply = true;
                    break;

                case AddFriend_State.FriendDetail_Apply:
                    // In the apply-list mode each pull asks for the next server page. For example,
                    // if the window began at page 4, pulls request pages 5 and then 6, and then
                    // addfriend_apply_count reaches 3 and pulling stops.
                    current_pageno++;
                    FriendDetaileDifferGetData();
                    // Marks a request as in flight. GetMyFriendApplyList clears the flag when the
                    // reply arrives, so repeated pulls cannot queue duplicate requests.
                    online_friend_has_apply = true;
                    break;
                    
                default:
                    break;
             }
        }
    }

    /// <summary>
    /// Sends the request that suits the current mode. The search mode only brings the search window
    /// forward and sends nothing.
    /// </summary>
    void FriendDetaileDifferGetData()
    {
        if (addfriend_state == AddFriend_State.FriendDetail_Active)
        {
            // A negative last-online ID, as set to -1 by OpenCloseFriendDetail, is sent as 0, so
            // the first request starts from the beginning of the online list.
            NetControl.instance.GetOnlineNonfriendsList(Addfriend_Last_Online_ID < 0 ? 0 : Addfriend_Last_Online_ID, 0);
            OPCloseConectingWaiting(true,true);
            
        }
        else if(addfriend_state == AddFriend_State.FriendDetail_Apply)
        {
            NetControl.instance.netbase.GetMyGameLogList(protocol.EnumGameLogType.EGLT_FriendApply, this.current_pageno);
            OPCloseConectingWaiting(true,true);
        }
        else if (addfriend_state == AddFriend_State.FriendApply_Search)
        {
            AddFriendSearchWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        }
 
    }

    /// <summary>
    /// Resets everything the detail window set up: the rows, pending photo loads, the selected tab
    /// name and both state machines. The next opening then starts fresh.
    /// </summary>
    public void CloseFriendDetailClick(IUIObject obj)
    {
        AddFriendsDetailList.ClearList(true);
        LoadPhotoManager.instance.OverTheEnumerator(addfriend_photo_apply_id);
        FriendDetailStateFlag = string.Empty;
        cur_showname = string.Empty;
        ChangeAddFriendState(AddFriend_State.Empty_State);
        ChangeShowState(SHOW_STATE.Empty_State);

        AddFriendMoverList.IsRefreshMood = false;
    }

    /// <summary>
    /// The add-friend button opens the window on the "active" tab, and the apply-notice button
    /// opens it on the "request" tab.
    /// </summary>
    public void OpenCloseFriendDetail(IUIObject obj)
    {
        if (obj.name == "FrendAdd_Btn")
        {
            FriendDetailSetUpL2();
            // Clears the paging position so the online list starts again from ID 0.
            Addfriend_Last_Online_ID = -1;
            FriendDetailWinToClearPlayerControlWin();

            HasOffLineFriendApplyNote(false);

            // Setting false then true makes the radio button register a change even if it was
            // already selected, so its selection handling runs again.
            FriendDetailActive_rb.Value = false;
            FriendDetailActive_rb.Value = true;
            cur_showname = FriendDetailActive_rb.name;
            ChangeShowState(SHOW_STATE.AddFriend_State);
        }
        else if (obj.name == "HasFriendApply")
        {
            FriendDetailSetUpL2();
            CheckUIFocus();

            HasOffLineFriendApplyNote(false);

            FriendDetailApply_rb.Value = false;
            FriendDetailApply_rb.Value = true;
            ChangeShowState(SHOW_STATE.AddFriend_State);
            cur_showname = FriendDetailApply_rb.name;
        }
    }

    /// <summary>
    /// Prev/next page row handler. btn.Data is -1 for the previous-page row, and any other value
    /// (the next-page row uses -2) counts as next. Clearing the list and resetting
    /// addfriend_apply_count starts a fresh window of up to 3 batches.
    /// </summary>
    public void AddFriendPrevNextPage(UIButton btn)
    {
        AddFriendsDetailList.ClearList(true);
        Addfriend_color = true;
        addfriend_apply_count = 0;
        switch (addfriend_state)
        {
            case AddFriend_State.FriendDetail_Active:
                // addfriend_page is a stack of the last-online IDs where earlier pages began.
                // Going back drops the top entry and reads the one below. For example, with [0,
                // 57] a back press pops 57 and requests from ID 0 again.
                if ((int)btn.Data == -1)
                {
                    addfriend_page.Pop();
                    Addfriend_Last_Online_ID = addfriend_page.Peek();
                }
                else
                {
                    // Going forward records the current Addfriend_Last_Online_ID so a later back
                    // press can return to it.
                    addfriend_page.Push(Addfriend_Last_Online_ID);
                }

                FriendDetaileDifferGetData();
                break;
            case AddFriend_State.FriendDetail_Apply:

                if ((int)btn.Data == -1)
                {
                    // Each window spans 3 server pages, so going back moves the start page back by
                    // 3. For example, a window starting at page 4 goes back to start at page 1.
                    current_start_page -= 3;
                    current_pageno = current_start_page;
                }
                else
                {
                    // Going forward starts the new window on the page after the last one loaded.
                    // For example, after pages 4–6 the new window starts at 7.
                    current_pageno++;
                    current_start_page = current_pageno;
                }

                FriendDetaileDifferGetData();
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Reply handler for one page of friend applications. It clears the in-flight flag, records
    /// whether the server reported the end, and appends rows.
    /// </summary>
    public void GetMyFriendApplyList(protocol.PtCntUserGameLogList gameloglist,bool isend)
    {
        AddFriendMoverList.ReleaseUpdateOk();
        online_friend_has_apply = false;
        Addfriend_Over = isend;
        // The previous-page row is added only at the top of a new window (no batch yet) that does
        // not start on page 1. Flipping Addfriend_color keeps the following rows alternating.
        if (addfriend_apply_count == 0 && current_pageno != 1)
        {
            UIListItemContainer PreFriendItem = HelperTool.NewGameObject( "New Prefab/Goods/AddFriendMover PrevPage").GetComponent<UIListItemContainer>();

            HelperTool.FindChildTransform(PreFriendItem.gameObject, "Text").GetComponent<SpriteText>().Text = DogsGameDefines.PRE_PAGE_TEXT;
            UIButton btn = HelperTool.FindChildTransform(PreFriendItem.gameObject, "AddFriendMoverBG").GetComponent<UIButton>();
            btn.scriptWithMethodToInvoke = this;
            btn.methodToInvoke = "AddFriendPrevNextPage";
            btn.Data = -1;
            AddFriendsDetailList.AddItem(PreFriendItem);
            Addfriend_color = !Addfriend_color;
        }
        addfriend_apply_count++;
        foreach (protocol.PtCntUserGameLogInfo i in gameloglist)
        {
            // Only entries with FriendAudited equal to 0 get a row, so applications that were
            // already accepted or refused are not shown again.
            if (i.FriendAudited != 0)
            {
                continue;
            }
            AddFriendsDetailList.AddItem(CreateApplyItem(i));
        }

        // After the third batch, and only if the server has more, a next-page row is appended. Its
        // prefab follows the alternating color flag so it matches the row pattern.
        if (this.addfriend_apply_count >= 3 && !Addfriend_Over)
        {
            UIListItemContainer NextorPre;
            if (Addfriend_color)
            {
                NextorPre = HelperTool.NewGameObject("New Prefab/Goods/AddFriendMover PrevPage").GetComponent<UIListItemContainer>();
                HelperTool.FindChildTransform(NextorPre.gameObject, "Text").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
            }
            else
            {
                NextorPre = HelperTool.NewGameObject("New Prefab/Goods/AddFriendMover NextPage").GetComponent<UIListItemContainer>();
                HelperTool.FindChildTransform(NextorPre.gameObject, "Text").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
            }
            UIButton btn = HelperTool.FindChildTransform(NextorPre.gameObject, "AddFriendMoverBG").GetComponent<UIButton>();
            btn.scriptWithMethodToInvoke = this;
            btn.methodToInvoke = "AddFriendPrevNextPage";
            btn.Data = -2;
            AddFriendsDetailList.AddItem(NextorPre);
        }
    }

    /// <summary>
    /// Builds one list row from a game-log entry. Rows alternate between the two mover prefabs by
    /// flipping Addfriend_color after each one.
    /// </summary>
    UIListItemContainer CreateApplyItem(protocol.PtCntUserGameLogInfo onlineUser)
    {
        UIListItemContainer item;
        if (Addfriend_color)
        {
            item = ((GameObject)Instantiate(AddFriendMover1)).GetComponent<UIListItemContainer>();
        }
        else
        {
            item = ((GameObject)Instantiate(AddFriendMover2)).GetComponent<UIListItemContainer>();
        }
        Addfriend_color = !Addfriend_color;

        item.name = onlineUser.RelatedRoleName;
        HelperTool.FindChildGameObject(item.gameObject, "FriendAdderMoverAgeText").GetComponent<SpriteText>().Text = 22.ToString() + DogsGameDefines.Years_Old_Show_Text;
        HelperTool.FindChildGameObject(item.gameObject, "FriendAdderMoverNameText").GetComponent<SpriteText>().Text = onlineUser.RelatedRoleName;
        HelperTool.FindChildGameObject(item.gameObject, "FriendAdderLevelText").GetComponent<SpriteText>().Text = onlineUser.RelatedLevel.ToString();


        // Accept and refuse buttons are wired only in the apply-list mode, and each carries the
        // applicant's user ID for FriendAppyDeal.
        if (addfriend_state == AddFriend_State.FriendDetail_Apply)
        {
            UIButton YesApplyBtn = HelperTool.FindChildGameObject(item.gameObject, "FriendDetailMoverYesBtn").GetComponent<UIButton>();
            YesApplyBtn.transform.localPosition = new Vector3(200, 0, -10);
            YesApplyBtn.scriptWithMethodToInvoke = this;
            YesApplyBtn.methodToInvoke = "FriendDetailDealYesApply";
            YesApplyBtn.Data = onlineUser.RelatedUserID;
            YesApplyBtn.Text = DogsGameDefines.Agree_Btn_Show_Text;

            UIButton NoApplyBtn = HelperTool.FindChildGameObject(item.gameObject, "FriendDetailMoverNoBtn").GetComponent<UIButton>();
            NoApplyBtn.transform.localPosition = new Vector3(280, 0, -10);
            NoApplyBtn.scriptWithMethodToInvoke = this;
            NoApplyBtn.methodToInvoke = "FriendDetailDealNoApply";
            NoApplyBtn.Data = onlineUser.RelatedUserID;
            NoApplyBtn.Text = DogsGameDefines.RefuseBtn_Show_Text;
        }

        UIButton btn = HelperTool.FindChildGameObject(item.gameObject, "FriendAdderLevel").GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "ViewRoleInfoClick";
        btn.Data = onlineUser.RelatedUserID;
        // The button is renamed to the window's name, which ViewRoleInfoClick can use to know
        // where the click came from.
        btn.name = "AddFriendsDetail Window";

        SimpleSprite spr =  HelperTool.FindChildGameObject(item.gameObject, "FriendDetailMover_PlayerImage").GetComponent<SimpleSprite>();
        List<SimpleSprite> mylist = new List<SimpleSprite>();
        mylist.Add(spr);
        // Requests the avatar asynchronously at 92×92 into this row's sprite under
        // friend_photo_apply_id, using the icon and gender from the entry.
        LoadPhotoManager.instance.ApplyPhoto(friend_photo_apply_id, onlineUser.RelatedIcon, mylist, 92, 92,onlineUser.RelatedGender);
        return item;
    }
    /// <summary>
    /// Builds a row from a search result in the same way. It has no accept or refuse buttons, and
    /// the age comes from the result's C_Age.
    /// </summary>
    UIListItemContainer CreateApplyItem(protocol.PtSearchedUserInfo onlineUser)
    {
        UIListItemContainer item;
        if (Addfriend_color)
        {
            item = ((GameObject)Instantiate(AddFriendMover1)).GetComponent<UIListItemContainer>();
        }
        else
        {
            item = ((GameObject)Instantiate(AddFriendMover2)).GetComponent<UIListItemContainer>();
        }
        Addfriend_color = !Addfriend_color;

        item.name = onlineUser.RoleName;
        HelperTool.FindChildGameObject(item.gameObject, "FriendAdderMoverAgeText").GetComponent<SpriteText>().Text = onlineUser.C_Age.ToString() + DogsGameDefines.Years_Old_Show_Text;
        HelperTool.FindChildGameObject(item.gameObject, "FriendAdderMoverNameText").GetComponent<SpriteText>().Text = onlineUser.RoleName;
        HelperTool.FindChildGameObject(item.gameObject, "FriendAdderLevelText").GetComponent<SpriteText>().Text = "18";

        UIButton btn = HelperTool.FindChildGameObject(item.gameObject, "FriendAdderLevel").GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "ViewRoleInfoClick";
        btn.Data = onlineUser.UserID;
        btn.name = "AddFriendsDetail Window";

        SimpleSprite spr = HelperTool.FindChildGameObject(item.gameObject, "FriendDetailMover_PlayerImage").GetComponent<SimpleSprite>();
        List<SimpleSprite> mylist = new List<SimpleSprite>();
        mylist.Add(spr);
        LoadPhotoManager.instance.ApplyPhoto(friend_photo_apply_id, onlineUser.Icon, mylist, 92, 92,onlineUser.Gender);
        return item;
    }
    /// <summary>
    /// Search replies are dropped if the user has left search mode, so a late reply cannot fill
    /// another tab's list. An empty result shows the failure notice instead.
    /// </summary>
    public void ReceiverMySearchInfo(protocol.PtSearchedUserList searcheduserlist)
    {
        if (addfriend_state != AddFriend_State.FriendApply_Search)
            return;
        if (searcheduserlist.Count > 0)
        {
            foreach (protocol.PtSearchedUserInfo i in searcheduserlist)
            {
                AddFriendsDetailList.AddItem(CreateApplyItem(i));
            }
        }
        else
        {
            ExcptionWindowShow(DogsGameDefines.SearchFailNoteText,false);
        }
    }

    /// <summary>
    /// The server takes the audit result as a code: 1 when the application is accepted and 2 when
    /// it is refused.
    /// </summary>
    private void FriendAppyDeal(bool isok,int userid)
    {

        if (isok)
        {
            NetControl.instance.netbase.AuditFriendApply(userid , 1);
        }
        else
        {
            NetControl.instance.netbase.AuditFriendApply(userid, 2);
        }
    }
    #endregion

    #region HasOneNewChat
	/// <summary>
	/// No badge is shown while the world-message view is already the current show state.
	/// </summary>
	public void HasOneChatNoteShow()
	{
        if (cur_showstate == SHOW_STATE.WMESSAGE_STATE)
            return;
		HasNewChatMsgIconOPClose(true);
	}
	
	/// <summary>
	/// Hides the badge and sets the chat board to label state 2 with process flag 2.
	/// WorldMessageOpenFun uses label state 1 with the same flag.
	/// </summary>
	public void CheckNewChatMsgClick(UIButton btn)
	{
		HasNewChatMsgIconOPClose(false);
		UIChatBroad.instance.Cur_LabelState = 2;
		UIChatBroad.instance.PROCESS_Flag = 2;
	}
	
	/// <summary>
	/// Showing is skipped when IsPGTalkSet is false, but hiding always runs, so the badge can still
	/// be cleared in that case.
	/// </summary>
	private void HasNewChatMsgIconOPClose(bool isshow)
	{
        if (isshow)
        {
            if (GameData.instance.IsPGTalkSet == false)
            {
                return;
            }
            HasOneNewChatNote.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
            HasOneNewChatNote.gameObject.SetActiveRecursively(isshow);
        }
        else
        {
            HasOneNewChatNote.gameObject.SetActiveRecursively(isshow);
        }
		
	}

    #endregion

    #region WorldMessage Window
    /// <summary>
    /// Finds and wires the chat badge and the world-message window. The badge starts hidden, and
    /// the scroller is only started when IsPGTalkSet is true.
    /// </summary>
    private void LoadWorldMessage()
    {
        HasOneNewChatNote = FindPanel("HasPrivateChat Window");

        SetButtonMedthod("HasPrivateChat Window", "HasPrivateChat", "CheckNewChatMsgClick");
        HasNewChatMsgIconOPClose(false);

        WorldMessageWindow = GameObject.Find("WorldMessage Window").GetComponent<UIPanel>();
        WMesg_Note = GameObject.Find("WMesg_NoteText").GetComponent<SpriteText>();

        SetButtonMedthod("WorldMessage Window", "WorldMessageBtn", "WorldMessageOpenFun");

        if (GameData.instance.IsPGTalkSet == true)
        {
            // The scroller starts through the polling coroutine, and later show/hide events of the
            // main UI toggle it through the delegate.
            StartCoroutine(SetWorldScroller());
            UIPrimierShowHideDelegate += EnAbleWMessageScroller;
        }
        else
        {
            // Here IsPGTalkSet is false, so EnAbleWMessageScroller returns at once and the window
            // is sent back directly. Setting the state to 1 also makes later enable calls return
            // early.
            this.EnAbleWMessageScroller(false);
            isworldscrolerractive = 1;
            WorldMessageWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
        }
        
    }

    /// <summary>
    /// Polls every 0.4 s until GameData reports the scroll data request has come back
    /// (MesgScr_requset_sign &gt; 0). Each wait starts a new coroutine instead of looping.
    /// </summary>
    IEnumerator SetWorldScroller()
    {
        yield return new WaitForSeconds(0.4f);
        // Set on the first tick, before the data check, so EnAbleWMessageScroller stops ignoring
        // calls from here on.
        AlreadySetUpScroll = true;
        if (GameData.instance.MesgScr_requset_sign <= 0)
        {
            StartCoroutine(SetWorldScroller());
        }
        else
        {
            wmessagescroll_pos = 1.0f;
            // State 0 means started but not yet shown, which StartStopWMessageScroller sets. Only
            // in that state is the strip brought forward automatically.
            if (isworldscrolerractive == 0)
            {
                EnAbleWMessageScroller(true);
            }
            
            // Any earlier refresh timer is cancelled first, so repeated set-ups never leave two
            // timers running.
            CancelInvoke("ScrolerGetDataTime");
            InvokeRepeating("ScrolerGetDataTime", DogsGameDefines.WorldMesgScrollerUpdataTime, DogsGameDefines.WorldMesgScrollerUpdataTime);
        }
    }

    /// <summary>
    /// isworldscrolerractive is 1 when shown and -1 when hidden. Each branch returns early if the
    /// strip is already in the target state, so repeated calls from the show/hide delegate are
    /// harmless.
    /// </summary>
    private void EnAbleWMessageScroller(bool isdisable)
    {

        if (!AlreadySetUpScroll)
            return;
        if (GameData.instance.IsPGTalkSet == false)
            return;
        if (isdisable)
        {
            if (isworldscrolerractive == 1)
            {
                return;
            }
            WorldMessageWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
           
            // IsUpdateScroll guards against starting a second ShowWMessageNote timer when the
            // strip is shown again.
            if (!IsUpdateScroll )
            {
                OPCloseShowMode(true);
            }
            isworldscrolerractive = 1;
        }
        else
        {
            if (isworldscrolerractive == -1)
            {
                return;
            }
            WorldMessageWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
            
            OPCloseShowMode(false);

            isworldscrolerractive = -1;
        }
    }

    /// <summary>
    /// Starts or stops the timer that rotates the displayed message. ShowWMessageNote runs at once
    /// and then every WMesgNoteTime seconds.
    /// </summary>
    private void OPCloseShowMode(bool opclose)
    {
        if (opclose)
        {
            IsUpdateScroll = true;
            InvokeRepeating("ShowWMessageNote", 0.0f, DogsGameDefines.WMesgNoteTime);
        }
        else
        {
            CancelInvoke("ShowWMessageNote");
            IsUpdateScroll = false;
        }
    }

    private void ScrolerGetDataTime()
    {
        NetControl.instance.netbase.GetMyBroadList(1);
    }

    /// <summary>
    /// Enabling marks the data as not yet received (-1), asks for the broadcast list and polls
    /// until it arrives. Disabling unhooks the delegate before hiding, so later UI show events
    /// cannot bring the strip back.
    /// </summary>
    private void StartStopWMessageScroller(bool isdisable)
    {
        if (isdisable)
        {
            GameData.instance.MesgScr_requset_sign = -1;
            NetControl.instance.netbase.GetMyBroadList(1);

            isworldscrolerractive = 0;
            StartCoroutine(SetWorldScroller());
            UIPrimierShowHideDelegate += EnAbleWMessageScroller;
        }
        else
        {
            isworldscrolerractive = 1;
            UIPrimierShowHideDelegate -= EnAbleWMessageScroller;
            EnAbleWMessageScroller(false);
            wmessagescroll_pos = -1f;
        }
    }

    /// <summary>
    /// Shows the next broadcast in round-robin order. IsCreatScrollMesg guards against re-entry and
    /// is cleared on each normal return path.
    /// </summary>
    private void ShowWMessageNote()
    {
        if (IsCreatScrollMesg == true)
        {
            return;
        }
        IsCreatScrollMesg = true;

		if (GameData.instance.MesgScrollerList == null || GameData.instance.MesgScrollerList.Count < 1)
		{
			IsCreatScrollMesg = false;
			return;
		}
		// Wraps the index when it has run past the list, which also covers a list that shrank
		// after a refresh. For example, with 3 messages the index goes 0, 1, 2 and then resets to
		// 0.
		if (WMesgCount >= GameData.instance.MesgScrollerList.Count)
		{
			WMesgCount = 0;
		}
        protocol.PtCntUserBroadInfo curBroadInfo = (protocol.PtCntUserBroadInfo)GameData.instance.MesgScrollerList[WMesgCount];
        WMesgCount++;
        // A sender ID of 0 is shown under the game's own name, with its content passed through
        // CheckSpechars. Other senders show their role name with the content as received.
        if (curBroadInfo.SendUserID == 0)
        {
           WMesg_Note.Text = DogsGameDefines.WorldMesg_RoleName_COLOR + DogsGameDefines.Game_Pro_User_Name + ": " +
                             DogsGameDefines.WorldMesg_COLOR + DataAnalysis.CheckSpechars(curBroadInfo.BroadContext);
		}
		else
		{
           WMesg_Note.Text = DogsGameDefines.WorldMesg_RoleName_COLOR + curBroadInfo.SendRoleName + ": " +
                        DogsGameDefines.WorldMesg_COLOR + curBroadInfo.BroadContext;
        }
		IsCreatScrollMesg= false;
    }
		
	public void WorldMessageOpenFun(UIButton btn)
	{
		if(UIChatBroad.instance == null)
		{
			return;
		}
		UIChatBroad.instance.Cur_LabelState = 1;
		UIChatBroad.instance.PROCESS_Flag = 2;
	}
	#endregion
	
	#region ExchangeDetailWindow
	/// <summary>
	/// The tutorial is triggered with the current show state and the new exchange state before the
	/// field changes.
	/// </summary>
	void ChangeExchangeState(Exchange_State state)
	{
		UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
		exchange_state = state;
	}

	/// <summary>
	/// Prepares the exchange window's fixed layout positions, list reference and note prefab. This
	/// must run before any exchange list is built.
	/// </summary>
	void LoadingExchangeInit()
	{
		IsExchangeInfoShow = false;
		loadExchangeContainerSource = true;
		collectGoodPosiList = new float[] { 0.0f, -3.94f, 94.53f, 193.20f, 290.46f };
		ExchangeGoodsEffectLogoPosi = new Vector3(-133.23f, 54.78f, -10f);
		ExchangeGoodLogoPosi = new Vector3(-271, 2.86f, -10f);		
		ExchangeScrollList = ExchangeDetailWindow.transform.Find("ExchangeDetail List").gameObject.GetComponent<UIScrollList>();
		ExchangeInfoResource = Resources.Load("New Prefab/Goods/Exchange_Resourse_Note");
		exchange_state = Exchange_State.Empty_State;
	}
	
	void ExchangeSetUpL2()
	{
		UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.ExchangeTitile;
		UIL2TypeWindow.instance.CurShowWindow = ExchangeDetailWindow.gameObject.GetComponent<UIPanel>();
		UIL2TypeWindow.instance.ColseButtonActionDele += ExchangeDetailCloseClick;
		// Tabs are created in the order of the "dog|item|cloth|furniture" names, so the indices
		// below follow it: 0 dog, 1 item, 2 cloth, 3 furniture.
		UIL2TypeWindow.instance.SetUpRadioButton(SetExchangRaidoSelectFunction, "dog|item|cloth|furniture", DogsGameDefines.ExchangeLabelText);
		Exchange_Good_rb = UIL2TypeWindow.instance.L2Type_rb[1];
		Exchange_Cloth_rb = UIL2TypeWindow.instance.L2Type_rb[2];
		Exchange_Furni_rb = UIL2TypeWindow.instance.L2Type_rb[3];
		Exchange_Dog_rb = UIL2TypeWindow.instance.L2Type_rb[0];
		UIL2TypeWindow.instance.L2WindowShow();
	}
	/// <summary>
	/// Ignores deselect events and re-selection of the tab already showing. Only a real change
	/// clears the list and rebuilds it.
	/// </summary>
	void SetExchangRaidoSelectFunction(IUIObject obj)
	{
		UIRadioBtn rb = (UIRadioBtn)obj;
		if (rb.Value == false || rb.name == CurrentExchangeSeletion)
		{
			return;
		}
		CurrentExchangeSeletion = rb.name;
		ExchangeScrollList.ClearList(true);
		CreatDiffExchangeItemBySeletion();
	}
	
	void CloseExchangeDetailFuction()
	{
		ExchangeScrollList.ClearList(true);
		// Clearing the stored selection lets the dog tab count as a change the next time the
		// window opens, so its list is built again.
		CurrentExchangeSeletion = string.Empty;
		Exchange_Dog_rb.Value = false;
		cur_showname = string.Empty;
		ChangeExchangeState(Exchange_State.Empty_State);
        ChangeShowState(SHOW_STATE.Empty_State);
	}
	
	void OpenExchangeDetailFucntion()
	{
		CheckUIFocus();
		ExchangeSetUpL2();
		StartCoroutine(ExchangeOpenSlowly());
		ChangeShowState(SHOW_STATE.Exchange_State);
		cur_showname = Exchange_Dog_rb.name;
	}
	
	/// <summary>
	/// Waits half a second before selecting the dog tab. The false-then-true toggle makes the
	/// selection register as a change even if the button was already on.
	/// </summary>
	IEnumerator ExchangeOpenSlowly()
	{
		yield return new WaitForSeconds(0.5f);
		Exchange_Dog_rb.Value = false;
		Exchange_Dog_rb.Value = true;
	}
	
	/// <summary>
	/// Each known tab unloads the collect-goods icon texture and loads the atlas it needs. Clothes
	/// use the clothes icon material and the other three use the goods material. An unknown name
	/// gives Empty_State and leaves textures unchanged.
	/// </summary>
	void CreatDiffExchangeItemBySeletion()
	{
		Exchange_State tempState;
		switch (CurrentExchangeSeletion)
		{
			case ("item"):
				tempState = Exchange_State.Exchange_Good;
				TextureManager.instance.UnloadTexOutSide("Icon_CollectGoods Material");
				TextureManager.instance.LoadTexture("Icon_Goods Material");
				break;
			case ("dog"):
				tempState = Exchange_State.Exchange_Dog;
				TextureManager.instance.UnloadTexOutSide("Icon_CollectGoods Material");
				TextureManager.instance.LoadTexture("Icon_Goods Material");
				break;
			case ("cloth"):
				tempState = Exchange_State.Exchange_Cloth;
				TextureManager.instance.UnloadTexOutSide("Icon_CollectGoods Material");
				TextureManager.instance.LoadTexture("Icon_Clothes Material");
				break;
			case ("furniture"):
				tempState = Exchange_State.Exchange_Furni;
				TextureManager.instance.UnloadTexOutSide("Icon_CollectGoods Material");
				TextureManager.instance.LoadTexture("Icon_Goods Material");
				break;
			default:
				tempState = Exchange_State.Empty_State;
				break;
		}
		// The state is set and the tab name stored before the list is built, so the list building
		// sees the new selection.
		ChangeExchangeState(tempState);
		cur_showname = CurrentExchangeSeletion;
		
		CreateExchangeList();

	}
	#endregion
}
