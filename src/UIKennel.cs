/*
 * Runs the kennel screen. Here the player picks a dog breed from a scrolling list, previews it in
 * the 3D scene, names it and picks its sex, then adopts or unlocks it through network requests;
 * the same screen builds the diamond and gold shop pages. Init must run first: it fills the
 * labels, builds the dog list, places a preview dog under the placeholder ID 0, and then fetches
 * the change-scene, connection, unlock and shop panels. cur_dog holds the selected dog item ID.
 * ISCurDogNeedUnLock decides whether confirming runs the unlock dialog or the adopt dialog.
 * Isbuyingdog blocks a second confirm until the chooser is shown again.
 * GameData.instance.choosedog switches adoption from buying a dog to creating the user role.
 * Server results come back through BuyDogSuccee, BuyDogFail, AfterRuqeustUnlockDogSuccess and the
 * Send* purchase callbacks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIKennel : UIBase
{
	GameObject go;
	Camera EZGUI_Camera;
	 /// <summary>
	 /// Filled from the name field in BuyDogConfirm just before it is validated and sent.
	 /// </summary>
	 string Dog_Name = string.Empty;
	/// <summary>
	/// 1 for the Boy radio button and 2 for Girl; it starts at 2 to match ResetAdoptPet, which
	/// turns the Girl button on.
	/// </summary>
	byte Dog_Sex;

	SpriteText PlayerGoldText;
	SpriteText PlayerDiamondText;

	UIButton Charm_Icon;
	UITextField InputPetsName;

	Panel	BuyDogWindow;
	UIRadioBtn boydog;
	UIRadioBtn girldog;
	

	UIButton TutorialArrow;

	DOGS_STATE dogs_state = DOGS_STATE.Small_State;
	
	/// <summary>
	/// One cache of built list items per DOGS_STATE index, so switching back to a state reuses its
	/// containers instead of instantiating them again.
	/// </summary>
	List<List<UIListItemContainer>> dog_list = new List<List<UIListItemContainer>>();
	/// <summary>
	/// Tells, per DOGS_STATE index, whether that state's list items have already been built by
	/// CreateDogItems.
	/// </summary>
	bool[] dogs_isload = new bool[5] ;
	UnityEngine.Object dogs_bg;
	/// <summary>
	/// Set by SelectDogsOkFunction and cleared only when ShowHideChooseDogsWindow(true) brings the
	/// chooser back, so repeated taps cannot queue several adopt dialogs.
	/// </summary>
	bool Isbuyingdog;
	string cur_showname = string.Empty;
	Color whiteblack = new Color(0.6862745f, 0.6862745f, 0.6862745f, 1f);
	Color black = new Color(0.3882353f, 0.3882353f, 0.3882353f, 1f);
	
	Panel ChooseDogsWindow;
	UIScrollList dogs_list;
	/// <summary>
	/// Raised by ChooseDogFunction and polled in Update through WaiteForReSetCamrea, which starts
	/// the camera reset once the preview dog finishes initialising.
	/// </summary>
	bool StartCheckResetFlag = false;
	
	Panel UNLockBuyDog_Window;
	GameObject UnLock_Bg;
	GameObject Adopt_Bg;
	SpriteText UnLockCostCashNum;
	/// <summary>
	/// True when the selected dog is still locked; SelectDogsOkFunction then opens the unlock
	/// dialog instead of the adopt dialog.
	/// </summary>
	bool ISCurDogNeedUnLock;
	
	Panel ChangeSceneWindow;
	
	Panel ConectingWaitingWindow;
	Panel ConnectProtectWindow;
	SpriteText ExcptionWindowErrText;
	
	/// <summary>
	/// Keeps OPCloseConectingWaiting from showing or hiding the waiting panel twice in a row.
	/// </summary>
	bool ConectFlag = false;
	/// <summary>
	/// Records whether the protect panel is up, so closing the waiting panel hides it only if it
	/// was shown.
	/// </summary>
	bool ConnectProtectFlag = false;
	
	
	/// <summary>
	/// Filled lazily by the instance getter, which searches the scene once with FindObjectOfType
	/// and then reuses the result.
	/// </summary>
	static UIKennel	sInstance = null;
    public static UIKennel instance 
	{
        get 
        {
            if (sInstance == null)
            {
               sInstance = FindObjectOfType (typeof (UIKennel)) as UIKennel;
            }
            return sInstance;
        }
    }
	CenterItemBox centerbox = new CenterItemBox();
	
	#region init	
	/// <summary>
	/// The order matters. ShowTextInit looks up UNLock_BG with GameObject.Find, which only finds
	/// active objects, so it must run before LoadUNLOCKBuyDog deactivates that object.
	/// LoadingChooseDogsWindow also has to run before the unlock panel sets Adopt_Bg and UnLock_Bg.
	/// </summary>
	public override void Init()
	{		
		base.Init();		
		ShowTextInit();
		LoadingChooseDogsWindow();	
		LoadingChangeSceneWindow();
		LoadConectWaiting();	
		LoadUNLOCKBuyDog();
		
		LoadDiamondShopAndShop();
	}	
	#endregion

	
	GameObject UI_loadingroll;
	UIButton UI_BlackBg;
    /// <summary>
    /// Each frame it handles taps on the preview dog, animates the tutorial arrow while it is
    /// shown, and checks whether the preview camera can be reset.
    /// </summary>
    void Update()
    {
		// A tap counts only when no UI element took the pointer; hitting the dog model in the
		// scene then acts like pressing the OK button.
		if (GameInput.GetMouseButtonDown(0) && (!UIManager.instance.DidAnyPointerHitUI()))
		{
			if (isRayColDogs())
			{
				SelectDogsOkFunction();
			}			
		}
		if (isarrowshow)
		{
			UpdataArrow();
		}
		WaiteForReSetCamrea();
	}
	
	#region kennel interface xml & init
	string note_name = "FirstBuyDogNote";
	int cur_dog = -1;
	/// <summary>
	/// Builds a tutorial text note named note_name, so ClearFirstBuyDogNote can find it later. A
	/// child button on the note opens the exchange window, and this method also wires the exchange
	/// dialog's own button to send the code.
	/// </summary>
	void ShowBuyDogNote(string str)
	{
		string first_buy_tip = "New Prefab/MainHouseUI/TutorialWord";
		Vector3 pos = new Vector3(300, 200, 0);
		GameObject obj = HelperTool.NewGameObject(first_buy_tip);
		obj.name = note_name;
		obj.GetComponent<SpriteText>().Text = str;
		obj.transform.parent = instance.transform;
		obj.transform.localPosition = pos;	
	
		GameObject btn_go = HelperTool.NewGameObject("UI/Button/HoldButton");
		btn_go.name = "ExchangeDog";
		btn_go.transform.parent = obj.transform;
		btn_go.transform.localPosition = new Vector3(0, -90, 0);
		SpriteText ss = btn_go.GetComponentInChildren<SpriteText>();
		if (ss !=null)
		{
			ss.text = DogsGameDefines.EXCHANGEDOG;
		}
		
		UIButton btn = btn_go.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "ShowExChangeWindow";
		
		GameObject.Find("ExchangeDogBtnTxt").GetComponent<SpriteText>().Text = DogsGameDefines.EXCHANGEDOG;
		GameObject.Find("ExChangeTxtContex").GetComponent<SpriteText>().Text = DogsGameDefines.EXCHANGEDOGCODE;
		
		UIButton exchangebtn = GameObject.Find("ExchangeDogBtn").GetComponent<UIButton>();
		exchangebtn.scriptWithMethodToInvoke = this;
		exchangebtn.methodToInvoke = "EChangeWindowServer";
	}
	
	/// <summary>
	/// Reads the code typed in the exchange dialog and passes it unchanged to the server request.
	/// </summary>
	public void EChangeWindowServer()
	{			
		string str = GameObject.Find("ExchangeCodeTextField").GetComponent<UITextField>().Text;		
		NetControl.instance.netbase.ExchangeBabyDog(str);
	}
	
	public void ShowExChangeWindow(UIButton button)
	{		
		UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.ExchangeTitile;
		UIL2TypeWindow.instance.SetUpRadioButton();
		UIL2TypeWindow.instance.CurShowWindow =  GameObject.Find("ExchangeDogDetail Window").GetComponent<UIPanel>();
		UIL2TypeWindow.instance.L2WindowShow();
	}
	
	void ClearFirstBuyDogNote()
	{
		GameObject note = GameObject.Find(note_name);
		if (note != null)
		{
			Destroy(note);
		} 
	}
	
	void ShowTextInit()
	{		
		GameObject.Find("DogsNameLabel_BG").GetComponent<SpriteText>().Text =  DogsGameDefines.DogsNameShowText;
		GameObject.Find("DogsgenderLabel_BG").GetComponent<SpriteText>().Text = DogsGameDefines.DogsGenderShowText ;
		GameObject.Find("Adopt_BG").GetComponent<SpriteText>().Text =  DogsGameDefines.AdoptBtnShowText;
		GameObject.Find("UNLock_BG").GetComponent<SpriteText>().Text = DogsGameDefines.UnLockBtnShowText;
	}
	
	/// <summary>
	/// On state 0, every scene dog still holding the placeholder ID 0 gets the real ID. Its pet
	/// control is renamed "PetControl_&lt;user&gt;_&lt;id&gt;", which is the prefix isRayColDogs
	/// looks for, and its avatar is rebuilt and scaled from get_time. Any other state removes the
	/// placeholder dog. Both branches then load the house scene.
	/// </summary>
	public void BuyDogSuccee(int dog_id,string get_time, byte state)
	{
		// remove the temp dog and add buy dog into scene
		if (state == 0)
		{
			foreach (newGameMain.SceneDogs dogs in newGameMain.instance.dogList)
			{
				// Only the temporary preview dog carries ID 0, so real dogs already in the list
				// are skipped.
				if (dogs.dog_ID != 0)
				{
					continue;
				}
				dogs.dog_ID = dog_id;
				dogs.petControl.name = "PetControl_" + GameData.instance.RoleInfo.UserID + "_" + dog_id;	
				
				AllPetManager pets = dogs.petModel.GetComponent<AllPetManager>();
				pets.dog_id = dog_id;
				pets.dog_itemid = dogs.dogItemID;	
				pets.alteravatar.DogInfoReSet(dog_id, dogs.dogItemID);	
				pets.alteravatar.SetPetScale(get_time);	
			} 	
					
			newGameMain.instance.SetSelectPet(dog_id, GameData.instance.RoleInfo.UserID);
			GameData.instance.choosedog = true;
		}
		else
		{
			newGameMain.instance.RemoveDogInScene(0, GameData.instance.RoleInfo.UserID);		
			GameData.instance.choosedog = false;
		}
		LoadingLevelControl.instance.StartToLoading ();
		newGameMain.instance.ChangeGameScene (newGameMain.GameScene._GAMEHOUSE);
	}
	
	/// <summary>
	/// Shows the server's error text in a single note; the chooser state is not touched.
	/// </summary>
	public void BuyDogFail(string ErrorMsg)
    {
       UINoteWindow note = new UINoteWindow();
		note.note1 = ErrorMsg;
		UINoteWindow.instance.AddOneShowToNoteList(note);
    }	
	
	/// <summary>
	/// Called once from Init to wire the name field, the sex radio buttons and the window buttons.
	/// It then builds the dog list and spawns the default dog 10001 as the preview under
	/// placeholder ID 0.
	/// </summary>
	void LoadingChooseDogsWindow()
	{		
		Isbuyingdog = false;
		cur_dog = -1;			
		Dog_Sex = 2;

		EZGUI_Camera = GameObject.Find("EZGUI_Camera").camera;
		
		InputPetsName = GameObject.Find("InputDogName").GetComponent<UITextField>();
		// Data -1 marks the name field as empty, so OnFouceText clears it when it gains focus.
		InputPetsName.Data = -1;
		InputPetsName.SetFocusDelegate(OnFouceText);
		InputPetsName.SetLoseFocusDelegate(LoseFouseText);	
		InputPetsName.AddValidationDelegate(WhileInputDogName);
		
		
		TutorialArrow = GameObject.Find("TutorialArrow").GetComponent<UIButton>();
		curcolor = new Color(1f,1f,1f,1f);
		
		PlayerGoldText = GameObject.Find("PlayerGoldText").GetComponent<SpriteText>();
		PlayerDiamondText = GameObject.Find("PlayerDiamondText").GetComponent<SpriteText>();
		ChooseDogsWindow = FindPanel("ChooseDogs Window");
		BuyDogWindow = FindPanel("BuyDog Window");				
		boydog = GameObject.Find("Boy").GetComponent<UIRadioBtn>();
		girldog = GameObject.Find("Girl").GetComponent<UIRadioBtn>();
		
		boydog.SetValueChangedDelegate(SelectDogSex);
		girldog.SetValueChangedDelegate(SelectDogSex);

	
		SetButtonMedthod("ChooseDogs Window","SelectDogsOK Btn","SelectDogsOKClick");		
		SetButtonMedthod("BuyDog Window", "BuyConfirm", "BuyDogConfirm");
		SetButtonMedthod("BuyDog Window", "BuyCancel", "BuyDogCancel");
		
		dogs_state = DOGS_STATE.Small_State;
		dog_list.Clear();
		// One empty list per DOGS_STATE slot; CreateDogItems indexes this by (int)dogs_state.
		for (int i = 0; i < 5; i++)
		{
			List<UIListItemContainer> temp = new List<UIListItemContainer>();
			dog_list.Add(temp);
		}
		dogs_bg = Resources.Load("New Prefab/LittleSquareItem/Dog_BG");
		go = GameObject.Find("Dogs_List");	
		dogs_list = go.GetComponent<UIScrollList>();

		UIAdaption();
		
		cur_dog = 10001;		
		ShowCurDogCharm(cur_dog);
		newGameMain.instance.AddDogInScene(cur_dog, 0, GameData.instance.RoleInfo.UserID );
		newGameMain.instance.SetSelectPet(0, GameData.instance.RoleInfo.UserID);
		
		// While choosing a dog for a new role, the player panel is collapsed to zero scale rather
		// than filled with player info.
		if (GameData.instance.choosedog)
		{
			GameObject.Find("Player Window").transform.localScale = new Vector3(0, 0, 0);
		}
		else
		{
			InfoExChange.instance.SetPlayerInfo();
		}
		
		CreateDogItems();
	}
	
	/// <summary>
	/// Stretches the chooser frame to the screen width. wordlen is the world distance from the
	/// camera centre to the left screen edge. Example: if the left edge is 480 units left of the
	/// camera, the middle piece becomes (480-24)*2 = 912 wide, the end pieces sit at -468 and 468,
	/// the OK button at x 405, and the list view is 934 wide.
	/// </summary>
	void UIAdaption()
	{
		int wordlen = (int)(EZGUI_Camera.transform.position.x - (EZGUI_Camera.ScreenToWorldPoint(Vector3.zero).x));
		Transform windowframe = ChooseDogsWindow.transform.Find("ChooseDogs BG");				
		UIButton BG_MID = windowframe.Find("ChooseDogs Center").GetComponent<UIButton>();		
		BG_MID.width = (wordlen - 24)*2;
					
		
		Transform BG_LEFT = windowframe.Find("ChooseDogs Left");					
		Vector3 pos = BG_LEFT.localPosition;
		pos.x = 12-wordlen;
		BG_LEFT.localPosition = pos;
		
		Transform BG_RIGHT = windowframe.Find("ChooseDogs Right");					
		pos = BG_RIGHT.localPosition;
		pos.x = wordlen - 12;
		BG_RIGHT.localPosition = pos;
		
		Transform BTN_BUYPET = ChooseDogsWindow.transform.Find("SelectDogsOK Btn");
		pos = BTN_BUYPET.localPosition;
		pos.x = wordlen-75;
		BTN_BUYPET.localPosition = pos;
		
		dogs_list.viewableArea.x = wordlen*2 - 26;
		
		// The scroll list has to refresh its camera after viewableArea changes, or it keeps
		// clipping to the old width.
		dogs_list.UpdateCamera();
		
	}
	
	public void SetPlayerImage(string player_photo, byte gender)
	{
		// Reserves an ID from the photo manager, then loads the role's icon into the PlayerImage
		// sprite at 89 by 89. The player_photo argument is not read; the icon comes from
		// RoleInfo.Icon.
		int id =  LoadPhotoManager.instance.GetApplyEnumeratorID();
		List<SimpleSprite> tempimagelist = new List<SimpleSprite>();
		
		tempimagelist.Add(GameObject.Find("PlayerImage").GetComponent<SimpleSprite>());		
		
		LoadPhotoManager.instance.ApplyPhoto(id, GameData.instance.RoleInfo.Icon, tempimagelist, 89, 89, gender);
			
	}

	/// <summary>
	/// Turns IME composition on for text entry. A field still marked -1 is emptied when it gains
	/// focus.
	/// </summary>
	public void OnFouceText(UITextField tf)
    {					
		Input.imeCompositionMode = IMECompositionMode.On;
		if ((int)tf.Data == -1)
		{
			tf.Data = -1;
			tf.Text = string.Empty;
		}
		
	}
	
	/// <summary>
	/// Turns IME off again and marks a field left empty with -1, so the next focus clears it again.
	/// </summary>
	public void LoseFouseText(UITextField tf)
    {
       	Input.imeCompositionMode = IMECompositionMode.Off;
		
		if (tf.Text.Length == 0)
		{
			tf.Data = -1;
		}
	}
	
	/// <summary>
	/// Validation hook called on each edit. Any non-empty text first has special characters
	/// stripped and hides the tutorial arrow. The result is then cut to 12 characters, so a
	/// 15-character entry keeps only its first 12.
	/// </summary>
	string WhileInputDogName(UITextField tf, string str)
	{
		if (str.Length > 0)
		{
			str = DataAnalysis.CheckSpechars(str);	
			OPCloseArrowEffect(false);
		}
		if (str.Length >12)
		{	
			str = str.Remove(12);
		}	
		return str;
	}
	
	void ResetAdoptPet()
	{		
		girldog.Value = true;
		InputPetsName.Data = -1;
		Dog_Sex = 2;
		
	}
	
	/// <summary>
	/// Both radio buttons share this handler and are told apart by GameObject name; any other name
	/// leaves Dog_Sex unchanged.
	/// </summary>
	public void SelectDogSex(IUIObject obj)
    {
        UIRadioBtn Btn = (UIRadioBtn)obj;
        if (Btn.name == "Boy")
        {
			Dog_Sex = 1;			
        }
        else if (Btn.name == "Girl")
        {
			Dog_Sex = 2;			
        }
	}
	
	/// <summary>
	/// Confirm handler of the adopt dialog. It reads the name, brings the chooser back (which
	/// clears Isbuyingdog) and, only if the name passes CheckOutPut, sends the request.
	/// </summary>
	public void BuyDogConfirm()
    {
		Dog_Name = GameObject.Find("InputDogName").GetComponent<UITextField>().Text;
		ShowChooseDog();	
		
		
		if (MyExceptionManager.instance.CheckOutPut(Dog_Name,string.Empty))
		{
			// A normal player buys the dog with money type EMT_Unknown after the account check. In
			// role-creation mode the dog ID is cast to short and sent with the role request
			// instead.
			if (!GameData.instance.choosedog)
			{
				if (MyExceptionManager.instance.CheckRoleAccount(cur_dog))
				{
					NetControl.instance.netbase.BuyDog(cur_dog, Dog_Name, Dog_Sex, protocol.EnumMoneyType.EMT_Unknown);
				}
				
			}
			else
			{
				NetControl.instance.netbase.CreateUserRole("", 2, "", "", "", 0, (short)cur_dog, Dog_Name, Dog_Sex);
			}
		}

    }
	/// <summary>
	/// Cancel resets the name marker and sets the sex to Girl before showing the chooser again.
	/// </summary>
	public void BuyDogCancel()
    {
		ResetAdoptPet();
		ShowChooseDog();
    }
	
	
	public void SelectDogsOKClick(UIButton btn)
	{
		SelectDogsOkFunction();
	}
	
	
	/// <summary>
	/// Shared by the OK button, a tap on the scene dog and a second tap on a list item. A locked
	/// dog goes to the unlock dialog. Otherwise it queues a two-button note that embeds BuyDog
	/// Window, clears the name field, shows the tutorial arrow and hides the chooser.
	/// </summary>
	void SelectDogsOkFunction()
	{		
		if (Isbuyingdog)
		{
			return;
		}
		Isbuyingdog = true;
		
		if (ISCurDogNeedUnLock)
		{
			UnlockdogFunction();
			return;
		}
		UINoteWindow note = new UINoteWindow();
		note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		note.UINoteWindowComFirmDele = BuyDogConfirm;
		note.UINoteWindowCancelDele = BuyDogCancel ;
	    note.Cur_Show_Name = DogsGameDefines.AdoptDogShowText;
		note.Add_Panel_Name = BuyDogWindow.gameObject.name;   	
		
		note.Cancle_Btn_Name = DogsGameDefines.UINoteDefaultConcelTitile;        
		note.Comfirm_Btn_Name = DogsGameDefines.UINoteDefaultComfirmTitile;
	    UINoteWindow.instance.AddOneShowToNoteList(note);					
				
		InputPetsName.Data = -1;
		InputPetsName.Text = string.Empty;	
		OPCloseArrowEffect(true);
		
		ShowHideChooseDogsWindow(false);
	}
	
	public void ShowChooseDog()
    {
		ShowHideChooseDogsWindow(true);
		UnlockOrAdoptDogFunction(ISCurDogNeedUnLock);
    }
	
	/// <summary>
	/// Showing the chooser is the only place that clears Isbuyingdog, which re-enables
	/// SelectDogsOkFunction.
	/// </summary>
	void ShowHideChooseDogsWindow(bool isShow)
	{
		if (isShow)
		{
			ChooseDogsWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
			
			Isbuyingdog = false;
		}
		else
		{
			ChooseDogsWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
			
		}
	}
	
	
	/// <summary>
	/// The first call for a state instantiates one Dog_BG container per configured dog and caches
	/// it in dog_list. Later calls only re-add the cached containers to the scroll list.
	/// </summary>
	void CreateDogItems()
	{
		if (!dogs_isload[(int)dogs_state])
		{
			int cashprice;
			int goldprice;
			
			Dictionary<int, protocol.PtCntDogMallInfo> dogmalldata = GameData.instance.DogMallList;
						
			foreach (int dogid in  DogsInfoConfig.instance.DogList)
			{		
				//dog info 
				DogsInfoConfig.DogInfo info = DogsInfoConfig.instance.GetDogInfo(dogid);
				
				//dog ui	
				go = (GameObject)Instantiate(dogs_bg);
				UIListItemContainer container = go.GetComponent<UIListItemContainer>();
				container.name = info.Icon;
				container.Data = info.DogItemID;	
				
				
				//initialize prices
				//dog cost
				if (dogmalldata.ContainsKey(info.DogItemID))
				{
					cashprice = dogmalldata[info.DogItemID].CurrCashPrice;
					goldprice = dogmalldata[info.DogItemID].CurrGoldPrice;
				}
				else
				{
					cashprice = info.CashPrice;
					goldprice = info.GoldPrice;
				}
				if (!GameData.instance.choosedog)
				{
					
				// The label shows cash plus gold as one number. The icon is toggled whenever its
				// state does not match the price type: a gold price ends on state 0, and a zero
				// gold price moves it off state 0.
				HelperTool.FindChildGameObject(go,"Dog_Cost").GetComponent<SpriteText>().Text = (cashprice + goldprice).ToString();
				//dog gold or diamond icon	
				UIStateToggleBtn dog_cost_icon = HelperTool.FindChildGameObject(go,"Dog_GoldOrDiamond").GetComponent<UIStateToggleBtn>();
				dog_cost_icon.controlIsEnabled = false;
				if ( goldprice != 0 && dog_cost_icon.StateNum != 0 || goldprice ==0 && dog_cost_icon.StateNum == 0)
				{
					dog_cost_icon.ToggleState();
				}	
				}
				else
				{
					// In role-creation mode the price icon is pushed to z -1000 and the cost text
					// is blanked, instead of deactivating them.
					HelperTool.FindChildGameObject(go,"Dog_GoldOrDiamond").transform.localPosition = new Vector3(0,0,-1000);
					HelperTool.FindChildGameObject(go,"Dog_Cost").GetComponent<SpriteText>().Text =  string.Empty;
				}
				//breed show
				
				if (info.DogItemID == cur_dog)
				{
					HelperTool.FindChildGameObject(go,"Dog_Bg_Inner").GetComponent<UIRadioBtn>().Value = true;	
				}
				
				
				// The label shows the breed's starting charm plus the global bonus; with InitCharm
				// 5 and ExtraCharmAddNum 3 it would read " +8".
				HelperTool.FindChildGameObject(go, "DogBreed").GetComponent<SpriteText>().Text= " +" + (info.InitCharm + DogsGameDefines.ExtraCharmAddNum).ToString();
				
				string dog_icon_file = "New Prefab/dogsUI/" + info.Icon;								
				UnityEngine.Object dog_icon = Resources.Load(dog_icon_file);
				
				if (dog_icon != null)
				{
					GameObject dog_icon_go = (GameObject)(object)Instantiate(dog_icon);
					dog_icon_go.transform.parent = go.transform;
					dog_icon_go.transform.localPosition = new Vector3(0,20,-9);
				}
				
				//dog list container Func
				UIButton button_dog = HelperTool.FindChildGameObject(go, "Dog_Bg").GetComponent<UIButton>();
				// The item's dog ID is stored in the button's Data so ChooseDogsClick knows which
				// dog was tapped.
				button_dog.Data = info.DogItemID;
			   	button_dog.scriptWithMethodToInvoke = this;
				button_dog.methodToInvoke = "ChooseDogsClick";
				
				//dog list locked 
				UIButton locked_dog = HelperTool.FindChildGameObject(go, "LockBtn").GetComponent<UIButton>();
				
				bool isdoglocked ;
				// A normal player's dog is locked only if their level is too low and its ID is not
				// in RoleInfo.UnlockDogs, which holds IDs as strings. In role-creation mode only
				// the level is checked.
				if (!GameData.instance.choosedog)
				{
					isdoglocked = (info.NeedRoleLevel > GameData.instance.RoleInfo.Level) && (!GameData.instance.RoleInfo.UnlockDogs.Contains(info.DogItemID.ToString()));
				}
				else			
				{
					isdoglocked = info.NeedRoleLevel > GameData.instance.RoleInfo.Level;
				}
				if ( isdoglocked)
				{
					locked_dog.Data = info.DogItemID;
			   		locked_dog.scriptWithMethodToInvoke = this;
					locked_dog.methodToInvoke = "UnlockDogClick";
					locked_dog.Text = DogsGameDefines.Buy_Level_SHOW_Text + info.NeedRoleLevel;
				}
				else
				{
					 // Unlocked dogs keep the lock button but move it to z -1000.
					 locked_dog.transform.localPosition =   new Vector3(0,30,-1000);
				}
				
				dogs_list.AddItem(container);
				dog_list[(int)dogs_state].Add(container);
				
				// Set inside the loop, so the flag is raised once the first item of the state has
				// been built.
				dogs_isload[(int)dogs_state] = true;
			}			
		}
		else
		{
			foreach (UIListItemContainer dog in dog_list[(int)dogs_state])
			{
				dogs_list.AddItem(dog);
			}
		}
	}	
	#region dog list button func
	/// <summary>
	/// The first tap on an unselected item swaps the preview dog and only selects the item. A tap
	/// on an item that is already selected goes on to confirm, through CheckIfSelect.
	/// </summary>
	public void ChooseDogsClick(UIButton btn)
	{		
		cur_dog = (int)btn.Data;	
		ISCurDogNeedUnLock = false;	
		
		ChooseDogFunction();
		
		UnlockOrAdoptDogFunction(ISCurDogNeedUnLock);
		if (!CheckIfSelect(btn))
		{	
			return ;
		}
		SelectDogsOkFunction();
		
    }
	
	
	/// <summary>
	/// Same two-tap pattern as ChooseDogsClick, but marks the dog as needing unlock, so the confirm
	/// opens the unlock dialog.
	/// </summary>
	public void UnlockDogClick(UIButton btn)
	{
		cur_dog = (int)btn.Data;	
		ISCurDogNeedUnLock = true;
		
		ChooseDogFunction();
		
		UnlockOrAdoptDogFunction(ISCurDogNeedUnLock);
		if (!CheckIfSelect(btn))
		{
			return;
		}
		
		SelectDogsOkFunction();
	}
	
	/// <summary>
	/// Replaces the placeholder preview dog with the chosen breed and parks its pet control at
	/// -1000 until the camera is reset. A pending WFRC is stopped first so an earlier selection
	/// cannot move the new dog back too soon.
	/// </summary>
	void ChooseDogFunction()
	{
		newGameMain.instance.RemoveDogInScene(0, GameData.instance.RoleInfo.UserID);
		newGameMain.instance.AddDogInScene(cur_dog, 0, GameData.instance.RoleInfo.UserID);		
		newGameMain.instance.SetSelectPet(0, GameData.instance.RoleInfo.UserID);
		
		newGameMain.instance.selectPetControl.transform.position = new Vector3(-1000, -1000, -1000);
		StopCoroutine("WFRC");
		StartCheckResetFlag = true;
		
	}
	/// <summary>
	/// Waits, across frames, for selectDogManager.INIT_FLAG to drop before starting WFRC, and
	/// clears the flag so the reset starts only once.
	/// </summary>
	void WaiteForReSetCamrea()
	{
		if (StartCheckResetFlag && !newGameMain.instance.selectDogManager.INIT_FLAG)
		{
			StartCheckResetFlag = false;
			StartCoroutine("WFRC");
		}
	}
	
	/// <summary>
	/// Started by name, so that StopCoroutine("WFRC") in ChooseDogFunction can cancel it. After
	/// 0.15 seconds it returns the pet control to the origin and resets the dog camera.
	/// </summary>
	IEnumerator WFRC()
	{
		yield return new WaitForSeconds(0.15f);
		newGameMain.instance.selectPetControl.transform.position = Vector3.zero	;
		DogsCameraContorl.instance.CameraInfoReset();
	}
	/// <summary>
	/// Also sets ISCurDogNeedUnLock, and swaps the confirm button's label between Adopt and Unlock.
	/// </summary>
	void UnlockOrAdoptDogFunction(bool islock)
	{
		if (islock)
		{
			ISCurDogNeedUnLock = true;
			Adopt_Bg.SetActiveRecursively(false);
			UnLock_Bg.SetActiveRecursively(true);
		}
		else
		{
			ISCurDogNeedUnLock = false;
			UnLock_Bg.SetActiveRecursively(false);
			Adopt_Bg.SetActiveRecursively(true);
		}
	}
	

	
	/// <summary>
	/// Reads the item's inner radio button. If it is not yet on, this turns it on, shows the dog's
	/// charm details and returns false, so the caller stops at selection.
	/// </summary>
	bool CheckIfSelect(UIButton btn)
	{		
		bool isselect =	HelperTool.FindChildGameObject(btn.transform.parent.gameObject,"Dog_Bg_Inner").GetComponent<UIRadioBtn>().Value  ; 
		if (isselect)
		{
			return true;
		}
		else
		{
			
			HelperTool.FindChildGameObject(btn.transform.parent.gameObject,"Dog_Bg_Inner").GetComponent<UIRadioBtn>().Value = true;
			ShowCurDogCharm((int)btn.Data);
		}
		
		
		return false;
	}

	#endregion

	void ShowCurDogCharm(int cur_dog){
		
		MyExceptionManager.instance.NoteBuyItemDetail(cur_dog);
		
		
	}
	
	/// <summary>
	/// UNLock_BG starts inactive, so the confirm button first shows the Adopt label.
	/// </summary>
	void LoadUNLOCKBuyDog()
	{
		ISCurDogNeedUnLock = false;
		UNLockBuyDog_Window = FindPanel("UNLockBuyDog Window");
		SetButtonMedthod("UNLockBuyDog Window", "UNLockBuyDogCannelBtn", "ShowChooseDog");	
		SetButtonMedthod("UNLockBuyDog Window", "UNLockBuyDogOKBtn", "RequestUnLockBuyDog");
		UnLock_Bg = GameObject.Find("UNLock_BG");
		Adopt_Bg = GameObject.Find("Adopt_BG");
		UnLock_Bg.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Queues a two-button note with the breed's UnlockNeedCash and a diamond icon; confirm
	/// requests the unlock and cancel reopens the chooser.
	/// </summary>
	void UnlockdogFunction()
	{	
		UINoteWindow note = new UINoteWindow();
		DogsInfoConfig.DogInfo info = DogsInfoConfig.instance.GetDogInfo(cur_dog);
		note.note1 = DogsGameDefines.UNLockDogShowText + info.UnlockNeedCash;
		note.IsDiamondIconShow = true;
		note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		note.UINoteWindowComFirmDele = RequestUnLockBuyDog;
		note.UINoteWindowCancelDele = ShowChooseDog;
		UINoteWindow.instance.AddOneShowToNoteList(note);
		
		ShowHideChooseDogsWindow(false);
	}
	
	/// <summary>
	/// The chooser is shown again first, so Isbuyingdog is cleared on every path. In role-creation
	/// mode unlocking is refused with a message; otherwise the account is checked before the
	/// request is sent.
	/// </summary>
	void RequestUnLockBuyDog()
	{
		ShowChooseDog();
		if (GameData.instance.choosedog)
		{	
			
			
				MyExceptionManager.instance.ExceptWindowShow(DogsGameDefines.BuyDogNoDiamond_INFO );
			
			return;
		}		
		if (MyExceptionManager.instance.CheckUnLockAcoount(cur_dog))
		{
			NetControl.instance.netbase.UnlockBuyDogs(cur_dog);
		}
	}
	
	/// <summary>
	/// Switches the button back to Adopt and moves the lock button out of view on each list item
	/// whose Data equals cur_dog.
	/// </summary>
	public void AfterRuqeustUnlockDogSuccess()
	{
		UnlockOrAdoptDogFunction(false);
		for (int i =0; i< dogs_list.Count; i++)
		{
			IUIObject itm = dogs_list.GetItem(i);
			if ((int)itm.Data == cur_dog)
			{
				UIButton locked_dog = HelperTool.FindChildGameObject( itm.gameObject, "LockBtn").GetComponent<UIButton>();
				locked_dog.transform.localPosition =   new Vector3(0,30,-1000);
			}
		}
		
	}
	
	/// <summary>
	/// In role-creation mode the window is sent back and a prompt asks the player to adopt, leaving
	/// no way home. Otherwise its home button is wired up.
	/// </summary>
	void LoadingChangeSceneWindow()
	{
		ChangeSceneWindow = FindPanel("ChangeScene Window");
		if (GameData.instance.choosedog)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen( DogsGameDefines.ChooseOneDogAdopt );
			ChangeSceneWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);	
		}
		else
		{
		//main windows
			SetButtonMedthod("ChangeScene Window","GoHomeBtn","GoHomeFunction");
		}
	}
	
	/// <summary>
	/// Leaves the kennel by clearing choosedog and loading the house scene.
	/// </summary>
	public void GoHomeFunction(UIButton btn)
	{
		GameData.instance.choosedog = false;
		LoadingLevelControl.instance.StartToLoading ();
		newGameMain.instance.ChangeGameScene (newGameMain.GameScene._GAMEHOUSE);
	}

	
	
	void LoadConectWaiting()
	{
		ConectFlag = false;
		ConnectProtectFlag = false;
		ConectingWaitingWindow = FindPanel("WaitConectingWindow");	
		ConnectProtectWindow = FindPanel("ConnectProtect Window");
	
		UI_loadingroll = GameObject.Find("UI_loadingroll");		
		
	}
	
	
	
	/// <summary>
	/// Shows or hides the waiting panel and its loading spinner. ConectFlag turns repeat calls in
	/// the same direction into no-ops. isnneedprotect also raises the protect panel, which is then
	/// lowered on hide.
	/// </summary>
	public void OPCloseConectingWaiting(bool isshow, bool isnneedprotect)
	{
		if (isshow)
		{
			if (ConectFlag)
			{
				return;
			}
			ConectFlag = isshow;
			ConectingWaitingWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
			if (isnneedprotect)
			{
				ConnectProtectWindowShow(true);
			}
			UI_loadingroll.gameObject.SetActiveRecursively(true);
		}
		else
			{
			if (!ConectFlag)
			{
				return;
			}
			ConectFlag = isshow;
			
			ConectingWaitingWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
			UI_loadingroll.gameObject.SetActiveRecursively(false);			
			if (ConnectProtectFlag)
			{
				ConnectProtectWindowShow(false);
			}
		}	
	}	
	
	
	public void ConnectProtectWindowShow(bool isshow)
	{
		if (isshow)
		{
			ConnectProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);	
			ConnectProtectFlag = true;
		}
		else
		{
			ConnectProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);	
			ConnectProtectFlag = false;
		}
	}
	
	bool isarrowshow = false;
	/// <summary>
	/// Idempotent show or hide of the tutorial arrow; isarrowshow also gates UpdataArrow in Update.
	/// </summary>
	void OPCloseArrowEffect(bool isshow)
	{		
		
		if (isshow)
		{
			if (isarrowshow)
			{
				return ;
			}
			isarrowshow = true;			
			TutorialArrow.Hide(false);
		}
		else
		{			
			if (!isarrowshow)
			{
				return;
			}
			
			TutorialArrow.Hide(true);
			isarrowshow = false;
		}
	}
	Vector3 DeltaPos = new Vector3(0,0,0);
	int color_a;
	int delta_posi;
	int cal_pos_num = 0;
	Color curcolor;
	/// <summary>
	/// cal_pos_num moves in steps of 5, and each frame adds cal_pos_num*0.01 units along the
	/// arrow's rotated left direction. After the first run from 0 to 100 (a net 10.5 units), the
	/// counter resets to -105 and each later cycle runs -100 to 100, whose offsets sum to zero, so
	/// the arrow swings back and forth.
	/// </summary>
	void UpdataArrow()
	{
		DeltaPos = cal_pos_num*0.01f*(TutorialArrow.transform.rotation *Vector3.left);
			
		if (cal_pos_num >= 100)
		{
			cal_pos_num = -105;
		}
		cal_pos_num +=5;		
		TutorialArrow.transform.localPosition = TutorialArrow.transform.localPosition + DeltaPos;
	}
	
	
	/// <summary>
	/// True when any raycast hit has a name of at least 15 characters starting with "PetControl".
	/// The length check keeps Substring(0, 10) from throwing on short names.
	/// </summary>
	bool isRayColDogs()
	{
		RaycastHit[] hits = HelperTool.GetHitObjectsByRaycastAll();		
		string hit_obj_name = string.Empty;
		foreach (RaycastHit hit in hits)
		{			
			hit_obj_name = hit.transform.gameObject.name;
			if (hit_obj_name.Length >= 6 +1 +3 +1 + 4)
			{
				if (hit_obj_name.Substring(0, 10) == "PetControl")
				{
					return true;
				}
				
			}
			
			
		}
		
		return false;
		
	}	
	#endregion
	#region Load DiamondShopAndGoldShop
	
	Panel ShopWindow;
	GameObject ShopItemEmpty;
	UnityEngine.Object shopitembox;
	UnityEngine.Object lockBtn;
	UnityEngine.Object Diamond_Item;
	UnityEngine.Object Gold_Item;
	UnityEngine.Object empty_item;
	UIScrollList shopitem_list;
	UIListItemContainer 	shop_mover;
	UIPanel Protect_Window;
	int gold_num = 0;
	
	/// <summary>
	/// Loads the shop prefabs, brings the diamond shop window forward, and starts polling for
	/// MyExceptionManager so its empty-account callbacks can be registered.
	/// </summary>
	void LoadDiamondShopAndShop()
	{
		ShopWindow = FindPanel("Shop Window");
		Protect_Window = GameObject.Find("Protect Window").GetComponent<UIPanel>();

		Gold_Item = Resources.Load("New Prefab/LittleSquareItem/Gold_Item");
		Diamond_Item = Resources.Load("New Prefab/LittleSquareItem/Diamond_Item_En");
		empty_item = Resources.Load("New Prefab/LittleSquareItem/EmptyItem");
		
		shopitem_list = GameObject.Find("ShopItem_List").GetComponent<UIScrollList>();
		shop_mover = GameObject.Find("ShopList_Mover").GetComponent<UIListItemContainer>();		
		
		
		GameObject.Find("ShopsPointers").GetComponent<UIStateToggleBtn>().Hide(true);
		GameObject.Find("DiamondShopWindow").GetComponent<UIPanel>().StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		StartCoroutine(SetUpMyExceptionManager());

	}
	
	void ProtectWinShowHide(bool isshow)
	{
		if (isshow)
		{
			Protect_Window.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		}
		else
		{
			
			Protect_Window.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
		}
	}
	
	/// <summary>
	/// Rechecks every 0.5 seconds by starting a fresh copy of itself until
	/// MyExceptionManager.IsStart is true, then registers both callbacks.
	/// </summary>
	IEnumerator SetUpMyExceptionManager()
	{
		yield return new WaitForSeconds(0.5f);
		if (MyExceptionManager.instance.IsStart)
		{
			MyExceptionManager.instance.SetEmptyAccountBuyDiamondDel(EmptyAccountBuyDiamondFun);
			MyExceptionManager.instance.SetEmptyAccountBuyGoldDel(EmptyAccountBuyGoldFun);
		}
		else
		{
			StartCoroutine (SetUpMyExceptionManager());
		}
		
	}
	
	
	/// <summary>
	/// Opens the shop inside the shared second-level window. The radio labels are passed as names
	/// joined by '|', and selecting one calls DiamondShopRadioBtnFunction.
	/// </summary>
	void MapDiamondSetUpL2()
	{
		UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.MapDiamondTitile;
		UIL2TypeWindow.instance.CurShowWindow =  ShopWindow.gameObject.GetComponent<UIPanel>();
		
		UIL2TypeWindow.instance.ColseButtonActionDele += ShopWindowCloseBtnClick;
		UIL2TypeWindow.instance.SetUpRadioButton(DiamondShopRadioBtnFunction,"ShopLabel_Diamond|ShopLabel_Gold");
		UIL2TypeWindow.instance.L2WindowShow();
		
	}
	
	/// <summary>
	/// Radio buttons also report being turned off, so only the newly selected one rebuilds the
	/// list. The list is cleared before the new items are added.
	/// </summary>
	void DiamondShopRadioBtnFunction(IUIObject obj)
	{		
		UIRadioBtn btn = (UIRadioBtn)obj;
	
		if (!btn.Value)
		{
			return;
		}
		shopitem_list.ClearList(true);
		if (obj.name == "ShopLabel_Diamond")
		{
				CreateDiamondItem();
		}
		if (obj.name == "ShopLabel_Gold")
		{
				if (GameData.instance.NeverExChangeGoldFlag)
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ShowExhcangeAwardText);
				}
				CreateGoldItem();
		}
			
		
	}
	
	void Map_Diamond_Function()
	{
		MapDiamondSetUpL2();
		
	}
	
	/// <summary>
	/// Clears the shop items and lowers the protect panel when the shop window is closed.
	/// </summary>
	public void ShopWindowCloseBtnClick(IUIObject btn)
	{
		shopitem_list.ClearList(true);
		ProtectWinShowHide(false);
	}
	
	/// <summary>
	/// Lays items out four per row and two rows per page: x starts at -264 and steps by 176, and y
	/// is 101 or -101. Every eighth item starts a new ShopList_Mover page. With 11 items, page 0 is
	/// added when the count reaches 8, and page 1, holding 3 items, is added after the loop.
	/// </summary>
	void CreateDiamondItem()
	{		
		int rowitemnum = 2;
		int itemcount = 0;
		Vector3 itempos = new Vector3(0,0,0);
		UIListItemContainer[] ShopContainer =  new UIListItemContainer[rowitemnum];
		foreach (DiamondInfoConfig.DimondInfo  itm in DiamondInfoConfig.DimondInfoList)
		{
			GameObject diamond_item = HelperTool.NewGameObject( "New Prefab/diamond/" + itm.ItemName);
			if (diamond_item == null)
			{
				// A missing prefab makes the method return at once, so a page still being filled
				// is never added to the list.
				Debug.Log("AsK Jordan for " + itm.ItemName);
				return;
			}
			GameObject shop_diamond_item = (GameObject)(object)Instantiate(Diamond_Item);
			shop_diamond_item.name = itm.ItemName;
			
			GameObject go = HelperTool.FindChildGameObject(shop_diamond_item, "ShopItemBuyBtn");
			
			HelperTool.FindChildTransform( shop_diamond_item,"Diamod_Num").GetComponent<SpriteText>().Text = itm.Num + string.Empty;
			// The real-money price is shown with two decimals, so 6 reads "6.00".
			HelperTool.FindChildTransform( shop_diamond_item,"Diamond_Cost").GetComponent<SpriteText>().Text = itm.Price.ToString("F2");
			
			
			diamond_item.transform.parent = shop_diamond_item.transform;
			diamond_item.transform.localPosition = new Vector3(0, 20, -5);
			diamond_item.layer = 8;
			UIButton button = (UIButton)(object)go.GetComponent("UIButton");
			
			// The product ID travels in the button's Data to BuyDimondCall.
			button.Data = itm.ProductID;
			button.scriptWithMethodToInvoke = this;
			button.methodToInvoke = "BuyDimondCall";
			
			if (itemcount % (rowitemnum * 4 ) == 0)
			{
				ShopContainer[itemcount / (rowitemnum * 4)] = (UIListItemContainer)(object)Instantiate(shop_mover);
				itempos = new Vector3(-264,101,-5 );
				ShopContainer[itemcount / (rowitemnum * 4)].name = itemcount.ToString();
			}
			else if (itemcount % (rowitemnum * 2) ==0)
			{
				itempos = new Vector3(-264,-101,-5 );
			}
			shop_diamond_item.transform.parent = ShopContainer[itemcount / (rowitemnum * 4)].transform;
			(shop_diamond_item.transform).gameObject.layer = 8;
			
			shop_diamond_item.transform.localPosition = itempos;
			itempos.x += 176;
			itemcount ++;
			// A full page is added here; a last page with fewer than 8 items is added after the
			// loop.
			if (itemcount % (rowitemnum * 4) == 0)
			{
				shopitem_list.AddItem(ShopContainer [(itemcount - 1) /(rowitemnum*4)]);
			}
		}
		if (itemcount % (rowitemnum * 4) != 0)
		{
			shopitem_list.AddItem(ShopContainer [itemcount /(rowitemnum*4)]);
		}
		
	}
	
	
	/// <summary>
	/// Uses the same page layout as CreateDiamondItem. Amounts below the threshold use the bag icon
	/// and larger ones use the box. Price_Icon is set to state 1 for these items.
	/// </summary>
	void CreateGoldItem()
	{		
		int rowitemnum = 2;
		int itemcount = 0;
		Vector3 itempos = new Vector3(0,0,0);
		UIListItemContainer[] ShopContainer =  new UIListItemContainer[rowitemnum];
		foreach (MallGoldInfoConfig.MallGoldInfo itm in MallGoldInfoConfig.MallGoldInfoList)
		{
			GameObject gold_icon;
			if (itm.GoldNum < 348000)
			{
				gold_icon = HelperTool.NewGameObject("New Prefab/diamond/" + "Gold_bag");
			}
			else
			{
				gold_icon = HelperTool.NewGameObject("New Prefab/diamond/" + "Gold_box");
			}
			if (gold_icon == null)
			{
				Debug.Log("AsK Casey for gold icon " );
				return;
			}
			GameObject shop_gold_item = (GameObject)(object)Instantiate(Gold_Item);
			
			HelperTool.FindChildTransform( shop_gold_item,"Price_Icon").GetComponent<UIStateToggleBtn>().SetState(1); 
			HelperTool.FindChildTransform( shop_gold_item,"Diamod_Num").GetComponent<SpriteText>().Text = itm.GoldNum + string.Empty;
			HelperTool.FindChildTransform( shop_gold_item,"Diamond_Cost").GetComponent<SpriteText>().Text = itm.GoldPrice.ToString();
			
			
			GameObject go = HelperTool.FindChildGameObject(shop_gold_item, "ShopItemBuyBtn");
			
			gold_icon.transform.parent = shop_gold_item.transform;
			gold_icon.transform.localPosition = new Vector3(0, 20, -5);
			gold_icon.layer = 8;
	
			UIButton button = (UIButton)(object)go.GetComponent("UIButton");
			// The gold amount goes in Data and the price in the button's name; BuyGoldCall reads
			// only Data.
			button.Data = itm.GoldNum ;
			button.name = itm.GoldPrice.ToString();
			button.scriptWithMethodToInvoke = this;
			button.methodToInvoke = "BuyGoldCall";
			
			if (itemcount % (rowitemnum * 4 ) == 0)
			{
				ShopContainer[itemcount / (rowitemnum * 4)] = (UIListItemContainer)(object)Instantiate(shop_mover);
				itempos = new Vector3(-264,101,-5 );
				ShopContainer[itemcount / (rowitemnum * 4)].name = itemcount.ToString();
			}
			else if (itemcount % (rowitemnum * 2) ==0)
			{
				itempos = new Vector3(-264,-101,-5 );
			}
			shop_gold_item.transform.parent = ShopContainer[itemcount / (rowitemnum * 4)].transform;
			(shop_gold_item.transform).gameObject.layer = 8;
			
			shop_gold_item.transform.localPosition = itempos;
			itempos.x += 176;
			itemcount ++;
			if (itemcount % (rowitemnum * 4) == 0)
			{
				shopitem_list.AddItem(ShopContainer [(itemcount - 1) /(rowitemnum*4)]);
			}
		}
		if (itemcount % (rowitemnum * 4) != 0)
		{
			shopitem_list.AddItem(ShopContainer [itemcount /(rowitemnum*4)]);
		}
		
	}
	
	/// <summary>
	/// Opens the shop on the gold tab when the account lacks gold. The radio button is set false
	/// then true so its change handler runs and rebuilds the items even if the tab was already on.
	/// </summary>
	void EmptyAccountBuyGoldFun()
	{
		ProtectWinShowHide(true);
		if (UIL2TypeWindow.instance.L2TypeWindowShowFlag)
		{
			UIL2TypeWindow.instance.L2WindowClose();
		}
		Map_Diamond_Function();	
		
		UIL2TypeWindow.instance.L2Type_rb[1].Value = false;
		UIL2TypeWindow.instance.L2Type_rb[1].Value = true;

	}
	
	/// <summary>
	/// Same as the gold version, but uses radio index 0, the first label "ShopLabel_Diamond".
	/// </summary>
	void EmptyAccountBuyDiamondFun()
	{
		ProtectWinShowHide(true);
		if (UIL2TypeWindow.instance.L2TypeWindowShowFlag)
		{
			UIL2TypeWindow.instance.L2WindowClose();
		}
		Map_Diamond_Function();	
		
		UIL2TypeWindow.instance.L2Type_rb[0].Value = false;
		UIL2TypeWindow.instance.L2Type_rb[0].Value = true;
	}
	
	/// <summary>
	/// Purchases whose configured price is above Big_Money_Limited stop with a message pointing to
	/// settings. The Android path hands the product ID to PayMoneyHandler. The iPhone path raises
	/// the waiting and protect panels and buys only if purchases are allowed.
	/// </summary>
	public void BuyDimondCall(UIButton button)
	{
		string itm = (string)button.data;
		
		
		if (itm.Length > 0)
		{
			DiamondInfoConfig.DimondInfo temp = DiamondInfoConfig.GetDiamondInfoByID(itm);
			if (temp.Price > DogsGameDefines.Big_Money_Limited   )
			{
				MyExceptionManager.instance.ShowOneMessageToScreen( DogsGameDefines.OPenSettingFunctionText.Replace("|", DogsGameDefines.BigMoneyLimited_Btn_Show_Text));
				return;
			}
		}

        if (Application.platform == RuntimePlatform.Android)
        {
            PayMoneyHandler.Pay(itm);
        }
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			OPCloseConectingWaiting(true, true);
            if( IAPInterface.CanPurchaseCall() )
            {
				IAPInterface.BuyProCall(itm);
            }
		}
	}
	
	/// <summary>
	/// The amount is kept in gold_num because the confirm delegate takes no arguments; the note
	/// text has "X" replaced by the amount.
	/// </summary>
	public void BuyGoldCall(UIButton button)
	{
		gold_num = (int)button.data;
		if (!MyExceptionManager.instance.CheckBuyGoldAcount(gold_num))
		{
			return;
		}
		UINoteWindow note = new UINoteWindow();
		note.note1 = DogsGameDefines.ComFirmMallBuyGoldNum.Replace("X", gold_num.ToString());
		note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		note.UINoteWindowComFirmDele = MallBuyGoldComFirm;
		UINoteWindow.instance.AddOneShowToNoteList(note);
		
	}
	/// <summary>
	/// Must be called before SendBuyDiamondInfo, which sends the stored product ID together with
	/// the purchase info.
	/// </summary>
	public void SendBuyProductID(string product)
    {
        mCurrentProductID = product;
    }

    public void SendBuyDiamondInfo(string info)
    {
        NetControl.instance.netbase.BuyCashOnApple(mCurrentProductID, info);
    }

    /// <summary>
    /// Reports the failure through the house UI's exception window.
    /// </summary>
    public void SendBuyFailInfo()
    {
        UIHouse.instance.ExcptionWindowShow(DogsGameDefines.BUY_DIAMOND_FAIL, true);
    }
	
	void MallBuyGoldComFirm()
	{
		NetControl.instance.netbase.CashBuyMyGold(gold_num);
	}
	#endregion
	
    string mCurrentProductID;

	/// <summary>
	/// Used as an index into dog_list and dogs_isload; LoadingChooseDogsWindow sets dogs_state to
	/// Small_State.
	/// </summary>
	enum DOGS_STATE
	{
		Small_State = 0,
		Medium_State = 1,
		Large_State = 2,
		SuperL_State = 3,
	}
}
