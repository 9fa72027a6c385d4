/*
 * Encodes and decodes chat messages between client and server: world chat, private chat by user
 * id, and private chat by role name. ReceiveRequest.Parse reads a short code, runs the matching
 * __parse_ method, and that method reads the fields in a fixed order and forwards them with the
 * session id to one IReceiveRequest method. SendCallback builds a request by writing a
 * ClientCallback.id code and then its arguments into a VirtualWorld.InStream. Each side must read
 * fields in the order the other wrote them.
 */
namespace protocol.ChatProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_RS2C_WorldChatOK = METHODS.ID_RS2C_WorldChatOK,
		IDE_RS2C_WorldChatFail = METHODS.ID_RS2C_WorldChatFail,
		IDE_RS2C_HaveOneWorldChat = METHODS.ID_RS2C_HaveOneWorldChat,
		IDE_RS2C_PrivateChatOK = METHODS.ID_RS2C_PrivateChatOK,
		IDE_RS2C_PrivateChatFail = METHODS.ID_RS2C_PrivateChatFail,
		IDE_RS2C_HaveOnePrivateChat = METHODS.ID_RS2C_HaveOnePrivateChat,
		IDE_RS2C_PrivateChatByRoleNameOK = METHODS.ID_RS2C_PrivateChatByRoleNameOK,
		IDE_RS2C_PrivateChatByRoleNameFail = METHODS.ID_RS2C_PrivateChatByRoleNameFail,
		IDE_RS2C_HaveOnePrivateChatByRoleName = METHODS.ID_RS2C_HaveOnePrivateChatByRoleName,
	}

	/// <summary>
	/// One method per code in id, called by Parse after the message's fields are read. OK and Fail
	/// carry the chat text back, and HaveOne methods carry a sender's id, role name and text.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_RS2C_WorldChatOK(string chatmsg, int sessionID);
		void On_RS2C_WorldChatFail(PtKeyValueInfo errinfo, string chatmsg, int sessionID);
		/// <summary>
		/// World and private incoming messages have the same parameters; only the code tells them
		/// apart.
		/// </summary>
		void On_RS2C_HaveOneWorldChat(int senduserid, string sendrolename, string chatmsg, int sessionID);
		void On_RS2C_PrivateChatOK(int targetuserid, string targetrolename, string chatmsg, int sessionID);
		void On_RS2C_PrivateChatFail(PtKeyValueInfo errinfo, int targetuserid, string chatmsg, int sessionID);
		void On_RS2C_HaveOnePrivateChat(int senduserid, string sendrolename, string chatmsg, int sessionID);
		void On_RS2C_PrivateChatByRoleNameOK(int targetuserid, string targetrolename, string chatmsg, int sessionID);
		void On_RS2C_PrivateChatByRoleNameFail(PtKeyValueInfo errinfo, string targetrolename, string chatmsg, int sessionID);
		void On_RS2C_HaveOnePrivateChatByRoleName(int senduserid, string sendrolename, string chatmsg, int sessionID);
	}
}

namespace protocol.ChatProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// RS2C_WorldChatOK
public static void __parse_RS2C_WorldChatOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// WorldChatOK has a single field, the chat text.
	string chatmsg = os.ReadString();
	
	receiver.On_RS2C_WorldChatOK(chatmsg, sessionID);
}
// RS2C_WorldChatFail
public static void __parse_RS2C_WorldChatFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	// Fail messages read errinfo before anything else, as the other Fail parsers in this class do.
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	string chatmsg = os.ReadString();
	
	receiver.On_RS2C_WorldChatFail(errinfo, chatmsg, sessionID);
}
// RS2C_HaveOneWorldChat
public static void __parse_RS2C_HaveOneWorldChat(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Layout shared by the three HaveOne messages: int sender id, role name, then text.
	int senduserid = os.ReadInt();
	string sendrolename = os.ReadString();
	string chatmsg = os.ReadString();
	
	receiver.On_RS2C_HaveOneWorldChat(senduserid, sendrolename, chatmsg, sessionID);
}
// RS2C_PrivateChatOK
public static void __parse_RS2C_PrivateChatOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int targetuserid = os.ReadInt();
	string targetrolename = os.ReadString();
	string chatmsg = os.ReadString();
	
	receiver.On_RS2C_PrivateChatOK(targetuserid, targetrolename, chatmsg, sessionID);
}
// RS2C_PrivateChatFail
public static void __parse_RS2C_PrivateChatFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// A failed private chat names its target by an int id; the by-role-name failure reads a role
	// name string in this position instead.
	int targetuserid = os.ReadInt();
	string chatmsg = os.ReadString();
	
	receiver.On_RS2C_PrivateChatFail(errinfo, targetuserid, chatmsg, sessionID);
}
// RS2C_HaveOnePrivateChat
public static void __parse_RS2C_HaveOnePrivateChat(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int senduserid = os.ReadInt();
	string sendrolename = os.ReadString();
	string chatmsg = os.ReadString();
	
	receiver.On_RS2C_HaveOnePrivateChat(senduserid, sendrolename, chatmsg, sessionID);
}
// RS2C_PrivateChatByRoleNameOK
public static void __parse_RS2C_PrivateChatByRoleNameOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Both OK variants return the target's id and role name, even when the request named the
	// target only one way.
	int targetuserid = os.ReadInt();
	string targetrolename = os.ReadString();
	string chatmsg = os.ReadString();
	
	receiver.On_RS2C_PrivateChatByRoleNameOK(targetuserid, targetrolename, chatmsg, sessionID);
}
// RS2C_PrivateChatByRoleNameFail
public static void __parse_RS2C_PrivateChatByRoleNameFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// errinfo, targetrolename, chatmsg: the target is a string here, not an int.
	string targetrolename = os.ReadString();
	string chatmsg = os.ReadString();
	
	receiver.On_RS2C_PrivateChatByRoleNameFail(errinfo, targetrolename, chatmsg, sessionID);
}
// RS2C_HaveOnePrivateChatByRoleName
public static void __parse_RS2C_HaveOnePrivateChatByRoleName(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int senduserid = os.ReadInt();
	string sendrolename = os.ReadString();
	string chatmsg = os.ReadString();
	
	receiver.On_RS2C_HaveOnePrivateChatByRoleName(senduserid, sendrolename, chatmsg, sessionID);
}
		/// <summary>
		/// Decodes one message. It returns true after a known code's parser has called its receiver
		/// method, and false for an unknown code, without calling the receiver or reading further.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			// The code is the first field; the stream passed to each parser stands just past it.
			command = os.ReadShort();
			{
				switch (command)
				{
					// RS2C_WorldChatOK
					case (short)id.IDE_RS2C_WorldChatOK:
						__parse_RS2C_WorldChatOK(receiver, os, sessionID);
						return true;
					// RS2C_WorldChatFail
					case (short)id.IDE_RS2C_WorldChatFail:
						__parse_RS2C_WorldChatFail(receiver, os, sessionID);
						return true;
					// RS2C_HaveOneWorldChat
					case (short)id.IDE_RS2C_HaveOneWorldChat:
						__parse_RS2C_HaveOneWorldChat(receiver, os, sessionID);
						return true;
					// RS2C_PrivateChatOK
					case (short)id.IDE_RS2C_PrivateChatOK:
						__parse_RS2C_PrivateChatOK(receiver, os, sessionID);
						return true;
					// RS2C_PrivateChatFail
					case (short)id.IDE_RS2C_PrivateChatFail:
						__parse_RS2C_PrivateChatFail(receiver, os, sessionID);
						return true;
					// RS2C_HaveOnePrivateChat
					case (short)id.IDE_RS2C_HaveOnePrivateChat:
						__parse_RS2C_HaveOnePrivateChat(receiver, os, sessionID);
						return true;
					// RS2C_PrivateChatByRoleNameOK
					case (short)id.IDE_RS2C_PrivateChatByRoleNameOK:
						__parse_RS2C_PrivateChatByRoleNameOK(receiver, os, sessionID);
						return true;
					// RS2C_PrivateChatByRoleNameFail
					case (short)id.IDE_RS2C_PrivateChatByRoleNameFail:
						__parse_RS2C_PrivateChatByRoleNameFail(receiver, os, sessionID);
						return true;
					// RS2C_HaveOnePrivateChatByRoleName
					case (short)id.IDE_RS2C_HaveOnePrivateChatByRoleName:
						__parse_RS2C_HaveOnePrivateChatByRoleName(receiver, os, sessionID);
						return true;
				}
			}
			// Only unrecognised codes reach this point.
			return false;
		}
}
}

namespace protocol.ChatProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Request codes written first by SendCallback methods.
		/// </summary>
		IDE_C2RS_WorldChat = METHODS.ID_C2RS_WorldChat,
		IDE_C2RS_PrivateChat = METHODS.ID_C2RS_PrivateChat,
		IDE_C2RS_PrivateChatByRoleName = METHODS.ID_C2RS_PrivateChatByRoleName,
	}

	public class SendCallback
	{
// C2RS_PrivateChat
public static byte[] C2RS_PrivateChat(int targetuserid, string chatmsg)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2RS_PrivateChat);
	// C2RS_PrivateChat(7, "hi") writes the PrivateChat code, then the int 7, then "hi";
	// targetuserid is an int here, as in the PrivateChatOK and PrivateChatFail messages.
	os.WriteInt(targetuserid);
	os.WriteString(chatmsg);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
