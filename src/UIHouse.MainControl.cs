/*
 * Runs the house screen's main UI: a control toggle that slides the left and bottom menus in or
 * out, a recorded show state (cur_showstate) that decides which toggle button to flip back when
 * focus is cleared, a bottom-left return button that runs one stored close callback, a temporary
 * bottom frame over the item list, page dots and a settings window. Many paths call CheckUIFocus
 * first, which resets the toggles and the return button before another window opens. Buttons are
 * wired by scene name to a method name on this script. The settings window builds its text list
 * once and acts on toggle changes only after a 0.25 second coroutine has applied the saved music
 * and sound flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public partial class UIHouse : UIBase
{
	#region 整体UI界面控制
	public void ControlBtnFunction(IUIObject obj)
	{
		// Sent on every call, before the first-call and daily-reward checks, so the request goes
		// out even when the click is otherwise ignored.
		NetControl.instance.netbase.GetLeftLbsAddrExploreTimes();
		// The first call only sets the flag and returns, so the menus are not moved on that call.
		if (!iscontrolbtnstart)
		{
			iscontrolbtnstart = true;
			return;
		}
		// While the daily reward is shown, clicks change nothing.
		if (ISdailyrewardshow)
		{
			return;
		}

		UIStateToggleBtn tb = (UIStateToggleBtn)obj;
		switch (tb.StateNum)
		{
			case 1:

				#region 关闭后隐藏
				//局内按钮出现时候的处理
				if (map_btn.StateNum == 1)
				{
					// The map toggle is turned back to 0 first, so it is not left on while the
					// left menu opens.
					map_btn.ToggleState();
				}
				LeftMeum.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.OpenShow);
				BottomMeum.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.OpenShow);

				// State 1 opens the menus, hides the friends button, stops the message scroller
				// and records LeftBtn_State. State 0 undoes each of these and records Empty_State.
				ShowHideChanegeStateBtn(false, friends_btn.gameObject);

				EnAbleWMessageScroller(false);

				// LeftBtn_State has no case in PlayerControlStateToNull, so a later focus reset
				// flips no state button for it. The control toggle itself is turned back in
				// CheckUIFocus.
				ChangeShowState(SHOW_STATE.LeftBtn_State);

				#endregion

				break;
			case 0:

				LeftMeum.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.CloseHide);
				BottomMeum.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.CloseHide);

				ShowHideChanegeStateBtn(true, friends_btn.gameObject);
				EnAbleWMessageScroller(true);
				ChangeShowState(SHOW_STATE.Empty_State);

				break;
		}
	}

	/// <summary>
	/// Returns the main screen to a neutral state. It turns the control toggle and the map button
	/// back to 0 when they are on, flips the button for the current show state, runs and clears the
	/// return callback when it is shown, and hides the friend dog panel.
	/// </summary>
	public void CheckUIFocus()
	{
		if (UIControlBtn != null)
		{
			if (UIControlBtn.StateNum == 1)
			{
				UIControlBtn.ToggleState();
			}
		}
		if (map_btn.StateNum == 1)
		{
			map_btn.ToggleState();
		}
		PlayerControlStateToNull();

		if (IsCommonReturnShow)
		{
			Clear_CommonReturn();
		}

		if (mIsShowInterUI)
		{
			HideFriendDogInterUI();
			// The relationship display is moved to a fixed far-off position instead of being
			// deactivated.
			mRelationShipDisplay.transform.position = new Vector3(10060f, 1000.0f, 1000.0f);
		}
	}

	/// <summary>
	/// 宠物控制界面的关闭功能
	/// </summary>
	/// <param name="obj"></param>
	public void PlayerCrlMeunCloseFunction(IUIObject obj)
	{
		// Loaded textures are released and the state button is flipped back before any shortcut is
		// handled.
		TextureManager.instance.UnLoadTexture();
		PlayerControlStateToNull();

		// Only the three shortcut buttons go on to another window. Any other object name just
		// closes the control menu. Names must match the scene object names exactly.
		if (obj.name == "CareFastBtn")
		{
			UIButton btn = (UIButton)obj;
			Map_Care(btn);
		}
		else if (obj.name == "ClothFastBtn")
		{
			UIButton btn = (UIButton)obj;
			Map_Cloth(btn);
		}
		else if (obj.name == "FurniFastBtn")
		{
			UIButton btn = (UIButton)obj;
			Map_Furniture(btn);
		}
	}


	#endregion


	#region 窗口打开关闭功能
	/// <summary>
	/// Flips the toggle button that belongs to cur_showstate. States without a case, such as
	/// Empty_State or LeftBtn_State, leave every button alone. It does not change cur_showstate
	/// itself.
	/// </summary>
	private void PlayerControlStateToNull()
	{
		switch (cur_showstate)
		{
			case SHOW_STATE.Clothes_State:
				clothes_btn.ToggleState();
				break;
			case SHOW_STATE.Daily_State:
				daily_btn.ToggleState();
				break;
			case SHOW_STATE.Friends_State:
				friends_btn.ToggleState();
				break;
			case SHOW_STATE.Furniture_State:
				furniture_btn.ToggleState();
				break;
			case SHOW_STATE.RightBtn_State:
				map_btn.ToggleState();
				break;
			default:
				break;
		}
	}

	private void FriendDetailWinToClearPlayerControlWin()
	{
		PlayerControlStateToNull();
	}

	/// <summary>
	/// 打开大窗口
	/// </summary>
	/// <param name="cur_large_panel"></param>
	private void OpenLarge_OneWindow(Panel cur_large_panel)
	{
		// Cur_Large_Panel holds the one large window. CloseLarge_OneWindow closes the panel stored
		// here, not its own argument, so opening another panel changes which one a later close
		// affects.
		Cur_Large_Panel = cur_large_panel;
		OpCloseCurrentWindow(true);
	}

	private void CloseLarge_OneWindow(Panel cur_large_panel)
	{
		OpCloseCurrentWindow(false);
	}

	private void OpCloseCurrentWindow(bool isshow)
	{
		if (isshow)
		{
			Cur_Large_Panel.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.OpenShow);
		}
		else
		{
			Cur_Large_Panel.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.CloseHide);
		}
	}
	#endregion

	#region 底部按钮的使用
	//底部按钮的控制
	private void ShowHideChanegeStateBtn(bool isshow, GameObject obj)
	{
		// On show, the object is activated before its collider is enabled. On hide, the collider
		// is disabled before the object is deactivated. SetActiveRecursively also changes the
		// children. An object without a collider is only activated or deactivated.
		if (isshow)
		{
			obj.SetActiveRecursively(true);
			if (obj.collider != null)
			{
				obj.collider.enabled = true;
			}
		}
		else
		{
			if (obj.collider != null)
			{
				obj.collider.enabled = false;
			}
			obj.SetActiveRecursively(false);
		}
	}

	#region 制作一个很方便让自己知道下方有一个显示控制按钮
	private void ShowHideCommonReturn(bool ishow)
	{
		ShowHideChanegeStateBtn(ishow, CommonReturnBtn);
	}

	/// <summary>
	/// 左下角出现返回
	/// </summary>
	private void CommonReturnBtnShow(MainUIControlDel del)
	{
		// Emptying the delegate before adding means only the latest callback is kept, not a chain.
		IsCommonReturnShow = true;
		ClosePlayerControlDel = null;
		ClosePlayerControlDel += del;
		ShowHideChanegeStateBtn(true, CommonReturnBtn);
		// The button's Hide flag is cleared as well as the object being activated.
		CommonReturnBtn.GetComponent<UIButton>().Hide(false);
	}
	/// <summary>
	/// Hides the button, runs the callback once and drops it. Unlike Clear_CommonReturn, this
	/// leaves IsCommonReturnShow true, so a later CheckUIFocus still calls Clear_CommonReturn,
	/// which then finds no callback to run.
	/// </summary>
	public void Click_CommonReturnBtn(UIButton btn)
	{
		ShowHideChanegeStateBtn(false, CommonReturnBtn);
		//close
		if (ClosePlayerControlDel != null)
		{
			ClosePlayerControlDel();
		}
		ClosePlayerControlDel = null;
	}
	public void Clear_CommonReturn()
	{
		ShowHideChanegeStateBtn(false, CommonReturnBtn);
		//close
		if (ClosePlayerControlDel != null)
		{
			ClosePlayerControlDel();
		}
		ClosePlayerControlDel = null;
		IsCommonReturnShow = false;
	}
	public void Reset_CommonReturn()
	{
		// Hides the button and drops the callback without running it.
		ShowHideChanegeStateBtn(false, CommonReturnBtn);
		ClosePlayerControlDel = null;
		IsCommonReturnShow = false;
	}

	#endregion


	//底部的一个按钮

	private void SettBottomFrameShowText(string left, string right)
	{
		SetButtonText("BottomFrameLeftBtn", left);
		SetButtonText("BottomFrameRightBtn", right);
	}
	private void SetBottomFrameSideMethod(string left_method, string right_method)
	{
		// Does nothing until ResetBottomFrameSideObj has created the frame.
		if (BottomFrameObj == null)
		{
			return;
		}
		SetButtonMetthodInCurScript("BottomFrameLeftBtn", left_method);
		SetButtonMetthodInCurScript("BottomFrameRightBtn", right_method);
	}
	private void ShowHideBottomFrameObj(bool isshow)
	{
		BottomFrameObj.SetActiveRecursively(isshow);
	}

	private void SetButtonMetthodInCurScript(string button_name, string method)
	{
		GameObject temp_obj;
		// Buttons are looked up by scene name. A missing object, or one without UIButton, is
		// skipped without error. A button that is found calls the named method on this script when
		// clicked.
		temp_obj = GameObject.Find(button_name);
		if (temp_obj == null)
		{
			return;
		}
		UIButton btn = GameObject.Find(button_name).GetComponent<UIButton>();
		if (btn == null)
		{
			return;
		}

		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = method;
	}
	private void SetButtonMetthodInCurScript(UIButton btn, string method)
	{
		if (btn == null)
		{
			return;
		}
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = method;
	}

	/// <summary>
	/// 创建一个底部框框
	/// 原来需要左右按钮的地方将按钮转移到新的按钮上面去
	/// 原来的按钮变透明而不是消失
	/// </summary>
	/// <param name="isshow"></param>
	/// <param name="hideleftordestroy"></param>
	private void ResetBottomFrameSideObj(bool isshow, bool hideleftordestroy)
	{
		if (isshow)
		{
			if (BottomFrameObj == null)
			{
				// The frame is made once from the prefab and reused until a hide call with
				// hideleftordestroy destroys it.
				BottomFrameObj = HelperTool.NewGameObject("New Prefab/MainHouseUI/BottomFrameObj");
			}
			// The frame takes the parent and position of PlayerCrlCloseBG. That button and the
			// close button are hidden, not deactivated.
			BottomFrameObj.transform.parent = GameObject.Find("PlayerCrlCloseBG").transform.parent;
			BottomFrameObj.transform.position = GameObject.Find("PlayerCrlCloseBG").transform.position;
			GameObject.Find("PlayerCrlCloseBG").GetComponent<UIButton>().Hide(true);
			GameObject.Find("PlayerCrlCloseBtn").GetComponent<UIButton>().Hide(true);
			if (hideleftordestroy)
			{
				GameObject.Find("PlayerUnChooseBG").GetComponent<UIButton>().Hide(true);
			}

			// The good list is moved and its viewable width grows by 80. The hide branch subtracts
			// the same 80 and restores the saved position, so show and hide calls must be paired.
			// Example: width 400 becomes 480 on show and returns to 400 on hide. Two shows in a
			// row would give 560 and overwrite the saved position.
			float f = good_list.viewableArea.x;
			original_good_list_posi = good_list.transform.localPosition;
			good_list.transform.localPosition = new Vector3(0f, -29f, -20f);
			good_list.viewableArea.x = f + 80f;
			good_list.UpdateCamera();

		}
		else
		{
			// PlayerUnChooseBG is shown again whatever hideleftordestroy is.
			GameObject.Find("PlayerUnChooseBG").GetComponent<UIButton>().Hide(false);
			GameObject.Find("PlayerCrlCloseBG").GetComponent<UIButton>().Hide(false);
			GameObject.Find("PlayerCrlCloseBtn").GetComponent<UIButton>().Hide(false);

			float f = good_list.viewableArea.x;
			// List items are cleared before the list moves back.
			good_list.ClearList(true);
			good_list.transform.localPosition = original_good_list_posi;
			good_list.viewableArea.x = f - 80f;
			good_list.UpdateCamera();
			if (hideleftordestroy)
			{
				if (BottomFrameObj != null)
				{
					Destroy(BottomFrameObj);
				}
			}
		}

	}

	#endregion


	#region 通用用的东西
	/// <summary>
	/// 检测是否选中
	/// 已经选中 返回true
	/// 没有选中 选中后返回false
	/// </summary>
	/// <param name="btn"></param>
	/// <returns></returns>
	private bool CheckIfSelect(UIButton btn)
	{
		// Works on the Good_Bg_Inner radio button beside the clicked button, looked for under its
		// parent and then under its grandparent. A null button sets the last radio true then
		// false, leaving it off, and returns false. A radio that is already on returns true.
		// Otherwise the radio is turned on, remembered in LastCheckIfRb and the method returns
		// false. Example: the first tap on an item gives false and a second tap on the same item
		// gives true.
		if (btn == null && LastCheckIfRb != null)
		{
			LastCheckIfRb.Value = true;
			LastCheckIfRb.Value = false;
			return false;
		}

		UnityEngine.Transform t = HelperTool.FindChildTransform(btn.transform.parent.gameObject, "Good_Bg_Inner");

		if (t == null)
		{
			t = HelperTool.FindChildGameObject(btn.transform.parent.parent.gameObject, "Good_Bg_Inner").transform;
		}

		if (t == null && LastCheckIfRb != null)
		{
			LastCheckIfRb.Value = true;
			LastCheckIfRb.Value = false;
			return false;
		}

		LastCheckIfRb = t.GetComponent<UIRadioBtn>();

		bool rb_b = LastCheckIfRb.Value;
		if (rb_b)
		{
			return true;
		}

		LastCheckIfRb.Value = true;
		return false;
	}

	//关闭狗狗的视觉
	private void OpCloseOneDogFocusMood(bool istrue)
	{
		// True freezes the selected dog: it moves the controller to PATTERN_POS, makes the dog
		// stand, stops call-dog practice, turns off mouse, door and furniture interaction, and
		// switches the camera to the change-dog mode. False returns the dog to AI and turns those
		// back on. It leaves the camera mode and the position as they are.
		if (istrue)
		{
			newGameMain.instance.selectPetControl.transform.position = DogsGameDefines.PATTERN_POS;
			newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_STAND);
			PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;
			MouseBehaviourManager.instance.PutOnOffMouseBehaviour(false);
			instance.ChangeOpenTheDoorFlag(false);
			// The furniture and camera managers are checked for null here. The other managers are
			// used without a check.
			if (FurniControlManager.instance != null)
			{
				FurniControlManager.instance.PutOnOffFurniInteract(false);
			}
			if (DogsCameraContorl.instance != null)
			{
				DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.ChangeDog_State);
			}
		}
		else
		{
			newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
			PracticeManager.instance.Call_Dog_State = CallDogState.Start;
			MouseBehaviourManager.instance.PutOnOffMouseBehaviour(true);
			instance.ChangeOpenTheDoorFlag(true);
			if (FurniControlManager.instance != null)
			{
				FurniControlManager.instance.PutOnOffFurniInteract(true);
			}
		}
	}

	private bool CheckIfDogsHasEquip(int id)
	{
		// Reads the selected dog's equipment list from GameData and reports whether any entry has
		// this equip id. An empty list gives false.
		protocol.PtCntUserDogInfo ptdoginfo = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);

		foreach (protocol.PtCntUserDogEquipInfo ptequipinfo in ptdoginfo.EquipList)
		{
			if (ptequipinfo.EquipID == id)
			{
				return true;
			}
		}
		return false;
	}

	#endregion

	#region 延用之前MainHouseUI的内容
	/// <summary>
	/// 初始化状态下主页界面的状态
	/// </summary>
	private void LoadingChangeStateWindowInit()
	{
		// GameObject.Find returns only active objects, so these buttons must be active in the
		// scene when this runs. All four return buttons start hidden.
		MainCrlMeum = FindPanel("MainBtnWindow");
		AddFriendsBtn = GameObject.Find("AddFriendsBtn");
		DogFoodReturnBtn = GameObject.Find("DogFoodReturnBtn");
		PracticeReturnBtn = GameObject.Find("PracticeReturnBtn");
		//通用返回Btn的关联
		CommonReturnBtn = GameObject.Find("CommonReturnBtn");
		// The return button is wired to Click_CommonReturnBtn on this script.
		CommonReturnBtn.GetComponent<UIButton>().scriptWithMethodToInvoke = this;
		CommonReturnBtn.GetComponent<UIButton>().methodToInvoke = "Click_CommonReturnBtn";

		ShowHideChanegeStateBtn(false, AddFriendsBtn);
		ShowHideChanegeStateBtn(false, DogFoodReturnBtn);
		ShowHideChanegeStateBtn(false, PracticeReturnBtn);
		ShowHideChanegeStateBtn(false, CommonReturnBtn);

	}


	private void UIMainSetInit()
	{
		// Both handlers are added with +=, so each further run of this method adds another call to
		// every MainUI_Switch set.
		UIPrimierShowHideDelegate += ShowHide_MainCrlMeum;
		UIPrimierShowHideDelegate += ShowHideOneMesageToScreen;
		UIPrimierSettingUp = null;
		UISecondarySettingUp = null;
		UIExceptionSettngUp = null;
		ui_primierstate = PrimierUIState.On;
	}

	private void ShowHideOneMesageToScreen(bool isshow)
	{
		// Only hiding has an effect: it cancels the on-screen message.
		if (isshow == false)
		{
			MyExceptionManager.instance.CancelShowingMessageToScreen();
		}
	}

	/// <summary>
	/// 锁定Mainui状态
	/// </summary>
	public UIHouse.PrimierUIState MainUI_Switch
	{
		get
		{
			return ui_primierstate;
		}
		set
		{
			// The setter passes the value to UIPrimierShowHideDelegate. The getter reads
			// ui_primierstate, which is set in UIMainSetInit and is not changed here.
			if (value == PrimierUIState.On)
			{
				UIPrimierShowHideDelegate(true);
			}
			else
			{
				UIPrimierShowHideDelegate(false);
			}
		}
	}

	/// <summary>
	/// 打开关闭界面的方法合集
	/// </summary>
	/// <param name="isshow"></param>
	public void OpCloseMiddleUIAction(bool isshow)
	{
		if (isshow)
		{
			// Ads show while a middle window covers the play, as on the loading screen, and go off
			// when it closes.
			AdvertisementHandler.EnableAds();
		}
		else
		{
			// On close, textures are released and the show state is reset to Empty_State before
			// ads are turned off.
			TextureManager.instance.UnLoadTexture();
			ChangeShowState(SHOW_STATE.Empty_State);
			AdvertisementHandler.DisableAds();
		}
		// ProtectWindowShow gets the same flag in both directions.
		ProtectWindowShow(isshow);
	}




	#endregion

	private void SetPointPageSlider(UIStateToggleBtn[] btn)
	{
		PointerBtnS = btn;
		// Stores the dots and lights the first one.
		SetPagePoint(0);
	}

	private UIStateToggleBtn[] CreatPoints(GameObject obj, int num)
	{
		// The given object becomes dot 0, and num-1 copies are made under the same parent, each 11
		// units right of the one before. Example: with num 3 and the first dot at x 0, the others
		// sit at x 11 and x 22. num must be at least 1, since index 0 is written.
		UIStateToggleBtn[] btnarray = new UIStateToggleBtn[num];
		btnarray[0] = obj.GetComponent<UIStateToggleBtn>();
		for (int i = 1; i < num; i++)
		{
			btnarray[i] = ((GameObject)GameObject.Instantiate(obj)).GetComponent<UIStateToggleBtn>();
			btnarray[i].transform.parent = obj.transform.parent;
			btnarray[i].transform.localPosition = new Vector3(btnarray[i - 1].transform.localPosition.x + 11f, btnarray[i - 1].transform.localPosition.y, btnarray[i - 1].transform.localPosition.z);
		}
		return btnarray;
	}

	private void ChangePagePointer(IUIObject obj)
	{
		if (obj != null)
		{
			// The page comes from the object's name, which holds an item index.
			SetPagePoint(CalPageNum(obj.name));
		}
	}

	private void SetPagePoint(int n)
	{
		// An index past the last dot changes nothing. Otherwise the matching dot is set to state 1
		// and every other non-null dot to 0.
		if (n < PointerBtnS.Length)
		{
			for (int i = 0; i < PointerBtnS.Length; i++)
			{
				if (PointerBtnS[i] != null)
				{
					if (i == n)
					{
						PointerBtnS[i].SetState(1);
					}
					else
					{
						PointerBtnS[i].SetState(0);
					}
				}
			}
		}
	}

	private int CalPageNum(string num)
	{
		int i = 0;
		// A name that is not a number returns 0, which TryParse leaves in i, so the first dot
		// lights.
		if (!int.TryParse(num, out i))
		{
			Debug.Log("dana.................");
			return i;
		}

		// Shop states have 8 items per page and the dogs state has 6. So item 13 is page 1 in a
		// shop and page 2 in the dogs list. Other states use the number itself as the page.
		switch (cur_showstate)
		{
			case SHOW_STATE.CareShop_State:
			case SHOW_STATE.FurniShop_State:
			case SHOW_STATE.ClothShop_State:
				i = i / 8;
				break;
			case SHOW_STATE.Dogs_State:
				i = i / 6;
				break;
		}


		return i;
	}

	private void EmptyAccountBuyGoldFun()
	{
		// Closes any open L2 window and resets focus before opening the shop. The radio is set
		// false then true so its value changes to true even if it was already on, which selects
		// the gold tab at index 1.
		if (UIL2TypeWindow.instance.L2TypeWindowShowFlag)
		{
			UIL2TypeWindow.instance.L2WindowClose();
		}
		CheckUIFocus();
		Map_Diamond_Function();
		shopshowname = "gold";
		UIL2TypeWindow.instance.L2Type_rb[1].Value = false;
		UIL2TypeWindow.instance.L2Type_rb[1].Value = true;
	}

	private void EmptyAccountBuyDiamondFun()
	{
		if (UIL2TypeWindow.instance.L2TypeWindowShowFlag)
		{
			UIL2TypeWindow.instance.L2WindowClose();
		}
		CheckUIFocus();
		Map_Diamond_Function();
		// Same path as the gold one, but it records diamond and selects tab index 0.
		shopshowname = "diamond";
		UIL2TypeWindow.instance.L2Type_rb[0].Value = false;
		UIL2TypeWindow.instance.L2Type_rb[0].Value = true;
	}



	#region 设置制作一个设置界面
	private void LoadSettingWindow()
	{
		// These flags start false so toggle and slider changes are ignored until the coroutine at
		// the end has applied the saved settings.
		issettingneedback = false;
		issettingloadend = false;
		isloadstate = false;
		PlayerDetailSettingWindow = FindPanel("SettingDetail Window");
		music_sd = GameObject.Find("Music_Slider").GetComponent<UISlider>();
		sound_sd = GameObject.Find("Sound_Slider").GetComponent<UISlider>();
		music_sd.SetValueChangedDelegate(PlayerSettionMethod);
		sound_sd.SetValueChangedDelegate(PlayerSettionMethod);
		music_btn = GameObject.Find("music_btn").GetComponent<UIStateToggleBtn>();
		sound_btn = GameObject.Find("sound_btn").GetComponent<UIStateToggleBtn>();
		music_btn.SetValueChangedDelegate(ChangeValue_SettingBtn);
		sound_btn.SetValueChangedDelegate(ChangeValue_SettingBtn);


		SetButtonMedthod("SettingDetail Window", "SettingDetailParentBtn", "PlayerSettionMethod");
		SetButtonMedthod("SettingDetail Window", "SettingDetailAboutBtn", "PlayerSettionMethod");
		SetButtonMedthod("SettingDetail Window", "SettingDetailMarkBtn", "PlayerSettionMethod");
		SetButtonMedthod("SettingDetail Window", "SettingDetailProducerListBtn", "PlayerSettionMethod");
		SetButtonMedthod("SettingDetail Window", "SettingDetailLogOut", "PlayerSettionMethod");
		SetButtonMedthod("SettingDetail Window", "SettingCloseBtn", "PlayerSettionMethod");
		SetButtonMedthod("Setting Window", "Setting Btn", "PlayerSettionMethod");

		SettingScroller = FindScrollList("SettingDetail Window", "SettingDetailList");

		// Notes are packed two to a row: SettingText1 gets one note, and SettingText2 gets the
		// next if there is one. Example: 5 notes make 3 rows, and the last row fills only
		// SettingText1.
		for (int i = 0; i < DogsGameDefines.SettingTextNotes.Length;)
		{
			GameObject temp_gameobj = HelperTool.NewGameObject("New Prefab/MainHouseUI/SettingDetailText");
			temp_gameobj.transform.FindChild("SettingText1").GetComponent<SpriteText>().Text = DogsGameDefines.SettingTextNotes[i];
			i++;
			if (i < DogsGameDefines.SettingTextNotes.Length)
			{
				temp_gameobj.transform.FindChild("SettingText2").GetComponent<SpriteText>().Text = DogsGameDefines.SettingTextNotes[i];
				i++;
			}
			SettingScroller.AddItem(temp_gameobj.AddComponent<UIListItemContainer>());
		}

		StartCoroutine(ChangeSettingLoadState());
	}

	private void GetNoteByBtn(string name, bool ison)
	{
		switch (name)
		{
			case "truefacebook_btn":
				if (ison)
				{
					// Each case puts a feature name into the "|" slot of the on or off message
					// text.
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace("|", DogsGameDefines.SettingFacebookFunctionName));
				}
				else
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace("|", DogsGameDefines.SettingFacebookFunctionName));
				}
				break;
			case "facebook_btn":
				if (ison)
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace("|", DogsGameDefines.SettingWeiboFunctionName));
				}
				else
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace("|", DogsGameDefines.SettingWeiboFunctionName));
				}
				break;
			case "music_btn":
				if (ison)
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace("|", DogsGameDefines.SettingMusicFunctionName));
				}
				else
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace("|", DogsGameDefines.SettingMusicFunctionName));
				}
				break;
			case "sound_btn":
				if (ison)
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace("|", DogsGameDefines.SettingSoundFunctionName));
				}
				else
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace("|", DogsGameDefines.SettingSoundFunctionName));
				}
				break;
			case "twitter_btn":
				if (ison)
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace("|", DogsGameDefines.SettingImageFunctionName));
				}
				else
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace("|", DogsGameDefines.SettingImageFunctionName));
				}
				break;
			case "MailBox_btn":
				if (ison)
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace("|", DogsGameDefines.Parent_MailBox_Fun_Text));
				}
				else
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace("|", DogsGameDefines.Parent_MailBox_Fun_Text));
				}
				break;
			case "Talk_btn":
				if (ison)
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace("|", DogsGameDefines.Parent_Talk_Fun_Text));
				}
				else
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace("|", DogsGameDefines.Parent_Talk_Fun_Text));
				}
				break;
			case "Money_btn":
				if (ison)
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace("|", DogsGameDefines.BigMoneyLimited_Btn_Show_Text));
				}
				else
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace("|", DogsGameDefines.BigMoneyLimited_Btn_Show_Text));
				}
				break;
		}
	}


	private void ChangeValue_SettingBtn(IUIObject obj)
	{
		// isloadstate is set only after the coroutine applies the saved states, so any change
		// handled during that step shows no message.
		if (!issettingloadend)
		{
			return;
		}

		UIStateToggleBtn btn = (UIStateToggleBtn)obj;

		if (isloadstate)
		{
			GetNoteByBtn(obj.name, btn.StateNum == 1);
		}

		switch (btn.StateNum)
		{
			case 0:
				// The slider is the toggle's parent. PlayerSettionMethod reads its value with a
				// 0.5 threshold.
				btn.transform.parent.GetComponent<UISlider>().Value = 0f;
				break;
			case 1:
				btn.transform.parent.GetComponent<UISlider>().Value = 1f;
				break;
		}
	}

	private void SettingSetUpL2()
	{
		// Sets the title, panel, and close and back callbacks, then builds the radio buttons and
		// shows the window.
		UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.SettingDetailTitile;
		UIL2TypeWindow.instance.CurShowWindow = PlayerDetailSettingWindow.gameObject.GetComponent<UIPanel>();
		UIL2TypeWindow.instance.AddL2CloseDele(SettingCloseFunction);
		UIL2TypeWindow.instance.AddL2BackDele(SettingBackFun);
		UIL2TypeWindow.instance.SetUpRadioButton();
		UIL2TypeWindow.instance.L2WindowShow();
 
	}
	private void SettingBackFun()
	{
		// Restores the normal page: hides the back button and rebuilds the list from
		// SettingNormorList.
		UIL2TypeWindow.instance.ShowHideBackBtn(false);
		issettingneedback = false;
		SettingScroller.ClearList(true);
		for (int i = 0; i < SettingNormorList.Count; i++)
		{
			SettingScroller.AddItem(SettingNormorList[i] as UIListItemContainer);
		}
	}
	private void SettingCloseFunction()
	{
		// A pending sub-page is backed out first, so the list is restored before SettingNormorList
		// is cleared. The list then scrolls back to the top.
		if (issettingneedback)
		{
			SettingBackFun();
		}
		PlayerDetailSettingWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.CloseHide);
		ChangeShowState(SHOW_STATE.Empty_State);
		cur_showname = string.Empty;
		SettingNormorList.Clear();
		SettingScroller.ScrollListTo(0);
	}


	IEnumerator ChangeSettingLoadState()
	{
		// After a quarter-second delay, issettingloadend opens first so the toggle handler drives
		// the sliders from the saved flags. isloadstate is set after that.
		yield return new WaitForSeconds(0.25f);
		issettingloadend = true;
		SetSliderValue(GameData.instance.Ismusic, music_btn);
		SetSliderValue(GameData.instance.Issound, sound_btn);
		isloadstate = true;
	}
	private void SetSliderValue(bool isplay, UIStateToggleBtn btn)
	{
		if (isplay)
		{
			btn.SetToggleState(1);
		}
		else
		{
			btn.SetToggleState(0);
		}
	}

	//微博的回应
	public void WBLoginNote(string info)
	{
		// The waiting indicator is closed for every message. An unknown string does only that and
		// the iPhone state sync.
		OPCloseConectingWaiting(false, false);
		switch (info)
		{
			case "LogInSuccess":
				ExcptionWindowShow(DogsGameDefines.WB_LOGIN_SUCCESS, true);
				break;
			case "LogInFail":
				ExcptionWindowShow(DogsGameDefines.WB_LOGIN_FALI, true);
				break;
			case "CloseConnect":
				OPCloseConectingWaiting(false, false);
				break;
			case "CloseCircle":
				OPCloseConectingWaiting(false, true);
				break;
			case "LogOutSuccess":
				ExcptionWindowShow(DogsGameDefines.WB_LOGOUT_SUCCESS, true);
				break;
			case "LogOutFail":
				ExcptionWindowShow(DogsGameDefines.WB_LOGOUT_FALI, true);
				break;
			case "SendSuccess":
				ExcptionWindowShow(DogsGameDefines.SEND_NOTE_SUCCESS, true);
				break;
			case "SendFail":
				ExcptionWindowShow(DogsGameDefines.SEND_NOTE_FAIL, true);
				break;
			case "SharePicSuccess":
				ExcptionWindowShow(DogsGameDefines.SHARE_PIC_SUCCESS, true);
				// Only a successful picture share reports to the server.
				NetControl.instance.netbase.SharePhoto();
				break;
			case "SharePicFail":
				ExcptionWindowShow(DogsGameDefines.SHARE_PIC_FAIL, true);
				break;
		}

		//同步一次登入登出状态
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// On iPhone, Isfacebook follows the share interface's current login state after every
			// message.
			if (WBShareInterface.WBState())
			{
				GameData.instance.Isfacebook = true;
			}
			else
			{
				GameData.instance.Isfacebook = false;
			}
		}
	}


	public void PlayerSettionMethod(IUIObject obj)
	{
		// Handles the settings buttons and both sliders by object name. The first switch opens or
		// closes the window.
		switch (obj.name)
		{
			case "Setting Btn":
				CheckUIFocus();
				SettingSetUpL2();
				PlayerDetailSettingWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.OpenShow);
				ChangeShowState(SHOW_STATE.Setting_State);
				cur_showname = obj.name;
				if (Application.platform == RuntimePlatform.IPhonePlayer)
				{
					if (WBShareInterface.WBState())
					{
						GameData.instance.Isfacebook = true;
					}
					else
					{
						GameData.instance.Isfacebook = false;
					}
				}
				break;
			case "SettingCloseBtn":
				PlayerDetailSettingWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.CloseHide);
				ChangeShowState(SHOW_STATE.Empty_State);
				cur_showname = string.Empty;
				break;
		}
		// Everything below runs only in Setting_State, so a close click stops here and slider
		// changes made while the window is closed are dropped.
		if (cur_showstate != SHOW_STATE.Setting_State)
		{
			return;
		}

		switch (obj.name)
		{
			case "Music_Slider":
				if (!issettingloadend)
				{
					return;
				}
				// A value above 0.5 means on, and exactly 0.5 counts as off.
				if (music_sd.Value > 0.5f)
				{
					GameData.instance.Ismusic = true;
				}
				else
				{
					GameData.instance.Ismusic = false;
				}
				break;
			case "Sound_Slider":
				if (!issettingloadend)
				{
					return;
				}
				if (sound_sd.Value > 0.5f)
				{
					GameData.instance.Issound = true;
				}
				else
				{
					GameData.instance.Issound = false;
				}
				break;
			case "SettingDetailAboutBtn":
				// On iPhone this opens a support mail. Elsewhere it shows feedback with the login
				// name.
				if (Application.platform == RuntimePlatform.IPhonePlayer)
					VersionInterface.SendEmail("support@game-studio.example");
				else
					HelperTool.ShowFeedBack(GameData.instance.AccountInfo.LoginName);
				break;
			case "SettingDetailMarkBtn":
				// Rating runs only on iPhone. Other platforms do nothing.
				if (Application.platform == RuntimePlatform.IPhonePlayer)
				{
					NetControl.instance.netbase.GiveAppScore();
					SettingMarkFunction();
				}
				break;
			case "SettingDetailProducerListBtn":
				Click_ProductList();
				break;
			case "SettingDetailLogOut":
				SettingLogOutClickFunction();
				break;
			case "SettingDetailParentBtn":
				Click_ParentControl();
				break;
		}
	}

	#endregion
}
