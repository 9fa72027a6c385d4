/*
 * Receives the chat protocol's server replies and pushes. Private chat results are recorded in
 * ChatManager, with 0 for a message this client sent and 1 for one it received. When the chat
 * window exists, they are also added to UIChatBroad, and a received uid message also raises the
 * note in UIHouse. World chat replies and the role-name failure are only logged, and the role-name
 * success and push handlers only update ChatManager.
 */
using UnityEngine;
using protocol;

public class NetChat : protocol.ChatProto.ClientRequest.IReceiveRequest
{
	private static NetChat sInstance = null ;

	/// <summary>
	/// Created on first access and shared by every caller afterwards.
	/// </summary>
	public static NetChat instance
	{
		get
		{
			if (sInstance == null)
				sInstance = new NetChat() ;
			return sInstance ;
		}
	}
	
	////////////////////////////////// protocol.ChatProto.ClientRequest.IReceiveRequest  //////////////////////////////////
	
	///< summary>
	///向所有的人传播聊天内容
	///</summary>
	public void On_RS2C_WorldChatOK(string chatmsg, int sessionID)
	{
		Debug.Log("On_RS2C_WorldChatOK");
	}
	
	///< summary>
	///向所有的人传播聊天内容
	///</summary>
	public void On_RS2C_WorldChatFail(PtKeyValueInfo errinfo, string chatmsg, int sessionID)
	{
		Debug.Log("On_RS2C_WorldChatFail");
	}
	
	///< summary>
	///默认传播广播聊天内容,这个服务器主动发起的
	///msg 聊天内容
	///</summary>
	public void On_RS2C_HaveOneWorldChat(int senduserid, string sendrolename, string chatmsg, int sessionID)
	{
		Debug.Log("On_RS2C_HaveOneWorldChat");
	}
	
	///<summary>
	///向指定人传播聊天内容（uid） 
	///当欲发出聊天内容的用户，成功发送后，会返回OnPrivateChatOK；当有收到聊天内容的用户，会返回OnHaveOnePrivateChat
	///targetuid 聊天目标用户的id msg 聊天内容
	///</summary>
	public void On_RS2C_PrivateChatOK(int targetuserid, string targetrolename, string chatmsg, int sessionID)
	{
		Debug.Log("On_RS2C_PrivateChatOK");
		// 0 marks the message as sent by this client; the id is the recipient's.
		ChatManager.instance.ReceiveChat(0, targetuserid, chatmsg);
		// ChatManager is updated even without a chat window. When the window exists, the line is
		// added as the player's own (true) and the sending indicator is closed.
		if (UIChatBroad.instance != null)
		{
			UIChatBroad.instance.AddOneChat(targetuserid, true, chatmsg,targetrolename);
			UIChatBroad.instance.WorldMesg_OpCloseConectingWaiting(false);
		}
	}
	
	///<summary>
	///向指定人传播聊天内容（uid） 
	///当欲发出聊天内容的用户，成功发送后
	///targetuid 聊天目标用户的id msg 聊天内容
	///</summary>
	public void On_RS2C_PrivateChatFail(PtKeyValueInfo errinfo, int targetuserid, string chatmsg, int sessionID)
	{
		Debug.Log("On_RS2C_PrivateChatFail");
        // The error value is turned into display text by ServerLanguageInfoConfig and shown by
        // UIHouse.
        UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
	}
	
	///< summary>
	///默认传播一个聊天内容至用户，这个服务器主动发起的
	///senduserid 发送用户id、 sendrolename 发送用户的role名称、 msg 聊天内容
	///</summary>
	public void On_RS2C_HaveOnePrivateChat(int senduserid, string sendrolename, string chatmsg, int sessionID)
	{
		Debug.Log("On_RS2C_HaveOnePrivateChat");
		// 1 marks an incoming message, keyed by the sender's id.
		ChatManager.instance.ReceiveChat(1, senduserid, chatmsg);
		if (UIChatBroad.instance != null)
			UIChatBroad.instance.AddOneChat(senduserid, false, chatmsg,sendrolename);
		// The house note is raised whether or not the chat window showed the message.
		if (UIHouse.instance != null)
			UIHouse.instance.HasOneChatNoteShow();
		
	}
	
	///<summary>
	///向指定人传播聊天内容（rolename） 
	///当欲发出聊天内容的用户，成功发送后，会返回OnPrivateChatOK；当有收到聊天内容的用户，会返回OnHaveOnePrivateChat
	///targetrolename 聊天目标用户的role名称 msg 聊天内容
	///</summary>
	public void On_RS2C_PrivateChatByRoleNameOK(int targetuserid, string targetrolename, string chatmsg, int sessionID)
	{
		Debug.Log("On_RS2C_PrivateChatByRoleNameOK");
		// Unlike the uid variant, only ChatManager is updated; the chat window is not touched.
		ChatManager.instance.ReceiveChat(0, targetuserid, chatmsg);
	}
	
	///<summary>
	///向指定人传播聊天内容（rolename） 
	///当欲发出聊天内容的用户，成功发送后
	///targetrolename 聊天目标用户的role名称 msg 聊天内容
	///</summary>
	public void On_RS2C_PrivateChatByRoleNameFail(PtKeyValueInfo errinfo, string targetrolename, string chatmsg, int sessionID)
	{
		Debug.Log("On_RS2C_PrivateChatByRoleNameFail");
	}
	
	///< summary>
	///默认传播一个聊天内容至用户，这个服务器主动发起的
	///senduserid 发送用户id、 sendrolename 发送用户的role名称、 msg 聊天内容
	///</summary>
	public void On_RS2C_HaveOnePrivateChatByRoleName(int senduserid, string sendrolename, string chatmsg, int sessionID)
	{
		Debug.Log("On_RS2C_HaveOnePrivateChatByRoleName");
		// Only ChatManager records the incoming message; no window line or house note is raised.
		ChatManager.instance.ReceiveChat(1, senduserid, chatmsg);
	}
	
}
