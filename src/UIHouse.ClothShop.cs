/*
 * Runs the house UI's clothing shop and furniture shop panels. It opens and closes each shop,
 * fills the item list for the chosen category tab, tries clothing on the selected dog or places a
 * test furniture piece, and sends buy or unlock requests. Opening a shop sets the show state,
 * wires the bottom frame's reset and buy buttons and the return button, then a coroutine toggles
 * the first tab so its value-changed handler builds the list. Clothing try-ons live in two
 * six-slot arrays indexed by SHOP_CLOTH_STATE: orignal_cloth holds what the dog wore on opening,
 * and curtry_cloth holds the item being tried. Buy and unlock go through confirm dialogs whose
 * callbacks send the request and show a waiting overlay, which the success handlers later hide.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using protocol;

public partial class UIHouse : UIBase 
{
	//common fun for inti relative shop prop
	void BufferSetting( string data , string iconbuttonname , string buffertext_name , GameObject parent ,string showclass)
	{
		// Empty data hides the icon and leaves the text unchanged. data must not be null, because
		// Length is read on it.
		if( data.Length <= 0 )
		{ 
			HelperTool.FindChildGameObject(parent,iconbuttonname).GetComponent<UIStateToggleBtn>().SetState( (int)FrontSpriteManager.STATE_ICON.Hide );
			return;
		}
		
		// The icon comes from the string overload of GetIconStatenumByType, so showclass values
		// other than "furni", "popularity" or "exp" give Hide. Data "5" shows as " + 5".
		HelperTool.FindChildGameObject(parent,iconbuttonname).GetComponent<UIStateToggleBtn>().SetState( GetIconStatenumByType(showclass) );
		HelperTool.FindChildGameObject(parent,buffertext_name).GetComponent<SpriteText>().Text = " + "+data;
	}
	
	/// <summary>
	/// Unlike the overload above, this one parses data into a dog property and spawns a prefab icon
	/// at the slot instead of switching an icon state.
	/// </summary>
	void BufferSetting( string data , string iconbuttonname , string buffertext_name , GameObject parent )
	{
		
		// This is looked up before the empty check because its localPosition is the spawn point
		// for the new icon.
		GameObject iconbtnobj = HelperTool.FindChildGameObject(parent,iconbuttonname);

		if( data.Length <= 0 )
		{ 
			return;
		}
		AddDogsProp prop = DataAnalysis.DataAnalysis_1(data);
		// Fetation health properties get neither an icon nor a text.
		if(prop.dog_prop == protocol.EnumDogProp.EDP_FetationHealth)
			return;
		
		GameObject propicon;
		if(cur_showstate == SHOW_STATE.FurniShop_State || cur_showstate == SHOW_STATE.CareShop_State || cur_showstate == SHOW_STATE.DiamondShop_State)
		{
			// Substring(4) drops the first four characters of the enum name, so EDP_Food loads
			// "New Prefab/property_shop/Food". The furniture, care and diamond shop states use the
			// property_shop folder; every other show state uses property_care.
			propicon = HelperTool.NewGameObject("New Prefab/property_shop/"+prop.dog_prop.ToString().Substring(4));
		}
		else
		{
			propicon = HelperTool.NewGameObject("New Prefab/property_care/"+prop.dog_prop.ToString().Substring(4));
		}
		propicon.transform.parent =  parent.transform;
		propicon.transform.localPosition = iconbtnobj.transform.localPosition;
		// The name joins the icon and text names, so each slot's spawned icon gets its own name
		// under parent.
		propicon.name = iconbuttonname+buffertext_name;
		// This writes "+" with no spaces, so value 5 shows "+5", unlike the " + 5" of the other
		// overload.
		HelperTool.FindChildGameObject(parent,buffertext_name).GetComponent<SpriteText>().Text = "+"+prop.value;
	}
	
	/// <summary>
	/// Maps a dog property to its icon state. Any property not listed, including fetation health,
	/// maps to Hide.
	/// </summary>
	int GetIconStatenumByType(protocol.EnumDogProp usual_type)
	{
		switch(usual_type)
		{
		case protocol.EnumDogProp.EDP_Food:
			return (int)FrontSpriteManager.STATE_ICON.Food;
		case protocol.EnumDogProp.EDP_Water:
			return (int)FrontSpriteManager.STATE_ICON.Drink;
		case protocol.EnumDogProp.EDP_Clean:
			return (int)FrontSpriteManager.STATE_ICON.Clean;
		case protocol.EnumDogProp.EDP_Bones:
			return (int)FrontSpriteManager.STATE_ICON.Bone;
		case protocol.EnumDogProp.EDP_Intimacy:
			return (int)FrontSpriteManager.STATE_ICON.Blood;
		case protocol.EnumDogProp.EDP_Charm:
			return (int)FrontSpriteManager.STATE_ICON.Flower;
		case protocol.EnumDogProp.EDP_Health:
			return (int)FrontSpriteManager.STATE_ICON.Red_Cross;
		case protocol.EnumDogProp.EDP_Maturity:
			return (int)FrontSpriteManager.STATE_ICON.Round11;
		default:
			return (int)FrontSpriteManager.STATE_ICON.Hide;
		}
	}
	
	/// <summary>
	/// Used only by the first BufferSetting overload. Matching is case-sensitive, so "Exp" gives
	/// Hide.
	/// </summary>
	private int GetIconStatenumByType(string str)
	{
		switch(str)
		{
		case "furni":
			return (int)FrontSpriteManager.STATE_ICON.R_Furni;
		case "popularity":
			return (int)FrontSpriteManager.STATE_ICON.R_Popu;
		case "exp":
			return (int)FrontSpriteManager.STATE_ICON.R_Exp;
		default:
			return (int)FrontSpriteManager.STATE_ICON.Hide;
		}
	}

	#region Cloth Shop Part
	void LoadClothShopStore()
	{
		// Each tab is found by scene object name, so the five ShopLabel_ objects must be active in
		// the scene when this runs. All five share one handler, which tells them apart by the name
		// suffix.
		shophead_rb = GameObject.Find("ShopLabel_Head").GetComponent<UIRadioBtn>();
		shophead_rb.SetValueChangedDelegate(ClothShopRadioBtnFunction);
		shopbody_rb = GameObject.Find("ShopLabel_Body").GetComponent<UIRadioBtn>();
		shopbody_rb.SetValueChangedDelegate(ClothShopRadioBtnFunction);
		shopeye_rb = GameObject.Find("ShopLabel_Eye").GetComponent<UIRadioBtn>();
		shopeye_rb.SetValueChangedDelegate(ClothShopRadioBtnFunction);
		shopfoot_rb = GameObject.Find("ShopLabel_Foot").GetComponent<UIRadioBtn>();
		shopfoot_rb.SetValueChangedDelegate(ClothShopRadioBtnFunction);
		shopneck_rb = GameObject.Find("ShopLabel_Neck").GetComponent<UIRadioBtn>();
		shopneck_rb.SetValueChangedDelegate(ClothShopRadioBtnFunction);
		
		//loading obj
		PlayControlShopItemBox = (UnityEngine.Object)Resources.Load("New Prefab/LittleSquareItem/PlayControlShopItemBox"); 
	}
	
	//MainButton Event
	public void Map_Cloth(UIButton btn)
	{
		// If the map button is in state 1, it is toggled back before the shop opens.
		if(map_btn.StateNum == 1)
			map_btn.ToggleState();
		
		// shopshowname must be set before the tab fires, because the list builder compares each
		// item's bag class against it.
		shopshowname = "head";
		ChangeShowState(SHOW_STATE.ClothShop_State);
		shop_state = SHOP_STATE.Cloth_State;
		OpShopClothWindow();
		// The tab toggle is started only after the window and the try-on snapshot are set up in
		// OpShopClothWindow.
		StartCoroutine(WaitOpMapCloth());
		TextureManager.instance.LoadTexture("Icon_Clothes Material");
	}

	IEnumerator WaitOpMapCloth()
	{
		yield return new WaitForSeconds(0.6f);
		// Setting false then true forces a value change even if the head tab was already on. The
		// false event is ignored by the handler, and the true event builds the head list.
		shophead_rb.Value = false;
		shophead_rb.Value = true;
	}
	
	void OpShopClothWindow()
	{
		PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInForward );
		ClothShopWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInForward );
		
		ResetBottomFrameSideObj(true,false);//enable right frame btns
		// The bottom frame calls these two handlers by name, so renaming either method breaks the
		// reset and buy buttons.
		SetBottomFrameSideMethod("ResetColthClick","ShopBuyTryClothClick");//frame event setup
		SettBottomFrameShowText(DogsGameDefines.ResetClothBuyText , DogsGameDefines.BuyShowText); //reset text
		ShowHideBottomFrameObj(false);//Set right frame hide
		
		CommonReturnBtnShow( new  MainUIControlDel(ColseShopColthWindow) );//reset return btn event
		My_Good_List.IsRefreshMood = true;//enable"My Goods Map"
		
		ShowHideAllWindow(false);//Only 2 windowes displayed
		
		// The worn-equipment snapshot has to be taken before any try-on changes the avatar, since
		// closing the shop restores from it.
		SetUpOldDogColthData();
		
		OpCloseOneDogFocusMood(true);
		// In the house scene the other dogs are removed while the shop is open and recreated on
		// close.
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
		{
			newGameMain.instance.CreateDeleteOtherDog(false);	
		}
	}
	
	void ColseShopColthWindow()
	{
		PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInBack );
		ClothShopWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInBack );
		OpCloseOneDogFocusMood(false);
		
		//Clear
		MyExceptionManager.instance.CloseCubeMessage();
		good_list.ClearList(false);
		ResetBottomFrameSideObj(false, true);
		// ResetDogsCloth reads both arrays, so it must run before they are reallocated on the next
		// two lines.
		ResetDogsCloth();
		// A fresh array of default entries (id 0) means no slot holds a worn or tried item when
		// the shop next opens.
		orignal_cloth = new DogTryClothInfo[6];
		curtry_cloth = new DogTryClothInfo[6];
		My_Good_List.IsRefreshMood = false;//Unable"My Goods Map"
		ShowHideAllWindow(true);//Recover all windows.call order:4
		ChangeShowState(SHOW_STATE.Empty_State);
		cur_showname = string.Empty;
		Isneedunlock = false;
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
		{
			newGameMain.instance.CreateDeleteOtherDog(true);
		}
	}
	
	void ResetDogsCloth()
	{
		// This covers slots 1 to 5. A slot with an originally worn item gets that item back with
		// its unique id. Otherwise a slot with a tried item gets ChangeAvatarForSure with that id
		// and an empty unique. Slots with neither are left as they are.
		for(int i = 1;i < 6;i ++)
		{
			if(orignal_cloth[i].id > 0){
				newGameMain.instance.selectDogManager.alteravatar.ChangeAvatarForSure( orignal_cloth[i].id , orignal_cloth[i].unique );
			}else if(curtry_cloth[i].id > 0)
			{
				newGameMain.instance.selectDogManager.alteravatar.ChangeAvatarForSure( curtry_cloth[i].id ,string.Empty);
			}
		}
	}
	
	void SetUpOldDogColthData()
	{
		// Rebuilds the snapshot from the selected dog's equip list. Each equip's bag class picks
		// its slot, so two equips of the same class leave the later one. A class that matches no
		// name lands in the Empty_State index.
		orignal_cloth = new DogTryClothInfo[6];
		protocol.PtCntUserDogInfo childdoginfo = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
		GoodsManager.ClothItem cloth_tryinfo;
		foreach(protocol.PtCntUserDogEquipInfo equipinfo in childdoginfo.EquipList)
		{
			Debug.Log("PtCntUserDogEquipInfo equipinfo"+equipinfo.C_EquipName);
			cloth_tryinfo = GoodsManager.instance.Cloth_GetDictInfo(equipinfo.EquipID);
			orignal_cloth[(int)GetShopClothStateByName(cloth_tryinfo.BagClass)].id = equipinfo.EquipID;
			orignal_cloth[(int)GetShopClothStateByName(cloth_tryinfo.BagClass)].type = GetShopClothStateByName(cloth_tryinfo.BagClass);
			orignal_cloth[(int)GetShopClothStateByName(cloth_tryinfo.BagClass)].unique = equipinfo.UniqueID;
			// IsBuy marks the slot as holding an originally worn item, which Fun_TryOneCloth
			// checks on the first try-on in that slot.
			orignal_cloth[(int)GetShopClothStateByName(cloth_tryinfo.BagClass)].IsBuy = true;
		}
	}
	
	public void ResetColthClick(UIButton obj)
	{
		
		// During the clothing-detail tutorial step, a reset re-triggers the current step instead
		// of advancing it.
		if( UITutorial.instance.CheckCurTaskAndUnFinished(DogsGameDefines.TUTORIAL_CUE.ClickWhoAndSeeBuyClothDetail) )
		{
			UITutorial.instance.ReCurStateTutorialTrigger();	
		}
		CheckIfSelect(obj);
		// Only the slot of the current tab is reset. Tried items on other tabs stay on the dog.
		ResetOneCloth((int)shopcloth_state);
		ShowHideBottomFrameObj(false);
	}
	void ResetOneCloth( int index )
	{
		// Calls ChangeAvatar with the original id if one was worn, otherwise with the tried id. It
		// then clears the tried slot so a later buy press finds nothing to buy.
		if( orignal_cloth[index].id > 0 )
		{
			newGameMain.instance.selectDogManager.alteravatar.ChangeAvatar( orignal_cloth[index].id  );
		}else if( curtry_cloth[index].id > 0 )
		{
			newGameMain.instance.selectDogManager.alteravatar.ChangeAvatar( curtry_cloth[index].id  );
		}
		curtry_cloth[index] = new DogTryClothInfo();
		MyExceptionManager.instance.CloseCubeMessage();
	}
	
	public void ShopTryClothClick(UIButton obj)
	{
		// When CheckIfSelect(obj) returns true the click buys the tried item; otherwise it tries
		// on the goods id carried in the button's Data.
		if(CheckIfSelect(obj))
		{
			Fun_BuyOneCloth();	
		}
		else
		{
			int id = (int)obj.Data;
			Fun_TryOneCloth(id);
			SettBottomFrameShowText(DogsGameDefines.ResetClothBuyText , DogsGameDefines.BuyShowText);
			// Clearing Isneedunlock makes the bottom Buy button take the purchase path, not the
			// unlock path.
			Isneedunlock = false;
		}
	}
	
	void Fun_TryOneCloth(int id)
	{
		ShowHideBottomFrameObj(true);
		
		// On the first try-on in a slot that held an originally worn item, IsBuy is cleared. If
		// the tried id equals the worn id, ChangeAvatar is called here once more before the call
		// below.
		if(orignal_cloth[(int)shopcloth_state].IsBuy == true)
		{
			orignal_cloth[(int)shopcloth_state].IsBuy = false;
			
			if(orignal_cloth[(int)shopcloth_state].id == id)
			{	
				newGameMain.instance.selectDogManager.alteravatar.ChangeAvatar(id);	
			}
		}
		
		curtry_cloth[(int)shopcloth_state].id = id;
		curtry_cloth[(int)shopcloth_state].type = shopcloth_state;
		// A tried item has no unique id yet, so a single space is stored in its place.
		curtry_cloth[(int)shopcloth_state].unique = " ";
		newGameMain.instance.selectDogManager.alteravatar.ChangeAvatar(id);
		MyExceptionManager.instance.NoteBuyItemDetail(id);
		if( UITutorial.instance.CheckCurTaskAndUnFinished(DogsGameDefines.TUTORIAL_CUE.ClickWhoAndSeeBuyClothDetail) )
		{
			// Only goods id 21001 completes this tutorial step; trying any other item re-triggers
			// the step.
			if( id == 21001 )
			{
				UITutorial.instance.FinishCurTutorial();
			}else{
				UITutorial.instance.ReCurStateTutorialTrigger();	
			}
		}
	}

	public void ShopBuyTryClothClick( IUIObject obj )
	{
		Fun_BuyOneCloth();
	}
	
	void Fun_BuyOneCloth()
	{
		// With no tried item in the current slot (id 0), no dialog opens. The panel is sent back
		// before either dialog opens, and the dialog callbacks bring it forward again.
		if(curtry_cloth[(int)shopcloth_state].id > 0)
		{
			MyExceptionManager.instance.CloseCubeMessage();
			if(Isneedunlock)
			{
				PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInBack );
				// The unlock path returns early, so the tutorial check below runs only on the buy
				// path or when nothing is tried.
				MyExceptionManager.instance.NoteAccountCommandUnLock(curtry_cloth[(int)shopcloth_state].id, ClothShopUnLockComfirm,CancelBuyColthFun);
				return;
			}else{
				// isbuyall is cleared so this purchase counts as a single item.
				isbuyall = false;
				PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInBack );
				MyExceptionManager.instance.NoteAccountRoleCommandBuy( curtry_cloth[(int)shopcloth_state].id ,ComfirmClothBuyFun,CancelClothBuyFun);
			}
		}
		if( UITutorial.instance.CheckCurTaskAndUnFinished(DogsGameDefines.TUTORIAL_CUE.ClickWhoAndSeeBuyClothDetail) )
		{
			if( curtry_cloth[(int)shopcloth_state].id == 21001 )
			{
				UITutorial.instance.FinishCurTutorial();
			}
		}
	}
	
	/// <summary>
	/// Runs on every clothing tab switch to restore the bottom frame for the item already tried in
	/// that slot.
	/// </summary>
	void CheckIfClothOn()
	{
		int checkid = curtry_cloth[(int)shopcloth_state].id;
		if(checkid > 0)
		{
			// Remembering the tried id lets AddOneClothItem re-select that item's buy button when
			// it is created on a later page.
			cur_tryclothstate_id = checkid;
			ShowHideBottomFrameObj(true);
			
			//test unlock
			MyExceptionManager.instance.NoteBuyItemDetail(checkid);
			// When CheckIfNeedUnLock returns false, the right button label switches to the unlock
			// text; Isneedunlock is not changed here.
			if( !MyExceptionManager.instance.CheckIfNeedUnLock(checkid) )
			{
				SettBottomFrameShowText(DogsGameDefines.ResetClothBuyText ,DogsGameDefines.UnLockBtnShowText);
			}
			if( UITutorial.instance.CheckCurTaskAndUnFinished(DogsGameDefines.TUTORIAL_CUE.ClickWhoAndSeeBuyClothDetail) )
			{
				if( checkid == 21001 )
				{
					UITutorial.instance.FinishCurTutorial();
				}else{
					UITutorial.instance.ReCurStateTutorialTrigger();	
				}
			}
		}else{
			ShowHideBottomFrameObj(false);
		}
	}
	
	void ClothShopRadioBtnFunction (IUIObject obj)
	{
		UIRadioBtn btn = (UIRadioBtn)obj;
		// Radio groups also fire for the button turned off, so only the newly selected tab is
		// handled.
		if(!btn.Value)
			return;
		
		// Substring(10) strips the ten-character "ShopLabel_" prefix, so "ShopLabel_Head" gives
		// "head".
		shopshowname = btn.name.Substring(10).ToLower();
		ChangeShopClothState(GetShopClothStateByName(shopshowname));
		// An unrecognised tab still records Empty_State through ChangeShopClothState, but the
		// current list is left untouched.
		if(shopcloth_state == SHOP_CLOTH_STATE.Empty_State)
			return;
		
		// This is reset before CheckIfClothOn, which sets it again only if the new slot holds a
		// tried item.
		cur_tryclothstate_id = -1;
		good_list.ClearList(false);
		CheckIfClothOn();
		CreateClothShopItem();
	}
	
	void ChangeShopClothState( SHOP_CLOTH_STATE state )
	{
		//tutorial//
		UITutorial.instance.TutorialTrigger((int)cur_showstate,(int)state);
		//tutorial//
		
		shopcloth_state = state;
	}
	
	SHOP_CLOTH_STATE GetShopClothStateByName(string name)
	{
		// Names longer than ten characters are treated as full tab object names and lowercased
		// after the prefix, e.g. "ShopLabel_Neck" gives "neck". Shorter strings such as bag
		// classes are matched as given, so "Head" gives Empty_State.
		if(name.Length > 10)
		{
			name = name.Substring(10).ToLower();
		}
		switch(name)
		{
		case "head":
			return SHOP_CLOTH_STATE.ShopClothHead_State;
		case "eye":
			return SHOP_CLOTH_STATE.ShopClothEye_State;
		case "body":
			return SHOP_CLOTH_STATE.ShopClothBody_State;
		case "foot":
			return SHOP_CLOTH_STATE.ShopClothFoot_State;
		case "neck":
			return SHOP_CLOTH_STATE.ShopClothNeck_State;
		}
		return SHOP_CLOTH_STATE.Empty_State;
	}
	
	void CreateClothShopItem(  )
	{
		int listindex =(int)shopcloth_state;
		// shopcloth_isload[slot] stores the next index into Cloth_StortList; 0 means the tab was
		// never built. Later visits re-add the cached containers instead of creating new ones.
		if(shopcloth_isload[listindex] <= 0)
		{
			Vector3 vct = new Vector3(0f,0f,0f);
			bool b_usermemberopen = GameData.instance.CheckUserMember();
			Dictionary<int,protocol.PtCntGoodsMallInfo> mallinfodic = GameData.instance.MallInfoList;
			
			int curindex = shopcloth_isload[listindex];
			
			// i counts only created items, while curindex advances over every scanned entry.
			// Entries missing from the mall list or of another bag class are skipped. With a page
			// size of 8 and matches at 0 to 7, the loop exits with curindex 8, so the next page
			// starts at 8 without repeats.
			for(int i = 0;curindex < GoodsManager.instance.Cloth_StortList.Length && i < DogsGameDefines.ShopTryPageItemNum ;curindex ++)
			{
				if(!mallinfodic.ContainsKey(GoodsManager.instance.Cloth_StortList[curindex]))
					continue;
				
				GoodsManager.ClothItem curcloth = GoodsManager.instance.Cloth_GetDictInfo(GoodsManager.instance.Cloth_StortList[curindex]);
				if(curcloth.BagClass.ToLower() != shopshowname)
					continue;
				
				i++;
				// Prices come from the mall entry and the other fields from the cloth table. Each
				// container is both cached for the slot and shown in the list.
				UIListItemContainer curuilist =  CreatShopItem(curcloth.GoodsID ,mallinfodic[curcloth.GoodsID].CurrCashPrice , mallinfodic[curcloth.GoodsID].CurrGoldPrice , b_usermemberopen , curcloth.NeedRoleLevel ,curcloth.Describe ,curcloth.Icon , (int)GoodsManager.MALLSHOPTYPE.SHOP_CLOTHE ,curcloth.Data03).AddComponent<UIListItemContainer>();
				shopcloth_list[listindex].Add(curuilist);
				good_list.AddItem(curuilist);
			}
			
			shopcloth_isload[listindex] = curindex;
		}else{
			foreach(UIListItemContainer curcontainerlist in shopcloth_list[listindex])
			{
				good_list.AddItem(curcontainerlist);
			}
		}
	}
	
	/// <summary>
	/// Appends the next page for the current tab from the stored index, with the same filters as
	/// CreateClothShopItem. Unlike it, this does not check whether the tab was built.
	/// </summary>
	void AddOneClothItem()
	{
		int listindex =(int)shopcloth_state;
		int curindex = shopcloth_isload[listindex];
		bool b_usermemberopen = GameData.instance.CheckUserMember();
		Dictionary<int,protocol.PtCntGoodsMallInfo> mallinfodic = GameData.instance.MallInfoList;
		
		for(int i = 0;curindex < GoodsManager.instance.Cloth_StortList.Length && i < DogsGameDefines.ShopTryPageItemNum ;curindex ++)
		{
			if(!mallinfodic.ContainsKey(GoodsManager.instance.Cloth_StortList[curindex]))
				continue;
			
			GoodsManager.ClothItem curcloth = GoodsManager.instance.Cloth_GetDictInfo(GoodsManager.instance.Cloth_StortList[curindex]);
			if(curcloth.BagClass.ToLower() != shopshowname)
				continue;
			
			i++;
			GameObject curcontainer = CreatShopItem(curcloth.GoodsID ,mallinfodic[curcloth.GoodsID].CurrCashPrice , mallinfodic[curcloth.GoodsID].CurrGoldPrice , b_usermemberopen , curcloth.NeedRoleLevel ,curcloth.Describe ,curcloth.Icon , (int)GoodsManager.MALLSHOPTYPE.SHOP_CLOTHE ,curcloth.Data03);
			// If the item being tried on appears in this page, its buy button is re-selected, so
			// the list matches the avatar.
			if(cur_tryclothstate_id == curcloth.GoodsID)
			{
				CheckIfSelect(HelperTool.FindChildTransform(curcontainer,"ShopItemBuyBtn").GetComponent<UIButton>());
			}
			UIListItemContainer curuilist = curcontainer.AddComponent<UIListItemContainer>();
			shopcloth_list[listindex].Add(curuilist);
			good_list.AddItem(curuilist);
		}
		shopcloth_isload[listindex] = curindex;
	}
	
	public void ShopClothUnLockClick(UIButton obj)
	{
		int id = (int)obj.Data;
		// This follows ShopTryClothClick, but the second path sets Isneedunlock and the unlock
		// label. The first path opens the unlock dialog directly for the button's id.
		if(CheckIfSelect(obj))
		{
			
			PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInBack );
			MyExceptionManager.instance.NoteAccountCommandUnLock(id , ClothShopUnLockComfirm ,CancelBuyColthFun);
		}
		else
		{
			Fun_TryOneCloth(id);
			SettBottomFrameShowText(DogsGameDefines.ResetClothBuyText ,DogsGameDefines.UnLockBtnShowText);
			Isneedunlock = true;
		}
	}
	
	void ComfirmClothBuyFun(  )
	{
		PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInForward );
		// The buy request is sent only if CheckRoleAccount passes for the tried id and that id is
		// above 0. It buys one unit with money type EMT_Unknown, and the waiting overlay stays
		// until BuyClothesSucess.
		if(MyExceptionManager.instance.CheckRoleAccount( curtry_cloth[(int)shopcloth_state].id  ) )
		{
			if(curtry_cloth[(int)shopcloth_state].id > 0)
			{
				NetControl.instance.netbase.ShopBuyGoods((UInt16)0 , curtry_cloth[(int)shopcloth_state].id , 1 , protocol.EnumMoneyType.EMT_Unknown);
				OPCloseConectingWaiting(true,true);
			}
			
		}
		// The tutorial step finishes for id 21001 even if the account check failed.
		if( UITutorial.instance.CheckCurTaskAndUnFinished(DogsGameDefines.TUTORIAL_CUE.ClickWhoAndSeeBuyClothDetail) )
		{
			if( curtry_cloth[(int)shopcloth_state].id == 21001 )
			{
				UITutorial.instance.FinishCurTutorial();
			}
		}
	}
	
	void CancelClothBuyFun(  )
	{
		// Cancelling re-shows the item detail the dialog replaced. For the tutorial item, the
		// tutorial goes back one step.
		MyExceptionManager.instance.NoteBuyItemDetail(curtry_cloth[(int)shopcloth_state].id); 
		PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInForward );
		if( UITutorial.instance.CheckCurTaskAndUnFinished(DogsGameDefines.TUTORIAL_CUE.ClickWhoAndSeeBuyClothDetail) )
		{
			if( curtry_cloth[(int)shopcloth_state].id == 21001 )
			{
				UITutorial.instance.ReturnToLastTutorial();
			}
		}
	}

	public void BuyClothesSucess( protocol.PtCntUserGoodsList recvedusergoodslist )
	{
		// Purchases are applied only while the clothing shop is shown. In the furniture shop the
		// overlay is just hidden.
		if( SHOW_STATE.ClothShop_State == cur_showstate )
		{
			OPCloseConectingWaiting(false,false);
			foreach(protocol.PtCntUserGoodsInfo recvedOne in recvedusergoodslist)
			{
				GoodsManager.ClothItem buyclothitem = GoodsManager.instance.Cloth_GetDictInfo(recvedOne.GoodsID);
				// A slot that already held an originally worn item is taken off the dog before the
				// new item is put on.
				if(orignal_cloth[(int)GetShopClothStateByName( buyclothitem.BagClass )].id > 0)
				{
					NetControl.instance.netbase.DogWearDown(newGameMain.instance.selectDogManager.dog_id,orignal_cloth[(int)GetShopClothStateByName( buyclothitem.BagClass )].id,orignal_cloth[(int)GetShopClothStateByName( buyclothitem.BagClass )].unique);
				}
				NetControl.instance.netbase.DogWearUp(newGameMain.instance.selectDogManager.dog_id,recvedOne.GoodsID,recvedOne.UniqueID);
				// The bought item becomes the slot's original, so closing the shop keeps it
				// instead of reverting. The tried slot is cleared.
				orignal_cloth[(int)GetShopClothStateByName( buyclothitem.BagClass )].id = recvedOne.GoodsID;
				orignal_cloth[(int)GetShopClothStateByName( buyclothitem.BagClass )].type = GetShopClothStateByName( buyclothitem.BagClass );
				orignal_cloth[(int)GetShopClothStateByName( buyclothitem.BagClass )].unique = recvedOne.UniqueID;
				
				curtry_cloth[(int)GetShopClothStateByName( buyclothitem.BagClass )] = new DogTryClothInfo();
			
				// This deselect and the message close run once for each received goods entry.
				CheckIfSelect(null);
				MyExceptionManager.instance.CloseCubeMessage();
			}
		}
		if(SHOW_STATE.FurniShop_State == cur_showstate)
		{
			OPCloseConectingWaiting(false,false);
		}
	}
	public void CancelBuyColthFun()
	{
		PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInForward );
		MyExceptionManager.instance.NoteBuyItemDetail(curtry_cloth[(int)shopcloth_state].id); 
	}
	
	void ClothShopUnLockComfirm()
	{
		PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInForward );
		// The unlock request is sent only if CheckUnLockAcoount passes for the tried id. The
		// overlay stays until ClothAndFuriShopUnLockSucess.
		if(MyExceptionManager.instance.CheckUnLockAcoount(curtry_cloth[(int)shopcloth_state].id))
		{
			NetControl.instance.netbase.UnlockBuyGoods(curtry_cloth[(int)shopcloth_state].id);
			OPCloseConectingWaiting(true,true);
		}
	}
	
	void ClothAndFuriShopUnLockSucess()
	{
		// After an unlock in either shop, the label returns to Buy and Isneedunlock is cleared, so
		// the next press purchases the item.
		if( SHOW_STATE.FurniShop_State == cur_showstate || SHOW_STATE.ClothShop_State == cur_showstate)
		{
			OPCloseConectingWaiting(false,false);
			SettBottomFrameShowText(DogsGameDefines.ResetClothBuyText , DogsGameDefines.BuyShowText);
			Isneedunlock = false;
			
		}
	}
	#endregion
	
	#region Furni Shop Part
	void LoadFurniStore()
	{
		// These five furniture tabs follow the same pattern as the clothing tabs and share one
		// handler.
		shopfurni_rb = GameObject.Find("ShopLabel_Furniture").GetComponent<UIRadioBtn>();
		shopfurni_rb.SetValueChangedDelegate(FurniShopRadioBtnFunction);
		shopbuild_rb = GameObject.Find("ShopLabel_Build").GetComponent<UIRadioBtn>();
		shopbuild_rb.SetValueChangedDelegate(FurniShopRadioBtnFunction);
		shopdecor_rb = GameObject.Find("ShopLabel_Decor").GetComponent<UIRadioBtn>();
		shopdecor_rb.SetValueChangedDelegate(FurniShopRadioBtnFunction);
		shopdevice_rb = GameObject.Find("ShopLabel_Device").GetComponent<UIRadioBtn>();
		shopdevice_rb.SetValueChangedDelegate(FurniShopRadioBtnFunction);
		shophouse_rb = GameObject.Find("ShopLabel_House").GetComponent<UIRadioBtn>();
		shophouse_rb.SetValueChangedDelegate(FurniShopRadioBtnFunction);	
	}
	
	//MainButton Event
	public void Map_Furniture(UIButton btn)
	{
		if(map_btn.StateNum == 1)
			map_btn.ToggleState();
		
		ChangeShowState(SHOW_STATE.FurniShop_State);
		shopshowname = "furniture";
		shop_state = SHOP_STATE.Furni_State;
		OpFurniShop();
		
		// This coroutine toggles the furniture tab the same way WaitOpMapCloth toggles the head
		// tab.
		StartCoroutine(WaitOpFurniCloth());
		TextureManager.instance.LoadTexture("Icon_Furniture Material");
	}

	IEnumerator WaitOpFurniCloth()
	{
		yield return new WaitForSeconds(0.6f);
		// Setting false then true forces the handler to run even if the furniture tab was already
		// on.
		shopfurni_rb.Value = false;
		shopfurni_rb.Value = true;
	}	
	
	void OpFurniShop()
	{
		PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInForward );
		FurnitureShopWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInForward );		
		
		//Right Frame
		ResetBottomFrameSideObj(true,false);//enable right frame btns
		SetBottomFrameSideMethod("ResetFurniShopClick","ShopBuyOneFurniClick");//frame event setup
		SettBottomFrameShowText(DogsGameDefines.ResetClothBuyText , DogsGameDefines.BuyShowText); //reset text
		ShowHideBottomFrameObj(false);//Set right frame hide
		
		//Left Frame
		CommonReturnBtnShow( new  MainUIControlDel(CloseFurniShop) );//reset return btn event
		My_Good_List.IsRefreshMood = true;//enable"My Goods Map"
		
		ShowHideAllWindow(false);//Only 2 windowes displayed
		// Furniture has no worn snapshot. Instead, the furniture controller's test mode starts
		// here and is set back to Unstart_State on close.
		FurniControlManager.instance.ChangeTestFurniState(FurniControlManager.TESTFURNI_STATE.Start_State);
		
	}
	
	void CloseFurniShop()
	{
		PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInBack );
		FurnitureShopWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInBack );
		
		//Clear
		MyExceptionManager.instance.CloseCubeMessage();
		good_list.ClearList(false);
		ResetBottomFrameSideObj(false, true);
		My_Good_List.IsRefreshMood = false;//Unable"My Goods Map"
		ShowHideAllWindow(true);//Recover all windows.call order:4
		ChangeShowState(SHOW_STATE.Empty_State);
		cur_showname = string.Empty;
		Isneedunlock = false;
		FurniControlManager.instance.ChangeTestFurniState(FurniControlManager.TESTFURNI_STATE.Unstart_State);
	}
	
	//Frame Left BTN
	public void ResetFurniShopClick(UIButton btn)
	{
		// Clearing SelectTestFurniId makes a later Buy press a no-op, since ShopBuyTestFurni
		// ignores id 0.
		CheckIfSelect(btn);
		ShowHideBottomFrameObj(false);
		MyExceptionManager.instance.CloseCubeMessage();
		FurniControlManager.instance.ResetTestFurni();
		SelectTestFurniId = 0;
	}
	
	//Frame Right Buy BTN
	public void ShopBuyOneFurniClick(UIButton btn)
	{
		Debug.Log("ShopBuyOneFurniClick");
		MyExceptionManager.instance.CloseCubeMessage();
		// The unlock path passes SelectTestFurniId without the zero check that the buy path
		// applies.
		if(Isneedunlock)
		{
			PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInBack );
			MyExceptionManager.instance.NoteAccountCommandUnLock( SelectTestFurniId,UnlockFurniShop,CancelBuyFurni);
		
		}else{
			ShopBuyTestFurni(SelectTestFurniId);
		}
	}
	public void ShopViemFurniClick(UIButton btn)
	{
		// As with clothing, CheckIfSelect decides between buying the selected piece and placing a
		// new test piece from the button's Data.
		if(CheckIfSelect(btn))
		{
			ShopBuyTestFurni(SelectTestFurniId);
		}
		else
		{
			ShowHideBottomFrameObj(true);
			SelectTestFurniId = (int)btn.Data;
			TestFurni(SelectTestFurniId);
			SettBottomFrameShowText(DogsGameDefines.ResetClothBuyText , DogsGameDefines.BuyShowText);
			MyExceptionManager.instance.NoteBuyItemDetail(SelectTestFurniId);
			// Previewing resets to the Buy label and purchase path, like a clothing try-on.
			Isneedunlock = false;
		}
	}
	
	
	void ShopBuyTestFurni( int id )
	{
		// Id 0 means no test piece is selected, so no dialog opens.
		if( id == 0 )return;
		
		PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInBack );
		MyExceptionManager.instance.NoteAccountRoleCommandBuy(id,CheckUserAccountForBuyFunri,CancelBuyFurni);
	}
	
	void CheckUserAccountForBuyFunri(  )
	{
		PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInForward );
		// SelectTestFurniId is read when the dialog is confirmed, not when it opened.
		if(MyExceptionManager.instance.CheckRoleAccount( SelectTestFurniId  ) )
		{

			NetControl.instance.netbase.ShopBuyGoods((UInt16)0 , SelectTestFurniId , 1 , protocol.EnumMoneyType.EMT_Unknown);
			OPCloseConectingWaiting(true,true);
		}
	}

	void CancelBuyFurni(  )
	{
		// With nothing selected, the detail is not re-shown and the panel is not brought forward.
		if( 0 < SelectTestFurniId  )
		{
			MyExceptionManager.instance.NoteBuyItemDetail(SelectTestFurniId);
			PlayerControlWindow.uiPanelBase.StartTransition( UIPanelManager.SHOW_MODE.BringInForward );
		}
	}
	
	void TestFurni(int id)
	{
		GoodsManager.FurniItem testitem = GoodsManager.instance.Furni_GetDictInfo(id);
		// Item types "ground" and "device" share one placement call. Any type not listed places
		// nothing.
		switch(testitem.ItemType)
		{
		case "ground":
		case "device":
			FurniControlManager.instance.ChangeTestFurni(id);
			break;
		case "wall":
			FurniControlManager.instance.ChangeTestWall(id);
			break;
		case "floor":
			FurniControlManager.instance.ChangeTestFloor(id);
			break;
		case "rug":
			FurniControlManager.instance.ChangeTestCarpet(id);
			break;
		case "house":
			FurniControlManager.instance.ChangeTestHouse(id);
			break;
		}
	}
	
	void FurniShopRadioBtnFunction (IUIObject obj)
	{
		UIRadioBtn btn = (UIRadioBtn)obj;
		if(!btn.Value)
			return;
		
		// Any test piece and selection are cleared before the tab changes, so Buy cannot act on a
		// piece from another tab.
		FurniControlManager.instance.ResetTestFurni();
		ShowHideBottomFrameObj(false);
		MyExceptionManager.instance.CloseCubeMessage();
		SelectTestFurniId = 0;
		
		shopshowname = btn.name.Substring(10).ToLower();
		ChangeShopFurniState(GetShopFurniStateByName(shopshowname));
		if(shopfurni_state == SHOP_FURNI_STATE.Empty_State)
			return;
		
		good_list.ClearList(false);
		CreateFurniShopItem();
	}
	
	SHOP_FURNI_STATE GetShopFurniStateByName(string name)
	{
		// Uses the same prefix-stripping rule as GetShopClothStateByName, so "ShopLabel_Build"
		// gives "build".
		if(name.Length > 10)
		{
			name = name.Substring(10).ToLower();
		}
		switch(name)
		{
		case "furniture":
			return SHOP_FURNI_STATE.ShopFurniFurni_State;
		case "build":
			return SHOP_FURNI_STATE.ShopFurniBuild_State;
		case "device":
			return SHOP_FURNI_STATE.ShopFurniDevice_State;
		case "decor":
			return SHOP_FURNI_STATE.ShopFurniDecor_State;
		case "house":
			return SHOP_FURNI_STATE.ShopFurniHouse_State;
		}
		return SHOP_FURNI_STATE.Empty_State;
	}
	
	void ChangeShopFurniState( SHOP_FURNI_STATE state )
	{
		//tutorial//
		UITutorial.instance.TutorialTrigger((int)cur_showstate,(int)state);
		//tutorial//
		
		shopfurni_state = state;
	}
	

	#endregion
}
