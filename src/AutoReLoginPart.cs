/*
 * Logs in again in the background with the stored account data and watches for a network
 * interruption. Start waits 0.05 seconds, then Init sends the login and turns on per-frame
 * polling. When the network layer raises its interrupt flag, the notice window is built once and
 * shown, the flag is cleared and polling stops. Its restart button logs in again, which restarts
 * polling, and hides the window; its quit button hides it and exits on Android or iPhone.
 */
using UnityEngine;
using System.Collections;

//===========================================================================================
//背景自動登入部分
//===========================================================================================
//自動登入
//===========================================================================================
public class AutoReLoginPart : MonoBehaviour {

	bool StartUpdate;
	bool NetworkInitFlag;
	GameObject NetworkInterruptWindow;
	UIPanel NoticeReStartPanel;

    // Use this for initialization
	//===========================================================================================
	//啟始
	//===========================================================================================
	void Start ()
	{
		StartCoroutine(WaiteStart());
    }
	//===========================================================================================
	//啟始等待0.05秒
	//===========================================================================================
	IEnumerator WaiteStart()
	{
		// Start only schedules Init after this short delay.
		yield return new WaitForSeconds (0.05f);
		Init ();
	}
	//===========================================================================================
	//更新
	//===========================================================================================
	void Update ()
	{
		if(StartUpdate)
			CheckLogin ();
	}

	//啟始
	//===========================================================================================	
	void Init()
	{
		//自動按登入進行遊戲
		LoginGame ();		
		// Cleared after the login call so the first interruption builds the notice window.
		NetworkInitFlag = false;		
	}
	//===========================================================================================
	//檢查是否斷線
	//===========================================================================================
	void CheckLogin ()
	{
		// Polling continues each frame while StartUpdate is true and does nothing until the flag
		// is set.
		if (!NetControl.instance.netbase.isNetWorkInterrupt)
			return;
		else		
			ShowNetWorkInterrupt ();
	}
	//===========================================================================================
	//網路斷線選項初始
	//===========================================================================================	
	void NetWorkInit ()
	{
		if (NetworkInitFlag)
			return;
		// Guards against building the notice window more than once.
		NetworkInitFlag = true;
		NetworkInterruptWindow = HelperTool.NewGameObject ("New Prefab/MainHouseUI/Network Interrupt");
		NoticeReStartPanel = NetworkInterruptWindow.transform.FindChild ("NoticeReStartPanel").GetComponent<UIPanel> ();
		UIButton btn;
		btn = NoticeReStartPanel.transform.FindChild("ReStartBtn").GetComponent<UIButton>();
        // The buttons call their handlers by method name on this script, so renaming
        // GameLoginForNI or GameQuitForNI would break them.
        btn.methodToInvoke = "GameLoginForNI";
        btn.scriptWithMethodToInvoke = this;
        btn.Text = DogsGameDefines.LoginBtnShowText;

        btn = NoticeReStartPanel.transform.FindChild("GameQuitBtn").GetComponent<UIButton>();
		btn.methodToInvoke = "GameQuitForNI";
		btn.scriptWithMethodToInvoke = this;
        btn.Text = DogsGameDefines.ContestQuitShowText;
		NoticeReStartPanel.transform.Find ("Notice Word").GetComponent<SpriteText> ().Text = DogsGameDefines.NETWORK_INTERRUPT_RELOGIN;

	}
	//===========================================================================================
	//顯示斷線
	//===========================================================================================	
	void ShowNetWorkInterrupt ()
	{
		NetWorkInit ();

		// The window is shown or hidden by moving it to far-apart positions, together with the
		// panel transition.
		NetworkInterruptWindow.transform.position = new Vector3 (10000.0f, 10000.0f, 10050.0f);
		NoticeReStartPanel.StartTransition (UIPanelManager.SHOW_MODE.BringInForward);

		// Clearing the flag and stopping polling keeps the window from being re-shown every frame
		// until a new login starts polling again.
		NetControl.instance.netbase.isNetWorkInterrupt = false;
		StartUpdate = false;
	}
	//===========================================================================================
	//隱藏斷線
	//===========================================================================================	
	void HideNetWorkInterrupt ()
	{
		if (!NetworkInitFlag)
			return;
		
		NetworkInterruptWindow.transform.position = new Vector3 (-10000.0f, -10000.0f, -10050.0f);
		NoticeReStartPanel.StartTransition (UIPanelManager.SHOW_MODE.BringInBack);        
	}
	//===========================================================================================	
	//登入遊戲
	//===========================================================================================	
	void LoginGame()
	{
		NetControl.instance.netbase.m_account = GameData.instance.m_Account;
		NetControl.instance.netbase.m_password = GameData.instance.m_Password;
		NetControl.instance.netbase.m_mac_code = GameData.instance.m_Maccode;
		NetControl.instance.netbase.m_isguest_login = GameData.instance.isguest_login;
		NetControl.instance.netbase.m_NetConnectFor = (int)DefaultStartProcess.NET_CONNECT_FOR.NET_CONNECT_LOGIN;

		// Connects to the stored last server address on port 843 with the login purpose set above;
		// polling starts immediately after.
		NetControl.instance.netbase.ConnectPolicy(DogsGameDefines.LAST_GAME_NETWORK_IP, 843);	
		StartUpdate = true;		
	}
	//===========================================================================================
	//背景登入遊戲
	//===========================================================================================
	public void GameLoginForNI (UIButton btn)
	{
		LoginGame ();
		HideNetWorkInterrupt ();
	}
	//===========================================================================================
	//背景錯誤離開遊戲
	//===========================================================================================	
	public void GameQuitForNI (UIButton btn)
	{
		HideNetWorkInterrupt ();		
		// On other platforms the quit button only hides the window.
		if (Application.platform == RuntimePlatform.Android) 
		{			
			Application.Quit();
		} 
		else if(Application.platform == RuntimePlatform.IPhonePlayer) 
		{			
			VersionInterface.Exit();
		}	
	}
} //EOF part
