/*
 * Drives the house screen's friends panel, world map, change-state bar and camera mode. A click on
 * a friends-list row stores the selection in FriendSelectId, plus cur_user_dog_id or
 * cur_olusername depending on friends_state, and builds a shared ButtonBar on first use; the bar's
 * handlers then act on that stored selection. Negative row ids page the list. Friend pages step
 * through a stack of start indexes, and nearby pages step through a stack of server user-id
 * cursors. Map buttons are bound by method-name strings, and most trips out of the own house or
 * backyard must first pass CheckDogCanGoOut. The camera toggle's state drives TakePhoto, which
 * saves and restores cur_showstate around photo mode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public partial class UIHouse : UIBase
{
	public void FriendsItemClick(UIButton btn)
	{
		// btn.Data boxes an int. A negative value marks a paging cell: -1 pages back and any other
		// negative value pages forward, as the paging helpers test. In Room state a negative id
		// simply returns.
		FriendSelectId = (int)btn.Data;
		if(FriendSelectId < 0)
		{
			switch(friends_state)
			{
				case FRIENDS_STATE.Friends:
					MyFriendLastNextPage();
				break;
			
				case FRIENDS_STATE.Nearby:
					NextbyLastNextPage();
				break;
			}
			return ;
		}
		
		if(friends_state == FRIENDS_STATE.Room)
		{
			// Room rows keep the dog id on the parent container's Data, and RoomBundsGoods later
			// sends it.
			cur_user_dog_id = (int)btn.transform.parent.GetComponent<UIListItemContainer>().Data;
		}
		
		if(friends_state == FRIENDS_STATE.Nearby)
		{
			// Nearby rows are named after the user, so the GameObject name is what
			// CareAddFriendClick passes to AddFriendFunction.
			cur_olusername = btn.transform.parent.name;
		}
		
		HelperTool.FindChildTransform(btn.transform.parent.gameObject,"Good_Bg_Inner").GetComponent<UIRadioBtn>().Value = true;
		// The row text is kept as the selected name whether or not the bar already exists.
		FriendSelectName = btn.transform.parent.GetComponent<UIListItemContainer>().Text;
		
		// The bar's buttons and labels are set only while FriendButtonbar is null. A click made
		// after friends_state has changed therefore reuses buttons configured for the earlier
		// state.
		if(FriendButtonbar == null)
		{
			FriendButtonbar = HelperTool.NewGameObject("New Prefab/MainHouseUI/ButtonBar").GetComponent<ButtonBar>();
			
			if(friends_state == FRIENDS_STATE.Nearby)
			{
				// Handler names are strings looked up on this object, so renaming any of these
				// methods silently breaks its button.
				FriendButtonbar.SetButtonMethod_3(this,"CareAddFriendClick",DogsGameDefines.AddFriend_Btn_Show_Text);
				FriendButtonbar._4_Button.Hide(true);
			}
			
			FriendButtonbar.SetButtonMethod_1(this,"FriendViewInfoClick",DogsGameDefines.Btn_Lable_View_Friend_Text);
			FriendButtonbar.SetButtonMethod_2(this,"VisitFriendClick",DogsGameDefines.Visit_Btn_Show_Text);
			
			if(friends_state == FRIENDS_STATE.Friends)
			{
				// Slot 3 is chat when IsPGTalkSet is true and invite otherwise; in the invite case
				// slot 4 is hidden so invite does not appear twice.
				if(GameData.instance.IsPGTalkSet)
				{
					FriendButtonbar.SetButtonMethod_3(this,"ChatWithClick",DogsGameDefines.Btn_Lable_Chat_Friend_Text);
				}
				else
				{
					FriendButtonbar.SetButtonMethod_3(this,"InviteFriend",DogsGameDefines.Friend_Invite_Show_Text_Note);
					FriendButtonbar._4_Button.Hide(true);
				}
				
				// While visiting a friend's house or backyard, no invite button is offered in slot
				// 4.
				if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE ||
					newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
				{
					FriendButtonbar._4_Button.Hide(true);
				}
				else
				{
					FriendButtonbar.SetButtonMethod_4(this,"InviteFriend",DogsGameDefines.Friend_Invite_Show_Text_Note);
				}
			}
	
			if(friends_state == FRIENDS_STATE.Room)
			{
				// In Room state, slot 3 sends goods only from the player's own scenes; slot 4 is
				// always hidden.
				if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE ||
					newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
				{
					FriendButtonbar._3_Button.Hide(true);
				}
				else
				{
					FriendButtonbar.SetButtonMethod_3(this,"RoomBundsGoods",DogsGameDefines.Friend_SendApple_Show_Text_Note);
				}
				
				FriendButtonbar._4_Button.Hide(true);
			}
		}
		
		// Runs on every click, new bar or reused, so the bar follows the row that was clicked
		// last.
		FriendButtonbar.loacl_parent_transfrom = btn.transform.parent;
		FriendButtonbar.pos = btn.transform.localPosition;
	}
	
	public void Click_CatchThief( IUIObject obj )
	{
	}
	
	/// <summary>
	/// Every bar handler below first sets Dis_Enalbe on the bar before acting.
	/// </summary>
	public void InviteFriend( IUIObject obj )
	{
		FriendButtonbar.Dis_Enalbe = true;
		
		// The confirmation is shown before any server reply arrives.
		MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.Friend_Invite_Send_Show_Note);
		NetControl.instance.netbase.IInviteVisit(FriendSelectId);
	}
	
	public void RoomBundsGoods( IUIObject obj )
	{
		FriendButtonbar.Dis_Enalbe = true;
		
		// Looks up a unique id for item 7001. A zero-length result means no usable item, so a
		// failure note is shown and nothing is sent.
		string uniqueid = MyExceptionManager.instance.GetAppleUni(7001);
		
		if(uniqueid.Length < 1)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.Friend_Bouns_Goods_ShowFail_Note);
			return ;
		}
		
		// The request combines the selected friend, the dog id stored by the Room row click, the
		// same item id, and the unique id found above.
		NetControl.instance.netbase.RoomBounsGoods(FriendSelectId,cur_user_dog_id,
		7001,
		uniqueid);
	}
	
	public void VisitFriendClick(IUIObject obj)
	{
		FriendButtonbar.Dis_Enalbe = true;
		
		// visitid stays -1 when the friends panel is not showing and obj.Data is not an int, and
		// EnterVisitFriendFun receives that -1.
		int visitid = -1;
		
		// In the friends panel the target comes from the selected row; from any other panel the
		// caller's Data must carry the int id.
		if(cur_showstate == SHOW_STATE.Friends_State)
		{
			visitid = FriendSelectId;
		}
		else if(obj.Data is int)
		{
			visitid = (int)obj.Data;
		}
		
		EnterVisitFriendFun(visitid);
	}
	
	public void ChatWithClick(IUIObject obj)
	{
		FriendButtonbar.Dis_Enalbe = true;
		
		int olid = -1;
		
		if(cur_showstate == SHOW_STATE.Friends_State)
		{
			olid = FriendSelectId;
		}
		else if(obj.Data is int)
		{
			olid = (int)obj.Data;
		}

		// Called before the chat opens, just as FriendViewInfoClick does before its request.
		CheckUIFocus();

		EnterChatWithFunc(olid);
	}
	
	public void CareAddFriendClick(IUIObject obj)
	{
		FriendButtonbar.Dis_Enalbe = true;
		
		int olid = -1;
		
		if(cur_showstate == SHOW_STATE.Friends_State)
		{
			olid = FriendSelectId;
		}
		else if(obj.Data is int)
		{
			olid = (int)obj.Data;
		}

		// cur_olusername is assigned only by Nearby row clicks, so from other states it holds
		// whatever name was stored last.
		AddFriendFunction(cur_olusername,olid);		
	}
	
	public void FriendViewInfoClick(IUIObject obj)
	{
		FriendButtonbar.Dis_Enalbe = true;
		
		int olid = -1;
		
		if(cur_showstate == SHOW_STATE.Friends_State)
		{
			olid = FriendSelectId;
		}
		else if(obj.Data is int)
		{
			olid = (int)obj.Data;
		}
		
		CheckUIFocus();
		
		RequestRoleInfoFromSever(olid);
	}

	/// <summary>
	/// my_friend_page holds the start index of each page shown, with the current page on top.
	/// Forward pushes the current Friend_Index. Back pops the current page and peeks the previous
	/// start. For example, with [0,10] on the stack, back pops 10 and reloads 10 rows from index 0.
	/// </summary>
	void MyFriendLastNextPage()
	{
		good_list.ClearList(true);
		
		// Reset before the list is rebuilt.
		my_friend_apply_count = 0;
		
		//上一页
		if(FriendSelectId == -1)
		{
			my_friend_page.Pop();
			Friend_Index = my_friend_page.Peek();
			AddSomeFriendsItem(10);
		}
		else //下一页
		{
			my_friend_page.Push(Friend_Index);
			AddSomeFriendsItem(10);
		}
	}
	
	/// <summary>
	/// Nearby paging is server-side, using a user-id cursor. Last_Online_ID is the last user of the
	/// page just received. Forward pushes that id and requests from it; back pops and re-requests
	/// from the cursor now on top. The rows arrive later through GetOnlineNonfriendsList.
	/// </summary>
	void NextbyLastNextPage()
	{
		good_list.ClearList(true);
		
		online_friend_apply_count = 0;
		
		//上一页
		if(FriendSelectId == -1)
		{
			online_friend_page.Pop();
			int nextbypage = online_friend_page.Peek();
			NetControl.instance.GetOnlineNonfriendsList(nextbypage,0);
		}
		else
		{
			online_friend_page.Push(Last_Online_ID);
			NetControl.instance.GetOnlineNonfriendsList(Last_Online_ID,0);
		}
	}
	
	void VisitNearbyUser()
	{
		string refuse = string.Empty;
		
		// Only departures from the own house or backyard are checked, which matches the scenes
		// CheckDogCanGoOut itself tests.
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE ||
			newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
		{
			if(!CheckDogCanGoOut(ref refuse))
			{
				ExcptionWindowShow(refuse,true);
				return ;		
			}
		}

		int fid = FriendSelectId;
		
		// This method and VisitFriendUser differ only in the Visit_Behaviour they record before
		// the same request.
		GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_House;
		
		NetControl.instance.VisitFriendUser(newGameMain.instance.selectDogManager.dog_id,fid,0,0);
	}
	
	void VisitFriendUser()
	{
		string refuse = string.Empty;
		
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE ||
			newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
		{
			if(!CheckDogCanGoOut(ref refuse))
			{
				ExcptionWindowShow(refuse,true);
				return ;		
			}
		}
		
		int fid = FriendSelectId;
		
		GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.Friend_House;
		
		NetControl.instance.VisitFriendUser(newGameMain.instance.selectDogManager.dog_id,fid,0,0);
	}
	
	public void FriendAddDeleteClick(UIButton btn)
	{
		string fndname = string.Empty;
		
		// Acts only on a positive id in the Friends state. The loop does not break, so the last
		// row with that id supplies the name. If no row matches, an empty name is passed.
		if(FriendSelectId > 0 &&friends_state == FRIENDS_STATE.Friends)
		{
			for(int i = 0;i < good_list.Count ; ++i)
			{
				IUIListObject item = good_list.GetItem(i);
				
				if((int)item.Data == FriendSelectId)
				{
					fndname = item.Text;
				}
			}
			FriendAddDeleteFunction(fndname,FriendSelectId);
		}
	}
	
	public void DeleFriendSucess(int id)
	{
		// If the player is currently inside the removed friend's house, that house is switched out
		// of friend mode.
		if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE &&
			GameData.instance.VisitUserRoleInfo.UserID == id)
		{
			ChangeOtherPlayerHouseMode(false);
		}
		
		if(friends_state == FRIENDS_STATE.Friends)
		{
			// Removes only the first matching entry from the data list and the first matching row
			// from the UI list.
			for(int i = 0 ; i < My_Friends_List.Count ; ++i)
			{
				if(My_Friends_List[i].FriendUserID == id)
				{
					My_Friends_List.RemoveAt(i);
					break;
				}
			}
			
			for(int i = 0 ; i < good_list.Count;++i)
			{
				IUIListObject item = good_list.GetItem(i);
				if((int)item.Data == id)
				{
					good_list.RemoveItem(i,true);
					
					break;
				}
			}
		}
	}
	public void AddFriendSucess(protocol.PtCntUserFriendInfo fi)
	{
		// Mirrors DeleFriendSucess: while inside the new friend's house, that house is switched
		// into friend mode.
		if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE &&
			GameData.instance.VisitUserRoleInfo.UserID == fi.FriendUserID)
		{
			ChangeOtherPlayerHouseMode(true);
		}
		
		if(friends_state == FRIENDS_STATE.Friends)
		{
			// A row is added only when Friend_Index is at or past the end of the list, tested
			// before the Add. For example, with 12 friends and Friend_Index 12 a row appears; with
			// Friend_Index 0 only the data list grows.
			if(Friend_Index >= My_Friends_List.Count)
			{
				good_list.AddItem(CreateFriendItem(fi));
			}
			
			My_Friends_List.Add(fi);
		}
	}
	
	/// <summary>
	/// Server callback for one page of online non-friends. The reply is used only if the panel that
	/// asked for it is still showing.
	/// </summary>
	public void GetOnlineNonfriendsList(protocol.PtOnlineUserList onlineuserlist,
			byte cangetup , byte cangetdown)
	{
		OPCloseConectingWaiting(false,false);
		StopResetForApplyFriendTimeOut();
		
		online_friend_has_apply = false;
		
		if(cur_showstate == SHOW_STATE.Friends_State)
		{
			if(friends_state == FRIENDS_STATE.Nearby)
			{
				// cangetdown 1 means more pages remain; any other value marks the list as
				// finished.
				Frinend_Online_Over = cangetdown == 1 ? false : true;
				CreateOnlineUserList(onlineuserlist);		

				// An empty page keeps the previous cursor, so the next forward request repeats it.
				if(onlineuserlist.Count > 0)
				{
					Last_Online_ID = ((protocol.PtOnlineUserInfo)onlineuserlist[onlineuserlist.Count -1]).UserID;
				}
				OPCloseConectingWaiting(false,true);
			}
		}
		else if(cur_showstate == SHOW_STATE.AddFriend_State)
		{
			if(addfriend_state == AddFriend_State.FriendDetail_Active)
			{
				Addfriend_Over = cangetdown == 1 ? false : true;
				GetNewOnlineList(onlineuserlist);		
				if(onlineuserlist.Count > 0)
				{
					Addfriend_Last_Online_ID = ((protocol.PtOnlineUserInfo)onlineuserlist[onlineuserlist.Count -1]).UserID;
				}
				OPCloseConectingWaiting(false,true);
				// In the add-friend panel, the mover list is released once the new rows are in
				// place.
				AddFriendMoverList.ReleaseUpdateOk();
			}
		}
	}
	
	/// <summary>
	/// Binds every map item by method-name string; each string must match a public method here, for
	/// example "Map_Kernel" for Item_Kennel.
	/// </summary>
	void ShowMapWindowInit()
	{
		MapWindow = FindPanel("Map Window");
		
		Item_Places = FindPanel("Item_Places");
		Item_Shop = FindPanel("Item_Shop");
		
		
		UIButton temp_btn =  FindButton("Item_Care");
		temp_btn.scriptWithMethodToInvoke = this;
		temp_btn.methodToInvoke = "Map_Care";
		
		temp_btn = FindButton("Item_Cloth");
		temp_btn.scriptWithMethodToInvoke = this;
		temp_btn.methodToInvoke = "Map_Cloth";
		
		temp_btn = FindButton("Item_Diamond");
		temp_btn.scriptWithMethodToInvoke = this;
		temp_btn.methodToInvoke = "Map_Diamond";
		
		temp_btn = FindButton("Item_Furniture");
		temp_btn.scriptWithMethodToInvoke = this;
		temp_btn.methodToInvoke = "Map_Furniture";
	
		temp_btn = FindButton("Item_Backyard");
		temp_btn.scriptWithMethodToInvoke = this;
		temp_btn.methodToInvoke = "Map_Backyard";
		
		temp_btn = FindButton("Item_Home");
		temp_btn.scriptWithMethodToInvoke = this;
		temp_btn.methodToInvoke = "Map_House";
		
		temp_btn = FindButton("Item_Kennel");
		temp_btn.scriptWithMethodToInvoke = this;
		temp_btn.methodToInvoke = "Map_Kernel";
		
		temp_btn = FindButton("Item_Park");
		temp_btn.scriptWithMethodToInvoke = this;
		temp_btn.methodToInvoke = "Map_Park";
		
		temp_btn = FindButton("Item_Street");
		temp_btn.scriptWithMethodToInvoke = this;
		temp_btn.methodToInvoke = "Map_Street";
	
		temp_btn = FindButton("Item_Beauty");
		temp_btn.scriptWithMethodToInvoke = this;
		temp_btn.methodToInvoke = "Map_Beauty";
		
		temp_btn = FindButton("Item_Nursery");
		temp_btn.scriptWithMethodToInvoke = this;
		temp_btn.methodToInvoke = "Map_Nursery";
	}
	
	public bool CheckDogCanGoOut(ref string Prompt)
	{
		// Away from the own house and backyard there is nothing to check, so the trip is allowed.
		if(newGameMain.instance.curScene != newGameMain.GameScene._GAMEHOUSE &&
			newGameMain.instance.curScene != newGameMain.GameScene._GAMEBACKYARD )
		{
			return true;
		}
		
		
		int petid = newGameMain.instance.selectDogManager.dog_id;
		
		// The selected dog is checked in order: food, water, cleanliness, then illness. Only the
		// first failure sets Prompt, so a dog that is both thirsty and dirty gets only the thirsty
		// message.
		foreach(PtCntUserDogInfo dog_data in GameData.instance.RoleInfo.DogList)
		{
			if(dog_data.UserDogID == petid)
			{
				if(dog_data.Food <DogsGameDefines.OUTDOOR_FOOD_LIMIT)
				{
					Prompt = dog_data.NickName + DogsGameDefines.DogsHungryCanotOut;
					return false;
				}
				

				if(dog_data.Water <  DogsGameDefines.OUTDOOR_WATER_LIMIT)
				{
					Prompt = dog_data.NickName + DogsGameDefines.DogsThirstyCanotOut;
					return false;
				}
				
				if(dog_data.Clean < DogsGameDefines.OUTDOOR_CLEAN_LIMIT)
				{
					Prompt = dog_data.NickName + DogsGameDefines.DogsDirtyCanotOut;
					return false;
				}
				
				if(dog_data.Illness > 0 )
				{
					Prompt = dog_data.NickName + DogsGameDefines.DogsIllCanotOut;
					return false;
				}
				return true;
			}
		}
		
		// If the selected dog is not in RoleInfo.DogList, the trip is refused and Prompt is left
		// unchanged.
		return false;
	}
	
	public void BuyDiamondClick(UIButton btn)
	{
		Map_Diamond_Function();
	}
	
	public void Map_Beauty(UIButton btn)
	{
		// A map_btn in state 1 is toggled back before the beauty function runs, as
		// Map_Care_Function also does.
		if( map_btn.StateNum == 1 )
		{
			map_btn.ToggleState();	
		}
		
		Fun_Map_Beauty();
	}
	
	public void Map_Nursery(UIButton btn)
	{
		// Unlike Map_House, no scene change is started here, only the server request.
		LoadingLevelControl.instance.StartToLoading();

		NetControl.instance.netbase.GetBabyDog();
	}
	
	public void Map_House(UIButton btn)
	{
		LoadingLevelControl.instance.StartToLoading();

		// The home request is sent before the scene change begins.
		NetControl.instance.netbase.GoHome();
		newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
	}
	
	public void Map_Kernel(UIButton btn)
	{
		Map_Kennel_Function();
	}
	
	void Map_Kennel_Function()
	{
		LoadingLevelControl.instance.StartToLoading();

		newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEKENNEL);
	}
	
	public void Map_Backyard(UIButton btn)
	{
		// Only illness is checked, and only when leaving the house, with the message built from
		// the dog's nickname in GameData.
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE && 
			newGameMain.instance.selectDogManager.IllnessFlag > 0)
		{
			ExcptionWindowShow(
				GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).NickName 
				+ DogsGameDefines.DogsIllCanotOut,true);
			return ;
		}
		
		LoadingLevelControl.instance.StartToLoading();
		newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEBACKYARD);
	}
	
	public void Map_Park(UIButton btn)
	{
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE ||
			newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
		{
			string refuse = string.Empty;
			
			if(!CheckDogCanGoOut(ref refuse))
			{
				ExcptionWindowShow(refuse,true);
				return ;		
			}
		}
		
		// The park request carries the selected dog's id and is sent before loading and the scene
		// change.
		NetControl.instance.netbase.GoPark(newGameMain.instance.selectDogManager.dog_id);
		LoadingLevelControl.instance.StartToLoading();
		newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEPARK);
	}
	
	public void Map_Street(UIButton btn)
	{
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE ||
			newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
		{
			string refuse = string.Empty;
			
			if(!CheckDogCanGoOut(ref refuse))
			{
				ExcptionWindowShow(refuse,true);
				return ;		
			}
		}
		
		// The street trip starts at the player's own house number.
		GameData.instance.StreetStartHouseNO = GameData.instance.RoleInfo.HouseNo;
		
		// True while tutorial task 1015 or 1016 is current and unfinished.
		GameData.instance.StreetFristFlag = 
			((UITutorial.instance.CheckCurTaskAndUnFinished(1015) || 
			UITutorial.instance.CheckCurTaskAndUnFinished(1016)));
		
		NetControl.instance.netbase.WalkDog(newGameMain.instance.selectDogManager.dog_id);
		
		NetControl.instance.netbase.GetStreetLodgerList(GameData.instance.RoleInfo.HouseNo,0);
		
		GameData.instance.ResetStreetData();
		// The event window is HouseNo-4 to HouseNo+5, with a floor of 1. For example, house 3
		// gives 1 to 8 and house 20 gives 16 to 25.
		NetControl.instance.netbase.RefreshStreetEvent(
			Math.Max(GameData.instance.RoleInfo.HouseNo - 4,1),
				GameData.instance.RoleInfo.HouseNo + 5);
		
		// No ChangeGameScene call is made here, unlike Map_Park.
		LoadingLevelControl.instance.StartToLoading();
	}
	
	public void Map_Care(UIButton btn)
	{
		Map_Care_Function();
		
		shopcare_state = SHOP_CARE_STATE.ShopCareFood_State;
		shopshowname = "food";
		
		// The food tab is selected after a 0.6 second delay, once the windows opened above are in
		// place.
		StartCoroutine(WaiteOpMapCare());
	}
	
	
	void Map_Care_Function()
	{
		if( map_btn.StateNum == 1 )
		{
			map_btn.ToggleState();
		}
		
		MapCareSetUpL2();
		
		cur_showstate = SHOW_STATE.CareShop_State;
		shop_state = SHOP_STATE.Care_State;

		
		OpenCloseCareShopWindow(true);
		OpenCloseShopWindow(true);
		
		TextureManager.instance.LoadTexture("Icon_Goods Material");
	}
	
	IEnumerator WaiteOpMapCare()
	{
		yield return new WaitForSeconds(0.6F);
		
		// Setting false and then true forces a value change even if the tab was already selected.
		shopfood_rb.Value = false;
		shopfood_rb.Value = true;
	}
	
	void MapCareSetUpL2()
	{
		UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.MapCareTitile;
		
		UIL2TypeWindow.instance.CurShowWindow = ShopWindow.gameObject.GetComponent<UIPanel>();
		// The handler is added with +=, so each call registers it once more on the shared window.
		UIL2TypeWindow.instance.ColseButtonActionDele += this.ShopWindowCloseBtnClick;
		
		UIL2TypeWindow.instance.SetUpRadioButton(this.CareShopRadioBtnFunction,
			"ShopLabel_Food|ShopLabel_Clean|ShopLabel_Medical|ShopLabel_Toy|ShopLabel_Other");
		
		// Indexes follow the order of the pipe-separated labels: 0 Food, 1 Clean, 2 Medical, 3
		// Toy, 4 Other. They are read after SetUpRadioButton has been given these labels.
		shopfood_rb = UIL2TypeWindow.instance.L2Type_rb[0];
		shopclean_rb = UIL2TypeWindow.instance.L2Type_rb[1];
		shopmedical_rb = UIL2TypeWindow.instance.L2Type_rb[2];
		shoptoy_rb = UIL2TypeWindow.instance.L2Type_rb[3];
		shopother_rb = UIL2TypeWindow.instance.L2Type_rb[4];
		
		UIL2TypeWindow.instance.AddL2BackDele(this.BuyComfirmInfoClear);
		
		UIL2TypeWindow.instance.L2WindowShow();
	}
	
	public void Map_Diamond(UIButton btn)
	{
		map_btn.SetToggleState(0);
		
		Map_Diamond_Function();
		
		shopshowname = "diamond";

		// shopdiamond_rb is assigned inside Map_Diamond_Function, so this toggle must come after
		// that call.
		shopdiamond_rb.Value = false;
		shopdiamond_rb.Value = true;
	}
	
	void MapDiamondSetUpL2()
	{
		UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.MapDiamondTitile;
		
		UIL2TypeWindow.instance.CurShowWindow = ShopWindow.gameObject.GetComponent<UIPanel>();
		UIL2TypeWindow.instance.ColseButtonActionDele += this.ShopWindowCloseBtnClick;
		
		UIL2TypeWindow.instance.SetUpRadioButton(this.DiamondShopRadioBtnFunction,
			"ShopLabel_Diamond|ShopLabel_Gold");
		
		shopdiamond_rb = UIL2TypeWindow.instance.L2Type_rb[0];

		UIL2TypeWindow.instance.L2WindowShow();
	}
	
	void Map_Diamond_Function()
	{
		MapDiamondSetUpL2();
		
		ChangeShowState(SHOW_STATE.DiamondShop_State);
		shop_state = SHOP_STATE.Diamond_State;
		
		OpenCloseDiamondShopWindow(true);
	}
	
	void OpenCloseMapWindow(bool isshow)
	{
		if(isshow)
		{
			// The message scroller is turned off while the map is shown and back on when it is
			// hidden.
			EnAbleWMessageScroller(false);
			Item_Places.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Enter);
			Item_Shop.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Enter);
		}
		else
		{
			EnAbleWMessageScroller(true);
			Item_Places.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Exit);
			Item_Shop.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Exit);
		}
	}

	void LoadingChangeStateWindow()
	{
		// Cleared first so it is true only when the visited house belongs to a friend.
		IsFriendHouseFlag = false;
		
		SetButtonMedthod("ChangeState Window","PracticeReturnBtn","PracticeReturn");
		
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET)
		{
			StreetRankingChart = GameObject.Find("StreetRankingChart").GetComponent<UIButton>() ;
			StreetRankingChart.scriptWithMethodToInvoke = this;
			StreetRankingChart.methodToInvoke = "StreetOpRankingChartFunc";
			
			// The delegate is added with +=, so each call to this method adds another handler.
			UIPrimierShowHideDelegate += this.ShowHideStreetRankingIcon;
		}
		
		if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
		{
			if(GameData.instance.FriendList.ContainsKey(GameData.instance.VisitUserRoleInfo.UserID))
			{
				// For a friend's house the friend window is shown; otherwise an add-friend button
				// is offered and follows the show/hide delegate.
				ShowHideFriendAppWindow(true);

				IsFriendHouseFlag = true;
			}
			else
			{
				ShowHideChanegeStateBtn(true,AddFriendsBtn);
				
				UIPrimierShowHideDelegate += this.ShowHideApplyFriendIcon;
				
				SetButtonMedthod("ChangeState Window","AddFriendsBtn","AddFriendBtnFunction");
			}
		}
	}
	
	void ShowHideApplyFriendIcon(bool isshow)
	{
		ShowHideChanegeStateBtn(isshow,AddFriendsBtn);
	}
	
	void ShowHideStreetRankingIcon(bool isshow)
	{
		ShowHideChanegeStateBtn(isshow,StreetRankingChart.gameObject);	
	}
	
	public void StreetOpRankingChartFunc(UIButton btn)
	{
		CheckUIFocus();
		ChangeShowState(SHOW_STATE.Ranking_State);
		UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.rankingchartstreet;
		UIRankingChart.instance.RankingSetUpL2("Street_Day|Street_Week|Street_Month|Street_Total|Street_Rule",
			DogsGameDefines.StreetRankingChartLabelText);
		StartCoroutine(RankingStartSlowly());
	}
	
	public void PracticeReturn(UIButton btn)
	{
		GameObject hold = GameObject.Find("HoldButton");
		if(hold != null)
		{
			GameObject.Destroy(hold);
		}
		
		// If the food model exists, both food objects are destroyed at once and the practice
		// window is shown; it is hidden again further below.
		if(mFoodForPracticModel != null)
		{
			GameObject.DestroyImmediate(mFoodForPractice);
			GameObject.DestroyImmediate(mFoodForPracticModel);
			mFoodForPracticModel = null;
			ShowHidePracticeWindow(true);
		}
		
		TextureManager.instance.UnLoadTexture();
		
		if(mFoodForPractice != null)
		{
			GameObject.Destroy(mFoodForPractice);
		}
		
		if(mEatCookieParticle != null)
		{
			GameObject.Destroy(mEatCookieParticle.gameObject);
		}
		
		if(mTrainSuccessParticle != null)
		{
			GameObject.Destroy(mTrainSuccessParticle.gameObject);
		}
		
		if(mEatCookieMouthParticle != null)
		{
			GameObject.Destroy(mEatCookieMouthParticle.gameObject);
		}
		
		GameObject handSound = GameObject.Find("TouchHandSound");
		GameObject.Destroy(handSound);
		if(mWhistling != null)
		{
			GameObject.DestroyImmediate(mWhistling);
		}

		if(IsPractice)
		{
			// DrillmasterAnimID is reset only when IsPractice is set.
			newGameMain.instance.ProcessSelectPet().DrillmasterAnimID = 0;
		}
		
		ShowHidePracticeWindow(false);
		ShowHideCameraRotaWindow(false);
		ShowHideCallDogAttributeSignWindow(false);
		
		PracticeManager.instance.Call_Dog_State = CallDogState.Start;
		ChangeOpenTheDoorFlag(true);
		PIScrollList.ClearList(true);
		
		ShowHideAllWindow(true);
		ShowHideChanegeStateBtn(false,PracticeReturnBtn);

		newGameMain.instance.ProcessSelectPet().ChangePetState(AllPetManager._PET_STATE.PET_AI);

		MouseBehaviourManager.instance.RevertMouseState();
		
		
		// Furniture interaction is turned back on only in house scenes.
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE ||
			newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
		{
			FurniControlManager.instance.PutOnOffFurniInteract(true);
		}
		
		// The camera returns to normal state and movement before the touch session ends and the
		// show state is cleared.
		DogsCameraContorl.instance.SetCameraState(DogsCameraContorl.CAMERA_STATE.Normal_State);
		DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.Normal_State);
		DogsCameraContorl.instance.CameraPutOn();
		
		TouchMyDogOver();
		ChangeShowState(SHOW_STATE.Empty_State);
	}

	void OpenCloseChangeStateWindow(bool isshow)
	{
		if(isshow)
		{
			this.ChangeStateWindow.gameObject.SetActiveRecursively(true);
		}
		else
		{
			this.ChangeStateWindow.gameObject.SetActiveRecursively(false);
		}
	}
	
	public void GoHomeFunction(UIButton btn)
	{
		// When the selected dog belongs to another user in the friends house, VisitFriendsDogID is
		// selected under the player's own user id before going home.
		if(Application.loadedLevelName == "friendshouse" && newGameMain.instance.selectDogManager.user_id != GameData.instance.RoleInfo.UserID)
		{
			newGameMain.instance.SetSelectPet(newGameMain.instance.VisitFriendsDogID,GameData.instance.RoleInfo.UserID);
		}

		LoadingLevelControl.instance.StartToLoading();
		newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
	}
	
	void OpenCloseMessageWindow(bool isshow)
	{
		if(isshow)
		{
			// The window is hidden by scaling Y to zero rather than deactivating it, so it stays
			// active.
			this.MessageWindow.transform.localScale = new Vector3(1F,1F,1F);
		}
		else
		{
			this.MessageWindow.transform.localScale = new Vector3(1F,0F,1F);
		}
	}

	void OpenClosePlayerTaskWindow(bool isshow)
	{
		if(isshow)
		{
			this.PlayerTaskWindow.transform.localScale = new Vector3(1F,1F,1F);
		}
		else
		{
			this.PlayerTaskWindow.transform.localScale = new Vector3(1F,0F,1F);
		}
	}
	
	public void LoadingCameraModeWindow()
	{
		CameraBtn = FindStateToggleBtn("CameraBtn");
		
		CameraBtn.SetValueChangedDelegate(this.TakePhoto);
		PhotoWindow = FindPanel("Photo Window");
		PhotoBG = PhotoWindow.uiPanelBase.transform.Find("PhotoBG").GetComponent<UIButton>();
		CameraModeWindow = FindPanel("CameraMode Window");
		
		// Both the "CloseBtn" and the "Close Btn" names are bound, so either spelling in the panel
		// is wired.
		SetButtonMedthod("Photo Window","CloseBtn","PhotoWindowCloseBtnFuc");
		SetButtonMedthod("Photo Window","Close Btn","PhotoWindowCloseBtnFuc");
		SetButtonMedthod("Photo Window","Save Btn","PhotoWindowSaveBtnFuc");
		SetButtonMedthod("Photo Window","Share Btn","PhotoWindowShareBtnFuc");
		
		UIPrimierShowHideDelegate += this.ShowHideCameraModeWindow;
	}
	
	public void SharePicture(UIButton bt)
	{
		HelperTool.SharePicture();
	}
	
	public void SharePicSuccess(string info)
	{
		// The info string is not used; a fixed message is shown.
		ExcptionWindowShow(DogsGameDefines.SHARE_PIC_SUCCESS,true);
	}
	
	public void SharePicFail(string info)
	{
		ExcptionWindowShow(DogsGameDefines.SHARE_PIC_FAIL,true);
	}

	public void TakePhoto(IUIObject obj)
	{
		// State 1 enters photo mode and state 0 leaves it.
		UIStateToggleBtn tb = (UIStateToggleBtn)obj;
		switch(tb.StateNum)
		{
			case 0:
				PhotoWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Exit);
				// The state is read and then cleared before ChangeShowState. If photo mode was
				// active, the state saved on entry is restored; otherwise the state that was
				// current is reapplied.
				SHOW_STATE tempstate = cur_showstate;
				cur_showstate = SHOW_STATE.Empty_State;
				if(tempstate == SHOW_STATE.TakePhoto_State)
				{
					ChangeShowState(PhotoLastState);
				}
				else
				{
					ChangeShowState(tempstate);
				}
				
				SendMessage("DestoryPhoto");
			break;
			
			case 1:
				// The state before photo mode is saved so that state 0 can return to it.
				PhotoLastState = cur_showstate;
				Debug.Log(cur_showstate);
				ChangeShowState(SHOW_STATE.TakePhoto_State);
				
				// SendMessage calls "takePhoto" on components of this GameObject; state 0 calls
				// "DestoryPhoto" the same way.
				SendMessage("takePhoto");
			break;
		}
	}
	
	public void PhotoWindowCloseBtnFuc(UIButton btn)
	{
		// Close, save and share all only toggle CameraBtn, the toggle whose value-changed delegate
		// is TakePhoto.
		CameraBtn.ToggleState();
	}
	
	public void PhotoWindowSaveBtnFuc(UIButton btn)
	{
		CameraBtn.ToggleState();
	}
	
	public void PhotoWindowShareBtnFuc(UIButton btn)
	{
		CameraBtn.ToggleState();
	}
}
