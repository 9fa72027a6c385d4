// The layouts in this file are this project's proposal: no parser for these messages survives.
// Replies carry the fields proposed in net.md (section 6); a Fail reply carries the error info
// followed by the request fields, as in the surviving protos.

namespace protocol.SearchProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_RS2C_SearchPlayerOK = METHODS.ID_RS2C_SearchPlayerOK,
		IDE_RS2C_SearchPlayerFail = METHODS.ID_RS2C_SearchPlayerFail,
		IDE_RS2C_GetOnlinePlayerListOK = METHODS.ID_RS2C_GetOnlinePlayerListOK,
		IDE_RS2C_GetOnlineNonfriendsListOK = METHODS.ID_RS2C_GetOnlineNonfriendsListOK,
	}

	public interface IReceiveRequest
	{
		void On_RS2C_SearchPlayerOK(string text, PtSearchedUserList list, int sessionID);
		void On_RS2C_SearchPlayerFail(PtKeyValueInfo errinfo, string text, int sessionID);
		void On_RS2C_GetOnlinePlayerListOK(int lastuserid, byte flag, PtOnlineUserList list, byte cangetup, byte cangetdown, int sessionID);
		void On_RS2C_GetOnlineNonfriendsListOK(int lastuserid, byte flag, PtOnlineUserList list, byte cangetup, byte cangetdown, int sessionID);
	}
}

namespace protocol.SearchProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// RS2C_SearchPlayerOK
public static void __parse_RS2C_SearchPlayerOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	string text = os.ReadString();
	PtSearchedUserList list;
	METHODS.PtSearchedUserList_Read( os, out list );
	
	receiver.On_RS2C_SearchPlayerOK(text, list, sessionID);
}
// RS2C_SearchPlayerFail
public static void __parse_RS2C_SearchPlayerFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	string text = os.ReadString();
	
	receiver.On_RS2C_SearchPlayerFail(errinfo, text, sessionID);
}
// RS2C_GetOnlinePlayerListOK
public static void __parse_RS2C_GetOnlinePlayerListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int lastuserid = os.ReadInt();
	byte flag = os.ReadByte();
	PtOnlineUserList list;
	METHODS.PtOnlineUserList_Read( os, out list );
	byte cangetup = os.ReadByte();
	byte cangetdown = os.ReadByte();
	
	receiver.On_RS2C_GetOnlinePlayerListOK(lastuserid, flag, list, cangetup, cangetdown, sessionID);
}
// RS2C_GetOnlineNonfriendsListOK
public static void __parse_RS2C_GetOnlineNonfriendsListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int lastuserid = os.ReadInt();
	byte flag = os.ReadByte();
	PtOnlineUserList list;
	METHODS.PtOnlineUserList_Read( os, out list );
	byte cangetup = os.ReadByte();
	byte cangetdown = os.ReadByte();
	
	receiver.On_RS2C_GetOnlineNonfriendsListOK(lastuserid, flag, list, cangetup, cangetdown, sessionID);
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
					// RS2C_SearchPlayerOK
					case (short)id.IDE_RS2C_SearchPlayerOK:
						__parse_RS2C_SearchPlayerOK(receiver, os, sessionID);
						return true;
					// RS2C_SearchPlayerFail
					case (short)id.IDE_RS2C_SearchPlayerFail:
						__parse_RS2C_SearchPlayerFail(receiver, os, sessionID);
						return true;
					// RS2C_GetOnlinePlayerListOK
					case (short)id.IDE_RS2C_GetOnlinePlayerListOK:
						__parse_RS2C_GetOnlinePlayerListOK(receiver, os, sessionID);
						return true;
					// RS2C_GetOnlineNonfriendsListOK
					case (short)id.IDE_RS2C_GetOnlineNonfriendsListOK:
						__parse_RS2C_GetOnlineNonfriendsListOK(receiver, os, sessionID);
						return true;
				}
			}
			return false;
		}
}
}

namespace protocol.SearchProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_C2RS_SearchPlayer = METHODS.ID_C2RS_SearchPlayer,
		IDE_C2RS_GetOnlinePlayerList = METHODS.ID_C2RS_GetOnlinePlayerList,
		IDE_C2RS_GetOnlineNonfriendsList = METHODS.ID_C2RS_GetOnlineNonfriendsList,
		IDE_C2RS_LbsSearch = METHODS.ID_C2RS_LbsSearch,
	}

	public class SendCallback
	{
// C2RS_GetOnlineNonfriendsList
public static byte[] C2RS_GetOnlineNonfriendsList(int lastuserid, byte flag)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2RS_GetOnlineNonfriendsList);
	os.WriteInt(lastuserid);
	os.WriteByte(flag);
	
	return os.GetByteStream();
}
// C2RS_GetOnlinePlayerList
public static byte[] C2RS_GetOnlinePlayerList(int lastuserid, byte flag)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2RS_GetOnlinePlayerList);
	os.WriteInt(lastuserid);
	os.WriteByte(flag);
	
	return os.GetByteStream();
}
// C2RS_SearchPlayer
public static byte[] C2RS_SearchPlayer(string text)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2RS_SearchPlayer);
	os.WriteString(text);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
