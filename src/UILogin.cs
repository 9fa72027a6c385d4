/*
 * Runs the login scene. It binds scene buttons to its public click handlers by method name, checks
 * the typed account and password, loads credentials into NetControl's netbase and calls
 * ConnectAgent, then reacts to server callbacks such as LoginSucessUpdate, RegisterSucessUpdate
 * and ReturnInformation. The password-recovery and account-history views share BackToLoginBtn,
 * whose methodToInvoke is retargeted for whichever view is open. Fun_BackToLoginBtn unwinds any
 * view flagged by IsFindMyPW or IsChangeAccount. Init must run first, because LoginInit resolves
 * every object reference the handlers use, and Update checks for a network interruption each
 * frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UILogin : UIBase
{
	private enum gamestart_flag
	{
		login_flag,
		reg_flag
	}

	/// <summary>
	/// Filled lazily by the instance getter and never reset here.
	/// </summary>
	private static UILogin sInstance = null;

	public bool Chosenet;

	/// <summary>
	/// LoginInit sets login_flag and RegisterGame sets reg_flag. Nothing in this class reads it
	/// back.
	/// </summary>
	private UILogin.gamestart_flag gamestartflag;

	private string Account = string.Empty;

	private string Password = string.Empty;

	private string User_Name = string.Empty;

	private byte User_sex;

	private string Reg_Account = string.Empty;

	private string Reg_Password = string.Empty;

	private string Reg_PasswordRepect = string.Empty;

	private string Reg_InviteCode = string.Empty;

	private string Reg_ErrorMsg = string.Empty;

	/// <summary>
	/// Tracks whether ProtectWindow is shown, so OpenCloseProtectWindow can skip a transition the
	/// window is already in.
	/// </summary>
	private bool isProtect;

	private UIBase.Panel LoginWindow;

	private UIBase.Panel RegistrationWindow;

	private UIBase.Panel ProtectWindow;

	private SpriteText Login_Title;

	private SpriteText ReturnInfoText;

	private SpriteText NoticeText;

	private MyTextField LoginAccount;

	private MyTextField LoginPW;

	private MyTextField InputAccount;

	private MyTextField InputPassWord;

	private UITextField InputName;

	private UIRadioBtn selectBoy;

	private UIRadioBtn selectGirl;

	private bool ischangecursor;

	private AutoScrooller Note;

	private GameObject mText;

	private UIButton GameStartRightBtn;

	private UIButton GameStartLeftBtn;

	private UIButton GameStartBtn;

	private UIPanel GameStartWindow;

	/// <summary>
	/// True while the password-recovery panel is open, so Fun_BackToLoginBtn knows to close it.
	/// </summary>
	private bool IsFindMyPW;

	private MyTextField FindMyPwFld;

	private UIPanel FindPwPal;

	private UIButton ComFirmFindBtn;

	private GameObject LoginFunctionPal;

	private GameObject AccontChangeFunctionPal;

	private UIButton ChangeAccountBtn;

	private UIButton BackToLoginBtn;

	private UIScrollList LocalAccountList;

	private GameObject AccountInfo_Item;

	/// <summary>
	/// True while the saved-account list is shown. Fun_BackToLoginBtn uses it to restore the panels
	/// and empty the list.
	/// </summary>
	private bool IsChangeAccount;

	private UIStateToggleBtn CurDelBtn;

	private UIButton CurDelClickBtn;

	/// <summary>
	/// Holds the MainKey and list index of the row waiting for delete confirmation.
	/// Fun_CancelDelAccount clears them to empty and -1.
	/// </summary>
	private string cur_del_main_key;

	private int cur_del_Item_key;

	/// <summary>
	/// True while one row's delete-confirm button is pulled into place, waiting for a second click.
	/// </summary>
	private bool IsDeleBtnRota;

	/// <summary>
	/// Name of the last delete toggle clicked. Row toggles get distinct names, so this can tell
	/// rows apart.
	/// </summary>
	private string LastDelBtnName;

	/// <summary>
	/// Set by the return-info and version-update windows, then read by ReturnInfoFunciton to decide
	/// whether to leave registration.
	/// </summary>
	private bool ReturnInfoIsSucess;

	/// <summary>
	/// Resources folder prefix. LoginInit appends a material name to it to load that atlas texture.
	/// </summary>
	private string mPath = "UI/New 1024 Sprite Atlases/";

	/// <summary>
	/// FindObjectOfType returns null when no UILogin is active. The getter then searches again on
	/// the next access until it finds one.
	/// </summary>
	public static UILogin instance
	{
		get
		{
			if (UILogin.sInstance == null)
			{
				UILogin.sInstance = (UnityEngine.Object.FindObjectOfType(typeof(UILogin)) as UILogin);
			}
			return UILogin.sInstance;
		}
	}

	/// <summary>
	/// Write-only. Each assignment looks up the label again and prefixes the value with "V".
	/// </summary>
	private string GameVersion
	{
		set
		{
			GameObject.Find("GameStartVersionText").GetComponent<SpriteText>().Text = "V" + value;
		}
	}

	private string GamePlayerAcc
	{
		set
		{
			GameObject.Find("GameStartCurAccontText").GetComponent<SpriteText>().Text = value;
		}
	}

	private void Update()
	{
		// Runs every frame, so a network interruption flag raised by netbase is seen within one
		// frame.
		this.NetworkinterruptCheck();
	}

	public override void Init()
	{
		base.Init();
		this.LoginInit();
	}

	/// <summary>
	/// Moves the existing RefreshingText label under a new GameObject, wraps it in a
	/// UIListItemContainer and hands that single item to the scroller. Note must already be set by
	/// LoginInit. A second call moves the same label to another new holder.
	/// </summary>
	public void SetLoginNoteScroller(string txt)
	{
		this.Note.gameObject.SetActiveRecursively(true);
		List<UIListItemContainer> list = new List<UIListItemContainer>();
		GameObject gameObject = new GameObject();
		SpriteText component = GameObject.Find("RefreshingText").GetComponent<SpriteText>();
		component.alignment = SpriteText.Alignment_Type.Left;
		component.Anchor = SpriteText.Anchor_Pos.Middle_Left;
		component.transform.parent = gameObject.transform;
		component.transform.localPosition = new Vector3(0f, 0f, 0f);
		component.Text = txt;
		gameObject.layer = 8;
		list.Add(gameObject.AddComponent<UIListItemContainer>());
		// Scroll speed grows with text length. For example, 40 characters gives (40 + 60) / 10 =
		// 10, so itemWrapMaxCount is 0.1. The integer division runs before the float division.
		int num = (txt.Length + 60) / 10;
		float itemWrapMaxCount = 1f / num;
		this.Note.SetupScroller(list, itemWrapMaxCount);
	}

	private void LoginInit()
	{
		AudioListener.volume = 1f;
		this.Note = GameObject.Find("NoteScroller").GetComponent<AutoScrooller>();
		// The scroller stays hidden until SetLoginNoteScroller activates it.
		this.Note.gameObject.SetActiveRecursively(false);
		this.LoginWindow = base.FindPanel("Login Window");
		this.ProtectWindow = base.FindPanel("Protect Window");
		this.LoginAccount = GameObject.Find("AccountBox").GetComponent<MyTextField>();
		this.LoginPW = GameObject.Find("PassWordBox").GetComponent<MyTextField>();
		// Defount_txt holds the placeholder text shown in the field.
		this.LoginAccount.Defount_txt = DogsGameDefines.UILoginAccountText;
		this.LoginPW.Defount_txt = DogsGameDefines.UILoginPasswordText;
		// Buttons are bound by method-name strings. The public handlers below must keep these
		// exact names or the buttons stop calling them.
		base.SetButtonMedthod("Login Window", "LoginBtn", "LoginGame");
		base.SetButtonMedthod("Login Window", "RegisterBtn", "RegisterGame");
		base.SetButtonMedthod("Login Window", "FindPasswordBtn", "Click_FindPasswordBtn");
		this.RegistrationWindow = base.FindPanel("Registration Window");
		this.InputAccount = GameObject.Find("InputAccount").GetComponent<MyTextField>();
		this.InputPassWord = GameObject.Find("InputPassWord").GetComponent<MyTextField>();
		this.InputAccount.Defount_txt = DogsGameDefines.UILoginAccountText;
		this.InputPassWord.Defount_txt = DogsGameDefines.UILoginPasswordText;
		base.SetButtonMedthod("Registration Window", "RegiCancelBtn", "RegiCancel");
		base.SetButtonMedthod("Registration Window", "RegiConfirmBtn", "RegiConfirm");
		base.SetButtonMedthod("Registration Window", "InputAccountColseBtn", "CloseInputClick");
		base.SetButtonMedthod("Registration Window", "InputPassWordColseBtn", "CloseInputClick");
		this.ShowTextInit();
		this.User_sex = 2;
		this.isProtect = false;
		this.gamestartflag = UILogin.gamestart_flag.login_flag;
		this.ischangecursor = false;
		// The coroutine started below reads GameStartLeftBtn, GameStartRightBtn and
		// BackToLoginBtn. It must therefore start after LoadAccoutChange and LoadGameStart have
		// assigned them.
		this.LoadingPlayerSetting();
		this.LoadAccoutChange();
		this.LoadFindMyPassword();
		this.LoadGameStart();
		// Replaces the first material's texture with one loaded by the material's own name. If
		// nothing is found, the as cast yields a null texture.
		base.renderer.sharedMaterials[0].mainTexture = (Resources.Load(this.mPath + base.renderer.sharedMaterials[0].name, typeof(Texture)) as Texture);
		base.StartCoroutine(this.SetUpMyExceptionManager());
	}

	private void ShowTextInit()
	{
		GameObject.Find("LoginTextBG").GetComponent<SpriteText>().Text = DogsGameDefines.LoginBtnShowText;
		GameObject.Find("FastRegisterTextBG").GetComponent<SpriteText>().Text = DogsGameDefines.FastRegisterShowText;
		GameObject.Find("ConfirmLabel_BG").GetComponent<SpriteText>().Text = DogsGameDefines.RegisterRoleShowText;
		GameObject.Find("CancelLabel_BG").GetComponent<SpriteText>().Text = DogsGameDefines.UINoteDefaultConcelTitile;
		GameObject.Find("FindPasswordTextBG").GetComponent<SpriteText>().Text = DogsGameDefines.FindPasswordShowText;
	}

	/// <summary>
	/// Waits 0.02 s and starts a fresh copy of itself until MyExceptionManager reports IsStart. It
	/// then adapts the listed button widths once.
	/// </summary>
	private System.Collections.IEnumerator SetUpMyExceptionManager()
	{
		if (MyExceptionManager.instance.IsStart)
		{
			MyExceptionManager.instance.UIAutoAdaption(this.GameStartLeftBtn.transform, this.GameStartLeftBtn.width);
			MyExceptionManager.instance.UIAutoAdaption(this.GameStartRightBtn.transform, this.GameStartRightBtn.width);
			MyExceptionManager.instance.UIAutoAdaption(this.BackToLoginBtn.transform, this.BackToLoginBtn.width);
			// These two buttons are found by name and adapted with a fixed width of 172.
			MyExceptionManager.instance.UIAutoAdaption("RegisterBtn", 172f);
			MyExceptionManager.instance.UIAutoAdaption("RegiCancelBtn", 172f);
			yield return new WaitForSeconds(0.02f);
		}
		else
		{
			yield return new WaitForSeconds(0.02f);
			base.StartCoroutine(this.SetUpMyExceptionManager());
		}
	}

	/// <summary>
	/// Start Game path. A guest account sends only the device code, with no input check and no
	/// protect window. Any other account reuses the last successful credentials, which must pass
	/// LoginCheck first.
	/// </summary>
	private void Fun_Login()
	{
		// 0 marks this connection as a login. RegiConfirm uses 1 for registration.
		NetControl.instance.netbase.m_NetConnectFor = 0;
		if (GameData.instance.IsGuestAccount)
		{
			NetControl.instance.netbase.SetANIsGuest(true);
			NetControl.instance.netbase.SetANMac_Code(DogsGameDefines.CurMac_Code);
		}
		else
		{
			this.Account = GameData.instance.LastSucuessAccount;
			this.Password = GameData.instance.LastSucessPw;
			if (!this.LoginCheck())
			{
				return;
			}
			// The protect window opens only on this path. ReturnInfoFunciton closes it when the
			// server reply arrives.
			this.OpenCloseProtectWindow(true);
			NetControl.instance.netbase.SetANMac_Code(DogsGameDefines.CurMac_Code);
			NetControl.instance.netbase.SetANIsGuest(false);
			NetControl.instance.netbase.SetANPW(this.Account, this.Password);
		}
		// Shows the connecting indicator, which OpenCloseReturnInfoWindow hides again when a
		// result comes back.
		MyExceptionManager.instance.OPCloseConectingWaiting(true);
		NetControl.instance.ConnectAgent();
	}

	private void LoadGameStart()
	{
		this.GameStartWindow = GameObject.Find("GameStart Window").GetComponent<UIPanel>();
		this.GameStartLeftBtn = GameObject.Find("GameStartLeftBtn").GetComponent<UIButton>();
		this.GameStartLeftBtn.scriptWithMethodToInvoke = this;
		this.GameStartLeftBtn.methodToInvoke = "GetMoreGameFunc";
		this.GameStartLeftBtn.Text = DogsGameDefines.ViemWebSiteShowText;
		this.GameStartRightBtn = GameObject.Find("GameStartRightBtn").GetComponent<UIButton>();
		this.GameStartRightBtn.scriptWithMethodToInvoke = this;
		this.GameStartRightBtn.methodToInvoke = "Click_AccountCenter";
		this.GameStartRightBtn.Text = DogsGameDefines.AccountInfoShowText;
		this.GameStartBtn = GameObject.Find("GameStartBtn").GetComponent<UIButton>();
		this.GameStartBtn.scriptWithMethodToInvoke = this;
		this.GameStartBtn.methodToInvoke = "Click_StartGame";
		this.GameStartBtn.Text = DogsGameDefines.StartGameShowText;
		this.GameVersion = "1.1.2";
		// The account label is written only for a positive saved ID. Otherwise it keeps whatever
		// text the scene already has.
		if (GameData.instance.LastSucessID > 0)
		{
			this.GamePlayerAcc = GameData.instance.LastSucessID.ToString();
		}
	}

	private void OpGameStart()
	{
		this.OPCloseGameStart(true);
	}

	private void CloseGameStart()
	{
		this.OPCloseGameStart(false);
	}

	private void OPCloseGameStart(bool isshow)
	{
		if (isshow)
		{
			this.GameStartWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		}
		else
		{
			this.GameStartWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
		}
	}

	public void Click_AccountCenter(UIButton btn)
	{
		this.OPAccoutCenter();
	}

	public void Click_StartGame(UIButton btn)
	{
		this.Fun_Login();
	}

	public void GetMoreGameFunc(UIButton btn)
	{
	}

	/// <summary>
	/// Leaves the start screen and opens the login window. For a non-guest it prefills the last
	/// successful credentials. The back button is pointed at Click_ReturnAtLogin so it returns to
	/// the start screen.
	/// </summary>
	private void OPAccoutCenter()
	{
		this.CloseGameStart();
		if (!GameData.instance.IsGuestAccount)
		{
			this.UpdateLoginText(GameData.instance.LastSucuessAccount, GameData.instance.LastSucessPw);
		}
		this.OpenCloseLoginWindow(true, true);
		this.BackToLoginBtn.methodToInvoke = "Click_ReturnAtLogin";
	}

	private void CloseAccounCenter()
	{
		this.OpenCloseLoginWindow(false, false);
	}

	public void Click_ReturnAtLogin(UIButton btn)
	{
		this.CloseAccounCenter();
		this.OpGameStart();
	}

	private void LoadFindMyPassword()
	{
		this.FindPwPal = GameObject.Find("FindPwPal").GetComponent<UIPanel>();
		this.FindMyPwFld = GameObject.Find("FindMyPwFld").GetComponent<MyTextField>();
		this.FindMyPwFld.show_text.Text = DogsGameDefines.FindPwDefountText;
		this.ComFirmFindBtn = GameObject.Find("ComFirmFindBtn").GetComponent<UIButton>();
		this.ComFirmFindBtn.Text = DogsGameDefines.LoginFindPWComFirmText;
		this.ComFirmFindBtn.scriptWithMethodToInvoke = this;
		this.ComFirmFindBtn.methodToInvoke = "ComFirmClick_FindMyPassWord";
	}

	/// <summary>
	/// Closes any open sub-view first so the two view flags never stay set together, then opens
	/// recovery with an empty address field.
	/// </summary>
	public void Click_FindPasswordBtn(UIButton btn)
	{
		this.Fun_BackToLoginBtn();
		this.IsFindMyPW = true;
		this.BackToLoginBtn.methodToInvoke = "Click_BackToLoginBtn";
		this.OpClothFindMyPw(true);
		this.FindMyPwFld.Text = string.Empty;
	}

	/// <summary>
	/// Opening hides ChangeAccountBtn, shows BackToLoginBtn and lifts LoginFunctionPal by 1000
	/// units. Closing reverses the first and last steps but leaves BackToLoginBtn visible.
	/// </summary>
	private void OpClothFindMyPw(bool istrue)
	{
		if (istrue)
		{
			istrue = true;
			this.BackToLoginBtn.Hide(false);
			this.ChangeAccountBtn.Hide(true);
			this.FindPwPal.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
			this.LoginFunctionPal.transform.localPosition = new Vector3(0f, 1000f, 0f);
		}
		else
		{
			istrue = false;
			this.ChangeAccountBtn.Hide(false);
			this.FindPwPal.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
			this.LoginFunctionPal.transform.localPosition = new Vector3(0f, 0f, 0f);
		}
	}

	public void ComFirmClick_FindMyPassWord(UIButton btn)
	{
		// The recovery address must pass the same email-format test as a login account before any
		// request is sent.
		if (DataAnalysis.CheackEmailFormat(this.FindMyPwFld.Text))
		{
			NetControl.instance.FindMyPassWord(this.FindMyPwFld.Text);
		}
		else
		{
			this.OpenCloseNoticeWindow(true, DogsGameDefines.Register_Account_Check_Note);
		}
	}

	/// <summary>
	/// Called after the server answers a recovery request; it only closes the recovery panel.
	/// </summary>
	public void ReponseServer_FindMyPassword()
	{
		this.OpClothFindMyPw(false);
	}

	private void LoadAccoutChange()
	{
		this.IsChangeAccount = false;
		this.LoginFunctionPal = GameObject.Find("LoginFunctionPal");
		this.AccontChangeFunctionPal = GameObject.Find("AccontChangeFunctionPal");
		this.ChangeAccountBtn = GameObject.Find("ChangeAccountBtn").GetComponent<UIButton>();
		this.ChangeAccountBtn.scriptWithMethodToInvoke = this;
		this.ChangeAccountBtn.methodToInvoke = "Click_ChangeAccountBtn";
		this.ChangeAccountBtn.Text = DogsGameDefines.LoginHistoryShowText;
		this.ChangeAccountBtn.Hide(false);
		this.BackToLoginBtn = GameObject.Find("BackToLoginBtn").GetComponent<UIButton>();
		this.BackToLoginBtn.scriptWithMethodToInvoke = this;
		this.BackToLoginBtn.methodToInvoke = "Click_BackToLoginBtn";
		this.BackToLoginBtn.Text = DogsGameDefines.UINoteDefaultConcelTitile;
		this.LocalAccountList = GameObject.Find("LocalAccountList").GetComponent<UIScrollList>();
		this.AccountInfo_Item = (Resources.Load("New Prefab/public/AccountInfo Item") as GameObject);
		// The login window's settings button opens the same saved-account list as
		// ChangeAccountBtn.
		base.SetButtonMedthod("Login Window", "Login Setting Btn", "Click_ChangeAccountBtn");
	}

	/// <summary>
	/// Builds one row per saved account on every open. Fun_BackToLoginBtn clears the list on exit,
	/// so reopening does not duplicate rows. Each row and its delete toggle carry the account's
	/// MainKey, and the select button carries the account text.
	/// </summary>
	public void Click_ChangeAccountBtn(UIButton btn)
	{
		this.Fun_BackToLoginBtn();
		this.IsChangeAccount = true;
		this.BackToLoginBtn.methodToInvoke = "Click_BackToLoginBtn";
		this.LoginFunctionPal.transform.localPosition = new Vector3(0f, 1000f, 0f);
		this.AccontChangeFunctionPal.transform.localPosition = new Vector3(0f, 0f, 0f);
		foreach (GameData.CtAccounINFO current in GameData.instance.AccounDict.Values)
		{
			UIListItemContainer uIListItemContainer = (UnityEngine.Object.Instantiate(this.AccountInfo_Item) as GameObject).GetComponent<UIListItemContainer>();
			uIListItemContainer.Text = current.Account;
			uIListItemContainer.Data = current.MainKey;
			UIStateToggleBtn component = uIListItemContainer.transform.FindChild("DelAccountInfoBtn").gameObject.GetComponent<UIStateToggleBtn>();
			component.Data = current.MainKey;
			component.SetValueChangedDelegate(new EZValueChangedDelegate(this.Click_DelAccontInfo));
			// The suffix is the row count before this row is added. For example, the third row's
			// toggle becomes DelAccountInfoBtn2, which lets CheckIfSameButton tell the rows apart.
			component.name += this.LocalAccountList.Count;
			UIButton component2 = uIListItemContainer.transform.FindChild("SelectAccInfoBtn").gameObject.GetComponent<UIButton>();
			component2.Data = current.Account;
			component2.scriptWithMethodToInvoke = this;
			component2.methodToInvoke = "Click_SelectAccountInfo";
			UIButton component3 = uIListItemContainer.transform.FindChild("DelAccountBtn").gameObject.GetComponent<UIButton>();
			// Each row's confirm-delete button starts pushed back to z -1000. Click_DelAccontInfo
			// brings it forward only for the armed row.
			component3.transform.localPosition = new Vector3(0f, 0f, -1000f);
			component3.Text = DogsGameDefines.Delete_Btn_Show_Text;
			component3.scriptWithMethodToInvoke = this;
			component3.methodToInvoke = "Click_ComFirmDelAccontInfo";
			this.LocalAccountList.AddItem(uIListItemContainer);
		}
	}

	public void Click_SelectAccountInfo(UIButton btn)
	{
		// Makes the picked account current in GameData, closes the list, then fills the login
		// fields from CurCount and CurPW.
		string account = (string)btn.Data;
		GameData.instance.IsContainSetCurAccout(account);
		this.Fun_BackToLoginBtn();
		this.UpdateLoginText(GameData.instance.CurCount, GameData.instance.CurPW);
	}

	/// <summary>
	/// Delete is a two-click sequence. The first click on a toggle arms it: it sets state 1,
	/// records the key and index, and shows that row's confirm button. A second click on the same
	/// toggle cancels. Clicking a different toggle cancels the armed one through CheckIfSameButton,
	/// then arms the new one.
	/// </summary>
	public void Click_DelAccontInfo(IUIObject btn)
	{
		this.CheckIfSameButton(btn);
		if (!this.IsDeleBtnRota)
		{
			this.IsDeleBtnRota = true;
			this.CurDelBtn = (btn as UIStateToggleBtn);
			((AutoSpriteBase)this.CurDelBtn).SetState(1);
			this.cur_del_main_key = (string)btn.Data;
			// Scans every row for the matching MainKey. If two rows share a key, the last match's
			// index is kept.
			int i = 0;
			while (i < this.LocalAccountList.Count)
			{
				UIListItemContainer uIListItemContainer = this.LocalAccountList.GetItem(i) as UIListItemContainer;
				if ((string)uIListItemContainer.Data == this.cur_del_main_key)
				{
					this.cur_del_Item_key = i;
				}
				i++;
			}
			// The confirm button is a sibling of the toggle inside the same row, so it is found
			// through the toggle's parent.
			this.CurDelClickBtn = btn.transform.parent.FindChild("DelAccountBtn").gameObject.GetComponent<UIButton>();
			this.CurDelClickBtn.transform.localPosition = new Vector3(420f, 0f, -10f);
		}
		else
		{
			this.Fun_CancelDelAccount();
		}
	}

	private void Fun_CancelDelAccount()
	{
		this.IsDeleBtnRota = false;
		this.CurDelClickBtn.transform.localPosition = new Vector3(420f, 0f, -1000f);
		((AutoSpriteBase)this.CurDelBtn).SetState(0);
		this.cur_del_main_key = string.Empty;
		this.cur_del_Item_key = -1;
	}

	/// <summary>
	/// Removes the row at the index stored when the toggle was armed, then deletes the saved entry.
	/// Once the list is empty, the view returns to the login panel.
	/// </summary>
	public void Click_ComFirmDelAccontInfo(UIButton btn)
	{
		this.IsDeleBtnRota = false;
		this.LocalAccountList.RemoveItem(this.cur_del_Item_key, true);
		GameData.instance.DeleteOneConuntInfo(this.cur_del_main_key);
		if (this.LocalAccountList.Count == 0)
		{
			this.Fun_BackToLoginBtn();
		}
	}

	public void Click_BackToLoginBtn(UIButton btn)
	{
		this.Fun_BackToLoginBtn();
	}

	/// <summary>
	/// Records the account in GameData and makes it the current account and password.
	/// </summary>
	public void CommitLoginSetting(string acc, string pw)
	{
		GameData.instance.CreatAcountInfo(acc);
		GameData.instance.CurCount = acc;
		GameData.instance.CurPW = pw;
	}

	/// <summary>
	/// Must run before the arm/cancel decision in Click_DelAccontInfo. Always updates
	/// LastDelBtnName to the clicked toggle.
	/// </summary>
	private void CheckIfSameButton(IUIObject btn)
	{
		if (this.LastDelBtnName == string.Empty)
		{
			this.IsDeleBtnRota = false;
		}
		if (btn.name != this.LastDelBtnName && this.IsDeleBtnRota)
		{
			this.Fun_CancelDelAccount();
		}
		this.LastDelBtnName = btn.name;
	}

	public void RegiCancel(UIButton btn)
	{
		this.ResetRegText();
		this.OpenCloseRegistrationWindow(false);
		this.OpenCloseLoginWindow(true, true);
	}

	public void RegiConfirm(UIButton btn)
	{
		this.Reg_Account = this.InputAccount.Text;
		this.Reg_Password = this.InputPassWord.Text;
		// 1 marks this connection as registration, unlike the 0 used for login.
		NetControl.instance.netbase.m_NetConnectFor = 1;
		if (!this.RegisterCheck())
		{
			return;
		}
		NetControl.instance.netbase.SetUserAccount(this.Reg_Account, this.Reg_Password, this.Reg_InviteCode);
		MyExceptionManager.instance.OPCloseConectingWaiting(true);
		NetControl.instance.ConnectAgent();
	}

	/// <summary>
	/// The close button beside a registration input clears that input.
	/// </summary>
	public void CloseInputClick(UIButton btn)
	{
		if (btn.name == "InputAccountColseBtn")
		{
			this.InputAccount.Text = string.Empty;
		}
		else
		{
			this.InputPassWord.Text = string.Empty;
		}
	}

	public void ResetRegText()
	{
		((SpriteText)this.InputAccount.GetComponentInChildren(typeof(SpriteText))).password = false;
		this.InputAccount.Text = string.Empty;
		this.InputPassWord.Text = string.Empty;
	}

	public void RegisterGame(UIButton btn)
	{
		// Closes any open sub-view, slides the login window back and brings registration forward.
		this.Fun_BackToLoginBtn();
		this.OpenCloseLoginWindow(false, true);
		this.OpenCloseRegistrationWindow(true);
		this.gamestartflag = UILogin.gamestart_flag.reg_flag;
	}

	/// <summary>
	/// Saves the newly registered credentials and copies them into the login fields for the next
	/// login.
	/// </summary>
	public void RegisterSucessUpdate()
	{
		this.CommitLoginSetting(this.Reg_Account, this.Reg_Password);
		this.LoginAccount.Text = this.Reg_Account;
		this.LoginPW.Text = this.Reg_Password;
	}

	/// <summary>
	/// The two branches are independent. With neither flag set the call does nothing, which is why
	/// handlers call it before opening a view. Both branches reset the back button to
	/// Click_ReturnAtLogin.
	/// </summary>
	private void Fun_BackToLoginBtn()
	{
		if (this.IsFindMyPW)
		{
			this.OpClothFindMyPw(false);
			this.BackToLoginBtn.methodToInvoke = "Click_ReturnAtLogin";
			this.IsFindMyPW = false;
		}
		if (this.IsChangeAccount)
		{
			this.IsDeleBtnRota = false;
			this.LoginFunctionPal.transform.localPosition = new Vector3(0f, 0f, 0f);
			this.AccontChangeFunctionPal.transform.localPosition = new Vector3(0f, 1000f, 0f);
			this.LocalAccountList.ClearList(true);
			this.BackToLoginBtn.methodToInvoke = "Click_ReturnAtLogin";
			this.IsChangeAccount = false;
		}
	}

	public void LoginGame(UIButton btn)
	{
		// Reads the typed fields, unlike Fun_Login, which reuses saved credentials.
		this.Account = this.LoginAccount.Text;
		this.Password = this.LoginPW.Text;
		NetControl.instance.netbase.m_NetConnectFor = 0;
		if (!this.LoginCheck())
		{
			return;
		}
		NetControl.instance.netbase.SetANMac_Code(DogsGameDefines.CurMac_Code);
		NetControl.instance.netbase.SetANIsGuest(false);
		NetControl.instance.netbase.SetANPW(this.Account, this.Password);
		MyExceptionManager.instance.OPCloseConectingWaiting(true);
		NetControl.instance.ConnectAgent();
	}

	public void LoginSucessUpdate(bool IsMacLogin)
	{
		// A device-code (MAC) login saves no credentials. Any other success stores them as the
		// last successful and current account.
		if (!IsMacLogin)
		{
			GameData.instance.SetLastSucessAccount(this.Account, this.Password);
			this.CommitLoginSetting(this.Account, this.Password);
		}
		// Passing false, false dismisses the login window forward rather than sliding it back.
		this.OpenCloseLoginWindow(false, false);
	}

	public void LoginFailUpdate()
	{
		this.GamePlayerAcc = string.Empty;
	}

	private void UpdateLoginText(string acc, string pw)
	{
		this.LoginAccount.Text = acc;
		this.LoginPW.Text = pw;
	}

	public void ReturnInfoFunciton()
	{
		// Always closes the protect window and clears the registration inputs. Only on success
		// does it also leave registration and bring back the login window.
		this.OpenCloseProtectWindow(false);
		this.ResetRegText();
		if (this.ReturnInfoIsSucess)
		{
			this.InputAccount.Text = string.Empty;
			this.InputPassWord.Text = string.Empty;
			this.OpenCloseRegistrationWindow(false);
			this.OpenCloseLoginWindow(true, true);
		}
	}

	/// <summary>
	/// Android only. It calls OpenURL on the current Unity player activity with a fixed address, so
	/// the activity must define that method.
	/// </summary>
	public void OpenVersionUpdateWeb()
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject @static = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		@static.Call("OpenURL", new object[]
		{
			"http://oss.aliyuncs.com/pet_android/dogssweetie_android.apk"
		});
	}

	/// <summary>
	/// Three outcomes: show brings the window forward, hide with IsToLeft slides it back, and hide
	/// otherwise dismisses it forward.
	/// </summary>
	private void OpenCloseLoginWindow(bool isshow, bool IsToLeft)
	{
		if (isshow)
		{
			this.LoginWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		}
		else if (IsToLeft)
		{
			this.LoginWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
		}
		else
		{
			this.LoginWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.DismissForward);
		}
	}

	public void OpenCloseReturnInfoWindow(bool isshow, bool issuccee, string returnInfo)
	{
		// With isshow false nothing happens. With true, the waiting indicator is hidden before the
		// result is handled and shown as a message.
		if (isshow)
		{
			MyExceptionManager.instance.OPCloseConectingWaiting(false);
			this.ReturnInfoIsSucess = issuccee;
			this.ReturnInfoFunciton();
			MyExceptionManager.instance.ShowOneMessageToScreenAtSceneStart(returnInfo);
		}
	}

	/// <summary>
	/// Queues a two-button note: confirm opens the update address and cancel runs
	/// ReturnInfoFunciton.
	/// </summary>
	public void OpenVersionUpdateInfoWindow(bool isshow, bool issuccee, string returnInfo)
	{
		if (isshow)
		{
			this.ReturnInfoIsSucess = issuccee;
			UINoteWindow uINoteWindow = new UINoteWindow();
			uINoteWindow.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
			uINoteWindow.note1 = returnInfo;
			uINoteWindow.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(this.OpenVersionUpdateWeb);
			uINoteWindow.UINoteWindowCancelDele = new UINoteWindow.UINoteDelegate(this.ReturnInfoFunciton);
			UINoteWindow.instance.AddOneShowToNoteList(uINoteWindow);
		}
	}

	private void OpenCloseNoticeWindow(bool isshow, string noticeMsg)
	{
		if (isshow)
		{
			MyExceptionManager.instance.ShowOneMessageToScreenAtSceneStart(noticeMsg);
		}
	}

	private void OpenCloseRegistrationWindow(bool isshow)
	{
		if (isshow)
		{
			MyExceptionManager.instance.ShowOneMessageToScreenAtSceneStart(DogsGameDefines.EMailImprotantNote);
			this.RegistrationWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		}
		else
		{
			this.RegistrationWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
		}
	}

	public void OpenCloseProtectWindow(bool isshow)
	{
		// Repeated calls with the same value are ignored, so a second show or hide starts no extra
		// transition.
		if (this.isProtect == isshow)
		{
			return;
		}
		if (isshow)
		{
			this.ProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		}
		else
		{
			this.ProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
		}
		this.isProtect = isshow;
	}

	public void NetworkinterruptCheck()
	{
		if (!NetControl.instance.netbase.isNetWorkInterrupt)
		{
			return;
		}
		// The flag is cleared before reporting, so each interruption shows only one message.
		NetControl.instance.netbase.isNetWorkInterrupt = false;
		this.OpenCloseReturnInfoWindow(true, false, DogsGameDefines.LOGIN_CHECK_NETWORK_LINK);
	}

	public void ReturnInformation(bool issuccee, string returnInfo)
	{
		this.OpenCloseReturnInfoWindow(true, issuccee, returnInfo);
	}

	public void CreateRoleFail(string ErrorMsg)
	{
		this.OpenCloseReturnInfoWindow(true, false, ErrorMsg);
	}

	/// <summary>
	/// Checks the account format before the password and stops at the first failure. For example, a
	/// valid account with a five-character password fails here, because 5 is below the minimum of
	/// 6.
	/// </summary>
	private bool LoginCheck()
	{
		if (!DataAnalysis.CheackEmailFormat(this.Account))
		{
			this.OpenCloseNoticeWindow(true, DogsGameDefines.Register_Account_Check_Note);
			return false;
		}
		if (!this.PasswordCheck(this.Password))
		{
			this.OpenCloseNoticeWindow(true, DogsGameDefines.Register_PassWord_Check_Note);
			return false;
		}
		return true;
	}

	private bool RegisterCheck()
	{
		if (!DataAnalysis.CheackEmailFormat(this.Reg_Account))
		{
			this.OpenCloseNoticeWindow(true, DogsGameDefines.Register_Account_Check_Note);
			return false;
		}
		if (!this.PasswordCheck(this.Reg_Password))
		{
			this.OpenCloseNoticeWindow(true, DogsGameDefines.Register_PassWord_Check_Note);
			return false;
		}
		return true;
	}

	private bool PasswordCheck(string pw)
	{
		// Only length is checked: six or more characters of any kind pass.
		return pw.Length >= 6;
	}

	private bool InviteCodeCheck(string intcode)
	{
		return true;
	}

	private void LoadingPlayerSetting()
	{
		// The title music source is stored in GameData and kept alive across scene loads.
		GameData.instance.Scene_AS = GameObject.Find("MusicTitle").GetComponent<AudioSource>();
		UnityEngine.Object.DontDestroyOnLoad(GameData.instance.Scene_AS.gameObject);
	}
}
