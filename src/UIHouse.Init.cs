/*
 * Builds and drives the in-scene house HUD. The static instance lookup finds the one UIHouse in
 * the scene. Init loads each sub-window, fits the layout to the screen width, fills label texts
 * and starts two coroutines that poll until other singletons report they have started. Some
 * windows and labels are set up only when newGameMain's current scene is the house or backyard, so
 * that scene must already be set when Init runs. LateUpdate then places dragged furniture each
 * frame, ends the feeding mode and calls several per-frame update methods of this class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public partial class UIHouse : UIBase
{
	private static	UIHouse 		sInstance	= null;
	
	/// <summary>
	/// Searches the scene with FindObjectOfType on first access and caches the result. If no
	/// UIHouse exists it returns null and searches again on the next access. Unity's overloaded
	/// null check treats a destroyed component as null, so a destroyed instance also causes a new
	/// search.
	/// </summary>
	public static UIHouse instance
	{
		get
		{
			if(sInstance == null)
			{
				sInstance = FindObjectOfType(typeof(UIHouse)) as UIHouse;
			}
     		return sInstance;
		}
	}
	
	/// <summary>
	/// Starts a panel transition only when the value actually changes. Setting true while already
	/// shown, or false while already hidden, does nothing, so repeated sets never queue duplicate
	/// transitions. Hiding brings PlayerControlWindow's panel in backward and showing brings it in
	/// forward.
	/// </summary>
	public bool FurniListShow
	{
		get{return isfurnilistshow;}
		set
		{

			if(isfurnilistshow && !value)
			{
				PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
				isfurnilistshow = false;
			}
			else if(!isfurnilistshow && value)
			{
				PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
				isfurnilistshow = true;
			}
		}	
	}
		
	private Queue notice_queue = new Queue();
	
	private Queue friendappy = new Queue ();	
	
	#region SHOP
	private int random_gold_num = -1;
	private int randon_num = 3;
	
	private System.Collections.ArrayList clothes_list = new System.Collections.ArrayList();
	
	private bool[] clothes_isload = new bool[10];
		
	private string cur_showname = string.Empty;
	
	private System.Collections.ArrayList furniture_list = new System.Collections.ArrayList();
	
	private bool[] furniture_isload = new bool[10];

	private int cur_tryclothstate_id = -1;

	private DogTryClothInfo[] orignal_cloth = new DogTryClothInfo[6];

	private DogTryClothInfo[] curtry_cloth = new DogTryClothInfo[6];

	/// <summary>
	/// These shop arrays hold a fixed ten slots each, so any index above 9 throws
	/// IndexOutOfRangeException.
	/// </summary>
	private int[] shopcare_isload = new int[10];

	private int[] shopfurni_isload = new int[10];

	private int[] shopcloth_isload = new int[10];
	
	private bool[] shopdiamond_isload = new bool[10];

	private int[] shopcare_pageindex = new int[10];

	private System.Collections.Generic.List<System.Collections.Generic.List<UIListItemContainer>> shopcare_list = new System.Collections.Generic.List<System.Collections.Generic.List<UIListItemContainer>>();

	private System.Collections.Generic.List<System.Collections.Generic.List<UIListItemContainer>> shopfurni_list = new System.Collections.Generic.List<System.Collections.Generic.List<UIListItemContainer>>();

	private System.Collections.Generic.List<System.Collections.Generic.List<UIListItemContainer>> shopcloth_list = new System.Collections.Generic.List<System.Collections.Generic.List<UIListItemContainer>>();
	
	private System.Collections.Generic.List<System.Collections.Generic.List<UIListItemContainer>> shopdiamond_list = new System.Collections.Generic.List<System.Collections.Generic.List<UIListItemContainer>>();
	#endregion
	
	/// <summary>
	/// The float cast makes this a floating-point division, giving 105/255, about 0.412. Without
	/// the cast the integer division would yield 0.
	/// </summary>
	private float unlog_c = (float)105/0xff;

	#region Call Dog
	private int[] selectdogs = new int[3];

	private string[] ChangeBType_ShowText = new string[4];

	private System.Collections.Generic.List<DogSelectInfo> dogdetaillist = new System.Collections.Generic.List<DogSelectInfo>();

	private System.Collections.Generic.List<DogSelectInfo> dogselectlist = new System.Collections.Generic.List<DogSelectInfo>();
	
	/// <summary>
	/// This field initializer runs when the component is constructed, not in Init, so
	/// GameData.instance.RoleInfo must already exist by then. The value is one more than
	/// OpenedDogShowNum at that moment, for example 2 gives 3, and it is not refreshed here
	/// afterward.
	/// </summary>
	private int AllowSecenDogNum = GameData.instance.RoleInfo.OpenedDogShowNum+1;

	private int OutOfDateGoodID = -1;

	private string OutOfDateUnique = string.Empty;
	#endregion
	
	#region UIMessageDetailWindow etc

	private int MessageTbInitCount = -1;
	//LoadMainSetting
	
	private System.Collections.ArrayList SettingNormorList = new System.Collections.ArrayList();
	private bool hasnotset = true;

	#endregion
	
	#region Call Dog
	private int lastselectdogid = -1;
	
	private int cur_ui_dog_id = -2;
	#endregion
	
	#region InformationException
	
	private System.Collections.ArrayList ExcptionNoteList = new System.Collections.ArrayList();
	
	#endregion

	private bool ISMaturiltyFull = true;

	private bool readyshowstatenote = true;

	private float changescene_timer = 3f;

	private bool can_open_door = true;

	private bool SetPaletteFlag = true;

	private bool cpb_btn_flag = true;

	public UIHouse()
	{
	}

	/// <summary>
	/// Runs base.Init first. It then unloads managed textures and finds the EZGUI camera, which
	/// UIAdaption needs, so the camera lookup must stay ahead of that call. GameObject.Find returns
	/// null when no object has that name, so a missing "EZGUI_Camera" throws at once and stops
	/// Init.
	/// </summary>
	public override void Init()
	{
		base.Init();
		
		TextureManager.instance.UnloadManagedTexture();
		
		EZGUI_Camera = GameObject.Find("EZGUI_Camera").camera;
		
		// These loaders run in every scene. UIAdaption comes after them and repositions window
		// fields such as PlayerControlWindow and good_list.
		UIMainSetInit();
		game_state = GAME_STATE.Normal_State;
		LoadFriendHouseAppWindow();
		CollectExchangeInit();
		LoadingPlayerControlWindowInit();
		LoadChangeStateCareBarWindow();
		LoadingShopWindowInit();
		LoadingCallDogWindowInit();
		LoadingCameraModeWindow();
		LoadingPlayerDogsDetailWindow();
		LoadingGameInfoWindowInit();
		LoadNotice();
		LoadWorldMessage();
		LoadTaskInit();
		LoadControl();
		LoadingChangeStateWindow();
		InfoExInit();
		LoadConectWaiting();
		LoadChangeDogsBtn();
		
		UIAdaption();
		// The message, ranking, discover, setting, exchange, maid box and tattoo windows load only
		// in the house or backyard scene. This matches ShowTextInit, which sets their labels only
		// in those two scenes.
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE
			||newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
		{
			LoadingMessageDetailWindow();
			LoadRankingChart();
			LoadDiscoverInit();
			LoadSettingWindow();
			LoadingExchangeInit();
			
			LoadMaidBoxDetail();
			LoadTattooPatternt();
		}
		
		LoadFriendDetailInit();
		LoadRoleInfoDetailWindow();
			
		// Issues the first-page server requests only once per session, because it is guarded by
		// GameData's firstloaddata flag.
		FirstLoadingSomeData();
		
		DailyRewardShow();
		
		LoadTieAccount();
		
		// Pushes the current player and dog data into InfoExChange after all windows are loaded.
		InfoExChange.instance.SetPlayerInfo();
	
		InfoExChange.instance.SetDogsInfo();
			
		ShowTextInit();
		// Both registrations are deferred to coroutines because the target singletons may not have
		// finished starting when Init runs.
		StartCoroutine(SetUpL2WindowRelateUIOp());
		StartCoroutine(SetUpMyExceptionManager());
		NetControl.instance.netbase.GetMyMakeProposalGameLog();
		// The check adds nothing. The flag ends up false whether or not it was set.
		if(GameData.instance.PlayHavenFlag)
			GameData.instance.PlayHavenFlag = false;
	}
	
	/// <summary>
	/// Waits 0.2 seconds and registers OpCloseMiddleUIAction once UIL2TypeWindow reports IsStart.
	/// If it has not started, a fresh copy of this coroutine is launched and the current one ends,
	/// so the check repeats every 0.2 seconds and the delegate is added exactly once. If the window
	/// never starts, the polling never stops.
	/// </summary>
	IEnumerator SetUpL2WindowRelateUIOp()
	{
		yield return new WaitForSeconds(0.2f);	
		if(UIL2TypeWindow.instance.IsStart)
		{
			UIL2TypeWindow.instance.AddL2RelateUIOpCloseDele(OpCloseMiddleUIAction );
		}
		else
		{
			StartCoroutine(SetUpL2WindowRelateUIOp());
		}
	}
	
	/// <summary>
	/// Uses the same 0.2-second polling as SetUpL2WindowRelateUIOp. Once MyExceptionManager has
	/// started, it installs the empty-account buy delegates for diamonds and gold and asks the
	/// manager to auto-adapt "StreetRankingChart" with 95f.
	/// </summary>
	IEnumerator SetUpMyExceptionManager()
	{
		yield return new WaitForSeconds(0.2f);	
		if(MyExceptionManager.instance.IsStart)
		{
			MyExceptionManager.instance.SetEmptyAccountBuyDiamondDel(EmptyAccountBuyDiamondFun);
			MyExceptionManager.instance.SetEmptyAccountBuyGoldDel(EmptyAccountBuyGoldFun);
			MyExceptionManager.instance.UIAutoAdaption("StreetRankingChart",95f);
		}
		else
		{
			StartCoroutine(SetUpMyExceptionManager());
		}
	}
	
	/// <summary>
	/// Copies fixed texts from DogsGameDefines into named SpriteText labels. GameObject.Find does
	/// not return inactive or absent objects, so any missing label throws NullReferenceException
	/// and leaves every later label unset. Labels shared by all scenes come first, then
	/// scene-specific groups.
	/// </summary>
	public void ShowTextInit()
	{
		#region textlabel
		GameObject.Find("generation_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.DogsGenerationShowText;
		GameObject.Find("blood_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.DogsBreedShowText;
		GameObject.Find("size_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.DogsSizeShowText;
		GameObject.Find("birth_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.Birth_Show_Text;
		GameObject.Find("age_show_text_1").GetComponent<SpriteText>().Text = DogsGameDefines.Age_Show_Text;
		GameObject.Find("status_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.Status_Show_Text;
		GameObject.Find("birth_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.Birth_Show_Text;
		GameObject.Find("age_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.Age_Show_Text;
		GameObject.Find("polaris_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.Polaris_Show_Text;
		GameObject.Find("city_show_text_1").GetComponent<SpriteText>().Text = DogsGameDefines.City_Show_Text;
		GameObject.Find("btype_show_text_1").GetComponent<SpriteText>().Text = DogsGameDefines.Blood_Show_Text;
		
		GameObject.Find("role_info_age_context").GetComponent<SpriteText>().Text = DogsGameDefines.Age_Show_Text;
		GameObject.Find("role_info_polaris_context").GetComponent<SpriteText>().Text = DogsGameDefines.Polaris_Show_Text;
		GameObject.Find("role_info_city_context").GetComponent<SpriteText>().Text = DogsGameDefines.City_Show_Text;
		GameObject.Find("role_info_b_type_context").GetComponent<SpriteText>().Text = DogsGameDefines.Blood_Show_Text;
			
		GameObject.Find("nickname_show_context").GetComponent<SpriteText>().Text = DogsGameDefines.NickName_Show_Text;
		GameObject.Find("gender_show_context").GetComponent<SpriteText>().Text = DogsGameDefines.Gender_Show_Text;
		GameObject.Find("city_show_context_2").GetComponent<SpriteText>().Text = DogsGameDefines.City_Show_Text;
		GameObject.Find("btype_show_context_2").GetComponent<SpriteText>().Text = DogsGameDefines.Blood_Show_Text;
		GameObject.Find("changeicon_show_context").GetComponent<SpriteText>().Text = DogsGameDefines.Change_PlayerIcon_Show_Text;
		GameObject.Find("birth_show_context_2").GetComponent<SpriteText>().Text = DogsGameDefines.Birth_Show_Text;
		GameObject.Find("changesignatur_show_context").GetComponent<SpriteText>().Text = DogsGameDefines.Signature_Show_Text;		
		GameObject.Find("CostText").GetComponent<SpriteText>().Text = DogsGameDefines.BuyNumShowText;
		GameObject.Find("ItemBuyNum").GetComponent<SpriteText>().Text = DogsGameDefines.BuyCostShowText;
		GameObject.Find("ItemSellNum").GetComponent<SpriteText>().Text = DogsGameDefines.SellCostShowText;
		GameObject.Find("SellItemCostText").GetComponent<SpriteText>().Text = DogsGameDefines.SellNumShowText;
		GameObject.Find("Describe_Text").GetComponent<SpriteText>().Text = DogsGameDefines.DescribeShowText;
		GameObject.Find("GreenBtn_Buy_Text").GetComponent<SpriteText>().Text = DogsGameDefines.BuyShowText;
		GameObject.Find("Colth_All_Text").GetComponent<SpriteText>().Text = DogsGameDefines.AllLableShowText;
		GameObject.Find("Daily_All_Text").GetComponent<SpriteText>().Text = DogsGameDefines.AllLableShowText;
		GameObject.Find("Furn_All_Text").GetComponent<SpriteText>().Text = DogsGameDefines.AllLableShowText;
		GameObject.Find("Backyark_Text").GetComponent<SpriteText>().Text = DogsGameDefines.BackYark_Btn_Show_Text;
		GameObject.Find("Street_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Street_Btn_Show_Text;
		GameObject.Find("Nursery_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Nursery_Btn_Show_Text;
		GameObject.Find("Beauty_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Beauty_Btn_Show_Text;
		GameObject.Find("Park_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Park_Btn_Show_Text;
		GameObject.Find("Kennel_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Kenenl_Btn_Show_Text;
		GameObject.Find("Home_Text").GetComponent<SpriteText>().Text = DogsGameDefines.HomeBtn_Show_Text;
		GameObject.Find("Care_Text").GetComponent<SpriteText>().Text = DogsGameDefines.MapCareTitile;
		GameObject.Find("Cloth_Text").GetComponent<SpriteText>().Text = DogsGameDefines.MapClothTitile;
		GameObject.Find("MapFurniture_Text").GetComponent<SpriteText>().Text = DogsGameDefines.MapFurniTitile;
		GameObject.Find("Diamond_Text").GetComponent<SpriteText>().Text = DogsGameDefines.MapDiamondTitile;
		GameObject.Find("GreenBtn_Dogs_Text").GetComponent<SpriteText>().Text = DogsGameDefines.UINoteDefaultTitile;
		GameObject.Find("GreenBtn_Player_Text").GetComponent<SpriteText>().Text = DogsGameDefines.UINoteDefaultTitile;
		GameObject.Find("GreenBtn_Search_Text").GetComponent<SpriteText>().Text = DogsGameDefines.UINoteDefaultTitile;
		GameObject.Find("GreenBtn_Visit_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Visit_Btn_Show_Text;
		GameObject.Find("TaskDetailTitle").GetComponent<SpriteText>().Text = DogsGameDefines.TaskDetailTitile;
		GameObject.Find("GetRewardShowText").GetComponent<SpriteText>().Text = DogsGameDefines.TaskGetReward_ShowText;
		GameObject.Find("SerchNoteShowText").GetComponent<SpriteText>().Text = DogsGameDefines.serch_note_showtext;		
		GameObject.Find("OneTask_Goal").GetComponent<SpriteText>().Text = DogsGameDefines.Task_Goal_ShowText;
		GameObject.Find("OneTask_context").GetComponent<SpriteText>().Text = DogsGameDefines.Task_Award_ShowText;
		// The rank title label exists only in the house, backyard and street scenes.
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE
			||newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD
			||newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET)			
			GameObject.Find("MyRankTitle_BG").GetComponent<SpriteText>().Text = DogsGameDefines.PlayerRankInfo_ShowText;
		// Labels for friend interactions and relationship levels are set only while visiting a
		// friend's house.
		if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
		{
			GameObject.Find("ContestLabel").GetComponent<SpriteText>().Text = DogsGameDefines.Contest_Btn_Show_Text;
			GameObject.Find("Lvl4InteractLabel").GetComponent<SpriteText>().Text = DogsGameDefines.Intimate_Btn_Show_Text;
			GameObject.Find("Lvl2InteractLabel").GetComponent<SpriteText>().Text = DogsGameDefines.Please_Btn_Show_Text;
			GameObject.Find("Lvl1InteractLabel").GetComponent<SpriteText>().Text = DogsGameDefines.SayHi_Btn_Show_Text;
			GameObject.Find("Lvl3InteractLabel").GetComponent<SpriteText>().Text = DogsGameDefines.Play_Btn_Show_Text;
			GameObject.Find("Lvl5InteractLabel").GetComponent<SpriteText>().Text = DogsGameDefines.PROPOSE_BTN_SHOW_TEXT;
			GameObject.Find("Lvl4Label").GetComponent<SpriteText>().Text = DogsGameDefines.RelationClose_ShowText;
			GameObject.Find("Lvl3Label").GetComponent<SpriteText>().Text = DogsGameDefines.RelationFriendly_ShowText;
			GameObject.Find("Lvl1Label").GetComponent<SpriteText>().Text = DogsGameDefines.RelationStrager_ShowText;
			GameObject.Find("Lvl2Label").GetComponent<SpriteText>().Text = DogsGameDefines.RelationFamilar_ShowText;		
		}
		// Scenes other than house and backyard stop here, because the mail, settings and
		// main-button labels below belong to windows that Init loads only in those two scenes.
		if(newGameMain.instance.curScene != newGameMain.GameScene._GAMEBACKYARD
			&&newGameMain.instance.curScene != newGameMain.GameScene._GAMEHOUSE)
		{
			return;
		}
		GameObject.Find("SendMail_Title_ShowText").GetComponent<SpriteText>().Text =  DogsGameDefines.Title_Show_Text;
		GameObject.Find("MailViewTitile_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.Title_Show_Text;
		GameObject.Find("MailBoxViewAttacthName").GetComponent<SpriteText>().Text = DogsGameDefines.No_Attatch_Show_Text;
		GameObject.Find("Mail_Receiver_Show_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Mail_Receive_Show_Text;
		GameObject.Find("Mail_Context_Show_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Mail_Context_Show_Text;
		GameObject.Find("MailSentAttach_show_context").GetComponent<SpriteText>().Text = DogsGameDefines.MailSend_Attatch_Show_Text;
		GameObject.Find("ProducerListText").GetComponent<SpriteText>().Text = DogsGameDefines.ProductorListShowText;
		GameObject.Find("LogOutText").GetComponent<SpriteText>().Text = DogsGameDefines.LogOutBtnShowText;
		GameObject.Find("ParentGText").GetComponent<SpriteText>().Text = DogsGameDefines.Parent_Setting_Fun_Text;
		GameObject.Find("MarkText").GetComponent<SpriteText>().Text = DogsGameDefines.MarkScoreBtnShowText;
		GameObject.Find("AboutText").GetComponent<SpriteText>().Text = DogsGameDefines.AboutBtnShowText;
		GameObject.Find("GreenBtn_Collect_Text").GetComponent<SpriteText>().Text = DogsGameDefines.CollectShowText;
		GameObject.Find("Walk_Text").GetComponent<SpriteText>().Text = DogsGameDefines.DiscoverTitile;
		GameObject.Find("Message_Text").GetComponent<SpriteText>().Text = DogsGameDefines.MessageTitile;
		GameObject.Find("Exchang_Text").GetComponent<SpriteText>().Text = DogsGameDefines.ExchangeTitile;
		GameObject.Find("Furniture_Text").GetComponent<SpriteText>().Text = DogsGameDefines.FurniBtn_Show_Text;
		GameObject.Find("Daily_Text").GetComponent<SpriteText>().Text = DogsGameDefines.CareGoods_Show_Text;
		GameObject.Find("Colthes_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Colth_Btn_Show_Text;
		GameObject.Find("RankingSign_Text").GetComponent<SpriteText>().Text = DogsGameDefines.RankingBtn_Show_Text;
		GameObject.Find("MailBox_Text").GetComponent<SpriteText>().Text = DogsGameDefines.MailBoxBTn_Show_Text;
		GameObject.Find("Setting_Text").GetComponent<SpriteText>().Text = DogsGameDefines.SettingBtn_Show_Text;
		GameObject.Find("GreenBtn_Friend_Text").GetComponent<SpriteText>().Text = DogsGameDefines.FrendBtn_Show_Text;
		GameObject.Find("GreenBtn_Reply_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Reply_Btn_Show_Text;
		GameObject.Find("GreenBtn_Post_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Send_Btn_Show_Text;
		GameObject.Find("GreenBtn_Delete_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Delete_Btn_Show_Text;
		#endregion
		
	}
	
	/// <summary>
	/// Runs after every Update so it sees the frame's final input and pet state. The furniture
	/// block can return early, which also skips the feeding check and every update call below it
	/// for that frame.
	/// </summary>
	private void LateUpdate()
	{
	
		if(cur_showstate == SHOW_STATE.Furniture_State)
		{
			if(DragFurni)	
			{
				if(GameInput.GetMouseButton(0))
				{
					// While the pointer is held in the bottom strip, y below 195/768 of the screen
					// height, the drag stays pending and the whole method returns. On a
					// 768-pixel-high screen that strip is 195 pixels. On a 1536-pixel screen it is
					// 390 pixels.
					if(GameInput.mousePosition.y < Screen.height*195/768.0f)
					{
						return;
					}
					else
					{
						// The first held frame above the strip either builds the dragged furniture
						// or creates it and starts moving it. The second path also finishes the
						// current tutorial step and hides the furniture list, which plays the
						// BringInBack transition if the list was shown.
						if(isbuild)
							Furni_Build(DragFurniId,DragFurniUnique);
						else
						{
							UITutorial.instance.FinishCurTutorial();
							CreateAndMoveFurni(DragFurniId,DragFurniUnique);
							FurniListShow = false;
						}
					}
						
					// Clearing the flag ends the drag, so the build or create step happens only
					// once per drag.
					DragFurni = false;
				}
			}
			
			// On the release frame GetMouseButton(0) is already false, so the block above is
			// skipped. A release over UI cancels the drag, but a release elsewhere leaves
			// DragFurni set.
			if(GameInput.GetMouseButtonUp(0) && DragFurni)
			{
				if(UIManager.instance.DidAnyPointerHitUI())
				{
					DragFurni = false;
				}
			}
				   
		}
		
		// Feeding mode ends only once the selected dog's last state is eating or drinking. The HUD
		// is then restored and the return button and care bars are hidden. In the house or
		// backyard, dog calling, the door, scene-object checks and furniture interaction are
		// switched back on.
		if(StartToDogsFood)
		{
			if(newGameMain.instance.selectDogManager.mLastState == AllPetManager._PET_STATE.PET_EAT 
			   ||newGameMain.instance.selectDogManager.mLastState == AllPetManager._PET_STATE.PET_DRINK)
			{
				ShowHideAllWindow(true);
				ShowHideChanegeStateBtn(false,DogFoodReturnBtn);
				ShowHideChanegeStateBtn(false,CarePetThistyBar.gameObject);
				ShowHideChanegeStateBtn(false,CarePetFoodBar.gameObject);
				StartToDogsFood = false;
				if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE || newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
				{
					PracticeManager.instance.Call_Dog_State = CallDogState.Start;
					ChangeOpenTheDoorFlag(true);
					MouseBehaviourManager.instance.PutOnOffSceneObjCheck(true);
					FurniControlManager.instance.PutOnOffFurniInteract(true);
				}
			}	
		}
		
		// Message items are loaded incrementally, one call per frame, and only while message_state
		// is not Empty.
		if(message_state != MESSAGE_STATE.Empty)
		{
			DynamicLoadMessageItem();
		}
		CheckForCloseUpdate();
		
		OpenTheDoorUpdate();
		ShopListCheckUpdate();
		PlayerDetailDogsListCheckUpdate();
		SetColorPaletteUpdate();
	}
	
	/// <summary>
	/// Requests the first page of the event, comment, expense, self-record, friend-apply and
	/// relationship logs, plus the friend list, mail and broadcasts. The flag is cleared only after
	/// all requests are issued, so later Init calls skip the whole batch.
	/// </summary>
	private void FirstLoadingSomeData()
	{
		if(GameData.instance.firstloaddata)
		{
			NetControl.instance.netbase.GetMyGameLogList(protocol.EnumGameLogType.EGLT_Event, 1);
			NetControl.instance.netbase.GetMyGameLogList(protocol.EnumGameLogType.EGLT_CommentMe, 1);
			NetControl.instance.netbase.GetMyGameLogList(protocol.EnumGameLogType.EGLT_Expense, 1);
			NetControl.instance.netbase.GetMyGameLogList(protocol.EnumGameLogType.EGLT_SelfRec, 1);
			NetControl.instance.netbase.GetMyFriendList();
			NetControl.instance.netbase.GetMyMailList(1);
			NetControl.instance.netbase.GetMyGameLogList(protocol.EnumGameLogType.EGLT_FriendApply, 1);
			NetControl.instance.netbase.GetMyBroadList(1);
			NetControl.instance.netbase.GetMyGameLogList(protocol.EnumGameLogType.EGLT_RelationShip, 1);
			GameData.instance.firstloaddata = false;
		}
	}
	
	/// <summary>
	/// Pins HUD pieces to the left or right screen edge at fixed offsets. Left-side items get x =
	/// offset − halfwidth and right-side items get x = halfwidth − offset. Any missing child makes
	/// Find return null and throw. The catch logs the message, and every repositioning step after
	/// the failing one is skipped.
	/// </summary>
	private void UIAdaption()
	{
		try
		{
			//PlayerControl_BG
			Transform playerctrl = PlayerControlWindow.transform.Find("PlayerControl BG");
			
			UIButton middle = playerctrl.Find("PlayerControl_BG_Center").GetComponent<UIButton>();
			PlayerControl_BG_Left = playerctrl.Find("PlayerControl_BG_Left");
			Transform playerctrl_right = playerctrl.Find("PlayerControl_BG_Right");
			
			// The distance from the camera's x position to the world x of screen point (0,0) is
			// half the visible width in world units, truncated to an int. With halfwidth 512, the
			// middle bar becomes (512−19)×2 = 986 wide, the left piece sits at x = −500 and the
			// right piece at 500.
			int halfwidth = (int)(EZGUI_Camera.transform.position.x - EZGUI_Camera.ScreenToWorldPoint(Vector3.zero).x);
			
			//middle
			middle.SetSize((halfwidth-19)*2, middle.height);
		
			//left
			Vector3 trans = PlayerControl_BG_Left.transform.localPosition;
			trans.x = 12-halfwidth;
			PlayerControl_BG_Left.transform.localPosition = trans;
			
			//right
			trans = playerctrl_right.transform.localPosition;
			trans.x = halfwidth-12;
			playerctrl_right.transform.localPosition = trans;
			
			//playerctrl close bg
			Transform playerctrlclosebg = PlayerControlWindow.transform.Find("PlayerCrlCloseBG");
			trans = playerctrlclosebg.transform.localPosition;
			trans.x = halfwidth-62;
			playerctrlclosebg.transform.localPosition = trans;
			
			//PlayerCtlBehaviour Window
			Transform pswindow = PlayerControlWindow.transform.Find("PlayerCtlBehaviour Window");
			trans = pswindow.transform.localPosition;
			trans.x = halfwidth-62;
			pswindow.transform.localPosition = trans;
			//good_list
			trans = good_list.transform.localPosition;
			// The list spans the screen minus 136 units. With halfwidth 512, the width is 888 and
			// the center is 10 + 444 − 512 = −58. That puts its left edge at −502, 10 units in
			// from the screen edge, and its right edge at 386, leaving 126 units on the right.
			int goodlistwidth = halfwidth*2-136;
			trans.x = 10+goodlistwidth /2-halfwidth;
			good_list.transform.localPosition = trans;
			// The new viewable width takes effect only after UpdateCamera is called.
			good_list.viewableArea.x = goodlistwidth;
			good_list.UpdateCamera();		
			
			//other
			Transform pcshow = PlayerControlWindow.transform.Find("Show Window");
			trans = pcshow.localPosition;
			trans.x = 317-halfwidth;
			pcshow.localPosition = trans;
				
			//PlayerTaskWindow
			trans = PlayerTaskWindow.transform.localPosition;
			trans.x = 62-halfwidth;
			PlayerTaskWindow.transform.localPosition = trans;
			
			//FriendHouseAppWindow
			trans = FriendHouseAppWindow.transform.localPosition;
			trans.x = 62-halfwidth;
			FriendHouseAppWindow.transform.localPosition = trans;	
				
			//MainBtnWindow
			Transform mainbtnwindow = GameObject.Find("MainBtnWindow").transform;
			
			//MainBtnWindow -- MainControl Window
			Transform maincontrolwindow = mainbtnwindow.Find("MainControl Window");
			trans = maincontrolwindow.transform.localPosition;
			trans.x = 62-halfwidth;
			maincontrolwindow.transform.localPosition = trans;
			
			//MainBtnWindow --MapControl Window
			Transform mapcontrolwindow = mainbtnwindow.Find("MapControl Window");
			trans = mapcontrolwindow.transform.localPosition;
			trans.x = halfwidth-62;
			mapcontrolwindow.transform.localPosition = trans;

			//friends_btn
			trans = friends_btn.transform.localPosition;
			trans.x = 67-halfwidth;
			friends_btn.transform.localPosition = trans;
			
			//TempAppWindow
			trans = TempAppWindow.transform.localPosition;
			trans.x = halfwidth-62;
			TempAppWindow.transform.localPosition = trans;
			
			//CameraRota Window
			Transform PlayerCrlLeft = GameObject.Find("CameraRota Window").transform;

			//CameraTurnLeftBtn
			Transform playerctrlleft = PlayerCrlLeft.Find("CameraTurnLeftBtn");
			trans = playerctrlleft.transform.localPosition;
			trans.x = 62-halfwidth;
			playerctrlleft.transform.localPosition = trans;
			
			//CameraTurnRightBtn
			Transform playerctrlrigh = PlayerCrlLeft.Find("CameraTurnRightBtn");
			trans = playerctrlrigh.transform.localPosition;
			trans.x = halfwidth-62;
			playerctrlrigh.transform.localPosition = trans;
			
			Transform photo = PhotoWindow.transform.Find("CloseBtn");
			trans = photo.transform.localPosition;
			trans.x = 42-halfwidth;
			photo.transform.localPosition = trans;
		}
		catch(Exception e)
		{
			// Only the exception message is logged, with no stack trace.
			Debug.Log(e.Message);
		}
	}
	
	/// <summary>
	/// While the photo state is active, the requested state is not applied and no tutorial trigger
	/// fires. It is stored in PhotoLastState instead. In any other state, the tutorial is triggered
	/// with the state's integer value and −1 before the switch.
	/// </summary>
	public void ChangeShowState(SHOW_STATE state)
	{
		if(cur_showstate != SHOW_STATE.TakePhoto_State)
		{
			UITutorial.instance.TutorialTrigger((int)state, -1);
			cur_showstate = state;
		}
		else
		{
			PhotoLastState = state;
		}
	}
}
