/*
 * Drives two parts of the house screen: a parent-control settings page and the in-game mailbox.
 * The settings page swaps the scroller's items for one container of four toggle buttons whose
 * states come from GameData flags, and each toggle writes its flag back. For the mailbox,
 * LoadMaidBoxDetail must run first, because it binds the panels, text fields and buttons that
 * every later method dereferences. Opening the mailbox enters Receive state and requests the list,
 * clicking a row enters View state, and sending enters Send state. MailBoxToDefalutState returns
 * to Receive. CurrentSelectMailId, attachsendlist, IsUsingFriendList and the field go are shared
 * across these calls.
 */
#pragma warning disable 414
using UnityEngine;
using System;
using System;
using System.Collections.Generic;
using System.Xml.XPath;

public partial class  UIHouse : UIBase
{
	private void Click_ParentControl()
	{
		// StateToggle_Setting returns early until this counter passes 4 and only calls
		// GetNoteByBtn once it passes 8, so resetting it here restarts that count for every
		// freshly built page.
		control_toggler_count = 0;
		issettingneedback = true;
		// The flags are read before the page is built and turned into toggle states by
		// FromVtypeToStateNum (true gives 1, false gives 0); they are applied only after the
		// container is in the scroller.
		int mail_state 	= FromVtypeToStateNum(GameData.instance.IsPGMailBox);
		int talk_state 	= FromVtypeToStateNum(GameData.instance.IsPGTalkSet);
		int money_state 	= FromVtypeToStateNum(GameData.instance.IsPGMoneySet);
		int twitter_state 	= FromVtypeToStateNum(GameData.instance.Istwitter);
		// The current items are copied into SettingNormorList before ClearList(false) empties the
		// scroller, so references to them are kept while the parent-control page is shown.
		SettingNormorList.Clear();
		for(int i=0;i<SettingScroller.Count;i++)
		{
			SettingNormorList.Add(SettingScroller.GetItem(i));
		}
		
		SettingScroller.ClearList(false);
		UIL2TypeWindow.instance.ShowHideBackBtn(true);
		// The container is created from a resource path, and its children are found by name; those
		// names must match the strings StateToggle_Setting compares against.
		GameObject go = HelperTool.NewGameObject("New Prefab/public/ParentControlContainer");
		mail_tb = HelperTool.FindChildGameObject(go,"MailBox_btn").GetComponent<UIStateToggleBtn>();
		mail_tb.Text = DogsGameDefines.Parent_MailBox_Fun_Text;
		talk_tb = HelperTool.FindChildGameObject(go,"Talk_btn").GetComponent<UIStateToggleBtn>();
		talk_tb.Text = DogsGameDefines.Parent_Talk_Fun_Text;
		
		
		money_tb = HelperTool.FindChildGameObject(go,"Money_btn").GetComponent<UIStateToggleBtn>();
		money_tb.Text = DogsGameDefines.BigMoneyLimited_Btn_Show_Text;
		money_tb = HelperTool.FindChildGameObject(go,"Money_btn").GetComponent<UIStateToggleBtn>();
		money_tb.Text = DogsGameDefines.BigMoneyLimited_Btn_Show_Text;
		twitter_btn = HelperTool.FindChildGameObject(go,"twitter_btn").GetComponent<UIStateToggleBtn>();
		twitter_btn.Text = DogsGameDefines.SettingImageFunctionName;
		
			// All four buttons share one handler, which tells them apart only by GameObject name.
			mail_tb.SetValueChangedDelegate(StateToggle_Setting); 
			talk_tb.SetValueChangedDelegate(StateToggle_Setting);
			money_tb.SetValueChangedDelegate(StateToggle_Setting);
			twitter_btn.SetValueChangedDelegate(StateToggle_Setting);
			
		SettingScroller.AddItem(go.GetComponent<UIListItemContainer>());
		mail_tb.SetToggleState(mail_state);
		talk_tb.SetToggleState(talk_state);
		money_tb.SetToggleState(money_state);
		twitter_btn.SetToggleState(twitter_state);


	}//Click_ParentControl

	/// <summary>
	/// Uses the same save-then-clear pattern as Click_ParentControl, but shows a single text item
	/// holding the product list text.
	/// </summary>
	private void Click_ProductList()
	{
		issettingneedback = true;
		SettingNormorList.Clear();
		for(int i=0;i<SettingScroller.Count;i++)
		{
			SettingNormorList.Add(SettingScroller.GetItem(i));
		}
		
		SettingScroller.ClearList(false);
		UIL2TypeWindow.instance.ShowHideBackBtn(true);
		GameObject go = HelperTool.NewGameObject("New Prefab/MainHouseUI/SettingDetailText");
		go.transform.FindChild("SettingText1").GetComponent<SpriteText>().Text = DogsGameDefines.Game_ProList_Text;
		SettingScroller.AddItem(go.AddComponent<UIListItemContainer>());
	}
	
	private void SettingLogOutClickFunction()
	{
		LogoutFuctionComfirm();
	}
	
	private void SettingMarkFunction()
	{
		VersionInterface.Mark("itms-apps://ax.itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=APP_STORE_ID");
	}
	

	

		
	/// <summary>
	/// Shared value-changed handler for the four parent-control toggles. Example: after a reset,
	/// calls one to four return at once, calls five to eight apply the state, and from the ninth
	/// call on GetNoteByBtn also runs with whether the button is now on. The cast throws if obj is
	/// not a UIStateToggleBtn, and the button's parent must carry a UISlider, whose value mirrors
	/// the state as 0 or 1.
	/// </summary>
	public void StateToggle_Setting (IUIObject obj)
	{
		control_toggler_count++;
		if(control_toggler_count <=4)
			return;
		
		UIStateToggleBtn switcher = (UIStateToggleBtn)obj;
		if(control_toggler_count > 8)
		    GetNoteByBtn(obj.name,switcher.StateNum == 1);

		switch (switcher.StateNum)
		{
			// The twitter flag is written directly to GameData, while mail, talk and money go
			// through their helpers.
			case 0 : // Off State
				switcher.transform.parent.GetComponent<UISlider>().Value = 0.0f;
				if(switcher.name == "MailBox_btn")
					OpCloseMailFunByParent(false);
				if(switcher.name == "Talk_btn")
					OpCloseTalkFunByParent(false);
				if(switcher.name == "Money_btn")
					OpCloseMoneyLimitedParent(false);
			    if(switcher.name == "twitter_btn")
					GameData.instance.Istwitter =  false;
				break;
				
			case 1 : // On State
				if(switcher.name == "Money_btn")
					OpCloseMoneyLimitedParent(true);
				
				switcher.transform.parent.GetComponent<UISlider>().Value = 1.0f;
				if(switcher.name == "MailBox_btn")
					OpCloseMailFunByParent(true);
				if(switcher.name == "Talk_btn")
					OpCloseTalkFunByParent(true);

					
      		    if(switcher.name == "twitter_btn")
					GameData.instance.Istwitter =  true;
				break;
		}
	}
	
	private int FromVtypeToStateNum(bool on)
	{
		if(on)
			return 1;
		
		return 0;
	}
	
	/// <summary>
	/// Both branches return early when IsPGTalkSet already equals op. This matters because adding
	/// EnAbleWMessageScroller with += a second time would register it twice. When enabling, the
	/// flag is set before the scroller starts; when disabling, the scroller stops before the flag
	/// is cleared.
	/// </summary>
	private void OpCloseTalkFunByParent(bool op)
	{

		if(op)
		{
			if(GameData.instance.IsPGTalkSet == op)
				return;
			GameData.instance.IsPGTalkSet = op;
			StartStopWMessageScroller(op);
			UIPrimierShowHideDelegate += EnAbleWMessageScroller;
		}	
		else 
		{
			if(GameData.instance.IsPGTalkSet == op)
				return;
			StartStopWMessageScroller(op);
			UIPrimierShowHideDelegate -= EnAbleWMessageScroller;
			GameData.instance.IsPGTalkSet = op;
		}
		


	}

	/// <summary>
	/// The order differs by branch. When enabling, IsPGMailBox must be true before
	/// HasNewMailIconOPClose runs, because that method refuses to show the icon while the flag is
	/// false; the icon then follows HasUnReadMail. When disabling, the icon is hidden first and the
	/// flag is cleared after.
	/// </summary>
	private void OpCloseMailFunByParent(bool op)
	{		
		if(op)
		{
			GameData.instance.IsPGMailBox = op;
			HasNewMailIconOPClose(GameData.instance.HasUnReadMail);
		}
		else
		{
			HasNewMailIconOPClose(op);
			GameData.instance.IsPGMailBox = op;
		}
	}

	/// <summary>
	/// Stores op in IsPGMoneySet.
	/// </summary>
	private void OpCloseMoneyLimitedParent(bool op)
	{		
		if(op)
		{
			GameData.instance.IsPGMoneySet = op;
		}
		else
		{
			GameData.instance.IsPGMoneySet = op;
			
		}
	}
	
	
	
	
	/// <summary>
	/// The tutorial is told the current show state and the new mailbox state as ints before the
	/// state changes. Code that assigns mailbox_state directly skips this trigger.
	/// </summary>
	private void ChangeMailBoxState(MailBoxState state)
	{

		UITutorial.instance.TutorialTrigger((int)cur_showstate,(int)state);
		mailbox_state = state;
	}
	

	/// <summary>
	/// Backed by mailboxstate. Setting Receive_State turns IsRefreshMood on for the mail list, and
	/// any other state turns it off.
	/// </summary>
	private MailBoxState mailbox_state
	{
		get{return mailboxstate;} 
		set{
			mailboxstate = value;
		if(mailboxstate == MailBoxState.Receive_State)
			My_Mail_View_List.IsRefreshMood = true;
		else
			My_Mail_View_List.IsRefreshMood = false;
			}
	}
	
	
	
	
	/// <summary>
	/// One-time setup for the mailbox. It clears the per-session fields to -1, empty or false,
	/// loads the row and selection templates that later Instantiate calls copy, and finds the
	/// panels, lists and text fields by name. It then wires the focus, validation and length limits
	/// onto the send fields and routes every mailbox button to MailBoxDetailBtnClick.
	/// </summary>
	private void LoadMaidBoxDetail()
	{

		mailcontext = string.Empty;
		mailtitle = string.Empty;
		mailreceiver = string.Empty;
		mailreceiver_id = -1;
		CurrenRequsetStartID = -1;
		CurrentShowEndID = -1;
		CurrentSelectMailId = -1;
		IsTopItemBGLight = false;
		IsUsingFriendList = false;
		HastakeThisAttacth = false;
		
		attachsendlist = new protocol.PtCntMailAttachSendList();
		
		receive_mail_mover1 = Resources.Load("New Prefab/mail_box/MailBoxDetail Mover1");
		receive_mail_mover2 = Resources.Load("New Prefab/mail_box/MailBoxDetail Mover2");
		
		selectfriendsendmover = Resources.Load("New Prefab/mail_box/SendMailSelectionFriend Mover");
		selectattachsendmover = Resources.Load("New Prefab/mail_box/SendMailSelectionGood Mover");
		MailBoxDetail_Window = FindPanel("MailBoxDetail Window");
		MailBoxDetailReceive_Window = FindPanel("MailBoxDetailReceive Window");
		MailBoxDetailSend_Window = FindPanel("MailBoxDetailSend Window");
		MailBoxDetailView_Window = FindPanel("MailBoxDetailView Window");
		
		My_Mail_View_List = GameObject.Find("MailBoxDetail List").GetComponent<MyScrollList>();
		My_Mail_View_List.SetReleaseUpdateDelegate(MailBoxReleaseToUpdate);
		MailBoxDetail_List = FindScrollList("MailBoxDetailReceive Window","MailBoxDetail List");
		
		Mail_Box_Toggler = FindStateToggleBtn("MailBoxOpenBtn");
		// The toggler takes no input; ShowHideNewMailIcon uses its state 1 or 0 as an unread-mail
		// indicator.
		Mail_Box_Toggler.controlIsEnabled = false;
		
		MailBoxDetailSelection_Window = GameObject.Find("MailBoxDetailSelection Window");
		little_trangle = GameObject.Find("little trangle");
		MailBoxDetail_SlectList = FindScrollList("MailBoxDetailSelection Window","MailBoxDetail SlectList");
		MailBoxSendTitle_tf = HelperTool.FindChildGameObject(MailBoxDetailSend_Window.gameObject,"MailBoxSendTitle").GetComponent<UITextField>();
		
		MailBoxSendReceiver_tf = HelperTool.FindChildGameObject(MailBoxDetailSend_Window.gameObject,"MailBoxSendReceiver").GetComponent<UITextField>();
		
		MailBoxSendContext_tf = HelperTool.FindChildGameObject(MailBoxDetailSend_Window.gameObject,"MailBoxSendContext").GetComponent<UITextField>();
		
		MailBoxSend_Letterlimited_tx = HelperTool.FindChildGameObject(MailBoxDetailSend_Window.gameObject,"MailBoxSend_Letterlimited").GetComponent<SpriteText>();

		MailBoxSend_CostDiamond_tx = HelperTool.FindChildGameObject(MailBoxDetailSend_Window.gameObject,"MailBoxSend_CostDiamond").GetComponent<SpriteText>();
		
		MailBoxSendContext_tf.data = -1;
		MailBoxSendContext_tf.SetFocusDelegate(MailBoxFocusOnInput);
		MailBoxSendContext_tf.SetLoseFocusDelegate(MailBoxLostFocusInput);
		// Only the context field gets a validation delegate while typing; title and receiver rely
		// on maxLength.
		MailBoxSendContext_tf.AddValidationDelegate(MailBoxWihleInputing);
		MailBoxSendContext_tf.maxLength = DogsGameDefines.MailBox_Context_LETTER_LIMITED;
		
		MailBoxSendTitle_tf.data = -1;
		MailBoxSendTitle_tf.SetFocusDelegate(MailBoxFocusOnInput);
		MailBoxSendTitle_tf.SetLoseFocusDelegate(MailBoxLostFocusInput);
		MailBoxSendTitle_tf.maxLength = DogsGameDefines.MailBox_Titile_LETTER_LIMITED;
	
		MailBoxSendReceiver_tf.data = -1;
		// The receiver field cannot be edited. A receiver is chosen from the friend list, which
		// fills this text and mailreceiver_id, and until then it shows the select-receiver prompt.
		MailBoxSendReceiver_tf.controlIsEnabled = false;
		MailBoxSendReceiver_tf.SetFocusDelegate(MailBoxReceiverLostFocusInput);
		MailBoxSendReceiver_tf.SetLoseFocusDelegate(MailBoxLostFocusInput);
		MailBoxSendReceiver_tf.maxLength = DogsGameDefines.MailBox_ReceiveName_LETTER_LIMITED;
		MailBoxSendReceiver_tf.Text = DogsGameDefines.MailBox_Select_Receiver_Text;
		
		MailBoxViewTitle_tx = HelperTool.FindChildGameObject(MailBoxDetailView_Window.gameObject,"MailBoxViewTitle").GetComponent<SpriteText>();
		MailBoxViewContext_tx = HelperTool.FindChildGameObject(MailBoxDetailView_Window.gameObject,"MailBoxViewContext").GetComponent<SpriteText>();
		MailBoxViewAttacthName_tx = HelperTool.FindChildGameObject(MailBoxDetailView_Window.gameObject,"MailBoxViewAttacthName").GetComponent<SpriteText>();

		// Each button name given here must match a case in MailBoxDetailBtnClick, which switches
		// on obj.name.
		SetButtonMedthod("MailBoxDetail Window","MailBoxDetailCloseBtn","MailBoxDetailBtnClick");
		SetButtonMedthod("MailBox Window","MailBox_Btn","MailBoxDetailBtnClick");
		SetButtonMedthod("MailBoxDetailReceive Window","MailBoxSendMailBtn","MailBoxDetailBtnClick");
		SetButtonMedthod("MailBoxDetailSend Window","MailBoxSendBackBtn","MailBoxDetailBtnClick");
		SetButtonMedthod("MailBoxDetailSend Window","MailBoxSendInsertFriendBtn","MailBoxDetailBtnClick");
		SetButtonMedthod("MailBoxDetailSend Window","MailBoxSendPostBtn","MailBoxDetailBtnClick");
		SetButtonMedthod("MailBoxDetailSend Window","MailBoxiSendAttachmentBtn","MailBoxDetailBtnClick");
		SetButtonMedthod("MailBoxDetailView Window","MailBoxViewAttacth","MailBoxDetailBtnClick");
		SetButtonMedthod("MailBoxDetailView Window","MailBoxViewDeleteBtn","MailBoxDetailBtnClick");
		SetButtonMedthod("MailBoxDetailView Window","MailBoxViewReplyBtn","MailBoxDetailBtnClick");
		SetButtonMedthod("MailBoxDetailView Window","MailBoxDetailViewBackBtn","MailBoxDetailBtnClick");

		Send_Attach_Btn = GameObject.Find("MailBoxiSendAttachmentBtn");
		View_Attach_Btn = GameObject.Find("MailBoxViewAttacth");
		// Assigned through the property rather than ChangeMailBoxState, so no tutorial trigger
		// fires and list refresh is off.
		mailbox_state = MailBoxState.Empty_State;
		
		Has_NewMailWindow = FindPanel("HasNewMail Window");
		SetButtonMedthod("HasNewMail Window","HasNewMailClick","CheackNewMailClick");
		
		// The toggler and the popup reflect HasUnReadMail from the start, and the popup stays
		// hidden if IsPGMailBox is false.
		ShowHideNewMailIcon(GameData.instance.HasUnReadMail);
		HasNewMailIconOPClose(GameData.instance.HasUnReadMail);
	}
	
	/// <summary>
	/// Shows the new-mail popup only when IsPGMailBox is on. Example: HasUnReadMail is true but
	/// IsPGMailBox is false, so the window is deactivated and no transition starts. Hiding always
	/// just deactivates it.
	/// </summary>
	private void HasNewMailIconOPClose(bool isshow)
	{
		if(isshow)
		{
			if(!GameData.instance.IsPGMailBox)
			{
				Has_NewMailWindow.gameObject.SetActiveRecursively(false);
				return;
			}
		
			Has_NewMailWindow.gameObject.SetActiveRecursively(isshow);
			Has_NewMailWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.NO_MOVE_ACTIVATE);			
		}	
		else 
		{
			Has_NewMailWindow.gameObject.SetActiveRecursively(isshow);
		}				
	}


	/// <summary>
	/// Updates the unread indicators only in the house or backyard scene and only while the mailbox
	/// is closed (Empty_State); otherwise the call does nothing.
	/// </summary>
	public void HasNewUnreadMail()
	{
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE ||
			newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
		{
			if(mailbox_state == MailBoxState.Empty_State)
			{
				ShowHideNewMailIcon(GameData.instance.HasUnReadMail);
				HasNewMailIconOPClose(GameData.instance.HasUnReadMail);
			}
		}

	}
	
	/// <summary>
	/// Follows the same opening sequence as the MailBox_Btn case but without the IsPGMailBox check;
	/// the popup that raises this click is only shown while that flag is on.
	/// </summary>
	public void CheackNewMailClick(IUIObject obj)
	{
		HasNewMailIconOPClose(false);
		TextureManager.instance.LoadTexture("Icon_Goods Material");
		OpenMailBoxFucntion();
		MailBoxSetUpL2();
		ChangeShowState(SHOW_STATE.MailBoxState);
		cur_showname = obj.name;
	}


	private void ShowHideNewMailIcon(bool isshow)
	{
		if(isshow)
			Mail_Box_Toggler.SetState(1);
		else 
			Mail_Box_Toggler.SetState(0);
	}


//L2Set
	private void MailBoxSetUpL2()
	{
		UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.MailBoxDetailTitile;
		UIL2TypeWindow.instance.CurShowWindow =  MailBoxDetail_Window.gameObject.GetComponent<UIPanel>();
		
		UIL2TypeWindow.instance.AddL2CloseDele(CloseMailBoxFucntion);
		UIL2TypeWindow.instance.AddL2ChangeDele(SendMailBtnFunction);
		UIL2TypeWindow.instance.AddL2BackDele(MailBoxToDefalutState);
		UIL2TypeWindow.instance.SetUpRadioButton();
		UIL2TypeWindow.instance.ShowHideChangeBtn(true);
		UIL2TypeWindow.instance.L2WindowShow();
	
	}
	
	
	/// <summary>
	/// Adds one row per friend. FriendUserID is stored in the button's Data and read back as an int
	/// by MailSendSelectReceiverClick, which is called by the name in methodToInvoke, so that
	/// string must match the method. The image size uses the girl image's dimensions for both
	/// genders.
	/// </summary>
	private void CreatSendMailSelectFriendList()
	{
		foreach(protocol.PtCntUserFriendInfo info in GameData.instance.FriendList.Values)
		{
			GameObject go_container = Instantiate(selectfriendsendmover) as GameObject;
			UIListItemContainer uic = go_container.GetComponent<UIListItemContainer>();
			SimpleSprite image = HelperTool.FindChildGameObject(uic.gameObject,"SendMailSelectFriend").GetComponent("SimpleSprite") as SimpleSprite;
			image.SetTexture(info.Gender == 1?Default_Boy_Image:Default_Girl_Iamge);
			image.Setup(86,86,new Vector2(Default_Girl_Iamge.width,Default_Girl_Iamge.height),new Vector2(Default_Girl_Iamge.width,Default_Girl_Iamge.height));
			
			UIButton btn = HelperTool.FindChildGameObject(uic.gameObject,"SendMailSelectFriendItem").GetComponent("UIButton") as UIButton;
			SpriteText text = HelperTool.FindChildGameObject(uic.gameObject,"SendMailSelectFriendName").GetComponent("SpriteText") as SpriteText;
			text.Text = info.RoleName;
			btn.Data = info.FriendUserID;
			btn.scriptWithMethodToInvoke = this;
			btn.methodToInvoke = "MailSendSelectReceiverClick";
			MailBoxDetail_SlectList.AddItem(uic);			
			
		}//foreach
		
	}//CreatSendMailSelectFriendList
	
	
	
	/// <summary>
	/// Goods whose id is not in the GoodsManager dictionary get no row. The button's name is set to
	/// the item's UniqueID so that the click handler can pass it on, and the icon is created into
	/// the shared field go and parented under the row.
	/// </summary>
	private void CreatSendMailSelectAttacth()
	{
		foreach(protocol.PtCntUserGoodsInfo info in GameData.instance.RoleInfo.GoodsBag)
		{
			if(!GoodsManager.instance.Good_IsExistDictInfo(info.GoodsID))
				continue;
			
			GoodsManager.GoodItem gooditem = GoodsManager.instance.Good_GetDictInfo(info.GoodsID);
			GameObject go_container = Instantiate(selectattachsendmover) as GameObject;
			
			UIListItemContainer uic = go_container.GetComponent<UIListItemContainer>();
			string go_adname = "New Prefab/Goods/" + gooditem.Icon.ToLower();
			go  = HelperTool.NewGameObject(go_adname);
			UIButton btn = HelperTool.FindChildGameObject(uic.gameObject,"SendMailSelectGoodItem").GetComponent("UIButton") as UIButton;
			
			btn.scriptWithMethodToInvoke = this;
			btn.methodToInvoke = "MailSendSelectAttatchClick";
			btn.Data = gooditem.GoodsID;
			btn.name = info.UniqueID;
			go.transform.gameObject.layer = 8;//IgnoreRaycast
			go.transform.parent = uic.transform;
			go.transform.localPosition = new Vector3(0,0,-11);
			MailBoxDetail_SlectList.AddItem(uic);
		}//foreach
		
	}//CreatSendMailSelectAttacth
	
	
	/// <summary>
	/// btn.Data must hold a boxed int; any other type makes the cast throw.
	/// </summary>
	public void MailSendSelectReceiverClick(UIButton btn)
	{
		MailSendSelectReceiverFuction((int)btn.Data);
	}//MailSendSelectReceiverClick
	
	public void MailSendSelectAttatchClick(UIButton btn)
	{
		MailSendSelectAttatchFunction((int)btn.Data,btn.name);
	}//MailSendSelectAttatchClick
	
	
	/// <summary>
	/// id must be a key of FriendList. Choosing a friend fills the receiver text and
	/// mailreceiver_id, then closes the selection panel.
	/// </summary>
	private void MailSendSelectReceiverFuction(int id)
	{
		protocol.PtCntUserFriendInfo info = GameData.instance.FriendList[id];
		MailBoxSendReceiver_tf.Text = info.RoleName;
		mailreceiver_id = info.FriendUserID;
		OpCloseSelectReceiveFriendFuction(false);
	}//MailSendSelectReceiverFuction
	
	
	/// <summary>
	/// For a known goods id, adds a one-unit attachment and puts its icon under the send button.
	/// The icon is named SendAttacthItem so that ClearSelcetAttachFunction can find it by name. The
	/// cost text is updated and the selection closes. An unknown id instead calls
	/// InsertAttacthShowFuction, which toggles the selection panel.
	/// </summary>
	private void MailSendSelectAttatchFunction(int id,string unqueid)
	{
		GoodsManager.GoodItem gooditem = new GoodsManager.GoodItem();
	
		if(GoodsManager.instance.Good_GetDictInfo(id,out gooditem))
		{
			
			protocol.PtCntMailAttachSendInfo attach_send_info = new protocol.PtCntMailAttachSendInfo();
			attach_send_info.GoodsID = id;
			attach_send_info.UniqueID = unqueid;
			attach_send_info.Num = 1;
			
			attachsendlist.Add(attach_send_info);
			string go_adname = "New Prefab/Goods/" + gooditem.Icon.ToLower();
			go  = HelperTool.NewGameObject(go_adname);
			go.transform.gameObject.layer = 8;//IgnoreRaycast
			go.transform.parent = Send_Attach_Btn.transform;
			go.transform.localPosition = new Vector3(0,0,-15);
			go.name = "SendAttacthItem";
			
			// String concatenation with an int: the note text followed by "1";
			// ClearSelcetAttachFunction writes the same note followed by "0".
			MailBoxSend_CostDiamond_tx.Text = DogsGameDefines.MailBox_LeftLetters_Note1 + 1;
			OpCloseSelectAttachFuction(false);
			
		}
		
		else 
		{
			InsertAttacthShowFuction();
		}

	}//MailSendSelectAttatchFunction
	
	
	/// <summary>
	/// GameObject.Find returns one active object named SendAttacthItem, and the viewed-mail icon
	/// uses the same name. The attachment list is emptied regardless of whether an object was
	/// found.
	/// </summary>
	private void ClearSelcetAttachFunction()
	{
		GameObject go_sendattacth = GameObject.Find("SendAttacthItem");
		DestroyObject(go_sendattacth);
		attachsendlist.Clear();
	    MailBoxSend_CostDiamond_tx.Text = DogsGameDefines.MailBox_LeftLetters_Note1 + 0;
	}//ClearSelcetAttachFunction
	
	/// <summary>
	/// Opening rebuilds the friend rows from scratch, and closing moves the panel to y 1000 instead
	/// of deactivating it. IsUsingFriendList is set here and by the attachment panel alike, so it
	/// means the shared selection panel is open.
	/// </summary>
	public void OpCloseSelectReceiveFriendFuction(bool isshow)
	{
		if(isshow)
		{
			IsUsingFriendList = true;
			MailBoxDetail_SlectList.ClearList(true);
			MailBoxDetailSelection_Window.transform.localPosition = new Vector3(0,32,-50);
		    little_trangle.transform.localPosition = new Vector3(200,57,-5);
		    CreatSendMailSelectFriendList();
			
		}
		else
		{
			IsUsingFriendList = false;
			MailBoxDetailSelection_Window.transform.localPosition = new Vector3(0,1000,-50);
			little_trangle.transform.localPosition = new Vector3(0,57,-5);
		    MailBoxDetail_SlectList.ClearList(true);
		}

	}
	
	
	/// <summary>
	/// Opening first clears any chosen attachment and its icon, so each selection round starts from
	/// an empty attachsendlist and adds at most one item.
	/// </summary>
	public void OpCloseSelectAttachFuction(bool isshow)
	{
		if(isshow)
		{
			
			IsUsingFriendList = true;
		    ClearSelcetAttachFunction();
		    MailBoxDetail_SlectList.ClearList(true);
			MailBoxDetailSelection_Window.transform.localPosition = new Vector3(0,-55,-50);
		    little_trangle.transform.localPosition = new Vector3(300,57,-5);
		    CreatSendMailSelectAttacth();
			
		}
		else
		{
			IsUsingFriendList = false;
			MailBoxDetailSelection_Window.transform.localPosition = new Vector3(0,1000,-50);
			little_trangle.transform.localPosition = new Vector3(0,57,-5);
	       MailBoxDetail_SlectList.ClearList(true);
		}

	}
	
	
	/// <summary>
	/// Dispatches every mailbox button by GameObject name. MailBox_Btn does nothing while
	/// IsPGMailBox is false, and MailBoxViewAttacth only requests a claim while HastakeThisAttacth
	/// is false.
	/// </summary>
	public void MailBoxDetailBtnClick(IUIObject obj)
	{
		switch(obj.name)
		{
			case "MailBoxSendMailBtn":
			      OpenSendMailFunction(false,CurrentSelectMailId);
			break;
						
			case "MailBoxDetailCloseBtn":			     
			      CloseMailBoxFucntion();
			break;
			
			case "MailBox_Btn":
				  if(!GameData.instance.IsPGMailBox)
				        return;
				  TextureManager.instance.LoadTexture("Icon_Goods Material");
			      OpenMailBoxFucntion();
				  MailBoxSetUpL2();
				  ChangeShowState(SHOW_STATE.MailBoxState);	
				  cur_showname = obj.name;			      
			break;
			
			case "MailBoxSendBackBtn":
			      MailBoxToDefalutState();
				  ClearSendMailInfo();
				  MailBoxDetail_List.ScrollListTo(0);
			break;					
			
			case "MailBoxSendInsertFriendBtn":
			     InsertFriendShowFuction();			     
			break;
			
			case "MailBoxiSendAttachmentBtn":
			      InsertAttacthShowFuction();			     
			break;
			
			case "MailBoxSendPostBtn":
			     ComitAMailSend();			     
			break;
			
			case "MailBoxViewAttacth":
					if(!HastakeThisAttacth)
						ReceiveAttacthFunction(CurrentSelectMailId);
			break;
			
			case "MailBoxViewDeleteBtn":
			     ComitAMailDelete();			     
			break;
			
			case "MailBoxViewReplyBtn":
			     OpenSendMailFunction(true,CurrentSelectMailId);			     
			break;
			
			
			case "MailBoxDetailViewBackBtn":
			      MailBoxToDefalutState();
			break;
		}//switch
	}

	/// <summary>
	/// Callback for the level-2 window's change button. It shows the back button and opens a new
	/// send form for the current mail id.
	/// </summary>
	private void SendMailBtnFunction()
	{
		UIL2TypeWindow.instance.ShowHideBackBtn(true);
		
		OpenSendMailFunction(false,CurrentSelectMailId);
	}
	
	
	
	/// <summary>
	/// Sends a network request to claim the first attachment by mail id and attachment id, and
	/// skips the request when IsTaked is 1.
	/// </summary>
	private void ReceiveAttacthFunction(long mailid)
	{		
		
		protocol.PtCntUserMailInfo mailinfo = GameData.instance.Mail_list[mailid];
		// Only the first attachment is claimed; a mail without attachment is ignored, and the mail
		// id must be in Mail_list.
		if(mailinfo.AttachList.Count == 0)
		    return;
		protocol.PtCntUserMailAttachInfo attachinfo =  (protocol.PtCntUserMailAttachInfo)mailinfo.AttachList[0];
		if(attachinfo.IsTaked == 1)
		    return;
		
		NetControl.instance.netbase.IRecvMailAttach(mailid,attachinfo.AttachID);
	}//ReceiveAttacthFunction
	
	
	/// <summary>
	/// Because IsUsingFriendList is shared, pressing the attachment button while the friend list is
	/// open closes the panel and clears any attachment instead of switching lists.
	/// </summary>
	private void InsertAttacthShowFuction()
	{
		if(IsUsingFriendList)
		{
			ClearSelcetAttachFunction();
			OpCloseSelectAttachFuction(false);	
		}
		else
			OpCloseSelectAttachFuction(true);
	}//InsertAttacthShowFuction;
	
	
	/// <summary>
	/// Toggles the friend selection panel using the same shared flag.
	/// </summary>
	private void InsertFriendShowFuction()
	{
		if(IsUsingFriendList)
			OpCloseSelectReceiveFriendFuction(false);	
		else
			OpCloseSelectReceiveFriendFuction(true);

	}//InsertFriendShowFuction
	
	
	/// <summary>
	/// Data holds the mail id as a boxed long. The row object is the button's parent, and it is
	/// passed to ViewAMail before the view panel opens.
	/// </summary>
	public void MailBoxMoverItemClick(UIButton btn)
	{
		CurrentSelectMailId = (long)btn.Data;
		ViewAMail(CurrentSelectMailId,btn.transform.parent.gameObject );
		OpenViewMailFuction(CurrentSelectMailId);
		UIL2TypeWindow.instance.ShowHideBackBtn(true);
	}
	
	
	/// <summary>
	/// A previous photo enumerator id above 0 is ended before a new id is obtained. It then hides
	/// both unread indicators, opens the window, enters Receive state and requests mails starting
	/// at Newest_Mail_ID. Last, it marks everything read by clearing HasUnReadMail.
	/// </summary>
	private void OpenMailBoxFucntion()
	{
		
		if(Mail_Box_Photo_id > 0) 
		{
			LoadPhotoManager.instance.OverTheEnumerator(Mail_Box_Photo_id);
		}
		
		Mail_Box_Photo_id = LoadPhotoManager.instance.GetApplyEnumeratorID();
		
		HasNewMailIconOPClose(false);
		ShowHideNewMailIcon(false);
		CheckUIFocus();
		OpenLarge_OneWindow(MailBoxDetail_Window);
		OpenReceiveMailBox();
		GameData.instance.HasUnReadMail = false;
	}
	
	
	/// <summary>
	/// MailBoxToDefalutState runs before ChangeMailBoxState(Empty_State) because it switches on the
	/// current state. Run while still in Send or View, it transitions those panels back; after the
	/// state change it would do nothing. Mail_Box_Photo_id is reset to -1 so the next open does not
	/// end it.
	/// </summary>
	private void CloseMailBoxFucntion()
	{
		
		Mail_Box_Photo_id = -1;
		
		mailcontext = string.Empty;
		mailtitle = string.Empty;
		mailreceiver = string.Empty;
		mailreceiver_id = -1;
		CurrenRequsetStartID = -1;
		CurrentShowEndID = -1;
		CurrentSelectMailId = -1;
		IsTopItemBGLight = false;
		IsUsingFriendList = false;
		attachsendlist = new protocol.PtCntMailAttachSendList();
		ClearSendMailInfo();
		MailBoxDetail_List.ClearList(true);
		MailBoxToDefalutState();
		CloseLarge_OneWindow(MailBoxDetail_Window);
		ChangeMailBoxState(MailBoxState.Empty_State);
		ChangeShowState(SHOW_STATE.Empty_State);

	}
	
	/// <summary>
	/// Returns from the Send or View panel to the received list and sets Receive_State through the
	/// property, so no tutorial trigger fires. Receive_State and Empty_State leave everything as it
	/// is.
	/// </summary>
	public void MailBoxToDefalutState()
	{
				
		switch(mailbox_state)
		{
			case MailBoxState.Receive_State:
			     return;
			
			case MailBoxState.Send_State:
			      UIL2TypeWindow.instance.ShowHideChangeBtn(true);
			      MailBoxDetailSend_Window.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.NO_MOVE_INACTIVATE);
			      MailBoxDetailReceive_Window.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.NO_MOVE_ACTIVATE);
			      ClearSendMailInfo();
			      mailbox_state = MailBoxState.Receive_State;				  
			 break;
			
			case MailBoxState.View_State:
			      UIL2TypeWindow.instance.ShowHideChangeBtn(true);
			      MailBoxDetailView_Window.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.NO_MOVE_INACTIVATE);
			      MailBoxDetailReceive_Window.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.NO_MOVE_ACTIVATE);
			      mailbox_state = MailBoxState.Receive_State;	    
			 break;
			
		}//switch
	}//MailBoxToDefalutState
	
	
	/// <summary>
	/// The state is set to Receive before the list request, so IsRefreshMood is already on when the
	/// list arrives.
	/// </summary>
	private void OpenReceiveMailBox()
	{
		
		ChangeMailBoxState(MailBoxState.Receive_State);		
		MailBoxDetailGetMyMailList(GameData.instance.Newest_Mail_ID);	
	}
	
	
	/// <summary>
	/// mailid must be a key of Mail_list. Attachment info is cleared, then the received panel is
	/// swapped for the view panel, the title and body are filled, and the first attachment's
	/// description and icon are shown.
	/// </summary>
	private void OpenViewMailFuction(long mailid)
	{
		
		ClearAttacthInfo();
		MailBoxDetailReceive_Window.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.NO_MOVE_INACTIVATE);
		MailBoxDetailView_Window.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.NO_MOVE_ACTIVATE);
		ChangeMailBoxState(MailBoxState.View_State);
		
		
		
		protocol.PtCntUserMailInfo mailinfo = GameData.instance.Mail_list[mailid];
		
		MailBoxViewTitle_tx.Text = mailinfo.Title;		 
		MailBoxViewContext_tx.Text = mailinfo.Context;	
		
		// An empty AttachList means no attachment (HasAttach is 1 for yes, 2 for no); otherwise
		// AttachList[0] is shown.
		if(mailinfo.AttachList.Count == 0) 
		{
			MailBoxViewAttacthName_tx.Text = DogsGameDefines.MailBox_NonAttacth_NOTE;
		}
		else
		{			
			protocol.PtCntUserMailAttachInfo attachinfo =  (protocol.PtCntUserMailAttachInfo)mailinfo.AttachList[0];
			
			GoodsManager.GoodItem gooditem = GoodsManager.instance.Good_GetDictInfo(attachinfo.GoodsID);
			MailBoxViewAttacthName_tx.Text = gooditem.Describe; 
			
			if(attachinfo.IsTaked == 1) //已领取
			{
			    MailBoxViewAttacthName_tx.Text = gooditem.Describe + DogsGameDefines.MailBox_AlreadyHas_Attach_NOTE;
				HastakeThisAttacth = true;
			}
			
			// The icon goes under the view attachment button and gets the same SendAttacthItem
			// name as the send-side icon.
			string go_adname = "New Prefab/Goods/" + gooditem.Icon.ToLower();
			go = HelperTool.NewGameObject(go_adname);
			go.transform.parent = View_Attach_Btn.transform;
			go.transform.localPosition = new Vector3(0,0,-15);
			go.transform.gameObject.layer = 8;//IgnoreRaycast
			go.name = "SendAttacthItem";
			
		}
	}//OpenViewMailFuction
}
