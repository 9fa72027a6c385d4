/*
 * Partial of the house UI class that pushes player and dog stats into labels, bars and images,
 * places the backyard house model, and runs several timed UI flows. Touch care starts in
 * DogBeenTouchStartCal, ticks every 0.1 s in TouchDogBarUpdata while the dog is washing, and ends
 * in TouchMyDogOver, which sends the accumulated mood, maturity and exp to the server. The
 * DogsEnergy setter starts or stops a one-second countdown to the next energy regain. ConectFlag
 * pairs each show of the connecting window with one hide, and the note methods queue messages in
 * UINoteWindow. The four Is*Full flags, set by the stat setters, feed CalFullState for the
 * full-state effect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
 
public partial class UIHouse:UIBase
{
	#region playerinfo
	/// <summary>
	/// Puts one texture on both player image widgets, sizing each to the texture's own pixel width
	/// and height.
	/// </summary>
	public void SetPlayerImageByTakePhoto(Texture2D texture)
	{
		PlayerImage.SetTexture(texture);
		PlayerImage.Setup(texture.width,texture.height,new Vector2(texture.width,texture.height),new Vector2(texture.width,texture.height));
		PlayerDetail_Image.SetTexture(texture);
		PlayerDetail_Image.Setup(texture.width,texture.height,new Vector2(texture.width,texture.height),new Vector2(texture.width,texture.height));
	}
	
	/// <summary>
	/// Asks LoadPhotoManager to apply the role's icon to playerchagephoto at 89x89, tagged with
	/// player_photo_apply_id. The list form lets one request fill several sprites; here it holds
	/// only one.
	/// </summary>
	public void ResetPlayerImage()
	{
		List<SimpleSprite> tList =  new List<SimpleSprite>();
		tList.Add(playerchagephoto);
		LoadPhotoManager.instance.ApplyPhoto(player_photo_apply_id,GameData.instance.RoleInfo.Icon,tList,89,89,GameData.instance.RoleInfo.Gender);
	}
	public void SetPlayerHeart(int heart,int player_level)
	{
		// The float cast avoids integer division, which would give 0 for any partial bar. Example:
		// heart 30 with 120 needed for the level gives 0.25. player_level must be a valid index
		// into LevelNeedExp.
		PlayerHeartBar.Value = (float)heart/RoleLevelNeedExpConfig.LevelNeedExp[player_level];
	}
	
	public void SetPlayerHeartLevel(byte heartLevel)
	{
		PlayerLevelText.Text = heartLevel.ToString();
		PlayerDetail_Level.Text = heartLevel.ToString();
	}
	
	public void SetPlayerGold(int gold)
	{
		PlayerGoldText.Text = gold.ToString();
	}
	
	public void SetPlayerFlower(int flower)
	{
		PlayerFlowersText.Text = flower.ToString();
	}
	
	public void SetPlayerDiamond(int diamond)
	{
		PlayerDiamondText.Text = diamond.ToString();
	}
	
	#endregion
	#region house
	
	/// <summary>
	/// An id of 0 loads the default house prefab. Any other id is looked up as a furniture item,
	/// and its GoodsName becomes the prefab name under the same folder. A "scene_backyard" object
	/// must exist to act as parent. The position is set after parenting, so BACKYARD_HOUSE_POSI is
	/// relative to the backyard.
	/// </summary>
	public void SetPlayerHouse(int houseid)
	{
        Debug.Log(houseid);
		GameObject house;
		if(houseid == 0)
		{
			house = HelperTool.NewGameObject("01_GameObject/Scene/house/scene_backyard_house00");
		}
		else{
			GoodsManager.FurniItem gi=GoodsManager.instance.Furni_GetDictInfo(houseid);
			house = HelperTool.NewGameObject("01_GameObject/Scene/house/"+gi.GoodsName);
		}
		GameObject obj = GameObject.Find("scene_backyard");
		house.transform.parent =obj.transform;
		house.transform.localPosition = DogsGameDefines.BACKYARD_HOUSE_POSI;
	}
	
	#endregion
	#region dogsinfo
	/// <summary>
	/// Both branches store the value. The only difference is IsSameDog, which records whether the
	/// same dog was picked again. When IsSameDog becomes false, its setter may refresh the
	/// full-state effect.
	/// </summary>
	public int LastSelectDogId
	{
		get{return lastselectdogid;}	
		set{
			if(lastselectdogid != value)
			{
				IsSameDog = false;
				lastselectdogid = value;
			}
			else{
				IsSameDog = true;
				lastselectdogid = value;
			}
			
		}
	}
	public void SetDogGeneration(int Generations)
	{
		// Swaps the "X" placeholder in the generation template for the number.
		DogsDetailGeneration.Text = DogsGameDefines.Gen_Show_Text.Replace("X",Generations.ToString());
	}
	
	/// <summary>
	/// Age in whole days is measured against game local time rather than the device clock. An
	/// unparseable get_time falls back to now, so 0 days goes to GetDogSize.
	/// </summary>
	public void SetDogSize(string get_time)
	{
		DateTime tNow = GameTimeManager.instance.Local_Time;
		DateTime tValue;
		if (!DateTime.TryParse(get_time, out tValue))
			tValue = tNow;
 
		DogsDetailSize.Text = DataAnalysis.GetDogSize((tNow-tValue).Days);
	}
	
	public void SetDogBlood(byte blood)
	{
		// Only 1 picks DogsBloodTypeText; every other value shows the pure-blood text.
		if(blood ==1)
		{
			DogsDetailBlood.Text = DogsGameDefines.DogsBloodTypeText;
		}
		else{
			DogsDetailBlood.Text = DogsGameDefines.DogsBloodPureTypeText;
		}
		
	}
	
	public void SetDogClean(byte clean)
	{
		// Clean runs on a 0–100 scale, so 50 gives a half bar. The full flag at 100 or more is one
		// of the four inputs to CalFullState.
		DogsCleanBar.Value =(float)clean/100;
	    IsCleanFull = clean>=100?true:false;
	}
	public void SetDogEnergy(short energy,short max_energy)
	{
		DogsEnergyBar.Text = 	string.Concat(energy,string.Empty);
		CallDogDogsEnergyBar.Text = string.Concat(energy,string.Empty);
		// dogsenergy still holds the old value here, so the difference is old to new. Example: 5
		// to 8 reports +3 "bones". The report is suppressed right after switching dogs, because
		// IsSameDog is false then. Assigning DogsEnergy afterwards starts or stops the regain
		// countdown.
		if(dogsenergy!=energy)
		{
			if(IsSameDog&&MyExceptionManager.instance!=null)
			{
				MyExceptionManager.instance.AttributeChange("bones",energy-dogsenergy);
			}
            DogsEnergy = energy;
		}
	}
	
	public void SetDogFood(byte food)
	{
		DogsHungerBar.Value = (float)food/100;
		// The 0–1 fraction is kept so SetChangeStateCareBarStart can copy it into the care bar
		// later; water and mood follow the same pattern.
		petfood_value = food/100f;
		IsFoodFull = food >= 100?true:false;
	}
	
	public void SetDogWater(byte water)
	{
		DogsThirstBar.Value = (float)water/100;
		petwater_value = water/100f;
		IsWaterFull = water >= 100?true:false;
	}
	
	public void SetDogName(string name)
	{
		// The name is passed through CheckSpechars before display. The same string also fills the
		// rename field via changedogsinfo.
		name = DataAnalysis.CheckSpechars(name);
		DogsName.Text = name;
		DogsDetail_Name.Text = name;
		
		changedogsinfo = name;
		ChangeDogName.Text = changedogsinfo;
	}
	
	public void SetDogMaturity(int maturity,int maxvalue)
	{
		// Example: 40 of 200 shows "40/200" and a 0.2 bar. Assigning maturiltyValue runs its
		// setter, which may queue the maturity-full note.
		DogsMaturityText.Text  = maturity+"/"+maxvalue;
		
		DogsMaturityProgressBar.Value = (float)maturity/maxvalue;
		DogsDetailMaturityProgressBar.Value = (float)maturity/(float)maxvalue;
		
		maturiltyValue = maturity;
	}
	
	public void SetDogGender(byte gender) 
	{
		// Gender 1 maps to widget state 0; any other value maps to state 1.
		int gender_state = gender==1?0:1;
		
		DogsBoyOrGirl.SetState(gender_state);
		DogsDetailBoyOrGirl.SetState(gender_state);
	}
	
	public void SetDogImage(int dogitemid)
	{
		// The icon texture is loaded by the config icon name from the Resources folder. All three
		// widgets then get it at a fixed 77x78 display size.
		Texture2D texture = (Texture2D)Resources.Load("Image/Dogs/"+DogsInfoConfig.instance.GetDogInfo(dogitemid).Icon);
		DogImage.SetTexture(texture);
		DogImage.Setup(77f,78f,new Vector2(texture.width,texture.height),new Vector2(texture.width,texture.height));
		DogsDetail_Image.SetTexture(texture);
		DogsDetail_Image.Setup(77f,78f,new Vector2(texture.width,texture.height),new Vector2(texture.width,texture.height));
		dogschangephoto.SetTexture(texture);
		dogschangephoto.Setup(77f,78f,new Vector2(texture.width,texture.height),new Vector2(texture.width,texture.height));
	}
	
	public void SetDogCharm(int charm)
	{
		DogsDetail_Charm.Text = charm.ToString();
	}
	
	public void SetDogHealth(byte health)
	{
		DogsDetail_Health.Text = health.ToString();
	}
	
	public void SetDogLuck(byte luck)
	{
	}
	
	public void SetDogMood(byte mood)
	{
		DogsMoodBar.Value = mood/100f;
		petmood_value = mood/100f;
		// Unlike the other stats, full mood is judged against DOG_MOOD_UP_LIMITED, not 100.
		IsMoodFull = mood >= DogsGameDefines.DOG_MOOD_UP_LIMITED?true:false;
	}
	
 
	public void SetDogAge(string gettime)
	{
		DogsDetailAgeText.Text = gettime;
		
	}
	
	public void SetDogBirthday(string birthday)
	{
		DogsDetail_Birth.Text = birthday;
	}
 
	public void SetDogBreed(int dogitemid)
	{
		DogsDetail_Breed.Text = DogsInfoConfig.instance.GetDogInfo(dogitemid).Describe;
	}
	
	public void SetDogStatus(byte state)
	{
		// State 0 shows the single text; any other value shows the married text.
		DogsDetail_Status.Text = state==0?DogsGameDefines.Attribute_Single_SHOW_Text:DogsGameDefines.Attribute_Married_SHOW_Text;
	}
	
	
	
	#endregion
	#region changedogsbtn
	
 
	private void LoadChangeDogsBtn()
	{
		// The player info panel is found in every scene, but the change-dog button is only wired
		// in the house scene.
		PlayerInformation_Window = FindPanel("PlayerInformation Window");
		
		if(newGameMain.instance.curScene!=newGameMain.GameScene._GAMEHOUSE)
		{
			return;
		}
		// The button calls ChangeDogFuctionClick on this object by name. It is shown only when
		// there is more than one dog to cycle through.
		DogsChangeBtn =  GameObject.Find("DogsChangeBtn").GetComponent<UIButton>();
		DogsChangeBtn.methodToInvoke = "ChangeDogFuctionClick";
		DogsChangeBtn.scriptWithMethodToInvoke = this;
		
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
		{
			OpenCloseChangeDogsFunction(newGameMain.instance.dogList.Count>1?true:false);
		}
	}
	
	
	private void OpenCloseChangeDogsFunction(bool isopen)
	{
		// This guard covers scenes where LoadChangeDogsBtn returned before finding the button.
		if(DogsChangeBtn == null)
	    {
			return;
		}
		DogsChangeBtn.gameObject.SetActiveRecursively(isopen);
		// The collider is switched along with the object, so a hidden button takes no hits.
		DogsChangeBtn.collider.enabled = isopen;
	}
	
	public void ChangeDogFuctionClick(UIButton btn)
	{
		
		
		// Order matters here. First the next dog is selected and the camera moves, then
		// ISMaturiltyFull is set. The maturity-full note is queued only while that flag is false,
		// so any maturiltyValue assignment during the refresh skips the note.
		newGameMain.instance.SetNextDog();
		DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.ChangeDog_State);
		SetDogMaturityFlagInit();
		
		InfoExChange.instance.SetDogsInfo();
		instance.CLoseControlWindowForCallDog();
		showPetExtengBar();
	}
	
	
	/// <summary>
	/// Same refresh as a button switch, but for a given dog id and without selecting the next dog
	/// or moving the camera.
	/// </summary>
	public void ChangeDogUpdateUIInfoFunction(int dog_id)
	{
		SetDogMaturityFlagInit();
		InfoExChange.instance.SetDogsInfo(dog_id);
		showPetExtengBar();
	}

	#endregion
	#region dogcirclewindow
	
	private void ShowHidePlayerINFO(bool isshow)
	{
		// The panel is moved off-screen to y 500 instead of being deactivated, and shown again by
		// moving it back to y -84.
		if(isshow)
		{
			PlayerInformation_Window.transform.localPosition = new Vector3(168,-84,0);
		}
		else{
			PlayerInformation_Window.transform.localPosition = new Vector3(168,500,0);
		}
	}	
	
	#endregion
	#region connectingwindow
	private void LoadConectWaiting()
	{
		// All connection flags start false. The loading spinner starts hidden.
		ConectFlag = false;
		ExcepShowFlag = false;
		ConnectProtectFlag = false;
		NeedConnectWaiting = false;
		ConectingWaitingWindow = FindPanel("WaitConectingWindow");
		ConnectProtectWindow = FindPanel("ConnectProtect Window");
		ProtectWindow = FindPanel("Protect Window");
		UI_loadingroll = GameObject.Find("UI_loadingroll");
		UI_loadingroll.gameObject.SetActiveRecursively(false);
	}
	
	public void OPCloseConectingWaiting(bool isshow , bool isneedprotect = false)
	{
		// A second show request is ignored while the window is already up. If a note window is on
		// screen, the request is only remembered in NeedConnectWaiting.
		if(isshow)
		{
			if(ConectFlag)
			{
				return;
			}
			if(UINoteWindow.UINoteShowFlag)
			{
				NeedConnectWaiting = true;
				return;
			}
			
			ConectFlag = isshow;
			UI_loadingroll.gameObject.SetActiveRecursively(true);
			ConectingWaitingWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);		
			if(isneedprotect)
			{
				ConnectProtectWindowShow(true);
			}
			
			// This flag is set even without isneedprotect, so the hide branch always sends the
			// protect window back.
			ConnectProtectFlag = true;
		}
		else
		{
			// The pending request is dropped even when nothing is showing, so a deferred show is
			// cancelled.
			NeedConnectWaiting = false;
			if(!ConectFlag)
			{
				return;
			}
			ConectFlag = isshow;
			ConectingWaitingWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
			
			UI_loadingroll.gameObject.SetActiveRecursively(false);
		    if(ConnectProtectFlag)
			{
				ConnectProtectWindowShow(false);
			}
		}
		
	}
	
	/// <summary>
	/// Shows the waiting state by placing both windows at fixed z depths (-310 and -300) instead of
	/// playing a transition. It sets the same flags, so a later OPCloseConectingWaiting(false)
	/// hides it.
	/// </summary>
	public void OPCloseConectingWaiting()
	{
		ConectFlag = true;
		UI_loadingroll.gameObject.SetActiveRecursively(true);
		ConectingWaitingWindow.transform.localPosition = new Vector3(0,0,-310);
		ConnectProtectWindow.transform.localPosition = new Vector3(0,0,-300);
		ConnectProtectFlag = true;
	}
	
	public void ProtectWindowShow(bool isshow)
	{
		if(isshow)
		{
			// All other windows are hidden while the protect window is forward. Hiding it clears
			// cur_showname before restoring them.
			ShowHideAllWindow(false);
			ProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		}
		else{
			cur_showname = string.Empty;
			ShowHideAllWindow(true);
			ProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
		}
		
	}
	
	public void ConnectProtectWindowShow(bool isshow)
	{
		if(isshow)
		{
			ConnectProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		}
		else{
			ConnectProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
		}
	}
	
	public void ExcptionWindowShow(string errinfo,bool isnneeprotect = true)
	{
		// The waiting window is closed first so the message is not left behind the spinner.
		if(ConectFlag)
		{
			OPCloseConectingWaiting(false,true);
		}
		
		MyExceptionManager.instance.ShowOneMessageToScreen(errinfo);
	
		
	}
	#endregion
	#region noteInformation
	
	public void MyLevelUpNote()
	{
		// Every note method here builds a UINoteWindow, sets its text, attaches the star effect
		// delegate where used, and queues it. Display order is up to UINoteWindow's list.
		UINoteWindow note = new UINoteWindow();
		note.note1 = DogsGameDefines.PLAYER_UP_LEVEL_NOTE;
		note.UINoteWindowShowingDele = new UINoteWindow.UINoteDelegate(UINoteWindow.instance.StarEffectInCostDiamontWindowShow);
		UINoteWindow.instance.AddOneShowToNoteList(note);
	}
	
	private void PraiseFriendHouseNote(string rolename,int awardgold)
	{
		UINoteWindow note = new UINoteWindow();
		// Text is built as role name, praise template, gold amount, currency text and "!".
		note.note1 = rolename+DogsGameDefines.PRAISE_FRIENDHOUSE_NOTE+awardgold+DogsGameDefines.EDP_Money+"!";
		note.UINoteWindowShowingDele = new UINoteWindow.UINoteDelegate(UINoteWindow.instance.StarEffectInCostDiamontWindowShow);
		UINoteWindow.instance.AddOneShowToNoteList(note);
	}
	private void MaturityFullNote()
	{
		UINoteWindow note = new UINoteWindow();
		note.note1 = DogsGameDefines.MATURILTY_FULL_NOTE;
		note.UINoteWindowShowingDele = new UINoteWindow.UINoteDelegate(UINoteWindow.instance.StarEffectInCostDiamontWindowShow);
		UINoteWindow.instance.AddOneShowToNoteList(note);
	}
	
	public void MoodAddAfterUseGoodNote()
	{
		UINoteWindow note = new UINoteWindow();
		note.note1 = DogsGameDefines.DogsMoodAdd;
		note.UINoteWindowShowingDele = new UINoteWindow.UINoteDelegate(UINoteWindow.instance.StarEffectInCostDiamontWindowShow);
		UINoteWindow.instance.AddOneShowToNoteList(note);
	}
	
	
	public void EnergyAddAfterUseGoodNote()
	{
		UINoteWindow note = new UINoteWindow();
		note.note1 = DogsGameDefines.DogsEnergyAdd;
		note.UINoteWindowShowingDele = new UINoteWindow.UINoteDelegate(UINoteWindow.instance.StarEffectInCostDiamontWindowShow);
		UINoteWindow.instance.AddOneShowToNoteList(note);
	}
	
	public void DogLearnNewActionNote()
	{
		UINoteWindow note = new UINoteWindow();
		note.note1 = DogsGameDefines.DogsHasNewAction;
		note.UINoteWindowShowingDele = new UINoteWindow.UINoteDelegate(UINoteWindow.instance.StarEffectInCostDiamontWindowShow);
		UINoteWindow.instance.AddOneShowToNoteList(note);
	}
	
	
	
	private void SelectDogCannotUseNote(bool fullorless)
	{
		// true selects the limit note and false the "less" note. No show delegate is attached
		// here, unlike the other notes.
		UINoteWindow note = new UINoteWindow();
		if(fullorless)
		{
			note.note1 = DogsGameDefines.Select_Dog_Limited_Note;
		}
		else{
			note.note1 = DogsGameDefines.Select_Dog_Limited_Less_Note;
		}
		UINoteWindow.instance.AddOneShowToNoteList(note);
	}
	
	
	public void ExchangeSucessShowNote(int id)
	{
		// The item id is resolved across all goods types so its description can go into the
		// message.
		GoodsManager.DataItem di = GoodsManager.instance.AllType_GetDictInfo(id);
		UINoteWindow note = new UINoteWindow();
		note.note1 = DogsGameDefines.ExchangeSucess_Info1+di.Describe+DogsGameDefines.ExchangeSucess_Info2;
		note.UINoteWindowShowingDele = new UINoteWindow.UINoteDelegate(UINoteWindow.instance.StarEffectInCostDiamontWindowShow);
		UINoteWindow.instance.AddOneShowToNoteList(note);
	}
	
	
	public void UnLockNewGoodOKNote()
	{
		UINoteWindow note = new UINoteWindow();
		note.note1 = DogsGameDefines.UNLockSucessNote;
		note.UINoteWindowShowingDele = new UINoteWindow.UINoteDelegate(UINoteWindow.instance.StarEffectInCostDiamontWindowShow);
		UINoteWindow.instance.AddOneShowToNoteList(note);
	}
	#endregion
	#region frendhouse
	
	private void LoadFriendHouseAppWindow()
	{
		FriendHouseAppWindow = FindPanel("FriendHouseAppWindow");
		TempAppWindow = FindPanel("TempAppWindow");
		SetButtonMedthod("FriendHouseAppWindow", "PrasieFriendBtn", "PraiseFrendHouse");
		
		// The count label starts at 0 and is only recomputed in a friend's house. In the park, the
		// temporary window follows UIPrimierShowHideDelegate.
		prasie_count = (SpriteText)HelperTool.FindChildGameObject(FriendHouseAppWindow.gameObject,"PrasieCount").GetComponent("SpriteText");
		mypraisecount = 0;
		prasie_count.Text = mypraisecount.ToString();
		if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
		{
			SetMyPrasieNum();	
		}
		ShowHideFriendAppWindow(false);
		
		if(newGameMain.instance.curScene ==newGameMain.GameScene._GAMEPARK)
		{
			UIPrimierShowHideDelegate += new UISHowHideActionDelegate(ShowHideTempAppWindow);
		}
	}
	
	private void ShowHideTempAppWindow(bool isshow)
	{
		TempAppWindow.gameObject.SetActiveRecursively(isshow);
	}
	private void ShowHideFriendAppWindow(bool isshow)
	{
		if(isshow)
		{
			FriendHouseAppWindow.gameObject.SetActiveRecursively(true);
		}
		else{
			FriendHouseAppWindow.gameObject.SetActiveRecursively(false);
		}
	}
	
	
	
	
	
	private void SetMyPrasieNum()
	{
		mypraisecount = GetPraiseCount();
		prasie_count.Text = mypraisecount.ToString();
	}
	private int GetPraiseCount()
	{
		// Returns 1 when the last praise date is earlier than today's date in game local time,
		// otherwise 0. Example: last praise yesterday at 23:00 gives 1; earlier today gives 0.
		// DateTime.Parse throws if the stored string cannot be parsed.
		bool candoprasie = false;
		int do_praisecount = 0;
		string lastpraisestring = GameData.instance.VisitUserRoleInfo.C_LastHousePraisedByMeTime;
		DateTime lastpraisetime = DateTime.Parse(lastpraisestring);
		if(lastpraisetime.Year < GameTimeManager.instance.Local_Time.Year) 
		{
			candoprasie = true;	
		}
		if(lastpraisetime.Month < GameTimeManager.instance.Local_Time.Month) 
		{
			candoprasie = true;	
		}
		if(lastpraisetime.Date < GameTimeManager.instance.Local_Time.Date) 
		{
			candoprasie = true;	
		}
		
		if(candoprasie)
		{
			do_praisecount = 1;
		}
		else{
			do_praisecount = 0;
		}
		return do_praisecount;
	}
	
	public void PraiseFrendHouse(UIButton btn)
	{
		// A request is sent only while a praise is left; otherwise the already-praised message is
		// shown through ExcptionWindowShow.
		if(mypraisecount > 0)
		{
			NetControl.instance.netbase.PraiseMyFriendHouse(GameData.instance.VisitUserRoleInfo.UserID);
		}
		else{
			ExcptionWindowShow(DogsGameDefines.AlreadyPrasieShow_Text,true);
		}
	}
	
	public void PraiseFriendHouseCountUpdate(int awardgold)
	{
		// In a friend's house the last-praise time is stamped with the current local time, so
		// GetPraiseCount returns 0 until the date changes.
		mypraisecount--;
		prasie_count.Text = mypraisecount.ToString();
		PraiseFriendHouseNote(GameData.instance.VisitUserRoleInfo.RoleName,awardgold);
		if(newGameMain.instance.curScene ==newGameMain.GameScene._FRIENDSHOUSE)
		{
			GameData.instance.VisitUserRoleInfo.C_LastHousePraisedByMeTime = GameTimeManager.instance.Local_Time.ToString();
		}
	}
	
	private void ChangeOtherPlayerHouseMode(bool isfriendhouse)
	{
		// A friend's house hides the add-friend button, shows the praise window and unsubscribes
		// the apply-friend icon handler. A non-friend's house reverses all three. Removing a
		// handler that was never added leaves the delegate unchanged.
		if(isfriendhouse)
		{
			ShowHideChanegeStateBtn(false,AddFriendsBtn);
			ShowHideFriendAppWindow(true);
			
			IsFriendHouseFlag = true;
			UIPrimierShowHideDelegate-=new UISHowHideActionDelegate(ShowHideApplyFriendIcon);
		}
		else{
			ShowHideChanegeStateBtn(true,AddFriendsBtn);
	        SetButtonMedthod("ChangeState Window","AddFriendsBtn", "AddFriendBtnFunction");
			ShowHideFriendAppWindow(false);
			IsFriendHouseFlag = false;
			UIPrimierShowHideDelegate+=new UISHowHideActionDelegate(ShowHideApplyFriendIcon);
		}
	}
	#endregion
	#region CHANGESTATECAREBARWINDOW
	
	public int  maturiltyValue
	{
		get{return dogsmaturitiy;}
		set{
			// The current dog is dogList[0] when no dog is selected, otherwise the selected dog's
			// id.
			int curdogid = 0;
			if(newGameMain.instance.selectDogManager==null)
			{
				curdogid =((newGameMain.SceneDogs)(newGameMain.instance.dogList[0])).dog_ID;
			}
			else{
				curdogid =newGameMain.instance.selectDogManager.dog_id;
			}
			protocol.PtCntUserDogInfo temp = GameData.instance.GetCntDogInfoByDogID(curdogid);
			
			dogsmaturitiy = value;
            // The note fires only on the step from below max to at or above max. Example: with max
            // 100, 90 clears the flag, then 100 queues the note and sets it. 110 queues nothing. A
            // dog with 19 or more motions gets no note.
            if(ISMaturiltyFull == false)
			{
			    if(value>=temp.C_MaxMaturity)
				{
					if(temp.MotionList.Count<19)
					{
                         MaturityFullNote();
					}
                    ISMaturiltyFull = true;
 
				}
 
			}
			// After any note, the flag is re-synced to the value, so dropping below max re-arms
			// the note.
			if(value < temp.C_MaxMaturity)
			{
                ISMaturiltyFull = false;
			}
			if(value >= temp.C_MaxMaturity)
			{
				ISMaturiltyFull = true;
			}
		}
		
	}
	
	
	public float TouchMoodValue
	{
		get{
			return CarePetTouchBar.Value;
		}
		set{
			// Only rises up to 1.0 are added to delta_mood, while the bar still takes any value.
			// Example: going from 0.40 to 0.43 adds 0.03.
			if(value <= 1.0f)
			{
			delta_mood+=(value-(CarePetTouchBar.Value));
			}
 
            CarePetTouchBar.Value = value;
		}
	}
	
	public int DogsEnergy
	{
		get{return dogsenergy;}
		set{
			dogsenergy = value;
			// Zero starts the regain countdown, a positive value stops it, and a negative value
			// changes nothing.
			if(value == 0)
			{
				ShowEnergyResumeLeftTime();
			}
			else if(value>0)
			{
				 ShowOrHideEnergyResumeTime(false);
			}
		}
	}
	
	private void LoadChangeStateCareBarWindow()
	{
		// ISMaturiltyFull is set first so that assigning maturiltyValue below queues no note. That
		// setter reads the current dog's data, so the dog list must already be filled.
		ISMaturiltyFull = true;
		IsFullStateFlag = false;
		IsWaitEnergyResumeFlag = false;
		maturiltyValue = 1000;
		delta_mood = 0.0001f;
		// At 10 ticks per second, the touch bar fills from 0 to 1 in FULL_MOOD_TOUCH_TIME seconds.
		// Example: 5 gives 0.02 per tick.
		touchmydogdelta = 1f/(10*DogsGameDefines.FULL_MOOD_TOUCH_TIME);
		CarePetFoodBar = (UIProgressBar)GameObject.Find("CarePetFoodBar").GetComponent("UIProgressBar");
		CarePetThistyBar = (UIProgressBar)GameObject.Find("CarePetThistyBar").GetComponent("UIProgressBar");
		CarePetTouchBar = (UIProgressBar)GameObject.Find("CarePetTouchBar").GetComponent("UIProgressBar");
		dogwindowfullstate_effect = GameObject.Find("dogwindowfullstate effect");
		EnergyRusumeTimeLeft = GameObject.Find("EnergyRusumeTimeLeft");
		EnergyResumeLeftTimeText = EnergyRusumeTimeLeft.GetComponentInChildren<SpriteText>();
		NextDogsEnergyResumeTime = new DateTime();
		OpCloseDogWindowFullStateEffect(false);
		// These are written to the backing fields, so neither the energy timer nor the maturity
		// check runs.
		dogsenergy = 111;
		dogsmaturitiy = 1111;
		ShowOrHideEnergyResumeTime(false);
		ShowHideChanegeStateBtn(false,CarePetThistyBar.gameObject);
		ShowHideChanegeStateBtn(false,CarePetFoodBar.gameObject);
	}
	
	public void SetChangeStateCareBarStart()
	{
		CarePetFoodBar.Value = petfood_value;
		CarePetThistyBar.Value = petwater_value;
		// This goes through the property, so the jump from the old bar value is also added to
		// delta_mood. DogBeenTouchStartCal resets delta_mood afterwards.
		TouchMoodValue = petmood_value;
		touchdogaddoffset = 0f;
		touchdogaddexp = touchdogaddmaturity = 0;
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE||newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
		{
			GetDropManager.instance.PutOnOffSendToServer(false);
		}
	}
	
	public void DogBeenTouchStartCal()
	{
		SetChangeStateCareBarStart();
		InvokeRepeating("TouchDogBarUpdata",0,0.1f);
		// Resetting after SetChangeStateCareBarStart discards the mood jump that copying
		// petmood_value produced.
		delta_mood = 0.0001f;
		TouchDogFlag = true;
	}
	
	private void TouchDogBarUpdata()
	{
		// The tick stops once the bar is full. It only advances while the selected dog is being
		// washed.
		if(TouchMoodValue >= 1.0f)
		{
			TouchMyDogStopUpdata();
			return;
		}
		if(!newGameMain.instance.selectDogManager.IsWashing)
		{
			return;
		}
		TouchMoodValue += touchmydogdelta;
		touchdogaddoffset += touchmydogdelta;
		// The tutorial check turns the bar into a 0–100 intimacy value, and task 1002 reveals the
		// practice return button.
		if(UITutorial.instance.CheckCurAttribute(protocol.EnumDogProp.EDP_Intimacy,(int)(TouchMoodValue*100f))&&UITutorial.instance.CheckCurTaskAndUnFinished(1002))
		{
			ShowHideChanegeStateBtn(true,PracticeReturnBtn);
		}
		// Each 0.1 of bar filled grants one exp drop and one maturity drop, and the remainder is
		// kept. Example: at 0.02 per tick, a drop pair falls every 5 ticks.
		if(TouchMoodValue <= 1.0f&&touchdogaddoffset >= 0.1f)
		{
			touchdogaddexp += DogsGameDefines.DOG_TOUCH_FOR_EXP_DROP;
			touchdogaddmaturity += DogsGameDefines.DOG_TOUCH_FOR_MATURITY_DROP;
			GetDropManager.instance.CreateExpForDog(newGameMain.instance.selectPetControl,DogsGameDefines.DOG_TOUCH_FOR_EXP_DROP,"drop_exp_normal");
			GetDropManager.instance.Drop2DMaturity(newGameMain.instance.selectPetControl,DogsGameDefines.DOG_TOUCH_FOR_MATURITY_DROP,"drop_maturity_dogtouch");
			touchdogaddoffset -= 0.1f;
		}
	}
	
	private void TouchMyDogStopUpdata()
	{
		CancelInvoke("TouchDogBarUpdata");
		TouchDogFlag = false;
	}
	
	public void TouchMyDogOver()
	{
		if(TouchDogFlag)
		{
			TouchMyDogStopUpdata();
		}
		// The starting 0.0001 truncates to 0, so nothing is sent when no touch progress was made.
		// Example: 0.35 sends 35 mood with the summed maturity and exp.
		int mood_add = (int)(delta_mood*100f);
		delta_mood = 0f;
		if(mood_add <= 0)
		{
			return;
		}
		NetControl.instance.netbase.CaressUpgradeDogProp(GameData.instance.RoleInfo.UserID,newGameMain.instance.selectDogManager.dog_id,mood_add,touchdogaddmaturity,0,touchdogaddexp);
	}
	
	public void SetDogMaturityFlagInit()
	{
		ISMaturiltyFull = true;
	}
	
	private bool IsSameDog
	{
		get{return issamedog;}
		// Switching to a different dog while the full effect is on re-evaluates the effect from
		// the four full flags.
		set{
			issamedog = value;
			if(!value&&IsFullStateFlag)
			{
				OpCloseDogWindowFullStateEffect(CalFullState());
			}
 
		}
	}
	
	private bool CalFullState()
	{
		return IsCleanFull&&IsFoodFull&&IsWaterFull&&IsMoodFull;
	}
 
	private void ShowFullStateNote()
	{
 
		// After a full-state message is shown, the flag blocks repeats for 60 seconds until the
		// coroutine sets it back.
		if(readyshowstatenote)
		{
			Debug.Log("WWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWW");
		    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.FourValueFullShowNote);
			readyshowstatenote = false;
			
			StartCoroutine(AutoResumeFlagreadyshowstatenote());
		}
	}
	
	IEnumerator AutoResumeFlagreadyshowstatenote()
	{
		yield return new WaitForSeconds(60);
		readyshowstatenote = true;
	}
	
	public void ShowFullStateEffect()
	{
		ShowFullStateNote();
		IsFullStateFlag = true;
		OpCloseDogWindowFullStateEffect(true);
		// The effect stays on while IsFullStateFlag holds. The coroutine checks every 0.5 s and
		// hides the effect once the flag is cleared.
		StartCoroutine(AutoEnableFullStateEffect());
	}
 
	public void SetDisableFullStateEffectFlag()
	{
		IsFullStateFlag = false;
		OpCloseDogWindowFullStateEffect(false);
		StopCoroutine("AutoEnableFullStateEffect");
	}
	
	IEnumerator AutoEnableFullStateEffect()
	{
		yield return new WaitForSeconds(0.5f);
		if(IsFullStateFlag)
		{
			StartCoroutine(AutoEnableFullStateEffect());
		}
		else{
			OpCloseDogWindowFullStateEffect(false);
		}
		
	}
	
	private void OpCloseDogWindowFullStateEffect(bool isshow)
	{
		// This guard covers scenes that have no full-state effect object.
		if(dogwindowfullstate_effect==null)
		{
			return;
		}
		isfulleffectshow = isshow;
		dogwindowfullstate_effect.SetActiveRecursively(isshow);
	}
 
	
	public void ShowEnergyResumeLeftTime()
	{
		// Hiding first cancels any running countdown, so showing again neither duplicates the
		// repeating call and recomputes the target time.
		ShowOrHideEnergyResumeTime(false);
		ShowOrHideEnergyResumeTime(true);
	}
	
	private void ShowOrHideEnergyResumeTime(bool ishow)
	{
		if(ishow)
		{
			
			IsWaitEnergyResumeFlag = true;
			
			protocol.PtCntUserDogInfo dog_info = 	GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
			// The target is the selected dog's LastBonesCalcTime plus Energy_Resume_Time minutes.
			// Example: 10:00 plus 30 gives 10:30.
			NextDogsEnergyResumeTime = DateTime.Parse(dog_info.LastBonesCalcTime).AddMinutes(DogsGameDefines.Energy_Resume_Time);
			Debug.Log(GameTimeManager.instance.Local_Time+"@@#@@#@"+NextDogsEnergyResumeTime+"asdasdasd"+dog_info.LastBonesCalcTime);
			InvokeRepeating("ShowCurrentLeftEnergyRusumeTime",0,1f);
		}
		else{
			CancelInvoke("ShowCurrentLeftEnergyRusumeTime");
			EnergyResumeLeftTimeText.Text =string.Empty;
			IsWaitEnergyResumeFlag = false;
		}
		
	}
	
	private void ShowCurrentLeftEnergyRusumeTime()
	{
		// Once the target is reached, the countdown ends and energy is set locally.
		if(NextDogsEnergyResumeTime <= GameTimeManager.instance.Local_Time)
		{
			SimalEnergyResumeTime();
			return;
		}
		Debug.Log(NextDogsEnergyResumeTime+"asda11111111111"+GameTimeManager.instance.Local_Time);
		// Substring(3,5) takes the "mm:ss" part of the remaining span. Example: 00:04:27 shows
		// "04:27".
		EnergyResumeLeftTimeText.Text = (NextDogsEnergyResumeTime-GameTimeManager.instance.Local_Time).ToString().Substring(3,5);
	}
	
	private void SimalEnergyResumeTime()
	{
		ShowOrHideEnergyResumeTime(false);
		// Going from 0 to 1 reports +1 "bones" if the same dog is selected. The DogsEnergy setter
		// then hides the timer.
		SetDogEnergy(1,20);
	}
	
	public void ChangeOpenTheDoorFlag(bool flag)
	{
		can_open_door = flag;
	}
	
	private void OpenTheDoorUpdate()
	{
		// Door clicks are ignored while disabled and always in the street scene.
		if( can_open_door == false||newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET)
		{
			return ;
		}
		
		// The timer grows until just past 3 s, so it stays bounded between clicks.
		if(changescene_timer<=3.0f)
		{
			changescene_timer +=Time.deltaTime;
		}
		if(GameInput.GetMouseButtonDown(0))
		{
			if(Application.platform == RuntimePlatform.IPhonePlayer||Application.platform == RuntimePlatform.Android)
			{
			    // On mobile, a press that misses a door returns before the timer reset, so it does
			    // not break a double tap.
			    if(! CheckHitDoor())
			    {
				   return; 
			    }
				
				// A door opens only when two presses land within CLICK_INTERVAL. The name must
				// have at least 7 characters; its first seven are dropped and the rest lowercased,
				// and no pointer may be over UI.
				if(changescene_timer <= DogsGameDefines.CLICK_INTERVAL)
				{
					string door_name = hitdoor.collider.name;
					if(door_name.Length >= 7&&UIManager.instance.DidAnyPointerHitUI() == false)
					{
						ChangeSceneByDoor(door_name.Substring(7).ToLower ());
					}
				}
				
				changescene_timer = 0.0f;
				    
			}
			else if(MouseBehaviourManager.instance.Cur_Mouse_State == MouseBehaviourManager.MOUSE_STATE.Outdoor_State)
			{
				// On desktop, the hit comes from MouseBehaviourManager, and only in the outdoor
				// mouse state.
				if(changescene_timer <= DogsGameDefines.CLICK_INTERVAL)
				{
					string door_name = MouseBehaviourManager.instance.Hit_Point.collider.name;
					if(door_name.Length >= 7&&UIManager.instance.DidAnyPointerHitUI() == false)
					{
						ChangeSceneByDoor(door_name.Substring(7).ToLower());
					}
				}
				changescene_timer = 0.0f;
			}
			
		 }
	}
	
	
	#endregion
}
