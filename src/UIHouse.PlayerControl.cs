/*
 * Builds the house screen's player-control menu and moves it between its clothes, daily, furniture
 * and friends categories. It looks up panels and toggle buttons and binds their click handlers by
 * method-name string. Two fields, cur_showstate (the open category) and change_showstate (a
 * category being closed because another opened), let SetOperationBtnFunction hide the old panels,
 * show the new ones and refill the shared good_list after a short coroutine delay. Visit and
 * invite notices wait in notice_queue and are shown one at a time by coroutines gated by
 * isshowdone. Friend and proposal requests become UINoteWindow prompts, and the login reward
 * window is set up at the end.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using protocol;
public partial class UIHouse : UIBase {
	#region 初始化方法

	/// <summary>
	/// Must run before any handler here, because it caches the panels, toggles and lists that the
	/// handlers later use without null checks. Handlers are bound by method-name strings, so
	/// renaming a handler means changing its string here as well.
	/// </summary>
	private void LoadingPlayerControlWindowInit()
	{

		
		// Each lookup string has to match the scene object's name exactly as written.
		ClothShopBehaviourWindow = FindPanel("ClothShopBehaviour Window");
		DailyBehaviourWindow = FindPanel("DailyBehaviour Window");
		FriendsBehaviourWindow = FindPanel("FriendsBehaviour Window");
		FurnitureBehaviourWindow = FindPanel("FurnitureBehaviour Window");
		ClothesBehaviourWindow = FindPanel("ColthBehaviour Window");

		PlayerControlWindow = FindPanel("PlayerControl Window");
		CallDogAttributeSignWindow = FindPanel("CallDogAttributeSign Window");
		PracticeWindow = FindPanel("Practice Window");
		
		ClothesWindow = FindPanel("Clothes Window");
		DailyWindow = FindPanel("Daily Window");
		FriendsWindow = FindPanel("Friends Window");
		FurnitureWindow = FindPanel("Furniture Window");
		ClothShopWindow = FindPanel("ClothShop Window");
		FurnitureShopWindow = FindPanel("FurniShopWindow");
		
		CloseOpWindow = FindPanel("CloseOp Window");
		ChangeStateWindow = FindPanel("ChangeState Window");
		MessageWindow = FindPanel("Message Window");
		
		PlayerTaskWindow = FindPanel("PlayerTask Window");
		FrendAddDetailWindow = FindPanel("AddFriendsDetail Window");
		
		daily_btn = FindStateToggleBtn("Daily Button");
		clothes_btn = FindStateToggleBtn("Clothes Button");
		furniture_btn = FindStateToggleBtn("Furniture Button");
		friends_btn = FindStateToggleBtn("Friends Button");
		map_btn = FindStateToggleBtn("Map Button");

		SetButtonMedthod("PlayerControl Window", "Practice Button", "SetPracticeBtnFunction");
		SetButtonMedthod("PlayerControl Window", "PlayerCrlCloseBtn", "PlayerCrlMeunCloseFunction");
		// The four category toggles share one handler, which tells them apart by btn.name through
		// GetStateByName. The map toggle needs its own handler because GetStateByName maps "Map
		// Button" to Empty_State.
		daily_btn.SetValueChangedDelegate( SetOperationBtnFunction );
		clothes_btn.SetValueChangedDelegate( SetOperationBtnFunction );
		furniture_btn.SetValueChangedDelegate( SetOperationBtnFunction );
		friends_btn.SetValueChangedDelegate( SetOperationBtnFunction );
		map_btn.SetValueChangedDelegate(SetMapBtnFunction);
		// These plain buttons forward to SetOperationBtnMedthod, which toggles their parent
		// UIStateToggleBtn, so pressing one has the same effect as pressing the toggle.
		SetButtonMedthod("CloseOp Window", "Clothes Btn", "SetOperationBtnMedthod");
		SetButtonMedthod("Operation Window", "Daily Btn", "SetOperationBtnMedthod");
		SetButtonMedthod("CloseOp Window", "Friends Btn", "SetOperationBtnMedthod");
		SetButtonMedthod("CloseOp Window", "Furniture Btn", "SetOperationBtnMedthod");
		SetButtonMedthod("CloseOp Window", "Shop Btn", "SetOperationBtnMedthod");
		SetButtonMedthod("MainBtnWindow", "Map Btn", "SetOperationBtnMedthod");
		SetButtonMedthod("Practice Window", "Style_HandStand", "Action_HandStand");
		SetButtonMedthod("Practice Window", "Style_LieDown", "Action_LieDown");
		SetButtonMedthod("Practice Window", "Style_PlayDead", "Action_PlayDead");
		SetButtonMedthod("Practice Window", "Style_Sit", "Action_Sit");
		SetButtonMedthod("Practice Window", "Style_Stand", "Action_Stand");
		SetButtonMedthod("Practice Window", "Style_StandUp", "Action_StandUp");
		SetButtonMedthod("FriendsBehaviour Window", "DeleteFriend_Btn", "FriendAddDeleteClick");
		SetButtonMedthod("FriendsBehaviour Window", "FrendAdd_Btn", "OpenCloseFriendDetail");
		
		// All three recycle buttons share one handler and the single RecycleFlag, so recycle mode
		// is one switch for the clothes, daily and furniture lists.
		SetButtonMedthod("ColthBehaviour Window", "ClothesRecycleBtn", "CareGoodGoInRecycleState");
		SetButtonMedthod("DailyBehaviour Window", "DailyRecycleBtn", "CareGoodGoInRecycleState");
		SetButtonMedthod("FurnitureBehaviour Window", "FurnitureRecycleBtn", "CareGoodGoInRecycleState");
		
		SetButtonText("ClothesRecycleBtn",DogsGameDefines.Btn_Recycle_Show_Text);
		SetButtonText("DailyRecycleBtn",DogsGameDefines.Btn_Recycle_Show_Text);
		SetButtonText("FurnitureRecycleBtn",DogsGameDefines.Btn_Recycle_Show_Text);
		SetButtonText("DeleteFriend_Btn",DogsGameDefines.Delete_Btn_Show_Text);
		SetButtonText("FrendAdd_Btn",DogsGameDefines.Add_Btn_Show_Text);
		// Starts outside recycle mode. The GoodClear_Btn positions change only when
		// CareGoodGoInRecycleState flips the flag.
		RecycleFlag = false;
		
		// Both components sit on the same Good_List object. good_list holds the items and calls
		// GoodListClick on select, and My_Good_List's release-update delegate calls
		// GoodListCheckUpdate to page in more items.
		My_Good_List = PlayerControlWindow.transform.Find("Good_List").GetComponent<MyScrollList>();
		good_list = PlayerControlWindow.transform.Find("Good_List").GetComponent<UIScrollList>();
		good_list.scriptWithMethodToInvoke = this;
		good_list.methodToInvokeOnSelect = "GoodListClick";
		My_Good_List.SetReleaseUpdateDelegate(GoodListCheckUpdate);
		// Both states start empty, so the first category press takes the "nothing open" branch of
		// SetOperationBtnFunction.
		cur_showstate = SHOW_STATE.Empty_State;
		change_showstate = SHOW_STATE.Empty_State;
		ShowClothesWindowInit();
		ShowDailyWindowInit();
		ShowMapWindowInit();
		ShowFurnitureWindowInit();
		ShowFriendsWindowInit();
	}
	/// <summary>
	/// Flips RecycleFlag before calling the move, and each move returns early unless the flag
	/// already matches it. For example, false becomes true and GoodsToRecycleState passes its
	/// check. Calling a move before the flip would make it return without doing anything.
	/// </summary>
	public void CareGoodGoInRecycleState(UIButton btn)
	{
		if(RecycleFlag)
		{
			RecycleFlag = !RecycleFlag;
			GoodsOutRecycleState();	
		}
		else
		{
			RecycleFlag = !RecycleFlag;	
			GoodsToRecycleState();
		}
		
	}
	/// <summary>
	/// Places the GoodClear_Btn child of every item currently in good_list at (45,60,-10). Items
	/// added later are not touched here.
	/// </summary>
	private void GoodsToRecycleState()
	{	
		if(!RecycleFlag)
			return;
		for(int i = 0; i<good_list.Count;i++)
		{
			IUIObject thisobj = good_list.GetItem(i);
			GameObject fine_obj = HelperTool.FindChildGameObject(thisobj.gameObject,"GoodClear_Btn");
			fine_obj.transform.localPosition = new Vector3(45,60,-10);
		}
	}
	/// <summary>
	/// Reverse of GoodsToRecycleState: it moves each item's GoodClear_Btn to (30,30,-1000) and runs
	/// only once the flag is false.
	/// </summary>
	private void GoodsOutRecycleState()
	{	
		if(RecycleFlag)
			return;
		
		for(int i = 0; i<good_list.Count;i++)
		{
			IUIObject thisobj = good_list.GetItem(i);
			GameObject fine_obj = HelperTool.FindChildGameObject(thisobj.gameObject,"GoodClear_Btn");
			fine_obj.transform.localPosition = new Vector3(30,30,-1000);
		}
	}
	#endregion
	
	/// <summary>
	/// Logs and returns on a null panel, so callers can pass an unfound panel.
	/// </summary>
	private void ShowHidePanelWindow( Panel UIpanel , bool isShow)
	{
		if(UIpanel == null)
		{
			Debug.Log("!!!!!!!! panel is not found!!!!");
			return;
		}
		if( isShow)
		{
			UIpanel.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.kNormalShow );	
		}
		else
		{
			UIpanel.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.kHide );	
		}
	}
	

	#region 各个状态函数
	/// <summary>
	/// Ignored while the daily reward window is up, since DailyRewardWindow sets ISdailyrewardshow.
	/// StateNum 1 opens the pressed category and StateNum 0 closes it.
	/// </summary>
	private void SetOperationBtnFunction( IUIObject obj )
	{
		if(ISdailyrewardshow)
		{	
			return;		
		}

		UIStateToggleBtn btn = (UIStateToggleBtn) obj;
		switch(btn.StateNum)
		{
			case 0:		
				My_Good_List.IsRefreshMood = false;
				// A match with change_showstate means this category is being closed because case 1
				// opened another one, which records the old category before toggling its button.
				// Example: Clothes is open and Daily is pressed, so change_showstate becomes
				// Clothes. A state-0 call for "Clothes Button" then hides only the clothes panels
				// and frees their data, and leaves cur_showstate for the new category.
				if(GetStateByName(btn.name) == change_showstate)
				{
					Panel thischangepanel = GetPanelByState(change_showstate);
					if(thischangepanel == null)
					{
						return;	
					}
					GetPanelByState(change_showstate).uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.kHide );
					GetBehaviourPanelByState(change_showstate).uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.kHide );
					change_showstate = SHOW_STATE.Empty_State;
					ReleaseLabelForResponse(GetStateByName(btn.name));
				}
				else
				{
					// Any other state-0 press means the user closed the open category. The other
					// windows come back, the menu hides, the category's panels close, and the
					// state returns to Empty_State.
					ShowHideAllWindow(true);	
					if(IsFriendHouseFlag)
					{
						ShowHideFriendAppWindow(true);
					}
					
					PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.kHide );
					
					// togpanel is null when cur_showstate is not one of the four categories. The
					// early return skips ChangeShowState, so the state keeps its value.
					Panel togpanel = GetPanelByState(cur_showstate);
					if(togpanel == null)
					{
						return;	
					}
					GetBehaviourPanelByState(cur_showstate).uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.kHide );
					togpanel.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.kHide );
					change_showstate = SHOW_STATE.Empty_State;
					ReleaseLabelForResponse(GetStateByName(btn.name));
					ChangeShowState(SHOW_STATE.Empty_State);
				}
			break;
			case 1:	
				CheckUIFocus();
				ShowHideAllWindow(false);
				if(IsFriendHouseFlag)
				{
					ShowHideFriendAppWindow(false);
				}
				// With nothing open, the menu panel itself appears. Otherwise the open category is
				// remembered in change_showstate and its toggle is flipped, so that the state-0
				// branch above can tell it apart.
				if(cur_showstate == SHOW_STATE.Empty_State)
				{
					PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.kNormalShow );	
				}
				else
				{
					change_showstate = cur_showstate;
					Debug.Log(cur_showstate);
					if(GetStateToggleBtnByState(cur_showstate) != null)
					{
						GetStateToggleBtnByState(cur_showstate).ToggleState();	
					}
				}
				// The state changes before the panel lookups, so the panels and the refill below
				// belong to the new category.
				ChangeShowState(GetStateByName(btn.name));
				Panel showpanel = GetPanelByState(cur_showstate);
				if(showpanel == null)
				{
					return;	
				}
				GetBehaviourPanelByState(cur_showstate).uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.kNormalShow );
				showpanel.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.kNormalShow );
				ResetLabelAndCreateItems(cur_showstate);
			
				// These are the three categories for which GoodListCheckUpdate pages in more
				// items. Daily has no case there.
				if(cur_showstate == SHOW_STATE.Friends_State || cur_showstate == SHOW_STATE.Furniture_State || cur_showstate == SHOW_STATE.Clothes_State)
				{
					My_Good_List.IsRefreshMood = true;
				}
				else
				{
					My_Good_List.IsRefreshMood = false;	
				}
			break;
		}

	}
	/// <summary>
	/// Also blocked during the daily reward. State 1 turns off UIControlBtn if it is on, hides
	/// TempAppWindow, closes any open category toggle, opens the map and sets RightBtn_State. State
	/// 0 undoes the map and TempAppWindow changes and resets to Empty_State.
	/// </summary>
	private void SetMapBtnFunction( IUIObject obj )
	{
		if(ISdailyrewardshow)
		{	
			return;		
		}

		UIStateToggleBtn btn = (UIStateToggleBtn) obj;
		switch(btn.StateNum)
		{
			case 0:	
				OpenCloseMapWindow(false);
				TempAppWindow.gameObject.SetActiveRecursively(true);
				ChangeShowState(SHOW_STATE.Empty_State);
			break;
			case 1:
				if(UIControlBtn != null && UIControlBtn.StateNum == 1)
					UIControlBtn.ToggleState();
				TempAppWindow.gameObject.SetActiveRecursively(false);
				if(GetStateToggleBtnByState(cur_showstate) != null)
				{
					GetStateToggleBtnByState(cur_showstate).ToggleState();	
				}
				OpenCloseMapWindow(true);
				ChangeShowState(SHOW_STATE.RightBtn_State);
			break;
		}
	}
	/// <summary>
	/// Lets a plain button flip map_btn, which then runs SetMapBtnFunction's logic for the new
	/// state.
	/// </summary>
	public void SetMapBtnMedthod(UIButton btn)
	{
		map_btn.ToggleState();	
	}
	#endregion
	
	/// <summary>
	/// Frees what a category filled in when it was opened. Furniture does the most. It restores the
	/// furniture window, sets the furniture manager to UnStart, calls HouseFurniSaveAll, and turns
	/// back on the scene-object check that WaiteResetLabelAndCreateItems switched off.
	/// </summary>
	private void ReleaseLabelForResponse(SHOW_STATE state)
	{
		switch(state)
		{
			case SHOW_STATE.Clothes_State:
			    ChangeClothesState(CLOTHES_STATE.Empty_State);
				Cloth_List.Clear();
				good_list.ClearList(true);
			break;
			case SHOW_STATE.Daily_State:
				ChangeDailyState(DAILY_STATE.Empty_State);
				good_list.ClearList(true);
			break;
			case SHOW_STATE.Furniture_State:
				ChangeFurnitureState(FURNITURE_STATE.Empty_State);
				AllFurni_List.Clear();
				Furni_List.Clear();
				good_list.ClearList(true);
				FurniWindowControl(true);
				OpenClosePlayerFurniControlWindow(false);
				FurniControlManager.instance.ChangeFurniState(FURNI_STATE.UnStart);
				FurniControlManager.instance.HouseFurniSaveAll();
				MouseBehaviourManager.instance.PutOnOffSceneObjCheck(true);
			break;
			case SHOW_STATE.Friends_State:
				ChangeFriendsState(FRIENDS_STATE.Empty);
				good_list.ClearList(true);
			break;
		}
	}
	
	/// <summary>
	/// Runs the refill as a coroutine, so the list is filled 0.25 s after the panels start their
	/// show transition.
	/// </summary>
	private void ResetLabelAndCreateItems(SHOW_STATE state)
	{
		StartCoroutine(WaiteResetLabelAndCreateItems(state));
	}
	private IEnumerator WaiteResetLabelAndCreateItems(SHOW_STATE state)
	{
		yield return new WaitForSeconds(0.25f);
		switch(state)
		{
			case SHOW_STATE.Clothes_State:
				cur_showname = "Clothes";
				// Writing false and then true makes the last write a change to true even when the
				// "all" button was already true, so code that reacts to the value change runs
				// again for the new category.
				cloth_all.Value = false;
				cloth_all.Value = true;
				TextureManager.instance.LoadTexture("Icon_Clothes Material");
			break;
			case SHOW_STATE.Daily_State:
				cur_showname = "Daily";
				daily_all.Value = false;
				daily_all.Value = true;
				TextureManager.instance.LoadTexture("Icon_Goods Material");
			break;
			// Opening furniture mirrors the furniture teardown in ReleaseLabelForResponse: the
			// state starts, the scene-object check is switched off and the camera is moved before
			// the data is requested.
			case SHOW_STATE.Furniture_State:
				FurniWindowControl(false);
				FurniControlManager.instance.ChangeFurniState(FURNI_STATE.Start);
				MouseBehaviourManager.instance.PutOnOffSceneObjCheck(false);
				DogsCameraContorl.instance.CameraPutOff();
				FurnitureStartGetDate();
				cur_showname = "Furn_All";
				Furn_all.Value = false;
				Furn_all.Value = true;
				TextureManager.instance.LoadTexture("Icon_Furniture Material");
			break;
			case SHOW_STATE.Friends_State:
				cur_showname = "Friends";
				LoadPhotoManager.instance.OverTheEnumerator(friend_photo_apply_id);
				friends_rb.Value = false;
				friends_rb.Value = true;
			break;

		}
	}
	
	/// <summary>
	/// btn must be a direct child of a UIStateToggleBtn. Otherwise GetComponent returns null and
	/// ToggleState throws a NullReferenceException.
	/// </summary>
	public void SetOperationBtnMedthod(UIButton btn)
	{
		Transform tran = btn.transform;
		UIStateToggleBtn father_btn = tran.parent.GetComponent<UIStateToggleBtn>();
		father_btn.ToggleState();	
	}
	
	/// <summary>
	/// Maps a toggle's GameObject name to its category. Any other name, including "Map Button",
	/// gives Empty_State.
	/// </summary>
	private SHOW_STATE GetStateByName(string name)
	{
		switch(name)
		{
			case "Clothes Button":
				return SHOW_STATE.Clothes_State;
			case "Daily Button":
				return SHOW_STATE.Daily_State;
			case "Furniture Button":
				return SHOW_STATE.Furniture_State;
			case "Friends Button":
				return SHOW_STATE.Friends_State;
			default:
				return SHOW_STATE.Empty_State;
		}
	}
	/// <summary>
	/// Returns null for anything but the four categories, which is why callers check before
	/// toggling.
	/// </summary>
	private UIStateToggleBtn GetStateToggleBtnByState(SHOW_STATE state)
	{
		switch(state)
		{
			case SHOW_STATE.Daily_State:
				return daily_btn;
			case SHOW_STATE.Clothes_State:
				return clothes_btn;
			case SHOW_STATE.Furniture_State:
				return furniture_btn;
			case SHOW_STATE.Friends_State:
				return friends_btn;
			default:
				return null;
		}
	}
	/// <summary>
	/// Parallel to GetPanelByState. A null from one comes with a null from the other, so callers
	/// check only the first.
	/// </summary>
	private Panel GetBehaviourPanelByState(SHOW_STATE state)
	{
		switch(state)
		{
			case SHOW_STATE.Empty_State:
				return null;
			case SHOW_STATE.Daily_State:
				return DailyBehaviourWindow;
			case SHOW_STATE.Clothes_State:
				return ClothesBehaviourWindow;
			case SHOW_STATE.Furniture_State:
				return FurnitureBehaviourWindow;
			case SHOW_STATE.Friends_State:
				return FriendsBehaviourWindow;
			default:
				return null;
		}		
	}
	private Panel GetPanelByState(SHOW_STATE state)
	{
		switch(state)
		{
			case SHOW_STATE.Empty_State:
				return null;
			case SHOW_STATE.Daily_State:
				return DailyWindow;
			case SHOW_STATE.Clothes_State:
				return ClothesWindow;
			case SHOW_STATE.Furniture_State:
				return FurnitureWindow;
			case SHOW_STATE.Friends_State:
				return FriendsWindow;
			default:
				return null;
		}		
	}
	#region 收集方法层
	/// <summary>
	/// Invoked by name as good_list's select method, which LoadingPlayerControlWindowInit sets.
	/// </summary>
	public void GoodListClick()
	{
		switch(cur_showstate)
		{
			case SHOW_STATE.Clothes_State:
			break;
			case SHOW_STATE.Daily_State:
			break;
			case SHOW_STATE.Furniture_State:
			break;	
			case SHOW_STATE.Friends_State:
			break;
		}	
	}
	/// <summary>
	/// Closes the open category by flipping its toggle. It does nothing when no category is open.
	/// </summary>
	public void CLoseControlWindowForCallDog()
	{
		if(GetStateToggleBtnByState(cur_showstate) != null)
		{
			GetStateToggleBtnByState(cur_showstate).ToggleState();	
		}
	}
	/// <summary>
	/// Pages in list items when My_Good_List reports a release. Clothes and furniture add 10 at a
	/// time. Friends adds 10 from local data, or for the Nearby tab asks the server for the page
	/// after Last_Online_ID. The shops add one item while the count loaded for the current shop tab
	/// is below that tab's store list length.
	/// </summary>
	public void GoodListCheckUpdate()
	{
		switch(cur_showstate)
		{
			case SHOW_STATE.Clothes_State:
				AddSomeClothItem(10);
			break;
			case SHOW_STATE.Furniture_State:
				AddSomeFurniItem(10);
			break;
			case SHOW_STATE.Friends_State:
				if(friends_state == FRIENDS_STATE.Friends && my_friend_apply_count < 3)
				{
					AddSomeFriendsItem(10);
				}
				
				else if(friends_state == FRIENDS_STATE.Nearby && !Frinend_Online_Over && !online_friend_has_apply && online_friend_apply_count < 3)
				{

					NetControl.instance.netbase.GetOnlineNonfriendsList(Last_Online_ID , 0);
					// Set right after the request so that further release events don't send
					// another request for the same page.
					online_friend_has_apply = true;
				}
			break;
			case SHOW_STATE.ClothShop_State:
				if(shopcloth_isload[(int)shopcloth_state] < GoodsManager.instance.Cloth_StortList.Length)
				{
					AddOneClothItem();
				}
			break;
			case SHOW_STATE.FurniShop_State:
				if(shopfurni_isload[(int)shopfurni_state] < GoodsManager.instance.Furni_StortList.Length)
				{
					AddOneFurniItem();
				}
			break;
		}	
	}
	#endregion
	
	#region Notice的活动方法

	/// <summary>
	/// isshowdone true means no notice is on screen. The queue and player_id are reset. Each call
	/// adds another ShowHideShowNoticeWindow subscription with +=.
	/// </summary>
	public void LoadNotice()
	{
		isshowdone = true; //动态添加一次信息提示;后，定义bool为假，不允许添加更多的
		isfriendapplyshow = false;
		notice_window = GameObject.Find("Message Notice Window");
		player_text = (SpriteText)GameObject.Find("PlayerInfo_Text").GetComponent("SpriteText");
		notice_message = (SpriteText)GameObject.Find("Message_text").GetComponent("SpriteText");
		Friend_Note_ViewBtn = GameObject.Find("Friend_Note_ViewBtn").GetComponent<UIButton>();
		Friend_Note_ViewBtn.Text = DogsGameDefines.Btn_Lable_View_Friend_Text;
		Friend_Note_YesBtn = GameObject.Find("Friend_Note_YesBtn").GetComponent<UIButton>();
		Friend_Note_YesBtn.Text = DogsGameDefines.Visit_Btn_Show_Text;
		Friend_Note_InviteBtn = GameObject.Find("Friend_Note_VisitBtn").GetComponent<UIButton>();
		Friend_Note_InviteBtn.Text = DogsGameDefines.Visit_Btn_Show_Text; //"访问"
		player_id = -1;
		logtype = EnumGameLogType.EGLT_Unknown;
		notice_queue.Clear();

		SetButtonMedthod("Message Notice Window", "Friend_Note_ViewBtn", "TapToPlayerInfo");
		SetButtonMedthod("Message Notice Window", "Friend_Note_YesBtn", "ComfirmFriendApply");
		SetButtonMedthod("Message Notice Window", "Friend_Note_VisitBtn", "NoteTapToVisit");
		UIPrimierShowHideDelegate += ShowHideShowNoticeWindow;
	}


	/// <summary>
	/// On show, starts the next notice if none is up. On hide, a notice that is up is stopped,
	/// parked, and dropped from the queue, and the notice state returns to idle.
	/// </summary>
	private void ShowHideShowNoticeWindow(bool isshow)
	{
		if(isshow)
		{
			if(isshowdone)
			{
				ShowNoticeWindow();	
			}
		}
		else
		{
			if(isshowdone)
			{
				
			}
			else
			{
				// The string form of StopCoroutine is needed because NoticeTranBack and
				// RemoveNoticeInfo are started by name.
				StopCoroutine("NoticeTranBack");
				StopCoroutine("RemoveNoticeInfo");
				notice_window.transform.localPosition = new Vector3(80,-500,0);

				if(notice_queue.Count >= 1)
				{
					notice_queue.Dequeue ();
				}
				else
				{
					Debug.Log("Find Dana!Something Wrong!");	
				}
				isshowdone = true;
			}
		}	
	}
	/// <summary>
	/// Peeks instead of dequeuing. The notice stays at the head until RemoveNoticeInfo or the hide
	/// path removes it, so isshowdone must stay false the whole time. A notice SetShowProcess
	/// rejects is still removed after the wait time.
	/// </summary>
	public void ShowNoticeWindow()
	{
		if(notice_queue.Count < 1)
			return;
		isshowdone = false;
		NoticeInfo peek_one = (NoticeInfo)notice_queue.Peek();

		
		if(!SetShowProcess(peek_one))
		{
			StartCoroutine("RemoveNoticeInfo");
			return;
		}
		if(cur_showstate == SHOW_STATE.Empty_State)
		{
			notice_window.transform.localPosition = new Vector3(80,-280,0);	
		}
		else
		{
			notice_window.transform.localPosition = new Vector3(-80,-80,0);
		}
		// Places the message directly after the player name by offsetting it by the name's
		// rendered width.
		notice_message.transform.localPosition = player_text.transform.localPosition+new Vector3(player_text.TotalWidth,0,0);
		StartCoroutine("NoticeTranBack");
	}

	/// <summary>
	/// Each notice is shown for Notice_Showtime, then parked, and after a further Notice_Waittime
	/// it is dequeued and the next one starts. Each notice therefore takes the sum of the two
	/// times.
	/// </summary>
	IEnumerator NoticeTranBack()
	{
		yield return new WaitForSeconds(DogsGameDefines.Notice_Showtime);
		notice_window.transform.localPosition = new Vector3(80,-500,0);
		StartCoroutine("RemoveNoticeInfo");
	}

	IEnumerator RemoveNoticeInfo()
	{
		yield return new WaitForSeconds(DogsGameDefines.Notice_Waittime);
		if(notice_queue.Count >= 1)
		{
			notice_queue.Dequeue ();	
		}
		else
		{
			Debug.Log("Find Dana!Something Wrong!");
		}
		if(notice_queue.Count < 1)
		{
			isshowdone = true;
		}
		else
		{
			ShowNoticeWindow();
		}
	}

	/// <summary>
	/// Notices that arrive while furniture mode is open are dropped, not queued.
	/// </summary>
	public void ReceiveNoticeInfoToArrey(int fromUserID , string fromRoleName, OTHERSTATE state)
	{
		if(cur_showstate == SHOW_STATE.Furniture_State)
		{
			return;	
		}
		NoticeInfo noticetemp;
		noticetemp.RoleName = fromRoleName;
		noticetemp.VisitUserID = fromUserID;
		noticetemp.logtype = EnumGameLogType.EGLT_Unknown;
		noticetemp.logcontext = EnumGameLogContext.EGLC_Unknown;
		noticetemp.otherstate = state;
		notice_queue.Enqueue(noticetemp);
		if(isshowdone)
		{
			ShowNoticeWindow();
		}
	}

	/// <summary>
	/// Only friend applications and proposals with FriendAudited 0 become prompts, and other logs
	/// are ignored. Applicant IDs go into friendappy in prompt order, and the confirm and cancel
	/// handlers each take the oldest ID, so prompts and IDs pair up when answered in the order they
	/// were added.
	/// </summary>
	public void ReceiveNoticeInfoToArrey(PtCntUserGameLogInfo gamelog)
	{
		if(gamelog.LogContext == EnumGameLogContext.EGLC_FriendApply && gamelog.FriendAudited.Equals((byte) 0))
		{
			friendappy.Enqueue(gamelog.RelatedUserID);
			PopOutFriendApply( gamelog);
			return;
		}
		if(gamelog.LogContext == EnumGameLogContext.EGLC_MakeProposal && gamelog.FriendAudited.Equals((byte) 0))
		{
			PopOutProposalApply( gamelog);
			return;
		}
	}
	/// <summary>
	/// The prompt text comes from MESSAGE_Proposal filled with LogParam. Only a confirm handler is
	/// set, and it receives the note itself so it can read Data.
	/// </summary>
	private void PopOutProposalApply(PtCntUserGameLogInfo gamelog)
	{
		UINoteWindow noticewindow = new UINoteWindow();
		noticewindow.note1 = DataAnalysis.GetMessageText( DogsGameDefines.MESSAGE_Proposal, gamelog.LogParam);
		noticewindow.UINoteActionComFirmDele = CpmfirmProposalApply;
		noticewindow.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		// Packs the values the confirm callback needs into one string, split on '|'. The comment
		// message holds "myDogID|applicantDogID", so dogs 12 and 34 of user 3456 give "12|34|3456".
		noticewindow.Data = gamelog.CommentMsg +"|"+ gamelog.RelatedUserID;
		UINoteWindow.instance.AddOneShowToNoteList(noticewindow);	
	}
	/// <summary>
	/// int.Parse throws on a part that isn't a number, and Data with fewer than three parts throws
	/// IndexOutOfRangeException.
	/// </summary>
	public void CpmfirmProposalApply(UINoteWindow note)
	{
		Debug.Log("MMMMMMMMMMMMMMMMMMMMMMMMMMMM"+note);
		string[] temp = note.Data.ToString().Split('|');
		// Data was built as "CommentMsg|RelatedUserID", and the comment message is
		// "myDogID|applicantDogID", so temp[0] is this player's dog, temp[1] the applicant's dog
		// and temp[2] the applicant.
		NetControl.instance.netbase.AuditMakeProposal(int.Parse(temp[0]) , int.Parse(temp[2]) , int.Parse(temp[1]) , 1  );
	}
	
	private void PopOutFriendApply(PtCntUserGameLogInfo gamelog)
	{
		UINoteWindow noticewindow = new UINoteWindow();
		noticewindow.note1 = DataAnalysis.GetMessageText( DogsGameDefines.MESSAGE_FRIEND_APPLY, gamelog.LogParam);
		noticewindow.UINoteWindowComFirmDele = CpmfirmFriendApply;
		noticewindow.UINoteWindowCancelDele = CancelFriendApply;
		noticewindow.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(noticewindow);
	}
	/// <summary>
	/// Sends the audit for the oldest queued applicant. An empty queue sends nothing.
	/// </summary>
	private void CpmfirmFriendApply()
	{
		int userid = -1;
		if(friendappy.Count < 1)
			return;
		userid= (int)friendappy.Peek();
		friendappy.Dequeue();
		NetControl.instance.netbase.AuditFriendApply(userid , 1);
	}
	// A declined prompt takes its user ID off the queue as well, so the next prompt's confirm
	// reads its own.
	private void CancelFriendApply()
	{
		if(friendappy.Count > 0)
			friendappy.Dequeue();
	}

	/// <summary>
	/// Unlike the OTHERSTATE overload, visit logs are queued even while furniture mode is open.
	/// </summary>
	public void ReceiveNoticeInfoToArrey(PtCntUserVisitedLogInfo visit_info)
	{
		NoticeInfo noticetemp;
		noticetemp.RoleName = visit_info.RoleName;
		noticetemp.VisitUserID = visit_info.VisitUserID;
		noticetemp.logtype = EnumGameLogType.EGLT_Unknown;
		noticetemp.logcontext = EnumGameLogContext.EGLC_Unknown;
		noticetemp.otherstate = OTHERSTATE.VISITSTATE;
		notice_queue.Enqueue(noticetemp);
		
		// Shows the notice straight away only when no other notice is on screen; otherwise it
		// waits in the queue.
		if(isshowdone)
		{
			ShowNoticeWindow();
		}
	}

	/// <summary>
	/// Fills the labels and records player_id and logtype for the button handlers. It returns false
	/// for anything that isn't a friend application, a visit or an invite. The button set follows
	/// ShowHideButtons: 1 for a visit, 2 for an application, 3 for an invite.
	/// </summary>
	private bool SetShowProcess(NoticeInfo thisinfo)
	{
		bool result = false;
		if(thisinfo.logcontext == EnumGameLogContext.EGLC_FriendApply)
		{
			notice_message.Text = DogsGameDefines.MESSAGE_FRIEND_APPLY.Substring(5,DogsGameDefines.MESSAGE_FRIEND_APPLY.Length-5); 	
			player_text.Text = thisinfo.RoleName;
			logtype = thisinfo.logtype;
			player_id = thisinfo.VisitUserID;
			ShowHideButtons(2);
			result = true;
		}
		if(thisinfo.otherstate == OTHERSTATE.VISITSTATE)
		{
			notice_message.Text = DogsGameDefines.Visit_Text; 	
			player_text.Text = thisinfo.RoleName;
			logtype = thisinfo.logtype;
			player_id = thisinfo.VisitUserID;
			ShowHideButtons(1);
			result = true;
		}
		if(thisinfo.otherstate == OTHERSTATE.INVITED)
		{
			notice_message.Text = DogsGameDefines.Friend_Invite_Show_Note; 	
			player_text.Text = thisinfo.RoleName;
			logtype = thisinfo.logtype;
			player_id = thisinfo.VisitUserID;
			ShowHideButtons(3);
			result = true;
		}
		// View is hidden whenever a category is open, matching the Empty_State guard in
		// TapToPlayerInfo.
		if(cur_showstate != SHOW_STATE.Empty_State)
		{
			Friend_Note_ViewBtn.Hide(true);
		}
		return result;
	}

	/// <summary>
	/// View shows for any sign above 0, Yes only for 2 and Invite only for 3. For example, sign 2
	/// shows View and Yes and hides Invite.
	/// </summary>
	public void ShowHideButtons(int sign)
	{
		Friend_Note_ViewBtn.Hide(sign <= 0);
		Friend_Note_YesBtn.Hide(!( sign == 2));
		Friend_Note_InviteBtn.Hide(!( sign == 3));
	}

	/// <summary>
	/// player_id is the one SetShowProcess stored for the notice on screen.
	/// </summary>
	public void ComfirmFriendApply(UIButton btn)
	{
		NetControl.instance.netbase.AuditFriendApply(player_id , 1);
	}
	
	public void TapToPlayerInfo( UIButton btn)
	{
		if(cur_showstate != SHOW_STATE.Empty_State)
		{
			return;	
		}
		CheckUIFocus();
		RequestRoleInfoFromSever(player_id);
	}
	
	public void NoteTapToVisit( UIButton btn)
	{
		if(cur_showstate != SHOW_STATE.Empty_State)
		{
			return;	
		}
		EnterVisitFriendFun(player_id);
	}
	#endregion
	
	#region 登陆界面
	
	/// <summary>
	/// Continue_Days of -1 means there is no reward to show. The collect button's texture reference
	/// is released and the reward window destroyed. Any other value switches to LoginReward_State
	/// and builds the window.
	/// </summary>
	public void DailyRewardShow()
	{
		if(GameData.instance.Continue_Days != -1)
		{
			TextureManager.instance.LoadTexture("Icon_Goods Material");
			ChangeShowState(SHOW_STATE.LoginReward_State);
			DailyRewardWindow(GameData.instance.Continue_Days);
		}
		else
		{
			if(GameObject.Find("Login Reward Collect") != null)
			{
				Texture back_tex = GameObject.Find("Login Reward Collect").renderer.sharedMaterial.mainTexture;
				TextureManager.instance.UnLoadTextureRef(back_tex);
				if(UILogin.instance != null)
				{
					Debug.Log("AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA");	
				}
			}
			Destroy(GameObject.Find("Login Reward Window"));
		}
	}
	
	/// <summary>
	/// Setting ISdailyrewardshow blocks the category and map toggles while the window is up.
	/// </summary>
	public void DailyRewardWindow(int player_days)
	{
		randomid = new List<string>();
		ISdailyrewardshow = true;
		IsCollect = false;
		finallyrandomid = -1;
		GameObject.Find("Login Reward Title").GetComponent<SpriteText>().Text = DogsGameDefines. UIDailyWishTitile;
		login_reward_window = (UIPanel)GameObject.Find("Login Reward Window").GetComponent("UIPanel");
		login_reward_collect = (UIButton)GameObject.Find("Login Reward Collect").GetComponent("UIButton");
		login_reward_collect.scriptWithMethodToInvoke = this;
		login_reward_collect.methodToInvoke = "CollectLoginReward";
		login_reward_scrollist_container = (UIPanel)GameObject.Find("Login Reward ScrollList Container").GetComponent("UIPanel");
		login_reward_scrollist = (UIScrollList)GameObject.Find("Login Reward ScrollList").GetComponent("UIScrollList");
		login_reward_scrollist.touchScroll = false;
		login_reward_listcontainer = (UIListItemContainer)GameObject.Find("Login Reward ListContainer").GetComponent("UIListItemContainer");
		login_reward_check = (UIButton)GameObject.Find("Login Reward Check").GetComponent("UIButton");
		login_reward_itembtn = (UIButton)GameObject.Find("Login Reward Itembtn").GetComponent("UIButton");
		reward_gem = GameObject.Find("Login Reward Gem");
		reward_gold = GameObject.Find("Login Reward Gold");
		reward_cash = GameObject.Find("Login Reward Cash");
		
		dailyreward_roll = Resources.Load("01_Particles/UI/dailyreward_roll");
		// The day count is capped at 5, so 8 gives 5 and 3 stays 3.
		if(player_days > 5)
		{
			continuous_day = 5;
		}
		else
		{
			continuous_day = player_days;	
		}
		DailyRewardRandomList = new ArrayList();
		DailyRondomInfo = new ArrayList();
		InstantiateLoginItem();
		ProtectWindowShow(true);
		login_reward_window.StartTransition( UIPanelManager.SHOW_MODE.kNormalShow);
	}
	#endregion
	
}
