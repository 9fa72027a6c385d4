/*
 * Unity component that owns the NetBase connection, drives it each frame, and runs the pre-login
 * web queries. Start builds NetBase and the role and account records, picks the platform and arms
 * a once-per-second network check. Update pumps NetBase, runs that check, the interruption check
 * and delayed reconnects, and connects once a server address is ready. GetNewServerIP carries the
 * address state between the web reply, ConnectAgent and Update: 0 not queried, 1 query pending or
 * failed, 2 version refused, 3 address known.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using protocol;

public class NetControl : MonoBehaviour
{
	private static NetControl sInstance = null;
	
	/// <summary>
	/// Searched for in the scene while not yet found, then cached; stays null if no NetControl
	/// exists.
	/// </summary>
	public static NetControl instance
	{
		get
		{
			if (sInstance == null)
				sInstance = FindObjectOfType(typeof(NetControl)) as NetControl ;
			return sInstance;
		}
	}
	
	void Start()
	{
		// Order matters: Init creates netbase before StartCheckNIInit writes to it, and
		// NetworkSituationInit sets the address state that Update reads.
		Init();
		NetworkSituationInit();
		StartCheckNIInit();
	}
	void Update()
	{
		// NetBase.update runs only while connected; checkUpdate runs every frame.
		if (netbase.netstate == NetState.Connect)
			netbase.update();
		netbase.checkUpdate();	
		CheckNetworkSituation();
		CheckNIForStartUpdate();
		CheckSleepToConnectAgent();
		// Connects once. ConnectAgent sets AutoLink in state 1; this fires on the first frame
		// after the web reply moves the state to 3, then clears AutoLink.
		if (AutoLink == true && GetNewServerIP==3)
		{
			netbase.ConnectPolicy(DogsGameDefines.LAST_GAME_NETWORK_IP, 843);
			AutoLink=false;
		}
	}
	
	public NetBase netbase;
	/// <summary>
	/// Where the game's servers are: GAME_SERVER_HOST (default 127.0.0.1) for the game socket and
	/// the web pages, GAME_SERVER_PORT (default DogsGameDefines.GamePort) for the socket,
	/// GAME_WEB_PORT (default 80) for the web pages. Read once at start; tests may set the fields.
	/// </summary>
	public static string ServerHost = Environment.GetEnvironmentVariable("GAME_SERVER_HOST") ?? "127.0.0.1";
	/// <summary>
	/// Convert.ToInt16 throws during static initialisation if the variable is not a whole number
	/// from -32768 to 32767.
	/// </summary>
	public static short ServerPort = Convert.ToInt16(Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? DogsGameDefines.GamePort.ToString());
	public static int WebPort = Convert.ToInt32(Environment.GetEnvironmentVariable("GAME_WEB_PORT") ?? "80");
	/// <summary>
	/// Joined as host:port, e.g. port 80 gives host:80, and used in every web URL below.
	/// </summary>
	static string WebHost { get { return ServerHost + ":" + WebPort; } }
	///当前请求的场景信息
	public protocol.PtCntUserRoleInfo RoleInfo;
	public protocol.PtCntUserInfo AccountInfo;
	
	public bool choosedog;
	
	void Init()
	{
		choosedog = false;
		netbase = new NetBase();
		RoleInfo = new protocol.PtCntUserRoleInfo();
		AccountInfo = new protocol.PtCntUserInfo();
		// Keeps this object, and the connection it owns, alive across scene loads.
		DontDestroyOnLoad(gameObject.transform.gameObject);
	}
	
	//链接到默认链接器上
	byte GetNewServerIP = 0;

	public void ConnectAgent()
	{
		// 0 and 2 show a login notice; 1 waits for Update to connect if the device is online; 3
		// connects at once on port 843.
		switch (GetNewServerIP) 
		{
		case 0:
			UILogin.instance.OpenCloseReturnInfoWindow(true,false,DogsGameDefines.LOGIN_CHECK_NETWORK_LINK);
			break;
		case 1:
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				UILogin.instance.OpenCloseReturnInfoWindow(true,false,DogsGameDefines.LOGIN_CHECK_NETWORK_LINK);
			}
			else 
			{
				AutoLink = true;
			}
			break;
		case 2:
			UILogin.instance.OpenCloseReturnInfoWindow(true,false,DogsGameDefines.NETWORK_RETURN_WRONG_VERSION);
			break;
		case 3:
			netbase.ConnectPolicy(DogsGameDefines.LAST_GAME_NETWORK_IP, 843);
			break;
		}
	}
	
	void CheckSleepToConnectAgent()
	{
		if (netbase.SleepToConnectFlag)
		{
			// Cleared before the coroutine starts, so each request from NetBase schedules only one
			// reconnect, 3 seconds later.
			netbase.SleepToConnectFlag = false;
			StartCoroutine(WaiteConnectAgent());
		}
	}
	
	IEnumerator WaiteConnectAgent()
	{
		yield return new WaitForSeconds(3.0f);
		netbase.SleepToConnectAgent();
	}

	
	
	//获取公告信息
	string GAME_APPLY_NEW_LAP_TYPE = string.Empty;
	
	string GamePhoneType;
	byte  GameLanguage;
	bool Check_NetworkSituation;
	float checktime = 0;
	bool Check_NetworkIP;
	bool Check_GameNotice;
	bool AutoLink = false;
	
	
	void NetworkSituationInit()
	{
		// In LoadingLevel nothing is set, so Check_NetworkSituation stays false and no web query
		// runs.
		if(Application.loadedLevelName == "LoadingLevel")
		{
			return;
		}
		
		// Language 1 when GetLangauageVersion is positive, else 2; it picks the iOS request type
		// and is sent with the notice query.
		if(HelperTool.GetLangauageVersion() > 0)
		{
			GameLanguage = 1;
		}
		else
		{
			GameLanguage = 2;
		}
		
		//1,判断IOS或Android
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			GetNewServerIP = 0;
			Check_NetworkIP = true;
			GamePhoneType = "IosDog";
			if(GameLanguage==1)
			{
				GAME_APPLY_NEW_LAP_TYPE = "IosDogCn";
			}
			else if(GameLanguage==2)
			{
				GAME_APPLY_NEW_LAP_TYPE = "IosDogEn";
			}
		}
		else if (Application.platform == RuntimePlatform.Android)
		{
			GetNewServerIP = 0;
			Check_NetworkIP = true;
			GamePhoneType = "AndDog";
			GAME_APPLY_NEW_LAP_TYPE = "AndDogCn";
			
		}
		else
		{
			// Other platforms skip the address query: the environment host and port are used and
			// the state is 3 at once, so ConnectAgent connects directly.
			GamePhoneType = "AndDog";
			Check_NetworkIP = false;
			GetNewServerIP = 3;
			DogsGameDefines.LAST_GAME_NETWORK_IP = ServerHost;
			DogsGameDefines.LAST_GAME_PORT = ServerPort;
		}
		AutoLink = false;
		
		Check_NetworkSituation = true;
		Check_GameNotice = true;
		// Starting at 1 lets the first Update pass the one-second test at once.
		checktime = 1;
	}
	
	void CheckNetworkSituation()
	{
		if (Check_NetworkSituation)
		{
			checktime+=Time.deltaTime;
			// Checked at most once a second. Once the device is online, the queries start only in
			// the _GAMESTART scene, but the flag is cleared in any scene, so elsewhere they are
			// skipped until a failed web request sets it again.
			if (checktime > 1)
			{
				checktime = 0;
				if (Application.internetReachability != NetworkReachability.NotReachable) 
				{
					switch (newGameMain.instance.curScene) {
					case newGameMain.GameScene._GAMESTART:
						GetSeverIP_Port ();
						GetGameNotice ();
						break;
					}
					Check_NetworkSituation = false;
					checktime = 1;
				} 
			}
		}
	}
	
	
	//====================GetSeverIP_Port==================
	void GetSeverIP_Port()
	{
		//1,判断IOS或Android
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android) 
		{
			//Check_NetworkSituation为true，那么每秒都会检查，获得ip信息
			if (Check_NetworkIP)
			{
				// State 1 marks the query as pending; ConnectAgent then leaves the connect to
				// Update.
				GetNewServerIP = 1;
				StartCoroutine(GetCurSeverInfo());
			}
		} 
	}
	
	protected IEnumerator  GetCurSeverInfo() 
	{
		WWWForm form = new WWWForm();
		form.AddField ("CntType", GAME_APPLY_NEW_LAP_TYPE);
		form.AddField ("CntVersion", "1.1.2");
		string url;
		if(GAME_APPLY_NEW_LAP_TYPE == "AndDogCn" || GAME_APPLY_NEW_LAP_TYPE == "IosDogCn")
		{
			url = "http://" + WebHost + "/DogUtilityWeb/GetLoginAddrPort.aspx";
		}
		else
		{
			url = "http://" + WebHost + "/DogUtilityWeb/GetLoginAddrPort.aspx";
		}
		WWW www = new WWW(url, form);
		// Cleared before waiting, so later checks don't start a second query while this one is
		// pending.
		Check_NetworkIP = false;
		yield return www;
		if ((www.error == null))
		{
			//返回正常
			if(www.text == "0")
			{
				// A reply of exactly 0 means the server refused this version.
				GetNewServerIP = 2;
				UILogin.instance.OpenCloseReturnInfoWindow(true,false,DogsGameDefines.NETWORK_RETURN_WRONG_VERSION);
			}
			else
			{
				//得到单机IP
				string[] iplist = WWW.UnEscapeURL(www.text).Split(new Char [] {':'});
				// Otherwise the reply is unescaped and split on ':', e.g. name:9000 gives host
				// name and port 9000; state 3 then lets Update or ConnectAgent connect.
				DogsGameDefines.LAST_GAME_NETWORK_IP = iplist[0];
                DogsGameDefines.LAST_GAME_PORT = Convert.ToInt16(iplist[1]);
				GetNewServerIP = 3;
			}
		}
		else
		{
			// Failure rearms both flags and returns to state 1, so the next one-second check
			// retries.
			Check_NetworkIP = true;
			Check_NetworkSituation = true;
			GetNewServerIP = 1;
			UnityEngine.Debug.Log(www.error);
		}
	}
	
		
	//====================GetGameNotice==================
	void GetGameNotice()
	{
		if (Check_GameNotice) 
		{
				StartCoroutine(GetCurGameNotice());
		} 
	}
	protected IEnumerator  GetCurGameNotice() 
	{
		WWWForm form = new WWWForm();
		form.AddField ("SvrIP", GamePhoneType);
		// The phone type is sent under SvrIP and the language number under SvrPort.
		form.AddField ("SvrPort", GameLanguage);
		WWW www = new WWW("http://" + WebHost + "/DogUtilityWeb/GetLoginBroad.aspx", form);
		// Cleared before waiting so only one notice request is pending; a failure below rearms it
		// together with the network check.
		Check_GameNotice = false;
		yield return www;
		if ((www.error == null) && (www.text != null))
		{
			if(www.text.Length>0 && UILogin.instance != null)
			{
				UILogin.instance.SetLoginNoteScroller(www.text);
			}
		}
		else
		{
			Check_GameNotice = true;
			Check_NetworkSituation = true;
		}
	}
	
	//====================Find password==================
	bool FindPassWord = true;
	
	public void FindMyPassWord(string acc)
	{
		if (FindPassWord) 
		{
			// FindPassWord blocks a second request while one is pending. It is cleared when the
			// coroutine reaches its first yield, before StartCoroutine returns, and set again on
			// every completion.
			StartCoroutine(GetCurPassworde(acc));
			//获取自身数据
			MyExceptionManager.instance.OPCloseConectingWaiting(true);
			
		} 
	}
	protected IEnumerator  GetCurPassworde(string acc) 
	{
		WWWForm form = new WWWForm();
		form.AddField ("Account", acc);
		string url = "http://" + WebHost + "/GameUserAbout/DogPassFetch.aspx";
		WWW www = new WWW(url, form);
		FindPassWord = false;
		yield return www;
		if ((www.error == null) && (www.text != null))
		{
			if(www.text.Length>0 && UILogin.instance != null)
			{
				Debug.Log("!!!!!!!!!!!FIndPPPPPWWWWW"+www.text);
				// 1 means the mail was sent; any other text is passed to ServerLanguageInfoConfig
				// as an error to show.
				if(www.text == "1")
				{
					//发送验证邮件成功
					MyExceptionManager.instance.ExceptWindowShow(DogsGameDefines.FindPWSucessText);
					MyExceptionManager.instance.OPCloseConectingWaiting(false);
					if (UILogin.instance != null)
						UILogin.instance.ReponseServer_FindMyPassword();
				}
				else
				{
					//提示错误信息
					MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo((www.text)));
					MyExceptionManager.instance.OPCloseConectingWaiting(false);
				}
			}
			FindPassWord = true;
		}
		else
		{
			// A failed request also rearms the periodic network check and closes the waiting
			// indicator.
			FindPassWord = true;
			Check_NetworkSituation = true;
			MyExceptionManager.instance.OPCloseConectingWaiting(false);
		}
	}
	
	//=================================CheckNetworkInterrupt================================
	public bool StartCheckNI;
	
	/// <summary>
	/// All three methods set netbase.StartNIState to true. While StartCheckNI is on, NetBase
	/// clearing that flag is treated as an interruption by CheckNIForStartUpdate.
	/// </summary>
	public void StartCheckNIInit()
	{
		StartCheckNI = false;
		netbase.StartNIState = true;
	}
	
	public void BeginStartCheckNI()
	{
		StartCheckNI = true;
		netbase.StartNIState = true;
	}
	
	public void EndStartCheckNI()
	{
		StartCheckNI = false;
		netbase.StartNIState = true;
	}
	
	public void CheckNIForStartUpdate()
	{
		// Fires once per arming: the two newGameMain calls run in order, then checking stays off
		// until BeginStartCheckNI.
		if (StartCheckNI && !netbase.StartNIState)
		{
			newGameMain.instance.NetworkInterruptForWaite();
			newGameMain.instance.NetworkInterruptForReStart();
			StartCheckNI = false;
		}
	}
	
	public void ReturnInformation(bool issuccee, string returnInfo)
	{
		MyExceptionManager.instance.OPCloseConectingWaiting(false);
		UILogin.instance.ReturnInformation(issuccee,returnInfo);
	}
	
	public void CreateRoleFail(string ErrorMsg)
	{
		MyExceptionManager.instance.OPCloseConectingWaiting(false);
		UILogin.instance.CreateRoleFail(ErrorMsg);
	}
		
	
	//=================================购买一个狗的返回================================
	
	public void BuyDogFail(string ErrorMsg)
	{
		UIKennel.instance.BuyDogFail(ErrorMsg);
	}
	
	
	//=================================获取在线玩家列表和SNS列表================================
	
	///<summary>
	///获取在线玩家列表
	///flag 玩家自己的标记
	///==0有标记 for第一次进入annex_friend界面，重复刷新状态
	///==1无标记
	///</summary>
	public void GetOnlinePlayerList()
	{
		// Both arguments are passed as 0.
		netbase.GetOnlinePlayerList(0, 0);
	}
	
	///<summary>
	///获取在线朋友列表
	///id SNS软件 flag 玩家自己的标记
	///==0有标记
	///==1无标记
	///</summary>
	public void GetOnlineNonfriendsList(int id, byte flag)
	{
		netbase.GetOnlineNonfriendsList(id, 0);
	}
	
	///<summary>
	///点击访问某个朋友
	///</summary>
	public void VisitFriendUser(int followuserdogid, int visiteduserid, byte isreturnvisit, short forcommentid)
	{
		netbase.VisitFriendUser(followuserdogid, visiteduserid, isreturnvisit, forcommentid);
	}
	
	public void DestoryForReStartGame()
	{
		// Shuts NetBase down, then destroys this object at once; instance searches the scene again
		// on next use.
		netbase.Destroy();
		DestroyImmediate(gameObject);
	}
	
	public void ReStartGame()
	{
		// Reuses this object: the old NetBase is shut down and Start runs the whole startup
		// sequence again, which also resets RoleInfo, AccountInfo and choosedog.
		netbase.Destroy();
		netbase = new NetBase();
		Start();
	}
}
