// The layouts in this file are this project's proposal: no parser for these messages survives.
// Replies carry the fields proposed in net.md (section 6); a Fail reply carries the error info
// followed by the request fields, as in the surviving protos.

namespace protocol.MessageProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_BS2C_HasUnreadMessage = METHODS.ID_BS2C_HasUnreadMessage,
		IDE_BS2C_HasReceiveOneMessage = METHODS.ID_BS2C_HasReceiveOneMessage,
	}

	public interface IReceiveRequest
	{
		void On_BS2C_HasUnreadMessage(int sessionID);
		void On_BS2C_HasReceiveOneMessage(long messageid, string sendrolename, int sessionID);
	}
}

namespace protocol.MessageProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// BS2C_HasUnreadMessage
public static void __parse_BS2C_HasUnreadMessage(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	
	receiver.On_BS2C_HasUnreadMessage(sessionID);
}
// BS2C_HasReceiveOneMessage
public static void __parse_BS2C_HasReceiveOneMessage(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	long messageid = os.ReadLong();
	string sendrolename = os.ReadString();
	
	receiver.On_BS2C_HasReceiveOneMessage(messageid, sendrolename, sessionID);
}
		/// <summary>
		/// Returns false for ids outside this protocol so other parsers can be tried.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			command = os.ReadShort();
			{
				switch (command)
				{
					// BS2C_HasUnreadMessage
					case (short)id.IDE_BS2C_HasUnreadMessage:
						__parse_BS2C_HasUnreadMessage(receiver, os, sessionID);
						return true;
					// BS2C_HasReceiveOneMessage
					case (short)id.IDE_BS2C_HasReceiveOneMessage:
						__parse_BS2C_HasReceiveOneMessage(receiver, os, sessionID);
						return true;
				}
			}
			return false;
		}
}
}

namespace protocol.MessageProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_C2BS_GetMyMessageList = METHODS.ID_C2BS_GetMyMessageList,
		IDE_C2BS_SendMessage = METHODS.ID_C2BS_SendMessage,
		IDE_C2BS_DelMessage = METHODS.ID_C2BS_DelMessage,
		IDE_C2BS_ReadMessage = METHODS.ID_C2BS_ReadMessage,
	}

	public class SendCallback
	{
	
	}// end class SendCallback
}// end namespace protocol
