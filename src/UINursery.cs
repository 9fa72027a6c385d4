/*
 * Drives the nursery scene's UI. Init wires the scene's buttons by method name and hides several
 * of them by scaling them to zero. When GameData holds a baby dog, it spawns the dog, reveals the
 * adopt, give and timer widgets and stores the dog's id and exchange code. Those stored values
 * gate adoption, the give-dog text and the SMS and WB invites, which are sent through the iOS
 * plugin or the Android activity. A camera toggle switches between the photo window and the
 * go-home button.
 */
using UnityEngine;
using System;

public class UINursery : UIBase
{
	private GameObject ReturnHouseBtn;
	private Camera EZGUI_Camera;
	private GameObject mBabyDog;
	/// <summary>
	/// -1 means no baby dog; TakeInBabyDog checks it before contacting the server.
	/// </summary>
	private long BabyDogID=-1;
	private string exchangeCode;
	
	public UIButton PhotoBG;
	public UIBase.Panel PhotoWindow;
	private UIStateToggleBtn CameraBtn;
	private GameObject photoClose;
	private GameObject gohomeBtn;
	
	private static UINursery sInstance = null;
	public  static  UINursery instance
	{
		get 
		{
			if (sInstance == null)
			{
				sInstance = FindObjectOfType(typeof(UINursery)) as UINursery;
			}
			return sInstance;
		}
	}
	
	public override void Init ()
	{
		base.Init ();
		PhotoWindow = FindPanel ("Photo Window");
		PhotoBG = PhotoWindow.uiPanelBase.transform.Find("PhotoBG").GetComponent<UIButton>();
		
		CameraBtn = FindStateToggleBtn("CameraBtn");
		CameraBtn.SetValueChangedDelegate(this.TakePhoto);
		timeObj = GameObject.Find("BabyDogTime");
		// Zero scale hides a widget while it stays active and findable; CreateBabyDog scales it
		// back to 1.
		timeObj.transform.localScale = new Vector3(0, 0, 0);
		
		// Moves the dog-selection object's parent far away so it is out of view in this scene.
		newGameMain.instance.selectDogManager.transform.parent.position = new Vector3(1000, 1000, 1000);
		
		SetButtonMedthod("ChgSceneWindow","GoHome","GoHome");
		
		takeInObj = GameObject.Find("TakeInButton");
		takeInObj.transform.localScale = new Vector3(0, 0, 0);
		UIButton UIBtn = takeInObj.GetComponent<UIButton>();
		UIBtn.scriptWithMethodToInvoke = this;
		UIBtn.methodToInvoke = "TakeInBabyDog";
		GameObject.Find("TakeInButtonTxt").GetComponent<SpriteText>().Text=DogsGameDefines.AdoptDogShowText;
		
		GameObject exChangeDog=GameObject.Find ("ExchangeDogBt");
		exChangeDog.GetComponentInChildren<SpriteText>().Text=DogsGameDefines.EXCHANGEDOG;
		UIButton ChangeButton=exChangeDog.GetComponent<UIButton>();
		ChangeButton.scriptWithMethodToInvoke=this;
		ChangeButton.methodToInvoke="ShowExChangeWindow";
		
		GameObject.Find ("ExchangeDogConfigBtnTxt").GetComponent<SpriteText>().Text=DogsGameDefines.EXCHANGEDOG;
		GameObject.Find ("ExChangeTxtContex").GetComponent<SpriteText>().Text=DogsGameDefines.EXCHANGEDOGCODE;
		UIButton EChangeWindowConfig= GameObject.Find ("ExchangeDogConfigBtn").GetComponent<UIButton>();
		EChangeWindowConfig.scriptWithMethodToInvoke=this;
		EChangeWindowConfig.methodToInvoke="EChangeWindowServer";
		
		GameObject giveDogBtn=GameObject.Find ("GiveDogButton");
		giveDogBtn.transform.localScale = new Vector3(0, 0, 0);
		UIButton giveDogButton =giveDogBtn.GetComponent<UIButton>(); 
		SpriteText giveDogSText=GameObject.Find ("GiveDogButtonTxt").GetComponent<SpriteText>();
		giveDogSText.Text=DogsGameDefines.BABYDOG_EXCHANGE;
		giveDogButton.scriptWithMethodToInvoke=this;
		giveDogButton.methodToInvoke="ShowGiveDogWindow";
		
		
		GameObject.Find ("ExChangeCodeNoteTxt").GetComponent<SpriteText>().Text=DogsGameDefines.EXCHANGEDOCODEGNOTETXT;
		GameObject.Find ("GiveDogCodeNoteTxt").GetComponent<SpriteText>().Text=DogsGameDefines.GIVEDOGNOTE;
		GameObject.Find ("InviteSendMsgBtTxt").GetComponent<SpriteText>().Text=DogsGameDefines.UI_INVITE_SENDMESSAGE;
		GameObject.Find ("InviteSendWBBTxt").GetComponent<SpriteText>().Text=DogsGameDefines.UI_INVITE_SENDWB;
		UIButton sendMessageBtn=GameObject.Find ("InviteSendMsgBt").GetComponent<UIButton>();
		sendMessageBtn.scriptWithMethodToInvoke=this;
		sendMessageBtn.methodToInvoke="InviteSendMsgCall";
		UIButton sendWBBtn=GameObject.Find("InviteSendWBBt"). GetComponent<UIButton>();
		sendWBBtn.scriptWithMethodToInvoke=this;
		sendWBBtn.methodToInvoke="InviteSendWBCall";
		
		photoClose = GameObject.Find("PhotoCloseBtn");
		photoClose.transform.localScale = new Vector3(0, 0, 0);
		
		UIButton photoCloseBtn = photoClose.GetComponent<UIButton>();
		photoCloseBtn.scriptWithMethodToInvoke = this;
		photoCloseBtn.methodToInvoke = "PhotoWindowCloseBtnFuc";
		
		gohomeBtn = GameObject.Find("GoHome");
		gohomeBtn.transform.localScale = new Vector3(1, 1, 1);
		
		// Any id of 0 or more counts as a baby dog; hasBabyDog then controls the give and invite
		// texts.
		if(GameData.instance.BabyDogInfo.BabyDogID >= 0)
		{
			CreateBabyDog(GameData.instance.BabyDogInfo);
			hasBabyDog = true;
		}
		else
		{
			hasBabyDog = false;
		}
		
	}
	/// <summary>
	/// Flips CameraBtn's state, the control TakePhoto handles.
	/// </summary>
	public void PhotoWindowCloseBtnFuc(UIButton btn)
	{
		CameraBtn.ToggleState();
	}

	/// <summary>
	/// The share button that ScreenShot adds to the nursery's photo window calls this, as
	/// UIHouse.SharePicture does in the house.
	/// </summary>
	public void SharePicture(UIButton bt)
	{
		HelperTool.SharePicture();
	}
	
	public void TakePhoto(IUIObject obj)
	{
		UIStateToggleBtn stateBtn = (UIStateToggleBtn)obj;
		// State 1 shows the photo close button, hides go-home and sends "takePhoto"; state 0 does
		// the reverse and sends "DestoryPhoto". SendMessage reaches only components on this same
		// GameObject.
		switch(stateBtn.StateNum)
		{
		case 0:
			PhotoWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
			SendMessage("DestoryPhoto");
			photoClose.transform.localScale = new Vector3(0, 0, 0);
			gohomeBtn.transform.localScale = new Vector3(1, 1, 1);
			break;
		case 1:
			photoClose.transform.localScale = new Vector3(1, 1, 1);
			gohomeBtn.transform.localScale = new Vector3(0, 0, 0);
			SendMessage("takePhoto");
			break;
		}
		
	}
	private bool hasBabyDog;
	public void GoHome(UIButton btn)
	{
		// Removes the pet before the scene change starts loading the house.
		DestroyBaby();
		LoadingLevelControl.instance.StartToLoading();
		newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
		
	}
	
	private GameObject takeInObj;
	
	private GameObject giveObj;
	
	private GameObject timeObj;
	
	public void CreateBabyDog(protocol.PtUserBabyDogInfo doginfo)
	{
		takeInObj.transform.localScale = new Vector3(1, 1, 1);
		
		GameObject.Find("GiveDogButton").transform.localScale = new Vector3(1, 1, 1);
		
		timeObj.transform.localScale = new Vector3(1, 1, 1);
		
		newGameMain.instance.CreateNetPet(doginfo);
		
		BabyDogID = doginfo.BabyDogID;
		exchangeCode=doginfo.ExchangeCode;
		
		// The deadline is BirthTime plus HoldDays; a HoldDays of 3 gives three days after birth. A
		// BirthTime string DateTime.Parse cannot read throws FormatException.
		System.DateTime babydogTime = System.DateTime.Parse(doginfo.BirthTime);
		babydogTime = babydogTime.AddDays(doginfo.HoldDays);
		
		// Each call adds another FetationTimeCount to the "TimeBabyDog" object.
		FetationTimeCount retimeCount = GameObject.Find("TimeBabyDog").AddComponent<FetationTimeCount>();
		retimeCount.CountTime(babydogTime.ToString());
	
	}
	
	public void DestroyBaby()
	{
		GameObject face = GameObject.Find("PetControl_0_0");
		if(face != null)
		{
			// Needs the pet object to have a child holding AllPetManager; GetChild(0) throws if it
			// has no children.
			face.transform.GetChild(0).GetComponent<AllPetManager>().DestoryPetObject();
			Destroy(GameObject.Find("PetControl_0_0"));
		}
	}
	
	public void TakeInBabyDog(UIButton btn)
	{
		
		if(BabyDogID != -1)
		{
			NetControl.instance.netbase.TakeInBabyDog(BabyDogID);
		}
		else
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.BABYHOUSENODOG);
		}
	}	
	
	public void EChangeWindowServer(UIButton button)
	{
		// The typed code is sent as entered, with no local check.
		string code =GameObject.Find ("ExchangeCodeTextField").GetComponent<UITextField>().Text;
		NetControl.instance.netbase.ExchangeBabyDog(code);
	}
	public void ShowExChangeWindow(UIButton button)
	{

		UIL2TypeWindow.instance.Cur_Show_Name=DogsGameDefines.ExchangeTitile;
		UIL2TypeWindow.instance.SetUpRadioButton();
		UIL2TypeWindow.instance.CurShowWindow=GameObject.Find ("ExchangeDogDetail Window").GetComponent<UIPanel>();
		UIL2TypeWindow.instance.L2WindowShow();
	}
	public void ShowGiveDogWindow(UIButton button)
	{
			if(hasBabyDog)
			{
				// With a dog the text embeds its exchange code between two fixed parts; without
				// one it shows the no-dog text.
				GameObject.Find ("GiveDogCodeSendTxt").GetComponent<SpriteText>().Text=DogsGameDefines.GIVEDOGHASDOG+exchangeCode+DogsGameDefines.GIVEDOGHASDOG_B;
			}
			else
			{
				GameObject.Find ("GiveDogCodeSendTxt").GetComponent<SpriteText>().Text=DogsGameDefines.GIVEDOGNODOG;
			}
			UIL2TypeWindow.instance.SetUpRadioButton();
			UIL2TypeWindow.instance.CurShowWindow=GameObject.Find ("GiveDogDetail Window").GetComponent<UIPanel>();
			UIL2TypeWindow.instance.L2WindowShow();
	}
	
	public void InviteSendMsgSuccess(string note)
	{
		MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.DEVICE_NOT_SUPPORT_MS);
	}
	
	public void SendMsgNotSupport(string note)
	{
		MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.DEVICE_NOT_SUPPORT_MS);
	}
	
	public void InviteSendMsgCall(UIButton button)
	{
		
		if(hasBabyDog)
		{
			// The message is fixed text around the exchange code; a store link for the platform is
			// then appended.
			string shareString=DogsGameDefines.SENDDOGCODE_F+exchangeCode+DogsGameDefines.SENDDOGCODE_B;
			// On iOS this sends once and returns; the block below is Android's.
			if(Application.platform==RuntimePlatform.IPhonePlayer)
			{	
				shareString+="http://itunes.apple.com/app/dogs-sweetie/idYOUR_APP_ID?mt=8";
				WBShareInterface.SendSMS(shareString);
				return;
			}
			// Code that reaches this point calls the Java method "SendMessage" on the current
			// activity; the using blocks release the Java references afterwards.
			using(AndroidJavaClass activityClass=new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
					using(AndroidJavaObject activity=activityClass.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						shareString+="http://downloads.example/pet_android/dogssweetie_android.apk";
						activity.Call("SendMessage",shareString);
					}
			}
			
		}
		else
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GIVEDOGNODOG);
		}
	}
	
	public void InviteSendWBCall(UIButton button)
	{
				if(hasBabyDog)
				{
						string shareString=DogsGameDefines.SENDDOGCODE_F+exchangeCode+DogsGameDefines.SENDDOGCODE_B;
						if(Application.platform==RuntimePlatform.IPhonePlayer)
						{	
							shareString+="http://itunes.apple.com/app/dogs-sweetie/idYOUR_APP_ID?mt=8";
							WBShareInterface.WBInvite(shareString);
							return;
						}
						// Same as InviteSendMsgCall, but it calls WBShareInterface.WBInvite on iOS
						// and the activity's "ShareInvite" elsewhere.
						using(AndroidJavaClass activityClass=new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
							using(AndroidJavaObject activity=activityClass.GetStatic<AndroidJavaObject>("currentActivity")){
								shareString+="http://downloads.example/pet_android/dogssweetie_android.apk";
								activity.Call("ShareInvite",shareString);
							}
						}
						
				}
				else
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GIVEDOGNODOG);
				}
		
	}
	
}
