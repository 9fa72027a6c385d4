/*
 * Opening a link and handling its traffic: ConnectPolicy starts a connect, the service callbacks
 * store the result under a lock, and checkUpdate turns it into session state and sends the request
 * SendConnectFor chooses. OnReceive passes each message to the On_* handlers, which mostly write
 * the reply into GameData.instance and then tell whichever UI singleton exists. Login arrives in
 * parts, role first and SendOver last; the reconnect reload repeats them but clears each list
 * first. m_inGame, m_xcode and m_reconnecting decide whether a dropped link gets one reconnect or
 * only an interrupt flag.
 */
using System;
using System.Collections;
using UnityEngine;
using BriviNex;
using protocol;

/// <summary>
/// The client's network session: one BriviNex link to the game server (m_asSid), the login or
/// register request sent once it is up, one request method per server call, and the receiver of
/// the login proto and of the replies no Net* class receives. Connect results arrive on pool
/// threads and only set state; checkUpdate acts on them on the main thread. Received messages and
/// closes arrive from update(), which NetControl calls each frame while connected.
/// GameTimeManager.SetServerTime checks for this exact type, so it is not subclassed.
/// </summary>
public class NetBase : IBriviNexEvent,
	protocol.UserLoginProto.ClientRequest.IReceiveRequest,
	protocol.ActionProto.ClientRequest.IReceiveRequest,
	protocol.MallProto.ClientRequest.IReceiveRequest,
	protocol.MessageProto.ClientRequest.IReceiveRequest,
	protocol.SearchProto.ClientRequest.IReceiveRequest,
	protocol.SessionProto.ClientRequest.IReceiveRequest,
	protocol.VersionProto.ClientRequest.IReceiveRequest
{
	/// <summary>
	/// Values of m_connectResult. NONE means nothing new since the last checkUpdate. OnConnect and
	/// OnConnectFail set OK or FAIL, and checkUpdate reads the value and puts it back to NONE, so
	/// each result is handled once.
	/// </summary>
	private const int CONNECT_NONE = 0;
	private const int CONNECT_OK = 1;
	private const int CONNECT_FAIL = 2;

	/// <summary>
	/// Built once in the constructor and kept for the object's life. Connect, send, close and the
	/// per-frame pump all go through it, and only Destroy shuts it down.
	/// </summary>
	private BriviNexService m_service;

	/// <summary>
	/// Becomes Connect only in checkUpdate after a successful connect, and goes back to DisConnect
	/// in OnClose and Destroy. ConnectPolicy reads it to reuse an open link instead of opening a
	/// second one.
	/// </summary>
	public NetState netstate = NetState.DisConnect;
	/// <summary>
	/// Session id of the live link, or -1 when there is none. Send addresses every request to it,
	/// and OnClose ignores closes whose id differs, such as one from an earlier link.
	/// </summary>
	public int m_asSid = -1;
	/// <summary>
	/// Changes together with netstate: true after a successful connect, false after a close or
	/// Destroy.
	/// </summary>
	public bool m_NetConnect;
	// 0 = log in, 1 = register, once the link is up (DefaultStartProcess.NET_CONNECT_FOR).
	public int m_NetConnectFor;
	/// <summary>
	/// Account and password used by the account login and the register request in SendConnectFor. A
	/// successful password change replaces m_password here, so the next login sends the new one.
	/// </summary>
	public string m_account = string.Empty;
	public string m_password = string.Empty;
	/// <summary>
	/// Sent by the guest login and with the account login. LoginAccepted replaces it with the mac
	/// code the server returns.
	/// </summary>
	public string m_mac_code = string.Empty;
	/// <summary>
	/// When set, and the link is neither reconnecting nor registering, SendConnectFor sends the
	/// mac-code login instead of the account login.
	/// </summary>
	public bool m_isguest_login;
	/// <summary>
	/// Set when the link drops before the game is entered, and when a login is refused with no
	/// login screen open. This class never clears it.
	/// </summary>
	public bool isNetWorkInterrupt;
	/// <summary>
	/// Cleared when an in-game link is lost or a reconnect is refused. Set again only when the
	/// reconnect reload finishes, so it stays false through a whole reconnect attempt.
	/// </summary>
	public bool StartNIState = true;
	/// <summary>
	/// Set by LinkLost when it arms the one reconnect try. This class never clears it;
	/// SleepToConnectAgent is the call that reconnects to the remembered host.
	/// </summary>
	public bool SleepToConnectFlag;
	/// <summary>
	/// Game and zone ids the server announces in On_PAS2C_NotifyGameZoneInfo. They stay empty until
	/// that message arrives.
	/// </summary>
	public string Dog_gameID = string.Empty;
	public string Dog_zoneID = string.Empty;

	/// <summary>
	/// Set only by SetUserAccount during registration. EnterGame sends it once the account is in
	/// the game and then empties it, so it goes out at most once.
	/// </summary>
	private string m_invitecode = string.Empty;
	/// <summary>
	/// Remembered by every ConnectPolicy call, even when no connect is started, so that
	/// SleepToConnectAgent reconnects to the same host.
	/// </summary>
	private string m_connectIP;
	// Written by the connect thread under lock (this), read by checkUpdate.
	private int m_connectResult = CONNECT_NONE;
	/// <summary>
	/// The session id and fail reason of the last connect result. The pool thread writes them and
	/// checkUpdate reads them, both under lock (this), like m_connectResult.
	/// </summary>
	private int m_connectSid = -1;
	private string m_connectFailReason;
	// In the game (enter or create-role sequence finished): a lost link is an in-game interrupt.
	private bool m_inGame;
	// The link is being closed on purpose (after a register or a refused login, a logout).
	private bool m_closeExpected;
	// Reconnect ticket the server hands out (PS2C_SendReconnXcode) and whether it is in use.
	private string m_xcode = string.Empty;
	/// <summary>
	/// While true, SendConnectFor sends the reconnect ticket instead of a login, and a second lost
	/// link clears it instead of arming another try. A refused ticket, a refused reload or a
	/// finished reload also clears it.
	/// </summary>
	private bool m_reconnecting;

	public NetBase()
	{
		// Registers this object as the event sink, so OnConnect, OnConnectFail, OnClose and
		// OnReceive of every link arrive here.
		m_service = new BriviNexService(this, true);
	}

	//=================================Connection================================

	/// <summary>
	/// Opens the game socket to ip:LAST_GAME_PORT. port is the socket-policy port (843) that only
	/// the web player asks before connecting; no policy is fetched here.
	/// </summary>
	public void ConnectPolicy(string ip, int port)
	{
		// The IP is stored before the state check, so it is kept even when the open link is
		// reused.
		m_connectIP = ip;
		// An open link is reused: the login, register or reconnect request goes out on it at once,
		// and no OnConnect follows.
		if (netstate == NetState.Connect)
		{
			// Sends the request chosen from the current flags, just as checkUpdate does after a
			// new connect.
			SendConnectFor();
			return;
		}
		// Only starts the connect; the result comes back later through OnConnect or OnConnectFail.
		// The port comes from DogsGameDefines, so the port argument plays no part in it.
		m_service.Connect(ip, DogsGameDefines.LAST_GAME_PORT, null);
	}

	public void SleepToConnectAgent()
	{
		// Reconnects to the last host given to ConnectPolicy. 843 goes only into the port
		// argument, which ConnectPolicy does not use.
		ConnectPolicy(m_connectIP, 843);
	}

	public void update()
	{
		ArrayList stats = null;
		// Pumps the service only while it runs, so nothing is dispatched after Destroy. OnReceive
		// and OnClose are called from inside this Update, on the caller's thread. The stats list
		// is not read afterwards.
		if (m_service.Running)
			m_service.Update(ref stats);
	}

	/// <summary>
	/// Must be called from the main thread. It is the only place where a connect result changes
	/// netstate, m_asSid or the flags, so nothing after a connect happens until it runs.
	/// </summary>
	public void checkUpdate()
	{
		int result;
		int sid;
		string reason;
		// Copies the three shared values and clears the result in one locked step. A result that
		// arrives after the copy stays for the next call, and the one copied is acted on only
		// once.
		lock (this)
		{
			result = m_connectResult;
			sid = m_connectSid;
			reason = m_connectFailReason;
			m_connectResult = CONNECT_NONE;
		}
		// The new session becomes current and m_closeExpected is cleared. A close of this link
		// that was not asked for therefore counts as a loss. The request that fits the flags then
		// goes out.
		if (result == CONNECT_OK)
		{
			m_asSid = sid;
			netstate = NetState.Connect;
			m_NetConnect = true;
			m_closeExpected = false;
			SendConnectFor();
		}
		else if (result == CONNECT_FAIL)
		{
			// A refused connect is treated exactly like an unexpected close. In the game it may
			// arm the reconnect; before the game it raises isNetWorkInterrupt.
			Debug.Log("NetBase connect fail: " + reason);
			LinkLost();
		}
	}

	private void SendConnectFor()
	{
		// A reconnect comes first, then register (m_NetConnectFor 1), then guest, then account
		// login. For example, with m_reconnecting true and m_NetConnectFor 1 the xcode request is
		// still sent. On register the account name also fills the third field, which the failure
		// reply echoes as email.
		if (m_reconnecting)
			Send(protocol.SessionProto.ClientCallback.SendCallback.C2PS_ReconnUseXcode(m_xcode));
		else if (m_NetConnectFor == 1)
			Send(protocol.UserLoginProto.ClientCallback.SendCallback.C2AS_UserRegAccount(m_account, m_password, m_account));
		else if (m_isguest_login)
			Send(protocol.UserLoginProto.ClientCallback.SendCallback.C2AS_UserLoginWithMacCode(m_mac_code));
		else
			Send(protocol.UserLoginProto.ClientCallback.SendCallback.C2AS_UserLogin(m_account, m_password, m_mac_code, string.Empty, 0));
	}

	// A refused connect or a dropped link: in the game NetControl shows the restart prompt
	// (StartNIState) and a reconnect with the server's ticket is tried once; before it, the login
	// screen or AutoReLoginPart reports the interrupt.
	private void LinkLost()
	{
		// m_inGame decides which of the two ways a lost link is reported.
		if (m_inGame)
		{
			StartNIState = false;
			// Only one try per loss. On the first drop with a ticket, m_reconnecting and
			// SleepToConnectFlag become true. If that reconnect's link also fails, LinkLost finds
			// m_reconnecting true and clears it, so no second try is armed. With an empty ticket
			// no try is armed at all.
			if (!m_reconnecting && m_xcode != string.Empty)
			{
				m_reconnecting = true;
				SleepToConnectFlag = true;
			}
			else
				m_reconnecting = false;
		}
		else
			isNetWorkInterrupt = true;
	}

	private void CloseLinkExpected()
	{
		// The flag is set before the close is asked for, so OnClose for this session uses up the
		// flag instead of calling LinkLost. No interrupt prompt or reconnect follows an intended
		// close.
		m_closeExpected = true;
		m_service.CloseLink(m_asSid);
	}

	/// <summary>
	/// Full shutdown. The link is closed as expected, the service is stopped, and the session state
	/// is reset to its starting values. m_inGame returns to false, so a lost link on the next login
	/// is again reported as a pre-game interrupt.
	/// </summary>
	public void Destroy()
	{
		CloseLinkExpected();
		m_service.Destroy();
		netstate = NetState.DisConnect;
		m_NetConnect = false;
		m_asSid = -1;
		m_inGame = false;
	}

	/// <summary>
	/// Every request method goes through here, addressed to the current session id.
	/// </summary>
	private void Send(byte[] data)
	{
		m_service.SendMsg(m_asSid, data);
	}

	public void OnConnect(int sessionID, object refId)
	{
		// Runs on a pool thread, so it only records the session id and the result under the lock.
		// checkUpdate does the rest on the main thread.
		lock (this)
		{
			m_connectSid = sessionID;
			m_connectResult = CONNECT_OK;
		}
	}

	public void OnConnectFail(object refId, string reason)
	{
		// Same as OnConnect: only the reason and the FAIL code are stored under the lock; LinkLost
		// runs later from checkUpdate.
		lock (this)
		{
			m_connectFailReason = reason;
			m_connectResult = CONNECT_FAIL;
		}
	}

	public void OnClose(int sessionID, string reason)
	{
		// Closes of any session other than the current one are dropped. For example, a late close
		// from a link that has already been replaced does not reset the new link's state.
		if (sessionID != m_asSid)
			return;
		Debug.Log("NetBase link closed: " + reason);
		netstate = NetState.DisConnect;
		m_NetConnect = false;
		m_asSid = -1;
		// An intended close (CloseLinkExpected) only uses up the flag. Any other close goes to
		// LinkLost, which decides between a reconnect and an interrupt.
		if (m_closeExpected)
			m_closeExpected = false;
		else
			LinkLost();
	}

	/// <summary>Hands one message to the proto that knows its id.</summary>
	public void OnReceive(int sessionID, byte[] data)
	{
		try
		{
			// Each parser is tried in turn and the chain stops at the first that returns true. The
			// login proto comes first and is handled here; the Net* singletons take the next
			// sixteen; the last six protos are again handled by this object.
			if (protocol.UserLoginProto.ClientRequest.ReceiveRequest.Parse(this, data, sessionID)
				|| protocol.UpdateProto.ClientRequest.ReceiveRequest.Parse(NetUpdate.instance, data, sessionID)
				|| protocol.BroadProto.ClientRequest.ReceiveRequest.Parse(NetBroad.instance, data, sessionID)
				|| protocol.ChatProto.ClientRequest.ReceiveRequest.Parse(NetChat.instance, data, sessionID)
				|| protocol.FriendProto.ClientRequest.ReceiveRequest.Parse(NetFriend.instance, data, sessionID)
				|| protocol.GameLogProto.ClientRequest.ReceiveRequest.Parse(NetGameLog.instance, data, sessionID)
				|| protocol.GatherProto.ClientRequest.ReceiveRequest.Parse(NetGather.instance, data, sessionID)
				|| protocol.InteractionProto.ClientRequest.ReceiveRequest.Parse(NetInteraction.instance, data, sessionID)
				|| protocol.MailProto.ClientRequest.ReceiveRequest.Parse(NetMail.instance, data, sessionID)
				|| protocol.MarryProto.ClientRequest.ReceiveRequest.Parse(NetMarry.instance, data, sessionID)
				|| protocol.PhotoProto.ClientRequest.ReceiveRequest.Parse(NetPhoto.instance, data, sessionID)
				|| protocol.PremierProto.ClientRequest.ReceiveRequest.Parse(NetPremier.instance, data, sessionID)
				|| protocol.RankProto.ClientRequest.ReceiveRequest.Parse(NetRank.instance, data, sessionID)
				|| protocol.StreetProto.ClientRequest.ReceiveRequest.Parse(NetStreet.instance, data, sessionID)
				|| protocol.TaskProto.ClientRequest.ReceiveRequest.Parse(NetTask.instance, data, sessionID)
				|| protocol.ToyGameProto.ClientRequest.ReceiveRequest.Parse(NetToyGame.instance, data, sessionID)
				|| protocol.VisitedLogProto.ClientRequest.ReceiveRequest.Parse(NetVisitedLog.instance, data, sessionID)
				|| protocol.ActionProto.ClientRequest.ReceiveRequest.Parse(this, data, sessionID)
				|| protocol.MallProto.ClientRequest.ReceiveRequest.Parse(this, data, sessionID)
				|| protocol.MessageProto.ClientRequest.ReceiveRequest.Parse(this, data, sessionID)
				|| protocol.SearchProto.ClientRequest.ReceiveRequest.Parse(this, data, sessionID)
				|| protocol.SessionProto.ClientRequest.ReceiveRequest.Parse(this, data, sessionID)
				|| protocol.VersionProto.ClientRequest.ReceiveRequest.Parse(this, data, sessionID))
				return;
			// No parser took the message; its first two bytes are logged as a 16-bit value.
			Debug.Log("NetBase: unknown message " + BitConverter.ToInt16(data, 0));
		}
		catch (Exception e)
		{
			// An exception from a parser or handler is logged and swallowed, so one bad message
			// does not break the update loop that dispatched it.
			Debug.LogException(e);
		}
	}

	//=================================Credentials================================

	public void SetANIsGuest(bool isguest)
	{
		// Read only when SendConnectFor runs, so it must be set before the connect or before
		// ConnectPolicy reuses an open link.
		m_isguest_login = isguest;
	}

	public void SetANMac_Code(string mac_code)
	{
		// Sent with the next login; a successful login replaces it with the server's value.
		m_mac_code = mac_code;
	}

	public void SetANPW(string account, string password)
	{
		// Login credentials for the next SendConnectFor; the invite code is left as it is.
		m_account = account;
		m_password = password;
	}

	// Registration; the invite code is sent once the new account is in the game.
	public void SetUserAccount(string account, string password, string inviteCode)
	{
		// Unlike SetANPW, this also keeps the invite code, which EnterGame sends after the first
		// entry into the game.
		m_account = account;
		m_password = password;
		m_invitecode = inviteCode;
	}

	//=================================Requests================================

	public void ApplyUploadPhoto(WWW www)
	{
		// NetPhoto uploads GameData.set_image once the server grants the upload.
		GameData.instance.set_image = www;
		// Only the byte length of the photo is sent in this request; the two zeros go as they are.
		Send(protocol.PhotoProto.ClientCallback.SendCallback.C2LS_ApplyUploadPhoto(0, 0, www.bytes.Length));
	}

	public void UploadPhoto(string verficode, byte[] photo)
	{
		// The photo is copied one byte at a time into the proto's byte list; an empty array sends
		// an empty list.
		PtByteList bytes = new PtByteList();
		foreach (byte b in photo)
			bytes.Add(b);
		Send(protocol.PhotoProto.ClientCallback.SendCallback.C2US_UploadPhoto(verficode, bytes));
	}

	public void CloseIosNotifyPush()
	{
		// Turns push off by sending an empty token through the same call as SetIosNotifyPush.
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_SetIosNotifyPush(string.Empty));
	}

	public void CreateUserRole(string rolename, byte gender, string icon, string birthday, string blood, short roomtheme, short dogitemid, string dognickname, byte doggender)
	{
		// Field-by-field copy into the create-role record. The room name is always sent empty; the
		// reply parts and SendOver arrive as On_LS2C_UserCreateRole*.
		PtUserRoleCreateInfo info = new PtUserRoleCreateInfo();
		info.RoleName = rolename;
		info.Gender = gender;
		info.Icon = icon;
		info.Birthday = birthday;
		info.Blood = blood;
		info.RoomName = string.Empty;
		info.RoomTheme = roomtheme;
		info.DogItemID = dogitemid;
		info.DogNickName = dognickname;
		info.DogGender = doggender;
		Send(protocol.UserLoginProto.ClientCallback.SendCallback.C2LS_UserCreateRole(info));
	}

	public void GetMyBroadList(byte pageno)
	{
		// The language comes from DataAnalysis, and 0 is passed before the page number.
		Send(protocol.BroadProto.ClientCallback.SendCallback.C2RS_GetUserBroadList(DataAnalysis.GetLangTye(), 0, pageno));
	}

	public void SendMyBroad(string broadContext)
	{
		// Sent with the same language value as GetMyBroadList.
		Send(protocol.BroadProto.ClientCallback.SendCallback.C2RS_SendUserBroad(DataAnalysis.GetLangTye(), broadContext));
	}

	// Keep-alive; the server answers with its clock (PS2C_CommunitToClient).
	public void PingToServer()
	{
		Send(protocol.SessionProto.ClientCallback.SendCallback.C2PS_CommunitToServer());
	}

	public void ActiveMember(int goodsid, string uniqueid)
	{
		// Replied to by On_LS2C_ActiveMemberOK, which stores the new member expiry time.
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_ActiveMember(goodsid, uniqueid));
	}

	public void ApplyFriend(int frienduserid)
	{
		Send(protocol.FriendProto.ClientCallback.SendCallback.C2BS_ApplyFriend(frienduserid));
	}

	public void AskPremier(int srcUserDogID, int dstUserID, int dstUserDogID)
	{
		Send(protocol.PremierProto.ClientCallback.SendCallback.C2LS_AskPremier(srcUserDogID, dstUserID, dstUserDogID));
	}

	public void AskStreetFight(int srcUserDogID, int dstUserID, int dstUserDogID)
	{
		Send(protocol.StreetProto.ClientCallback.SendCallback.C2LS_AskStreetFight(srcUserDogID, dstUserID, dstUserDogID));
	}

	public void AuditFriendApply(int applyuserid, byte auditresult)
	{
		Send(protocol.FriendProto.ClientCallback.SendCallback.C2BS_AuditFriendApply(applyuserid, auditresult));
	}

	public void AuditMakeProposal(int myuserdogid, int applyuserid, int applyuserdogid, byte auditresult)
	{
		Send(protocol.MarryProto.ClientCallback.SendCallback.C2LS_AuditMakeProposal(myuserdogid, applyuserid, applyuserdogid, auditresult));
	}

	public void BuyCashOnApple(string productID, string receipt)
	{
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_BuyCashOnApple(productID, receipt));
	}

	public void BuyDog(int dogitemid, string nickname, byte gender, EnumMoneyType moneytype)
	{
		// Replied to by On_LS2C_BuyDogOK or On_LS2C_BuyDogFail; the failure text goes to
		// NetControl.BuyDogFail, not to ShowFail.
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_BuyDog(dogitemid, nickname, gender, moneytype));
	}

	public void BuyDogBones(int userdogid, short num, string uniqueid)
	{
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_BuyDogBones(userdogid, num, uniqueid));
	}

	public void CallDog(int userdogid)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_CallDog(userdogid));
	}

	public void CaptureSmallAnimalInHome(int userdogid, int gatherItemID)
	{
		Send(protocol.GatherProto.ClientCallback.SendCallback.C2LS_CaptureSmallAnimalInHome(userdogid, gatherItemID));
	}

	public void CaressUpgradeDogProp(int targetuserid, int userdogid, int moodadd, int addmaturity, int x, int addexp)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_CaressUpgradeDogProp(targetuserid, userdogid, moodadd, addmaturity, x, addexp));
	}

	public void CashBuyMyGold(int gold)
	{
		// Sent as C2LS_CashBuyGold; the OK reply is only logged.
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_CashBuyGold(gold));
	}

	public void ChangeHouse(int housegoodsid, string houseuniqueid)
	{
		// On failure FurniControlManager is told the same house ids before the error shows; on
		// success the role's house id and unique id are updated.
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_ChangeHouse(housegoodsid, houseuniqueid));
	}

	public void CollectSmallAnimalInPark(int userdogid, int regionID, int captureToolID, byte canUseCash)
	{
		Send(protocol.GatherProto.ClientCallback.SendCallback.C2LS_CollectSmallAnimalInPark(userdogid, regionID, captureToolID, canUseCash));
	}

	public void CommentMyBroad(long broadid, string commentContext)
	{
		Send(protocol.BroadProto.ClientCallback.SendCallback.C2RS_CommentUserBroad(broadid, commentContext));
	}

	public void DelFriend(int frienduserid)
	{
		Send(protocol.FriendProto.ClientCallback.SendCallback.C2BS_DelFriend(frienduserid));
	}

	public void DelMyMail(long mailid)
	{
		Send(protocol.MailProto.ClientCallback.SendCallback.C2BS_DelMail(mailid));
	}

	public void DirectFinishTask(int taskid)
	{
		Send(protocol.TaskProto.ClientCallback.SendCallback.C2LS_DirectFinishTask(taskid));
	}

	public void DogBreakMarriage(int myuserdogid, int targetuserid, int targetuserdogid)
	{
		Send(protocol.MarryProto.ClientCallback.SendCallback.C2LS_DogBreakMarriage(myuserdogid, targetuserid, targetuserdogid));
	}

	public void DogDrawPattern(int userdogid, int goodsid, string uniqueid, byte x, int patternid, string param)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_DogDrawPattern(userdogid, goodsid, uniqueid, x, patternid, param));
	}

	public void DogInteractive(int myuserdogid, int visiteduserid, int visiteduserdogid, byte usecash)
	{
		// usecash 0 asks without paying. A refusal of that request goes to UIHouse's diamond
		// offer, and the resend uses 1.
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_DogInteractive(myuserdogid, visiteduserid, visiteduserdogid, usecash));
	}

	public void DogCopulation(int myuserdogid, int targetuserid, int targetuserdogid, int philtregoodsid)
	{
		Send(protocol.MarryProto.ClientCallback.SendCallback.C2LS_DogCopulation(myuserdogid, targetuserid, targetuserdogid, philtregoodsid));
	}

	public void DogMakeProposal(int myuserdogid, int targetuserid, int targetuserdogid)
	{
		Send(protocol.MarryProto.ClientCallback.SendCallback.C2LS_DogMakeProposal(myuserdogid, targetuserid, targetuserdogid));
	}

	public void DogMotionLevelUp(int userdogid, short motionid, byte targetlevel)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_DogMotionLevelUp(userdogid, motionid, targetlevel));
	}

	public void DogMotionTrain(int userdogid, short motionid, byte x, byte success)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_DogMotionTrain(userdogid, motionid, x, success));
	}

	public void DogWearDown(int userdogid, int goodsid, string uniqueid)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_DogWearDown(userdogid, goodsid, uniqueid));
	}

	public void DogWearUp(int userdogid, int goodsid, string uniqueid)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_DogWearUp(userdogid, goodsid, uniqueid));
	}

	public void ExchangeBabyDog(string exchangeCode)
	{
		Send(protocol.MarryProto.ClientCallback.SendCallback.C2MS_ExchangeBabyDog(exchangeCode));
	}

	public void FurnitureDrop(int userdogid, short roomid, int goodsid, string uniqueid, byte x, byte ignoreCoolTime)
	{
		// Answered by On_LS2C_FurnitureDropOK, which marks the matching piece through
		// FurniDropCommitted.
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_FurnitureDrop(userdogid, roomid, goodsid, uniqueid, x, ignoreCoolTime));
	}

	public void GetBabyDog()
	{
		Send(protocol.MarryProto.ClientCallback.SendCallback.C2MS_GetBabyDog());
	}

	public void GetGameScore(int userdogid, short gameid, byte gamemode)
	{
		Send(protocol.ToyGameProto.ClientCallback.SendCallback.C2LS_GetGameScore(userdogid, gameid, gamemode));
	}

	public void GetLbsAddrExploreList()
	{
		Send(protocol.StreetProto.ClientCallback.SendCallback.C2MS_GetLbsAddrExploredNumList());
	}

	public void GetLeftLbsAddrExploreTimes()
	{
		Send(protocol.StreetProto.ClientCallback.SendCallback.C2LS_GetLeftLbsAddrExploreTimes());
	}

	public void GetLuckyDrawItemList(int groupid)
	{
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_GetLuckyDrawItemList(groupid));
	}

	public void GetMateInfo(int myuserdogid)
	{
		Send(protocol.MarryProto.ClientCallback.SendCallback.C2LS_GetMateInfo(myuserdogid));
	}

	public void GetMyFriendList()
	{
		Send(protocol.FriendProto.ClientCallback.SendCallback.C2BS_GetMyFriendList());
	}

	public void GetMyGameLogList(EnumGameLogType logtype, byte pageno)
	{
		Send(protocol.GameLogProto.ClientCallback.SendCallback.C2BS_GetMyGameLogList(logtype, pageno));
	}

	public void GetMyGameRank(short gameID, byte gameMode, int pageno)
	{
		Send(protocol.RankProto.ClientCallback.SendCallback.C2RS_GetGameRank(gameID, gameMode, pageno));
	}

	public void GetMyGameRankInfo(short gameID, byte gameMode)
	{
		Send(protocol.RankProto.ClientCallback.SendCallback.C2RS_GetMyGameRankNo(gameID, gameMode));
	}

	public void GetMyMailList(byte pageno)
	{
		Send(protocol.MailProto.ClientCallback.SendCallback.C2BS_GetMyMailList(pageno));
	}

	public void GetMyMakeProposalGameLog()
	{
		Send(protocol.GameLogProto.ClientCallback.SendCallback.C2BS_GetMyMakeProposalGameLog());
	}

	public void GetMyRankInfo(EnumUserRankType ranktype)
	{
		Send(protocol.RankProto.ClientCallback.SendCallback.C2RS_GetMyUserRankNo(ranktype));
	}

	public void GetMyRoomieList(int houseOwnerUserID)
	{
		// Sends the house visit-list request for the given house owner.
		Send(protocol.FriendProto.ClientCallback.SendCallback.C2LS_GetVisitListInHouse(houseOwnerUserID));
	}

	public void GetMyStreetFightRank(byte ranktype, int pageno)
	{
		Send(protocol.RankProto.ClientCallback.SendCallback.C2RS_GetStreetFightRank(ranktype, pageno));
	}

	public void GetMyStreetFightRankInfo(byte ranktype)
	{
		Send(protocol.RankProto.ClientCallback.SendCallback.C2RS_GetMyStreetFightRankNo(ranktype));
	}

	public void GetMyUserRank(EnumUserRankType ranktype, int pageno)
	{
		Send(protocol.RankProto.ClientCallback.SendCallback.C2RS_GetUserRank(ranktype, pageno));
	}

	public void GetOnlineNonfriendsList(int lastuserid, byte flag)
	{
		Send(protocol.SearchProto.ClientCallback.SendCallback.C2RS_GetOnlineNonfriendsList(lastuserid, flag));
	}

	public void GetOnlinePlayerList(int lastuserid, byte flag)
	{
		Send(protocol.SearchProto.ClientCallback.SendCallback.C2RS_GetOnlinePlayerList(lastuserid, flag));
	}

	public void GetSomeStreetDog(byte neednum)
	{
		Send(protocol.StreetProto.ClientCallback.SendCallback.C2MS_GetSomeStreetDog(neednum));
	}

	public void GetStreetLodgerList(int startHouseNo, byte runway)
	{
		Send(protocol.StreetProto.ClientCallback.SendCallback.C2MS_GetStreetLodgerList(startHouseNo, runway));
	}

	public void GetTaskList(byte tasktype)
	{
		Send(protocol.TaskProto.ClientCallback.SendCallback.C2LS_GetTaskList(tasktype));
	}

	public void GetUserBroadComment(long broadid, byte pageno)
	{
		Send(protocol.BroadProto.ClientCallback.SendCallback.C2RS_GetUserBroadComment(broadid, pageno));
	}

	public void GiveAppScore()
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_GiveAppScore());
	}

	public void GoHome()
	{
		Send(protocol.InteractionProto.ClientCallback.SendCallback.C2LS_GoHome());
	}

	public void GoodsExchange(int exchangeid, byte exchangeway, int needdiamond)
	{
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_GoodsExchange(exchangeid, exchangeway, needdiamond));
	}

	public void GoPark(int followuserdogid)
	{
		Send(protocol.InteractionProto.ClientCallback.SendCallback.C2LS_GoPark(followuserdogid));
	}

	public void I_BindGameAccount(string account, string password)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_BindGameAccount(account, password));
	}

	public void IChangeMyDogName(int userdogid, string nickname)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_ChangeDogName(userdogid, nickname));
	}

	public void IChangeMyRoleName(string rolename)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_ChangeRoleName(rolename));
	}

	public void IChangeUserPw(string oldpassword, string newpassword)
	{
		Send(protocol.UserLoginProto.ClientCallback.SendCallback.C2AS_UserChangePass(oldpassword, newpassword));
	}

	public void IInviteVisit(int frienduserid)
	{
		Send(protocol.FriendProto.ClientCallback.SendCallback.C2LS_InviteVisit(frienduserid));
	}

	public void IModifyMyRoleInfo(PtUserRoleModifyInfo info)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_ModifyRoleInfo(info));
	}

	public void IRecvMailAttach(long mailid, byte attachid)
	{
		Send(protocol.MailProto.ClientCallback.SendCallback.C2BS_RecvMailAttach(mailid, attachid));
	}

	public void LbsAddrExplore(int lbsAddrID, int userdogid, byte canUseCash)
	{
		Send(protocol.StreetProto.ClientCallback.SendCallback.C2MS_LbsAddrExplore(lbsAddrID, userdogid, canUseCash));
	}

	public void LuckyDraw(int groupID)
	{
		// Sent through the street proto, although the prize list comes from the mall proto's
		// GetLuckyDrawItemList.
		Send(protocol.StreetProto.ClientCallback.SendCallback.C2LS_LuckyDraw(groupID));
	}

	public void MessageInvite()
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_MessageInvite());
	}

	public void OpenChest(int goodsid, string uniqueid)
	{
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_OpenChest(goodsid, uniqueid));
	}

	public void OpenDogChest(int goodsid, string uniqueid)
	{
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_OpenDogChest(goodsid, uniqueid));
	}

	public void OpenDogMall()
	{
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_OpenDogMall());
	}

	public void OpenDogShowNum(int goodsid, string uniqueid)
	{
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_OpenDogShowNum(goodsid, uniqueid));
	}

	public void OpenGoodsMall(int x, string viewclass)
	{
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_OpenGoodsMall(x, viewclass));
	}

	public void OpenPatternMall()
	{
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_OpenPatternMall());
	}

	public void PickDropedGold(int houseuserid, int normalcoin, int attributecoin, int normalexp)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_PickDropedGold(houseuserid, normalcoin, attributecoin, normalexp));
	}

	public void PlayGuessCookieGame(int userdogid, int toygoodsid, int newscore)
	{
		// The toy game managers call these Play*Game methods with the round's score.
		Send(protocol.ToyGameProto.ClientCallback.SendCallback.C2LS_PlayGuessCookieGame(userdogid, toygoodsid, newscore));
	}

	public void PlayHeadBallGame(int userdogid, int toygoodsid, int newscore)
	{
		Send(protocol.ToyGameProto.ClientCallback.SendCallback.C2LS_PlayHeadBallGame(userdogid, toygoodsid, newscore));
	}

	public void PlayJumpRopeGame(int userdogid, int toygoodsid, int newscore)
	{
		Send(protocol.ToyGameProto.ClientCallback.SendCallback.C2LS_PlayJumpRopeGame(userdogid, toygoodsid, newscore));
	}

	public void PlayPushBallGame(int userdogid, int toygoodsid, int newscore)
	{
		Send(protocol.ToyGameProto.ClientCallback.SendCallback.C2LS_PlayPushBallGame(userdogid, toygoodsid, newscore));
	}

	public void PlayThrowCookieGame(int userdogid, int toygoodsid, int newscore)
	{
		Send(protocol.ToyGameProto.ClientCallback.SendCallback.C2LS_PlayThrowCookieGame(userdogid, toygoodsid, newscore));
	}

	public void PraiseMyFriendHouse(int targetuserid)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_PraiseHouse(targetuserid));
	}

	public void PremierOver(long premierID, byte premierResult)
	{
		Send(protocol.PremierProto.ClientCallback.SendCallback.C2FS_PremierOver(premierID, premierResult));
	}

	public void ReadMyMail(long mailid)
	{
		Send(protocol.MailProto.ClientCallback.SendCallback.C2BS_ReadMail(mailid));
	}

	public void RecoveryGoods(int goodsid, string uniqueid, int num)
	{
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_RecoveryGoods(goodsid, uniqueid, num));
	}

	public void RefreshStreetEvent(int startHouseNo, int endHouseNo)
	{
		Send(protocol.StreetProto.ClientCallback.SendCallback.C2LS_RefreshStreetEvent(startHouseNo, endHouseNo));
	}

	public void RenewGoods(int goodsid, string uniqueid)
	{
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_RenewGoods(goodsid, uniqueid));
	}

	public void RequestSomeUserData(string requestfor, PtIntList targetuserlist)
	{
		Send(protocol.InteractionProto.ClientCallback.SendCallback.C2LS_RequestSomeUserData(requestfor, targetuserlist));
	}

	public void RoomBounsGoods(int targetuserid, int targetuserdogid, int roombonusgoodsid, string roombonusgoodsuniqueid)
	{
		Send(protocol.FriendProto.ClientCallback.SendCallback.C2LS_RoomBonusGoods(targetuserid, targetuserdogid, roombonusgoodsid, roombonusgoodsuniqueid));
	}

	public void RoomChangeCarpet(short roomid, int goodsid, string uniqueid)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_RoomChangeCarpet(roomid, goodsid, uniqueid));
	}

	public void RoomChangeFloor(short roomid, int goodsid, string uniqueid)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_RoomChangeFloor(roomid, goodsid, uniqueid));
	}

	public void RoomChangeWallpaper(short roomid, int goodsid, string uniqueid)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_RoomChangeWallpaper(roomid, goodsid, uniqueid));
	}

	public void RoomSetSaveAll(short roomid, PtRoomSetChangeList changes)
	{
		// Saves every room change in one request; the OK reply asks FurniControlManager to update
		// its furniture data.
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_RoomSetSaveAll(roomid, changes));
	}

	public void SearchMyPlayerInfo(string text)
	{
		Send(protocol.SearchProto.ClientCallback.SendCallback.C2RS_SearchPlayer(text));
	}

	public void SendMyMail(int targetuserid, string title, string context, PtCntMailAttachSendList attachsendlist)
	{
		Send(protocol.MailProto.ClientCallback.SendCallback.C2BS_SendMail(targetuserid, title, context, attachsendlist));
	}

	public void SendMyPrivateChat(int targetuserid, string chatmsg)
	{
		Send(protocol.ChatProto.ClientCallback.SendCallback.C2RS_PrivateChat(targetuserid, chatmsg));
	}

	public void SetInviteCode(string code)
	{
		// Also called by EnterGame with the code given at registration.
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_SetInviteCode(code));
	}

	public void SetIosNotifyPush(string token)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_SetIosNotifyPush(token));
	}

	public void SharePhoto()
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_SharePhoto());
	}

	public void ShopBuyGoods(int x, int goodsid, int num, EnumMoneyType moneytype)
	{
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_BuyGoods(x, goodsid, num, moneytype));
	}

	public void StealFurnitureDrop(int targetuserid, int userdogid, short roomid, int goodsid, string uniqueid)
	{
		// Answered like FurnitureDrop, but the OK reply carries gold only, so an empty goods list
		// is passed on.
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_StealFurnitureDrop(targetuserid, userdogid, roomid, goodsid, uniqueid));
	}

	public void TakeInBabyDog(long babyDogID)
	{
		Send(protocol.MarryProto.ClientCallback.SendCallback.C2MS_TakeInBabyDog(babyDogID));
	}

	public void TakeTaskAward(int taskid)
	{
		Send(protocol.TaskProto.ClientCallback.SendCallback.C2LS_TakeTaskAward(taskid));
	}

	public void TieAndUntieDog(PtIntList oldlist, PtIntList newlist)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_TieAndUntieDog(oldlist, newlist));
	}

	public void TreatDogIllness(int targetuserid, int userdogid, int goodsid, string uniqueid)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_TreatDogIllness(targetuserid, userdogid, goodsid, uniqueid));
	}

	public void TriggerStreetEvent(int userdogid, int houseno, int eventid, byte canUseCash)
	{
		Send(protocol.StreetProto.ClientCallback.SendCallback.C2LS_TriggerStreetEvent(userdogid, houseno, eventid, canUseCash));
	}

	public void UnlockBuyDogs(int dogitemid)
	{
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_UnlockDogs(dogitemid));
	}

	public void UnlockBuyGoods(int goodsid)
	{
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_UnlockGoods(goodsid));
	}

	public void UseARCard(int goodsid, string uniqueid)
	{
		Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_UseARCard(goodsid, uniqueid));
	}

	public void UseDogBuffGoods(int userdogid, int goodsid, string uniqueid)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_UseDogBuffGoods(userdogid, goodsid, uniqueid));
	}

	public void UseDogCareGoods(int targetuserid, int targetuserdogid, int goodsid, string uniqueid, int acttimelen, int addmaturity, int addgold, int addexp)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_UseDogCareGoods(targetuserid, targetuserdogid, goodsid, uniqueid, acttimelen, addmaturity, addgold, addexp));
	}

	public void UseDogRestoreGoods(int targetuserid, int targetuserdogid, int goodsid, string uniqueid, int acttimelen, int addmaturity, int addgold, int addexp)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_UseDogRestoreGoods(targetuserid, targetuserdogid, goodsid, uniqueid, acttimelen, addmaturity, addgold, addexp));
	}

	public void UseDogUpgradeGoods(int targetuserid, int targetuserdogid, int goodsid, string uniqueid)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_UseDogUpgradeGoods(targetuserid, targetuserdogid, goodsid, uniqueid));
	}

	public void UseRoleBuffGoods(int goodsid, string uniqueid)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_UseRoleBuffGoods(goodsid, uniqueid));
	}

	public void UseRoleUpgradeGoods(int goodsid, string uniqueid)
	{
		Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_UseRoleUpgradeGoods(goodsid, uniqueid));
	}

	public void VisitFriendUser(int followuserdogid, int visiteduserid, byte isreturnvisit, short forcommentid)
	{
		Send(protocol.InteractionProto.ClientCallback.SendCallback.C2LS_VisitFriend(followuserdogid, visiteduserid, isreturnvisit, forcommentid));
	}

	public void WalkDog(int followuserdogid)
	{
		Send(protocol.InteractionProto.ClientCallback.SendCallback.C2LS_WalkDog(followuserdogid));
	}

	//=================================Login proto================================

	// Error text of a refused request, shown the way the Net* receivers show theirs.
	private void ShowFail(PtKeyValueInfo errinfo)
	{
		// The error value is turned into text by ServerLanguageInfoConfig. It shows in the house
		// window when the house screen exists, otherwise through the exception manager.
		string info = ServerLanguageInfoConfig.ParseInfo(errinfo.Value);
		if (UIHouse.instance != null)
			UIHouse.instance.ExcptionWindowShow(info, true);
		else
			MyExceptionManager.instance.ShowOneMessageToScreen(info);
	}

	// A refused login or register: the login screen tells why; without it (AutoReLoginPart) the
	// interrupt window comes up.
	private void LoginRefused(PtKeyValueInfo errinfo)
	{
		// With the login screen open, the reason goes to NetControl and the screen is told the
		// login failed. Without it, only the interrupt flag is raised.
		if (UILogin.instance != null)
		{
			NetControl.instance.ReturnInformation(false, ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
			UILogin.instance.LoginFailUpdate();
		}
		else
			isNetWorkInterrupt = true;
		// Closed as expected in both cases, so the close that follows brings no reconnect and no
		// second interrupt report.
		CloseLinkExpected();
	}

	private void LoginAccepted(PtCntUserInfo userinfo, string macCode, bool isMacLogin)
	{
		// The account record is kept in both GameData and NetControl. The mac code the server
		// returns replaces the stored one, so the next guest login sends it.
		GameData.instance.UpdataAccountInfo(userinfo);
		NetControl.instance.AccountInfo = userinfo;
		m_mac_code = macCode;
		if (UILogin.instance != null)
			UILogin.instance.LoginSucessUpdate(isMacLogin);
	}

	// The role's goods, gathers, dogs and buffs come in the parts after the role itself.
	private void SetRole(PtCntUserRoleInfo role)
	{
		// The role goes into GameData and NetControl; the later parts fill its lists.
		GameData.instance.SetUserRoleList(role);
		NetControl.instance.RoleInfo = role;
	}

	private void EnterHouse()
	{
		// EnterGame comes first, so a drop while the house loads counts as an in-game loss.
		// Clearing choosedog keeps the kennel's first-dog flow from running.
		EnterGame();
		GameData.instance.choosedog = false;
		LoadingLevelControl.instance.StartToLoading();
		newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
	}

	// The enter or create-role sequence is over: a lost link is now an in-game interrupt, and the
	// invite code given at registration is sent.
	private void EnterGame()
	{
		// From here on a lost link is reported in the game, and NetControl starts its interrupt
		// check.
		m_inGame = true;
		NetControl.instance.BeginStartCheckNI();
		// Sent once and then emptied, so a later entry into the game does not send it again.
		if (m_invitecode != null && m_invitecode != string.Empty)
		{
			SetInviteCode(m_invitecode);
			m_invitecode = string.Empty;
		}
	}

	public void On_AS2C_UserRegAccountFail(PtKeyValueInfo errorInfo, string loginName, string password, string email, int sessionID)
	{
		// The reason goes to NetControl, and the registration link is closed as expected.
		NetControl.instance.ReturnInformation(false, ServerLanguageInfoConfig.ParseInfo(errorInfo.Value));
		CloseLinkExpected();
	}

	public void On_AS2C_UserRegAccountOK(int account, string loginName, int sessionID)
	{
		// The success text and the login screen are updated, and then the link is closed on
		// purpose, so the close does not count as a loss.
		NetControl.instance.ReturnInformation(true, DogsGameDefines.Creat_Accont_Sucess_SHOW_Text);
		UILogin.instance.RegisterSucessUpdate();
		CloseLinkExpected();
	}

	public void On_AS2C_UserChangePassFail(PtKeyValueInfo errorInfo, string password, string newpassword, int sessionID)
	{
		// Shown through the exception manager, not ShowFail, so the text shows even without the
		// house screen.
		MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errorInfo.Value));
	}

	public void On_AS2C_UserChangePassOK(string password, string newpassword, int sessionID)
	{
		// The new password is kept for the next login and saved as the last successful account.
		m_password = newpassword;
		GameData.instance.SetLastSucessAccount(m_account, newpassword);
	}

	public void On_AS2C_UserLoginFail(PtKeyValueInfo errorInfo, string loginName, string password, string currMacCode, string platKey, byte loginMode, int sessionID)
	{
		// A refused account login goes through LoginRefused, which ends the link.
		LoginRefused(errorInfo);
	}

	public void On_AS2C_UserLoginOK(PtCntUserInfo userinfo, string currMacCode, int sessionID)
	{
		LoginAccepted(userinfo, currMacCode, false);
	}

	public void On_AS2C_UserLoginWithMacCodeFail(PtKeyValueInfo errorInfo, string macCode, int sessionID)
	{
		// A refused guest login is handled like a refused account login.
		LoginRefused(errorInfo);
	}

	public void On_AS2C_UserLoginWithMacCodeOK(PtCntUserInfo userinfo, string macCode, int sessionID)
	{
		// true tells the login screen that a guest (mac-code) login succeeded.
		LoginAccepted(userinfo, macCode, true);
	}

	public void On_LS2C_UserEnterGameFail(PtKeyValueInfo errorInfo, int sessionID)
	{
		// A refused game entry also ends the link through LoginRefused.
		LoginRefused(errorInfo);
	}

	// A new account: the kennel runs the first-dog flow while GameData.choosedog is still set.
	public void On_AS2C_UserNeedCreateRole(int sessionID)
	{
		// m_inGame stays false here and is set only by the create-role SendOver, so a drop in the
		// kennel before then counts as a pre-game interrupt.
		GameData.instance.choosedog = true;
		LoadingLevelControl.instance.StartToLoading();
		newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEKENNEL);
	}

	public void On_LS2C_UserEnterGameOK_Send1(int account, PtCntUserRoleInfo role, int sessionID)
	{
		SetRole(role);
	}

	public void On_LS2C_UserEnterGameOK_Send2(int account, byte type, PtCntUserGoodsList goodslist, int sessionID)
	{
		// First-login parts only fill GameData. Unlike the reload parts, nothing is cleared
		// before.
		GameData.instance.SetUserGoodsBag(goodslist);
	}

	public void On_LS2C_UserEnterGameOK_Send5(int account, byte type, PtCntUserGatherList gatherlist, int sessionID)
	{
		GameData.instance.SerUserGatherList(gatherlist);
	}

	public void On_LS2C_UserEnterGameOK_Send6(int account, byte type, PtCntUserDogList doglist, int sessionID)
	{
		GameData.instance.SetUserDogList(doglist);
	}

	public void On_LS2C_UserEnterGameOK_Send7(int account, byte type, PtCntUserAddBuffList buflist, int sessionID)
	{
		// Buffs are appended to the role's list without clearing it first.
		GameData.instance.RoleInfo.AddBuffList.AddRange(buflist);
	}

	public void On_LS2C_UserEnterGameOK_SendOver(int account, int roleid, int sessionID)
	{
		// The last part: all parts are in, so the house is entered.
		EnterHouse();
	}

	// The server closes the link after this: no reconnect is tried, the close is reported as an
	// interrupt.
	public void On_S2C_WillDisconnect(byte reason, string description, int sessionID)
	{
		// Emptying the ticket is what keeps LinkLost from arming a reconnect when the server
		// closes the link.
		m_xcode = string.Empty;
		MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(description));
	}

	public void On_LS2C_UserCreateRoleFail(PtKeyValueInfo errorinfo, PtUserRoleCreateInfo rolecreate, int sessionID)
	{
		// Passed to NetControl.CreateRoleFail, not ShowFail; the link stays open.
		NetControl.instance.CreateRoleFail(ServerLanguageInfoConfig.ParseInfo(errorinfo.Value));
	}

	public void On_LS2C_UserCreateRoleOK_Send1(int account, PtCntUserRoleInfo role, int sessionID)
	{
		SetRole(role);
	}

	public void On_LS2C_UserCreateRoleOK_Send2(int account, byte type, PtCntUserGoodsList goodslist, int sessionID)
	{
		GameData.instance.SetUserGoodsBag(goodslist);
	}

	public void On_LS2C_UserCreateRoleOK_Send6(int account, byte type, PtCntUserDogList doglist, int sessionID)
	{
		GameData.instance.SetUserDogList(doglist);
	}

	// UIKennel swaps its preview dog for the new one and loads the house; without the kennel screen
	// (no preview dog to keep) the house is entered as after a login, spawning the role's dogs.
	public void On_LS2C_UserCreateRoleOK_SendOver(int account, int roleid, int sessionID)
	{
		// Without the kennel screen, entry is the same as after a login: EnterHouse clears
		// choosedog and loads the house.
		if (UIKennel.instance == null)
		{
			EnterHouse();
			return;
		}
		EnterGame();
		// Takes the first entry of the role's dog list, which the Send6 part filled, as the new
		// dog.
		PtCntUserDogInfo dog = (PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[0];
		UIKennel.instance.BuyDogSuccee(dog.UserDogID, dog.GetTime, dog.State);
	}

	public void On_LS2C_UserHasExpiredGoods(int sessionID)
	{
		Debug.Log("On_LS2C_UserHasExpiredGoods");
	}

	public void On_LS2C_UserGoodsExpired(PtCntUserGoodsInfo goodsinfo, int sessionID)
	{
		GameData.instance.UpdateUserGoods(goodsinfo);
	}

	public void On_LS2C_DogEquipExpired(int goodsid, int equipid, string equipname, int sessionID)
	{
		Debug.Log("On_LS2C_DogEquipExpired " + equipname);
	}

	public void On_LS2C_DogPatternExpired(int goodsid, int patternid, string patternname, int sessionID)
	{
		Debug.Log("On_LS2C_DogPatternExpired " + patternname);
	}

	public void On_LS2C_HouseExpired(int goodsid, string housename, int sessionID)
	{
		Debug.Log("On_LS2C_HouseExpired " + housename);
	}

	public void On_LS2C_RoomSetExpired(short roomtype, int goodsid, string roomsetname, int sessionID)
	{
		Debug.Log("On_LS2C_RoomSetExpired " + roomsetname);
	}

	public void On_LS2C_AddBuffExpired(int goodsid, int buffid, int sessionID)
	{
		// Only the first buff whose AddBuffType equals buffid is removed; goodsid is not compared.
		// With two buffs of that type, one remains.
		PtCntUserAddBuffList buffs = GameData.instance.RoleInfo.AddBuffList;
		for (int i = 0; i < buffs.Count; i++)
		{
			if (((PtCntUserAddBuffInfo)buffs[i]).AddBuffType == buffid)
			{
				buffs.RemoveAt(i);
				return;
			}
		}
	}

	public void On_LS2C_UserRoleLevelUp(byte oldlevel, byte newlevel, int exp, int vitality, int sessionID)
	{
		// The level and exp come straight from the message; dog energy is then recalculated for
		// the new level, and the house screen shows the level-up and any newly unlocked dog.
		GameData.instance.RoleInfo.Level = newlevel;
		GameData.instance.RoleInfo.Exp = exp;
		GameData.instance.LevelUpdateDogEnergy();
		if (UIHouse.instance != null)
		{
			UIHouse.instance.MyLevelUpNote();
			UIHouse.instance.HasNewDogUnLock(newlevel);
		}
	}

	public void On_LS2C_UserDogLevelUp(int goodsid, byte oldlevel, byte newlevel, int exp, int vitality, int sessionID)
	{
		// The first argument of the message is used as the user dog id. The dog's level and exp
		// are changed in place and then passed back to GameData.
		PtCntUserDogInfo dog = GameData.instance.GetCntDogInfoByDogID(goodsid);
		dog.Level = newlevel;
		dog.Exp = exp;
		GameData.instance.UpdataDogsInfo(dog);
	}

	public void On_LS2C_HasContinousLoginAward(int currday, int currweek, int userrolemoney, int userroletohost, int userhostmoney, int sessionID)
	{
		// Only the day count is kept; the week and money values are not used.
		GameData.instance.SetContinousLoginAwardDays(currday);
	}

	public void On_LS2C_VipChanged(byte viptype, int sessionID)
	{
		GameData.instance.RoleInfo.C_IsVip = viptype;
	}

	public void On_LS2C_Reload4ReconnUseXcodeFail(PtKeyValueInfo errorinfo, int sessionID)
	{
		// The reconnect is over, and StartNIState stays false, so the restart prompt remains.
		m_reconnecting = false;
		StartNIState = false;
	}

	public void On_LS2C_Reload4ReconnUseXcodeOK_Send1(int account, PtCntUserRoleInfo role, int sessionID)
	{
		// The reload's role part replaces the role as the first login does.
		SetRole(role);
	}

	public void On_LS2C_Reload4ReconnUseXcodeOK_Send2(int account, byte type, PtCntUserGoodsList goodslist, int sessionID)
	{
		// The reload replaces lists that still hold the data from before the drop, so each is
		// cleared before it is filled. Without the clear, a bag of 5 goods reloaded with 5 would
		// hold 10.
		GameData.instance.RoleInfo.GoodsBag.Clear();
		GameData.instance.SetUserGoodsBag(goodslist);
	}

	public void On_LS2C_Reload4ReconnUseXcodeOK_Send5(int account, byte type, PtCntUserGatherList gatherlist, int sessionID)
	{
		// Same clear-then-fill as the goods part, for the gather list.
		GameData.instance.RoleInfo.GatherList.Clear();
		GameData.instance.SerUserGatherList(gatherlist);
	}

	public void On_LS2C_Reload4ReconnUseXcodeOK_Send6(int account, byte type, PtCntUserDogList doglist, int sessionID)
	{
		// Clearing the dog list keeps dogs from before the drop from being listed twice.
		GameData.instance.RoleInfo.DogList.Clear();
		GameData.instance.SetUserDogList(doglist);
	}

	public void On_LS2C_Reload4ReconnUseXcodeOK_Send7(int account, byte type, PtCntUserAddBuffList buflist, int sessionID)
	{
		// Buffs are replaced, not appended as on first login.
		GameData.instance.RoleInfo.AddBuffList.Clear();
		GameData.instance.RoleInfo.AddBuffList.AddRange(buflist);
	}

	public void On_LS2C_Reload4ReconnUseXcodeOK_SendOver(int account, int sessionID)
	{
		// The reconnect is complete: prompt state is restored, and newGameMain is told the link is
		// back.
		m_reconnecting = false;
		StartNIState = true;
		newGameMain.instance.NetworkInterruptForConnect();
	}

	//=================================Session proto================================

	public void On_PS2C_CommunitToClient(string serverTime, int sessionID)
	{
		// Passes itself as the source of the server time.
		GameTimeManager.instance.SetServerTime(serverTime, this);
	}

	public void On_PS2C_SendReconnXcode(string xcode, int sessionID)
	{
		// Each new ticket replaces the old one. LinkLost arms a reconnect only while this is not
		// empty.
		m_xcode = xcode;
	}

	public void On_PS2C_ReconnUseXcodeOK(string xcode, int sessionID)
	{
		// The session accepted the ticket. The login server is then asked to resend the role data,
		// which comes back as the Reload4ReconnUseXcode parts.
		Send(protocol.UserLoginProto.ClientCallback.SendCallback.C2LS_Reload4ReconnUseXcode());
	}

	public void On_PS2C_ReconnUseXcodeFail(PtKeyValueInfo errinfo, string xcode, int sessionID)
	{
		// A refused ticket ends the reconnect like a refused reload; m_xcode is kept.
		m_reconnecting = false;
		StartNIState = false;
	}

	public void On_PAS2C_NotifyGameZoneInfo(string gameID, string zoneID, int sessionID)
	{
		Dog_gameID = gameID;
		Dog_zoneID = zoneID;
	}

	//=================================Version proto================================

	public void On_S2C_LookServerForVersionOK(string clientVersion, int sessionID)
	{
		Debug.Log("On_S2C_LookServerForVersionOK " + clientVersion);
	}

	public void On_S2C_LookServerForVersionFail(PtKeyValueInfo errinfo, string clientVersion, int sessionID)
	{
		// The version text goes to the login screen's update window; without that screen nothing
		// is shown.
		if (UILogin.instance != null)
			UILogin.instance.OpenVersionUpdateInfoWindow(true, false, ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
	}

	//=================================Message proto================================

	public void On_BS2C_HasUnreadMessage(int sessionID)
	{
		Debug.Log("On_BS2C_HasUnreadMessage");
	}

	public void On_BS2C_HasReceiveOneMessage(long messageid, string sendrolename, int sessionID)
	{
		Debug.Log("On_BS2C_HasReceiveOneMessage " + sendrolename);
	}

	//=================================Search proto================================

	public void On_RS2C_SearchPlayerOK(string text, PtSearchedUserList list, int sessionID)
	{
		// The search result goes to the house screen if it is open.
		if (UIHouse.instance != null)
			UIHouse.instance.ReceiverMySearchInfo(list);
	}

	public void On_RS2C_SearchPlayerFail(PtKeyValueInfo errinfo, string text, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_RS2C_GetOnlinePlayerListOK(int lastuserid, byte flag, PtOnlineUserList list, byte cangetup, byte cangetdown, int sessionID)
	{
		// Both online-list replies feed the same UIHouse method with their up and down paging
		// flags.
		if (UIHouse.instance != null)
			UIHouse.instance.GetOnlineNonfriendsList(list, cangetup, cangetdown);
	}

	public void On_RS2C_GetOnlineNonfriendsListOK(int lastuserid, byte flag, PtOnlineUserList list, byte cangetup, byte cangetdown, int sessionID)
	{
		if (UIHouse.instance != null)
			UIHouse.instance.GetOnlineNonfriendsList(list, cangetup, cangetdown);
	}

	//=================================Action proto================================

	public void On_LS2C_SetInviteCodeFail(PtKeyValueInfo errinfo, string code, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_SetInviteCodeOK(string code, int sessionID)
	{
		Debug.Log("On_LS2C_SetInviteCodeOK");
		// InviteServerVertifyCall opened the waiting overlay for this answer.
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(false, true);
			UIHouse.instance.ExcptionWindowShow(DogsGameDefines.INVITE_VERIFY_SUCCESS, true);
		}
	}

	public void On_LS2C_ChangeRoleNameFail(PtKeyValueInfo errinfo, string rolename, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_ChangeRoleNameOK(string rolename, int sessionID)
	{
		// The role name in GameData is updated before the house screen continues the role-info
		// change.
		GameData.instance.RoleInfo.RoleName = rolename;
		if (UIHouse.instance != null)
			UIHouse.instance.ContinueChangeRoleInfoAfterSetName();
	}

	public void On_LS2C_ModifyRoleInfoFail(PtKeyValueInfo errinfo, PtUserRoleModifyInfo info, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_ModifyRoleInfoOK(PtUserRoleModifyInfo info, int sessionID)
	{
		// Six fields are copied from the echoed request into the stored role, which goes back to
		// GameData; the role name changes only through ChangeRoleName.
		PtCntUserRoleInfo role = GameData.instance.RoleInfo;
		role.Gender = info.Gender;
		role.Birthday = info.Birthday;
		role.Blood = info.Blood;
		role.Country = info.Country;
		role.City = info.City;
		role.Signature = info.Signature;
		GameData.instance.ModifyRoleInfo(role);
	}

	public void On_LS2C_BindGameAccountFail(PtKeyValueInfo errinfo, string account, string password, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_BindGameAccountOK(string account, string password, int sessionID)
	{
		// The bound account name is stored before the house screen is told.
		GameData.instance.SetBindAcc(account);
		if (UIHouse.instance != null)
			UIHouse.instance.ResposeSever_TieAccountSucessful();
	}

	public void On_LS2C_ChangeDogNameFail(PtKeyValueInfo errinfo, int userdogid, string nickname, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_ChangeDogNameOK(int userdogid, string nickname, int sessionID)
	{
		// GameData updates the name in place by user dog id.
		GameData.instance.UpdateDogName(userdogid, nickname);
	}

	public void On_LS2C_PraiseHouseFail(PtKeyValueInfo errinfo, int targetuserid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_PraiseHouseOK(int targetuserid, int awardgold, int sessionID)
	{
		if (UIHouse.instance != null)
			UIHouse.instance.PraiseFriendHouseCountUpdate(awardgold);
	}

	public void On_LS2C_DogInteractiveFail(PtKeyValueInfo errinfo, int myuserdogid, int visiteduserid, int visiteduserdogid, byte usecash, int sessionID)
	{
		// Refused for want of energy: UIHouse offers to pay with diamonds and resends with usecash 1.
		if (usecash == 0 && UIHouse.instance != null)
			UIHouse.instance.GetCostDiamondDogIteractPara(myuserdogid, visiteduserid, visiteduserdogid, ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
		else
			ShowFail(errinfo);
	}

	public void On_LS2C_DogInteractiveOK(int myuserdogid, int visiteduserid, int visiteduserdogid, byte usecash, int sessionID)
	{
		Debug.Log("On_LS2C_DogInteractiveOK");
	}

	public void On_LS2C_TieAndUntieDogFail(PtKeyValueInfo errinfo, PtIntList oldlist, PtIntList newlist, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_TieAndUntieDogOK(PtIntList oldlist, PtIntList newlist, int sessionID)
	{
		Debug.Log("On_LS2C_TieAndUntieDogOK");
	}

	public void On_LS2C_CaressUpgradeDogPropFail(PtKeyValueInfo errinfo, int targetuserid, int userdogid, int moodadd, int addmaturity, int x, int addexp, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_CaressUpgradeDogPropOK(int targetuserid, int userdogid, PtCntUserDogInfo userdog, int sessionID)
	{
		// The whole dog record from the server replaces the stored one.
		GameData.instance.UpdataDogsInfo(userdog);
	}

	public void On_LS2C_UseDogRestoreGoodsFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, int goodsid, string uniqueid, int acttimelen, int addmaturity, int addgold, int addexp, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_UseDogRestoreGoodsOK(int targetuserid, int targetuserdogid, int goodsid, string uniqueid, PtCntUserDogInfo userdog, int sessionID)
	{
		// Restore, upgrade and care goods all pass the server's dog record to UseDogGoodsSuccess.
		GameData.instance.UseDogGoodsSuccess(userdog);
	}

	public void On_LS2C_TreatDogIllnessFail(PtKeyValueInfo errinfo, int targetuserid, int userdogid, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_TreatDogIllnessOK(int targetuserid, int userdogid, int goodsid, string uniqueid, int sessionID)
	{
		Debug.Log("On_LS2C_TreatDogIllnessOK");
	}

	public void On_LS2C_UseDogUpgradeGoodsFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_UseDogUpgradeGoodsOK(int targetuserid, int targetuserdogid, int goodsid, string uniqueid, PtCntUserDogInfo userdog, int sessionID)
	{
		GameData.instance.UseDogGoodsSuccess(userdog);
	}

	public void On_LS2C_UseRoleUpgradeGoodsFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_UseRoleUpgradeGoodsOK(int goodsid, string uniqueid, byte level, int exp, int sessionID)
	{
		// Role level and exp are set straight from the reply; unlike a level-up message, dog
		// energy is not recalculated.
		GameData.instance.RoleInfo.Level = level;
		GameData.instance.RoleInfo.Exp = exp;
	}

	public void On_LS2C_UseDogBuffGoodsFail(PtKeyValueInfo errinfo, int userdogid, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_UseDogBuffGoodsOK(int userdogid, int goodsid, string uniqueid, PtCntUserAddBuffInfo buff, int sessionID)
	{
		// The server's buff record is appended to the role's buff list; dog and role buffs share
		// this one list.
		GameData.instance.RoleInfo.AddBuffList.Add(buff);
	}

	public void On_LS2C_UseRoleBuffGoodsFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_UseRoleBuffGoodsOK(int goodsid, string uniqueid, PtCntUserAddBuffInfo buff, int sessionID)
	{
		GameData.instance.RoleInfo.AddBuffList.Add(buff);
	}

	public void On_LS2C_UseDogCareGoodsFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, int goodsid, string uniqueid, int acttimelen, int addmaturity, int addgold, int addexp, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_UseDogCareGoodsOK(int targetuserid, int targetuserdogid, int goodsid, string uniqueid, PtCntUserDogInfo userdog, int sessionID)
	{
		GameData.instance.UseDogGoodsSuccess(userdog);
	}

	public void On_LS2C_DogWearUpFail(PtKeyValueInfo errinfo, int userdogid, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_DogWearUpOK(int userdogid, int goodsid, string uniqueid, int sessionID)
	{
		// The kept record holds only the goods id and unique id; KeepDogEquip swaps it in for any
		// older entry with the same unique id.
		PtCntUserDogEquipInfo equip = new PtCntUserDogEquipInfo();
		equip.EquipID = goodsid;
		equip.UniqueID = uniqueid;
		KeepDogEquip(userdogid, uniqueid, equip);
		if (UIHouse.instance != null)
			UIHouse.instance.SetUsedOrNotUse(true, goodsid, uniqueid);
	}

	public void On_LS2C_DogWearDownFail(PtKeyValueInfo errinfo, int userdogid, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_DogWearDownOK(int userdogid, int goodsid, string uniqueid, int sessionID)
	{
		// null means removal only: the entry with this unique id is dropped and nothing is added.
		KeepDogEquip(userdogid, uniqueid, null);
		if (UIHouse.instance != null)
			UIHouse.instance.SetUsedOrNotUse(false, goodsid, uniqueid);
	}

	// The dog's kept equipment (AllPetManager dresses the dog from it when the dog is made) loses
	// the piece and, when worn, gets it back.
	private void KeepDogEquip(int userdogid, string uniqueid, object worn)
	{
		// Without a kept equipment list nothing changes.
		PtCntUserDogEquipList list = GameData.instance.GetCntDogInfoByDogID(userdogid).EquipList;
		if (list == null)
			return;
		// The loop runs backwards so RemoveAt does not skip an element. Every entry with the
		// unique id goes, then the worn record is added, so wearing the same piece twice still
		// leaves one entry.
		for (int i = list.Count - 1; i >= 0; i--)
			if (((PtCntUserDogEquipInfo)list[i]).UniqueID == uniqueid)
				list.RemoveAt(i);
		if (worn != null)
			list.Add(worn);
	}

	public void On_LS2C_DogDrawPatternFail(PtKeyValueInfo errinfo, int userdogid, int goodsid, string uniqueid, byte x, int patternid, string param, int sessionID)
	{
		ShowFail(errinfo);
	}

	// The dog keeps the drawn pattern (none for pattern 0): AllPetManager puts it on when the dog is made.
	public void On_LS2C_DogDrawPatternOK(int userdogid, PtCntUserDogPatternInfo pattern, int sessionID)
	{
		// Without a pattern list nothing changes. Otherwise the list is cleared and refilled, so
		// it holds at most one pattern.
		PtCntUserDogInfo dog = GameData.instance.GetCntDogInfoByDogID(userdogid);
		if (dog.PatternList == null)
			return;
		dog.PatternList.Clear();
		if (pattern.PatternID > 0)
			dog.PatternList.Add(pattern);
	}

	public void On_LS2C_RoomSetSaveAllFail(PtKeyValueInfo errinfo, short roomid, PtRoomSetChangeList changes, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_RoomSetSaveAllOK(short roomid, int sessionID)
	{
		// Only the furniture manager's data is updated; nothing is shown.
		if (FurniControlManager.instance != null)
			FurniControlManager.instance.UpdateFurniDataForServerSaveAll();
	}

	public void On_LS2C_RoomChangeWallpaperFail(PtKeyValueInfo errinfo, short roomid, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_RoomChangeWallpaperOK(short roomid, int goodsid, string uniqueid, int sessionID)
	{
		Debug.Log("On_LS2C_RoomChangeWallpaperOK");
	}

	public void On_LS2C_RoomChangeCarpetFail(PtKeyValueInfo errinfo, short roomid, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_RoomChangeCarpetOK(short roomid, int goodsid, string uniqueid, int sessionID)
	{
		Debug.Log("On_LS2C_RoomChangeCarpetOK");
	}

	public void On_LS2C_RoomChangeFloorFail(PtKeyValueInfo errinfo, short roomid, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_RoomChangeFloorOK(short roomid, int goodsid, string uniqueid, int sessionID)
	{
		Debug.Log("On_LS2C_RoomChangeFloorOK");
	}

	public void On_LS2C_ChangeHouseFail(PtKeyValueInfo errinfo, int housegoodsid, string houseuniqueid, int sessionID)
	{
		// The furniture manager gets the house ids before the error text shows.
		if (FurniControlManager.instance != null)
			FurniControlManager.instance.ChangeHouseFale(housegoodsid, houseuniqueid);
		ShowFail(errinfo);
	}

	public void On_LS2C_ChangeHouseOK(int housegoodsid, string houseuniqueid, int sessionID)
	{
		Debug.Log("On_LS2C_ChangeHouseOK");
		// The role keeps the new house id and unique id.
		GameData.instance.RoleInfo.HouseID = housegoodsid;
		GameData.instance.RoleInfo.HouseUniqueID = houseuniqueid;
	}

	public void On_LS2C_DogMotionLevelUpFail(PtKeyValueInfo errinfo, int userdogid, short motionid, byte targetlevel, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_DogMotionLevelUpOK(int userdogid, short motionid, byte targetlevel, int consumedmaturity, int sessionID)
	{
		// The consumed maturity goes to the house screen with the new level.
		if (UIHouse.instance != null)
			UIHouse.instance.UpdateMotionInfoF(motionid, targetlevel, consumedmaturity);
	}

	public void On_LS2C_DogMotionTrainFail(PtKeyValueInfo errinfo, int userdogid, short motionid, byte x, byte success, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_DogMotionTrainOK(int userdogid, short motionid, int addedSkillExp, int awardmaturity, int awardexp, int sessionID)
	{
		if (UIHouse.instance != null)
			UIHouse.instance.UpdateMotionSkillInfo(addedSkillExp, awardmaturity, awardexp);
	}

	public void On_LS2C_FurnitureDropFail(PtKeyValueInfo errinfo, int userdogid, short roomid, int goodsid, string uniqueid, byte x, byte ignoreCoolTime, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_FurnitureDropOK(int userdogid, short roomid, int goodsid, string uniqueid, int awardgold, PtCntUserGoodsList dropgoods, int sessionID)
	{
		// The reward goes to the matching piece; the piece itself pops it.
		FurniDropCommitted(uniqueid, awardgold, dropgoods);
	}

	// The piece waiting for this drop pops it (FurniControl.Update) once the server has committed it.
	private void FurniDropCommitted(string uniqueid, int awardgold, PtCntUserGoodsList dropgoods)
	{
		// Every piece whose unique id matches is marked, not only the first. Each gets the gold
		// and goods and is flagged to wait for the server's commit.
		if (FurniControlManager.instance == null)
			return;
		foreach (SCENE_FURNI furni in FurniControlManager.instance.furni_list)
		{
			if (furni.furni_unique == uniqueid)
			{
				furni.furni_control.GetCoinValue = awardgold;
				furni.furni_control.GetGoodsList = dropgoods;
				furni.furni_control.WaiteForServerCommit = true;
			}
		}
	}

	public void On_LS2C_StealFurnitureDropFail(PtKeyValueInfo errinfo, int targetuserid, int userdogid, short roomid, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_StealFurnitureDropOK(int targetuserid, int userdogid, short roomid, int goodsid, string uniqueid, int awardgold, int sessionID)
	{
		// A steal reward has gold only, so an empty goods list is passed on.
		FurniDropCommitted(uniqueid, awardgold, new PtCntUserGoodsList());
	}

	public void On_LS2C_PickDropedGoldFail(PtKeyValueInfo errinfo, int houseuserid, int normalcoin, int attributecoin, int normalexp, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_PickDropedGoldOK(int houseuserid, int gold, int attributegold, int exp, int sessionID)
	{
		// The picked gold is logged only; nothing is updated here.
		Debug.Log("On_LS2C_PickDropedGoldOK");
	}

	public void On_LS2C_SetIosNotifyPushFail(PtKeyValueInfo errinfo, string token, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_SetIosNotifyPushOK(string token, int sessionID)
	{
		Debug.Log("On_LS2C_SetIosNotifyPushOK");
	}


	//=================================Mall proto================================

	public void On_LS2C_OpenDogMallResult(PtCntDogMallList list, int sessionID)
	{
		// The dog shop list is replaced with the server's list.
		GameData.instance.SetDogMallList(list);
	}

	public void On_LS2C_BuyDogFail(PtKeyValueInfo errinfo, int dogitemid, string nickname, byte gender, EnumMoneyType moneytype, int sessionID)
	{
		// Goes to NetControl.BuyDogFail instead of ShowFail, like the other kennel-flow failures.
		NetControl.instance.BuyDogFail(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
	}

	public void On_LS2C_BuyDogOK(PtCntUserDogInfo userdog, int sessionID)
	{
		// The new dog is appended to the role first, so the kennel finds it when told of the
		// purchase.
		GameData.instance.RoleInfo.DogList.Add(userdog);
		if (UIKennel.instance != null)
			UIKennel.instance.BuyDogSuccee(userdog.UserDogID, userdog.GetTime, userdog.State);
	}

	public void On_LS2C_OpenDogChestFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_OpenDogChestOK(int goodsid, string uniqueid, PtCntUserDogInfo userdog, int sessionID)
	{
		// A chest that gives a dog adds it to the role. UIHouse gets kind 1 with the dog and an
		// empty goods list; a goods chest gets kind 0 with an empty dog.
		GameData.instance.RoleInfo.DogList.Add(userdog);
		if (UIHouse.instance != null)
			UIHouse.instance.ServerCommitUseChest(1, userdog, new PtCntUserGoodsList());
	}

	public void On_LS2C_OpenGoodsMallResult(int x, string viewclass, PtCntGoodsMallList list, int sessionID)
	{
		GameData.instance.SetMallInfoList(list);
	}

	public void On_LS2C_BuyGoodsFail(PtKeyValueInfo errinfo, int x, int goodsid, int num, EnumMoneyType moneytype, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_BuyGoodsOK(int goodsid, int num, EnumMoneyType moneytype, PtCntUserGoodsList recvedgoods, int sessionID)
	{
		// The received goods go to the house screen only; nothing is added to GameData here.
		if (UIHouse.instance != null)
			UIHouse.instance.BuyClothesSucess(recvedgoods);
	}

	public void On_LS2C_BuyDogBonesFail(PtKeyValueInfo errinfo, int userdogid, short num, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_BuyDogBonesOK(int userdogid, short bones, int consumedcash, int sessionID)
	{
		Debug.Log("On_LS2C_BuyDogBonesOK");
	}

	public void On_LS2C_OpenChestFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_OpenChestOK(int goodsid, string uniqueid, PtCntUserGoodsList recvedgoods, int sessionID)
	{
		// Kind 0 with an empty dog record marks a goods chest.
		if (UIHouse.instance != null)
			UIHouse.instance.ServerCommitUseChest(0, new PtCntUserDogInfo(), recvedgoods);
	}

	public void On_LS2C_GoodsExchangeFail(PtKeyValueInfo errinfo, int exchangeid, byte exchangeway, int needdiamond, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_GoodsExchangeOK(int exchangeid, byte exchangeway, int needdiamond, int sessionID)
	{
		if (UIHouse.instance != null)
		{
			// The house screen refreshes the exchange list and then shows the success note.
			UIHouse.instance.RefleshExchangeAfterServer(exchangeid);
			UIHouse.instance.ExchangeSucessShowNote(exchangeid);
		}
	}

	public void On_LS2C_RecoveryGoodsFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int num, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_RecoveryGoodsOK(int goodsid, string uniqueid, int num, int backgold, int sessionID)
	{
		// The sold amount is taken from the goods on the house screen; the gold paid back is not
		// used here.
		if (UIHouse.instance != null)
			UIHouse.instance.ConsumeGoodsForSell(uniqueid, num);
	}

	public void On_LS2C_RenewGoodsFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_RenewGoodsOK(int goodsid, string uniqueid, string newExpireTime, int sessionID)
	{
		// Only the unique id is passed on; the new expiry time is not stored here.
		if (UIHouse.instance != null)
			UIHouse.instance.RenewGoodsForRepair(uniqueid);
	}

	public void On_LS2C_BuyCashOnAppleFail(PtKeyValueInfo errinfo, string productID, string receipt, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_BuyCashOnAppleOK(string productID, int cash, int sessionID)
	{
		// The cash amount from the reply goes to GameData's diamond update.
		GameData.instance.UpdataRoleDiamond(cash);
	}

	public void On_LS2C_UnlockGoodsFail(PtKeyValueInfo errinfo, int goodsid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_UnlockGoodsOK(int goodsid, string unlockGoods, int sessionID)
	{
		// The unlock string from the server goes to GameData before the house screen is told.
		GameData.instance.UpdataUnLockGoods(unlockGoods);
		if (UIHouse.instance != null)
			UIHouse.instance.AfterRuqeustUnlockShopSuccess(goodsid);
	}

	public void On_LS2C_UnlockDogsFail(PtKeyValueInfo errinfo, int dogitemid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_UnlockDogsOK(int dogitemid, string unlockDogs, int sessionID)
	{
		// Same as the goods unlock, for dogs: GameData first, then the kennel screen if it is
		// open.
		GameData.instance.UpdateUnLockDogs(unlockDogs);
		if (UIKennel.instance != null)
			UIKennel.instance.AfterRuqeustUnlockDogSuccess();
	}

	public void On_LS2C_OpenPatternMallResult(PtCntPatternMallList list, int sessionID)
	{
		GameData.instance.SetPatternMallList(list);
	}

	public void On_LS2C_OpenDogShowNumFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_OpenDogShowNumOK(int goodsid, string uniqueid, byte openedDogShowNum, int sessionID)
	{
		// The new count is stored in the role and then shown on the house screen.
		GameData.instance.RoleInfo.OpenedDogShowNum = openedDogShowNum;
		if (UIHouse.instance != null)
			UIHouse.instance.UpdataAllowSecenDogNum(openedDogShowNum);
	}

	public void On_LS2C_ActiveMemberFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_ActiveMemberOK(int goodsid, string uniqueid, string memberExpireTime, int sessionID)
	{
		// Only the role's member expiry time changes.
		GameData.instance.RoleInfo.MemberExpireTime = memberExpireTime;
	}

	public void On_LS2C_UseARCardFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_UseARCardOK(int goodsid, string uniqueid, int sessionID)
	{
		// UIHouse.UseARCard started the loading screen; the card's use lets it go on to the AR level.
		newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEARGUMENTEDREALITY);
	}

	public void On_LS2C_CashBuyGoldFail(PtKeyValueInfo errinfo, int gold, int sessionID)
	{
		ShowFail(errinfo);
	}

	public void On_LS2C_CashBuyGoldOK(int gold, int consumedcash, int sessionID)
	{
		Debug.Log("On_LS2C_CashBuyGoldOK");
	}

	public void On_LS2C_GetLuckyDrawItemListResult(int groupid, PtLuckyDrawItemList items, int sessionID)
	{
		// The prize list replaces the turnplate's items for that group.
		TurnplateConfig.ReSetTurnplateFromServer(groupid, items);
	}
}
