using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;
using System.Xml.Serialization;
using System;

public partial class UIHouse : UIBase 
{

    public void PlayerDetailBackFunction()
    {
        UIL2TypeWindow.instance.ShowHideChangeBtn(true);
        UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.PlayerDetailTitile;
        PlayerDetailFlag = DetailInfoFlag.InfoDetailShow;
        if (isChangePhoto)
        {
            ResetPlayerImage();
        }
#if !UNITY_EDITOR
        Input.imeCompositionMode = IMECompositionMode.Off;
#endif
        PlayerDetailProfileWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PM_SHOW);
        PlayerDetailDogsWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PM_SHOW);
        PlayerDetailChangeInfoWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PM_HIDE);
        ChangePlayerDetailState(UI_PLAYER_DETAIL_STATE.PlayerDetail_State);
    }

    public void DogsDetailChangeFun()
    {
        UIL2TypeWindow.instance.ShowHideBackBtn(true);
        UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.ChangeInfoTitile;
        DogsDetailFlag = DetailInfoFlag.InfoDetailChange;
        DogsDetailAttributeWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PM_HIDE);
        DogsDetailActionWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PM_HIDE);
        DogsChangeInfoWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PM_SHOW);
        DogsDetailMateWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PM_HIDE);
        DogsDetailNoMate.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PM_HIDE);
        GetChangeDogInfoOringalData();
    }

    public void DogsDetailBackFun()
    {
        UIL2TypeWindow.instance.ShowHideChangeBtn(true);
        UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.DogsDetailTitile;
        DogsDetailFlag = DetailInfoFlag.InfoDetailShow;
#if !UNITY_EDITOR
        Input.imeCompositionMode = IMECompositionMode.Off;
#endif
        DogsChangeInfoWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PM_HIDE);
        UIPanel panel = GameObject.Find("DogsDetailInfo").GetComponent<UIPanel>();
        panel.StartTransition(UIPanelManager.SHOW_MODE.PM_SHOW);
        UIPanel panel2 = DogsDetailAttributeWindow.uiPanelBase.GetComponent<UIPanel>();
        panel2.StartTransition(UIPanelManager.SHOW_MODE.PM_SHOW);
        DogsDetailActionWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PM_SHOW);
        DogsDetailNoMate.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PM_HIDE);
        DogsDetailMateWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PM_HIDE);
    }

    public void DogsDetailMateFun()
    {
        UIL2TypeWindow.instance.ShowHideChangeBtn(false);
        UIL2TypeWindow.instance.ShowHideBackBtn(false);
        UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.DogsDetailTitile;
        DogsDetailFlag = DetailInfoFlag.InfoMateDetail;
#if !UNITY_EDITOR
        Input.imeCompositionMode = IMECompositionMode.Off;
#endif
        DogsChangeInfoWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PM_HIDE);
        UIPanel panel = GameObject.Find("DogsDetailInfo").GetComponent<UIPanel>();
        panel.StartTransition(UIPanelManager.SHOW_MODE.PM_HIDE); 
        DogsDetailActionWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PM_HIDE);

        GameObject.Find("DogsDetailDivorceText").GetComponent<SpriteText>().Text = DogsGameDefines.DIVORCE_BTN_SHOW_TEXT;
        GameObject.Find("MateBtn_Visit_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Visit_Btn_Show_Text;
        UIButton but = GameObject.Find("DogsDetailDivorceBtn").GetComponent<UIButton>();
        but.scriptWithMethodToInvoke = this;
        but.methodToInvoke = "DogDivorceBtn";
        UIButton but1 = GameObject.Find("MateInfoDetailVisitBtn").GetComponent<UIButton>();
        but1.scriptWithMethodToInvoke = this;
        but1.methodToInvoke = "VisitMateHouse";

        
        if (GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).MarryState != 0)
        {
            UIPanel panel2 = DogsDetailAttributeWindow.uiPanelBase.GetComponent<UIPanel>();
            panel2.StartTransition(UIPanelManager.SHOW_MODE.PM_SHOW);
            NetControl.instance.netbase.GetMateInfo(newGameMain.instance.selectDogManager.dog_id);
            DogsDetailMateWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PM_SHOW);
        }
        else
        {
            UIPanel panel2 = DogsDetailAttributeWindow.uiPanelBase.GetComponent<UIPanel>();
            panel2.StartTransition(UIPanelManager.SHOW_MODE.PM_HIDE);
            GameObject.Find("DogsDetailNoMateNote").GetComponent<SpriteText>().Text = DogsGameDefines.DOGNOMATE;
            DogsDetailNoMate.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PM_SHOW);
        }
    }
    public void DogDivorceBtn(UIButton button)
    {
        UINoteWindow note = new UINoteWindow();
        note.note1 = DogsGameDefines.DISCOVICE_CONFIRM;
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = DivorceConfirm;
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }
    public void DivorceConfirm()
    {
        UIL2TypeWindow.instance.L2Type_rb[0].Value = false;
        UIL2TypeWindow.instance.L2Type_rb[0].Value = true;
        PtCntUserDogInfo srcdoginfo = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        NetControl.instance.netbase.DogBreakMarriage(srcdoginfo.UserDogID, srcdoginfo.MateUserID, srcdoginfo.MateUserDogID);
    }
    public void VisitMateHouse(UIButton button)
    {
        VisitRoleInfoHouse(GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).MateUserID);
    }

    public void SetMateDogInfo(PtCntUserDogInfo info)
    {
        GameObject.Find("DogsDetailMate_Name").GetComponent<SpriteText>().Text = info.NickName;
        GameObject.Find("DogsDetailMateAgeText").GetComponent<SpriteText>().Text = (GameTimeManager.instance.Local_Time - DateTime.Parse(info.GetTime)).Days + DogsGameDefines.Attribute_Days_SHOW_Text;
        UIStateToggleBtn gener = GameObject.Find("DogsDetailMateBoyOrGirl").GetComponent<UIStateToggleBtn>();
        int num = info.Gender == 1 ? 0 : 1;
        gener.SetState(num);
        DogsInfoConfig.DogInfo dog = DogsInfoConfig.instance.GetDogInfo(info.DogItemID);
        GameObject.Find("DogsDetailMate_Status").GetComponent<SpriteText>().Text = (info.MarryState == 0) ? DogsGameDefines.Attribute_Single_SHOW_Text : DogsGameDefines.Attribute_Married_SHOW_Text;
        GameObject.Find("DogsDetailMate_Size").GetComponent<SpriteText>().Text = DataAnalysis.GetDogSize((GameTimeManager.instance.Local_Time - DateTime.Parse(info.GetTime)).Days);
        GameObject.Find("DogsDetailMate_Blood").GetComponent<SpriteText>().Text = (info.NoFullBlood == 1) ? DogsGameDefines.DogsBloodTypeText : DogsGameDefines.DogsBloodPureTypeText;
        GameObject.Find("DogsDetailMate_Generation").GetComponent<SpriteText>().Text = DogsGameDefines.Gen_Show_Text.Replace("X", info.Generations.ToString());
        GameObject.Find("DogsDetailMate_Charm").GetComponent<SpriteText>().Text = info.C_Charm.ToString();
        GameObject.Find("DogsDetailMate_Health").GetComponent<SpriteText>().Text = info.Health.ToString();
        GameObject.Find("DogsDetailMate_Disc").GetComponent<SpriteText>().Text = dog.Describe;
        GameObject.Find("DogsDetailMate Maturity").GetComponent<UIProgressBar>().Value = (float)info.Maturity / (float)info.C_MaxMaturity;
        Texture2D new_texture2d = (Texture2D)Resources.Load("Image/Dogs/" + dog.DogName);
        SimpleSprite sprite_2 = GameObject.Find("DogsDetailMate_Image").GetComponent<SimpleSprite>();
        sprite_2.SetTexture(new_texture2d);
        sprite_2.Setup(77, 78, new Vector2(new_texture2d.width, new_texture2d.height), new Vector2(new_texture2d.width, new_texture2d.height));
        string loc_time = string.Empty;
        string marr_time = string.Empty;
        if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
        {
            loc_time = HelperTool.ComputeChineseBirth(info.GetTime);
            marr_time = HelperTool.ComputeChineseBirth(info.LastMarryTime);
        }
        else
        {
            loc_time = HelperTool.ComputeEnglishBirth(info.GetTime);
            marr_time = HelperTool.ComputeEnglishBirth(info.LastMarryTime);
        }
        GameObject.Find("DogsDetailMateBirth").GetComponent<SpriteText>().Text = loc_time;
        GameObject.Find("DogsDetailMate_MarryDate").GetComponent<SpriteText>().Text = DogsGameDefines.MARRY_DATE + marr_time;
        GameObject.Find("DogsDetailMate_MarryDays").GetComponent<SpriteText>().Text = DogsGameDefines.MARRY_DAYS + (GameTimeManager.instance.Local_Time - DateTime.Parse(info.LastMarryTime)).Days + DogsGameDefines.Attribute_Days_SHOW_Text;
        if (info.MarryState == 3)
        {
            GameObject.Find("DogsDetailMate_PregnancyInfo").GetComponent<SpriteText>().Text = DogsGameDefines.PREGNANCY_INFO;
            GameObject.Find("DogsDetailMate_MarryInfo").GetComponent<SpriteText>().Text = DogsGameDefines.DOG_MARRY_INFO;
            string str = string.Empty;
            if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
            {
                str = HelperTool.ComputeDetailChineseBirth(info.LastParturitionTime);
            }
            else
            {
                str = HelperTool.ComputeDetailEnglishBirth(info.LastParturitionTime);
            }
            GameObject.Find("DogsDetailMate_PregnancyTime").GetComponent<SpriteText>().Text = DogsGameDefines.PREGNANCY_TIME + str;
            if (info.FetationHealth > 50)
            {
                GameObject.Find("DogsDetailMate_PregnancyState").GetComponent<SpriteText>().Text = DogsGameDefines.Pregnancy_State + DogsGameDefines.Pregnancy_State_1;
            }
            else
            {
                GameObject.Find("DogsDetailMate_PregnancyState").GetComponent<SpriteText>().Text = DogsGameDefines.Pregnancy_State + DogsGameDefines.Pregnancy_State_2;
            }
        }
        else
        {
            GameObject.Find("DogsDetailMate_PregnancyInfo").GetComponent<SpriteText>().Text = DogsGameDefines.PREGNANCY_INFO;
            GameObject.Find("DogsDetailMate_MarryInfo").GetComponent<SpriteText>().Text = DogsGameDefines.DOG_MARRY_INFO;
            GameObject.Find("DogsDetailMate_PregnancyTime").GetComponent<SpriteText>().Text = string.Empty;
            GameObject.Find("DogsDetailMate_PregnancyState").GetComponent<SpriteText>().Text = DogsGameDefines.NO_PREGNANCY_INFO;

        }
    }

    public void AfterComitPalyerInfoPanelChange()
    {
        PlayerDetailBackFunction();
    }

    public void AfterComitDogInfoPanelChange()
    {
        DogsDetailBackFun();
    }

    void ChangeDogsForSave()
    {
        if (newGameMain.instance.curScene != newGameMain.GameScene._GAMEHOUSE)
        {
            return;
        }
        PtIntList oldlist = new PtIntList();
        bool exist = false;
        foreach (newGameMain.SceneDogs _dog_info in newGameMain.instance.dogList)
        {
            exist = false;
            for (int j = 0; j < dogselectlist.Count; j++ )
            {
                if (_dog_info.dog_ID == dogselectlist[j].dogid)
                {
                    exist = true;
                    break;
                }
            }
            if (!exist)
            {
                oldlist.Add(_dog_info.dog_ID);
            }
        }
        PtIntList newlist = new PtIntList();
        for (int i = 0; i < dogselectlist.Count; i++)
        {
            exist = false;
            foreach (newGameMain.SceneDogs _dog_info in newGameMain.instance.dogList)
            {
                if (_dog_info.dog_ID == dogselectlist[i].dogid)
                {
                    exist = true;
                    break;
                }
            }
            if (!exist)
            {
                newlist.Add(dogselectlist[i].dogid);
            }
        }
        NetControl.instance.netbase.TieAndUntieDog(oldlist, newlist);
    }

    void LoadingGameInfoWindowInit()
    {
        SellItemWindow = FindPanel("SellItemWindow");
        sell_num = (UITextField)HelperTool.FindChildGameObject(SellItemWindow.gameObject, "SellNumText").GetComponent("UITextField");
        sell_item_cost = (SpriteText)HelperTool.FindChildGameObject(SellItemWindow.gameObject, "SellText_txt").GetComponent("SpriteText");
        sell_item_pay_way = (UIStateToggleBtn)HelperTool.FindChildGameObject(SellItemWindow.gameObject, "SellByGoldOrDiamond").GetComponent("UIStateToggleBtn");
        sell_num.controlIsEnabled = false;
        sell_item_pay_way.controlIsEnabled = false;

        SetButtonMedthod("SellItemWindow", "AddSellNum", "SellItemWindowClick");
        SetButtonMedthod("SellItemWindow", "PlusSellNum", "SellItemWindowClick");
        sellprice = 0;
        sellnum = 0;
        max_sellnum = 0;
    }

    void SellMyGoods(bool isgold, int SellPrice, int max_num)
    {
        if ((isgold && sell_item_pay_way.StateNum == 0) || (!isgold && sell_item_pay_way.StateNum == 1))
        {
            sell_item_pay_way.ToggleState();
        }
        sell_item_cost.Text = SellPrice.ToString();
        sell_num.Text = 1 + string.Empty;
        sellprice = SellPrice;
        sellnum = 1;
        max_sellnum = max_num;
        UINoteWindow note = new UINoteWindow();
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = SellNoteComFirm;
        note.Add_Panel_Name = SellItemWindow.gameObject.name;
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    public void SellItemWindowClick(UIButton btn)
    {
        if (btn.name == "AddSellNum")
        {
            if (sellnum < max_sellnum)
            {
                ++sellnum;
            }
            sell_num.Text = sellnum.ToString();
            sell_item_cost.Text = (sellnum * sellprice).ToString();
        }
        else if (btn.name == "PlusSellNum")
        {
            if (sellnum > 1)
            {
                --sellnum;
            }
            sell_num.Text = sellnum.ToString();
            sell_item_cost.Text = (sellnum * sellprice).ToString();
        }
    }

    void SellNoteComFirm()
    {
        NetControl.instance.netbase.RecoveryGoods(OutOfDateGoodID, OutOfDateUnique, sellnum);
    }

    void CanNotUseGoods(string note)
    {
        ExcptionWindowShow(note, true);
    }

    public void ConsumeGoodsForSell(string unique, int backnum)
    {
        for (int i = 0; i < good_list.Count; i++)
        {
            IUIListObject listitem = good_list.GetItem(i);
            if (listitem.name == unique)
            {
                if (cur_showstate != SHOW_STATE.Daily_State)
                {
                    good_list.RemoveItem(i, true);
                }
                else
                {
                    int num = Convert.ToInt32(((SpriteText)HelperTool.FindChildGameObject(listitem.gameObject, "GoodCount").GetComponent("SpriteText")).Text);
                    num -= backnum;
                    if (num <= 0)
                    {
                        good_list.RemoveItem(i, true);
                    }
                    else
                    {
                        ((SpriteText)HelperTool.FindChildGameObject(listitem.gameObject, "GoodCount").GetComponent("SpriteText")).Text = num.ToString();
                    }
                }
                break;
            }
        }
    }

    public void RenewGoodsForRepair(string unique)
    {
        for (int i = 0; i < good_list.Count; i++)
        {
            IUIListObject listitem = good_list.GetItem(i);
            if (listitem.name == unique)
            {
                GameObject temp = HelperTool.FindChildGameObject(listitem.gameObject, "Good_TimeLimit");
                ((UIProgressBar)temp.GetComponent("UIProgressBar")).Value = 1;
                if ((cur_showstate == SHOW_STATE.Furniture_State) && (furniture_state != FURNITURE_STATE.Build_State))
                {
                    UIButton btn = (UIButton)HelperTool.FindChildGameObject(listitem.gameObject, "Good_Bg").GetComponent("UIButton");
                    btn.whenToInvoke = POINTER_INFO.INPUT_EVENT.PRESS;
                }
            }
        }
    }
    void ChangeMessageState(MESSAGE_STATE state)
    {
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
        message_state = state;
    }
    void LoadingMessageDetailWindow()
    {
        MessageDetailWindow = FindPanel("MessageDetail Window");
        MessageScrollList = GameObject.Find("MessageItem_List").GetComponent<UIScrollList>();
        if (newGameMain.instance.curScene != newGameMain.GameScene._FRIENDSHOUSE)
        {
            SetStateToggleMedthod("MessageWindowOpenBtn", MessageWindowOpenWindowBtnFunc);
        }
        Message_BG_L1 = Resources.Load("New Prefab/Goods/Message_BG_L1");
        FriendRequest = Resources.Load("New Prefab/public/FriendRequest");
        ReturnVisit = Resources.Load("New Prefab/public/ReturnVisit");
        MessageList = new Dictionary<int, UIListItemContainer>();
        EventList = new Dictionary<int, UIListItemContainer>();
        RecordList = new Dictionary<int, UIListItemContainer>();
        ConsumeList = new Dictionary<int, UIListItemContainer>();
        MateList = new Dictionary<int, UIListItemContainer>();
        message_index = 0;
        event_index = 0;
        record_index = 0;
        consume_index = 0;
        mate_index = 0;
        addevent_page_count = 0;
        addevent_page = new Stack<int>();
        MessageFlag = new bool[6];
        for (int i = 0; i < 6; i++)
        {
            MessageFlag[i] = false;
        }
        message_state = MESSAGE_STATE.Empty;

    }
    void MessageSetUpL2()
    {
        UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.MessageTitile;
        UIL2TypeWindow.instance.CurShowWindow = MessageDetailWindow.gameObject.GetComponent<UIPanel>();
        UIL2TypeWindow.instance.ColseButtonActionDele += CloseMessageDetailBtnFunc;
        UIL2TypeWindow.instance.SetUpRadioButton(MessageRadioButtonSelected, "Label_Event|Label_Consume|Label_Mate", DogsGameDefines.MessageLabelText);
        consume_rb = UIL2TypeWindow.instance.L2Type_rb[1];
        event_rb = UIL2TypeWindow.instance.L2Type_rb[0];
        mate_rb = UIL2TypeWindow.instance.L2Type_rb[2];

        UIL2TypeWindow.instance.L2WindowShow();
    }

    //显示消息交友窗口
    public void MessageWindowOpenWindowBtnFunc(IUIObject obj)
    {   
        if (MessageTbInitCount < 0)
        {
            MessageTbInitCount++;
            return;
        }

        var Message_State = (UIStateToggleBtn)obj;

        CheckUIFocus();
        MessageSetUpL2();
        ChangeShowState(SHOW_STATE.Message_State);

        cur_showname = event_rb.name;
        StartCoroutine(MessageStartSlowly());

    }

    System.Collections.IEnumerator MessageStartSlowly()
    {
        yield return new WaitForSeconds(0.5f);
        event_rb.Value = false;
        event_rb.Value = true;
    }

    //关闭消息交友窗口
    public void CloseMessageDetailBtnFunc(IUIObject btn)
    {
        MessageScrollList.ClearList(true);
        LoadPhotoManager.instance.OverTheEnumerator(message_photo_apply_id);
        ChangeMessageState(MESSAGE_STATE.Empty);
        ChangeShowState(SHOW_STATE.Empty_State);
        cur_showname = string.Empty;
        
    }

    System.Collections.IEnumerator WaiteForClearMessagePhoto()
    {
        yield return new WaitForSeconds(0.6f);
    }

    void MessageRadioButtonSelected(IUIObject obj)
    {
        UIRadioBtn radio_btn = (UIRadioBtn)obj;
        if (!radio_btn.Value)
        {
            return;
        }
        if (message_state != MESSAGE_STATE.Empty)
        {
            LoadPhotoManager.instance.OverTheEnumerator(message_photo_apply_id);
        }
        message_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();
        MessageScrollList.ClearList(true);
        ChangeMessageState((MESSAGE_STATE)(int)Enum.Parse(typeof(MESSAGE_STATE), radio_btn.name.Substring(6), false));
        cur_showname = obj.name;
        addevent_color = true;

        switch (message_state)
        {
            case MESSAGE_STATE.Message:
                MessageCreateMessage();
                break;
            case MESSAGE_STATE.Event:
                MessageCreateEvent();
                break;
            case MESSAGE_STATE.Record:
                MessageCreateRecord();
                break;
            case MESSAGE_STATE.Consume:
                MessageCreateConsume();
                break;
            case MESSAGE_STATE.Mate:
                MessageCreateMate();
                break;
            default:
                break;
        }
    }

    void MessageCreateMessage()
    {
        if (!MessageFlag[(int)message_state])
        {
            message_index = ClientMessageManager.instance.Message_Message.start_id;
            CreateMessageFunction();
            MessageFlag[(int)message_state] = true;
        }
        else
        {
            for (int i = 0, j = ClientMessageManager.instance.Message_Message.start_id; j <= ClientMessageManager.instance.Message_Message.max_id && i < DogsGameDefines.MESSAGE_UI_MAX_COUNT; j++)
            {
                if (ClientMessageManager.instance.Message_IsExistDictInfo(j) && MessageList.ContainsKey(j))
                {
                    MessageScrollList.AddItem(MessageList[j]);
                    i++;
                }
            }
        }
    }

    void CreateMessageFunction()
    {
        int i = 0;
        while (i < DogsGameDefines.MESSAGE_LOAD_COUNT && message_index <= ClientMessageManager.instance.Message_Message.max_id)
        {
            if (ClientMessageManager.instance.Message_IsExistDictInfo(message_index))
            {
                protocol.PtCntUserGameLogInfo info = ClientMessageManager.instance.Message_Message.message_list[message_index];
                UIListItemContainer item = CreateMessageItem(info);
                item.name = message_index.ToString();
                MessageScrollList.AddItem(item);
                MessageList.Add(message_index, item);
            }
            message_index++;
        }
    }


    UIListItemContainer CreateMessageItem(protocol.PtCntUserGameLogInfo log_info)
    {
        go = (GameObject)Instantiate(Message_BG_L1);
        UIListItemContainer go_item = go.GetComponent<UIListItemContainer>();
        SimpleSprite Message_PlayerImage = HelperTool.FindChildGameObject(go, "Message_PlayerImage").GetComponent<SimpleSprite>();
        Message_PlayerImage.SetTexture((log_info.RelatedGender == 1) ? Default_Boy_Image : Default_Girl_Iamge);
        Message_PlayerImage.Setup(92, 92, new Vector2(Default_Girl_Iamge.width, Default_Girl_Iamge.height), new Vector2(Default_Girl_Iamge.width, Default_Girl_Iamge.height));
        SpriteText go_time = HelperTool.FindChildGameObject(go, "Message_Time").GetComponent<SpriteText>();
        go_time.Text = DataAnalysis.GetMessageTime(log_info.LogTime);
        SpriteText Message_Lv = HelperTool.FindChildGameObject(go, "Message_BG_L1_Text").GetComponent<SpriteText>();
        Message_Lv.Text = log_info.RelatedLevel.ToString();
        SpriteText go_text = HelperTool.FindChildGameObject(go, "Message_Text").GetComponent<SpriteText>();
        UIButton Message_LvBtn = HelperTool.FindChildGameObject(go, "Message_BG_L1_Level").GetComponent<UIButton>();
        Message_LvBtn.scriptWithMethodToInvoke = this;
        Message_LvBtn.methodToInvoke = "ViewRoleInfoClick";
        Message_LvBtn.Data = log_info.RelatedUserID;
        Message_LvBtn.name = MessageDetailWindow.panelName;
        switch (log_info.LogContext)
        {
            case EnumGameLogContext.EGLC_SendCommentMe:
                go_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_Send_Comment_Me, log_info.LogParam);
                break;
            default:
                break;
        }
        return go_item;
    }


    public void AddMessageItem(protocol.PtCntUserGameLogInfo log_info)
    {
        if (MessageFlag[3])
        {
            UIListItemContainer itemcontainer = CreateMessageItem(log_info);
            itemcontainer.name = ClientMessageManager.instance.Message_Message.start_id.ToString();
            if (message_state == MESSAGE_STATE.Message)
            {
                MessageScrollList.InsertItem(itemcontainer, 0);
            }            
            MessageList.Add(ClientMessageManager.instance.Message_Message.start_id, itemcontainer);
        }
    }

    void MessageCreateEvent()
    {
        event_index = ClientMessageManager.instance.Event_Message.start_id;
        addevent_page_count = 0;
        addevent_page.Clear();
        addevent_page.Push(event_index);
        CreateEventFunction(10);
    }

    void CreateEventFunction(int num)
    {
        UIListItemContainer item;
        if (addevent_page_count == 0 && addevent_page.Count > 1)
        {
            item = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
            HelperTool.FindChildTransform(item.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.PRE_PAGE_TEXT;
            UIButton btn = HelperTool.FindChildTransform(item.gameObject, "ChartMoverBG").GetComponent<UIButton>();
            btn.scriptWithMethodToInvoke = this;
            btn.methodToInvoke = "AddEventPrevNextPage";
            btn.Data = -1;
            MessageScrollList.AddItem(item);
            addevent_color = !addevent_color;
        }
        addevent_page_count++;
        for (int i = 0; i < num; i++)
        {
            while (event_index <= ClientMessageManager.instance.Event_Message.max_id && !ClientMessageManager.instance.Event_IsExistDictInfo(event_index))
            {
                event_index++;
            }
            if (event_index > ClientMessageManager.instance.Event_Message.max_id)
            {
                break;
            }
            protocol.PtCntUserGameLogInfo info = ClientMessageManager.instance.Event_Message.message_list[event_index];
            item = CreateEventItem(info);
            item.name = event_index.ToString();
            SetMoverBGColorHelper(item.gameObject, "AddFriendMoverBG", addevent_color);
            MessageScrollList.AddItem(item);
            addevent_color = !addevent_color;
            event_index++;
        }
        if (addevent_page_count >= 3 && event_index <= ClientMessageManager.instance.Event_Message.max_id)
        {
            if (addevent_color)
            {
                item = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
                HelperTool.FindChildTransform(item.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
            }
            else
            {
                item = HelperTool.NewGameObject("New Prefab/Goods/HouseValue NextPage").GetComponent<UIListItemContainer>();
                HelperTool.FindChildTransform(item.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
            }
            UIButton btn = HelperTool.FindChildTransform(item.gameObject, "ChartMoverBG").GetComponent<UIButton>();
            btn.scriptWithMethodToInvoke = this;
            btn.methodToInvoke = "AddEventPrevNextPage";
            btn.Data = -2;
            MessageScrollList.AddItem(item);
            addevent_color = !addevent_color;
        }
    }
}
