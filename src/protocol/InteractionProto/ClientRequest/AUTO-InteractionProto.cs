/*
 * Encodes and decodes the movement, visiting and user-data messages. ReceiveRequest.Parse reads a
 * short command code and picks the matching __parse_ method, which reads the remaining fields from
 * the same stream and calls one IReceiveRequest callback with them and the session id.
 * SendCallback builds outgoing requests, each starting with its own command code. Several Fail
 * replies echo the request's arguments in the request's order. Successful visits and user-data
 * requests are answered with separate Send1, Send3 and SendOver messages, each carrying a
 * loadguid.
 */
namespace protocol.InteractionProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_LS2C_GoParkFail = METHODS.ID_LS2C_GoParkFail,
		IDE_LS2C_GoParkOK = METHODS.ID_LS2C_GoParkOK,
		IDE_LS2C_GoHomeFail = METHODS.ID_LS2C_GoHomeFail,
		IDE_LS2C_GoHomeOK = METHODS.ID_LS2C_GoHomeOK,
		IDE_LS2C_WalkDogFail = METHODS.ID_LS2C_WalkDogFail,
		IDE_LS2C_WalkDogOK = METHODS.ID_LS2C_WalkDogOK,
		IDE_LS2C_VisitFriendFail = METHODS.ID_LS2C_VisitFriendFail,
		IDE_LS2C_EndVisitFriendFail = METHODS.ID_LS2C_EndVisitFriendFail,
		IDE_LS2C_EndVisitFriendOK = METHODS.ID_LS2C_EndVisitFriendOK,
		/// <summary>
		/// Send1 carries a PtCntUserRoleInfo, Send3 a byte orderid plus a PtCntUserDogList, and
		/// SendOver the remaining scalar fields; Parse handles each one on its own, so relating
		/// them through loadguid is up to the receiver.
		/// </summary>
		IDE_LS2C_VisitFriendOK_Send1 = METHODS.ID_LS2C_VisitFriendOK_Send1,
		IDE_LS2C_VisitFriendOK_Send3 = METHODS.ID_LS2C_VisitFriendOK_Send3,
		IDE_LS2C_VisitFriendOK_SendOver = METHODS.ID_LS2C_VisitFriendOK_SendOver,
		IDE_LS2C_RequestSomeUserDataFail = METHODS.ID_LS2C_RequestSomeUserDataFail,
		IDE_LS2C_RequestSomeUserDataOK_Send1 = METHODS.ID_LS2C_RequestSomeUserDataOK_Send1,
		IDE_LS2C_RequestSomeUserDataOK_Send3 = METHODS.ID_LS2C_RequestSomeUserDataOK_Send3,
		IDE_LS2C_RequestSomeUserDataOK_SendOver = METHODS.ID_LS2C_RequestSomeUserDataOK_SendOver,
	}

	public interface IReceiveRequest
	{
		void On_LS2C_GoParkFail(PtKeyValueInfo errinfo, int followuserdogid, int sessionID);
		/// <summary>
		/// GoParkOK, GoHomeOK, WalkDogOK and EndVisitFriendOK share one field list (actState,
		/// currUserDogID, visitedUserID, isReturnVisit), so one handler body can serve all four;
		/// changing that layout means changing all four parsers.
		/// </summary>
		void On_LS2C_GoParkOK(EnumRoleActState actState, int currUserDogID, int visitedUserID, byte isReturnVisit, int sessionID);
		void On_LS2C_GoHomeFail(PtKeyValueInfo errinfo, int sessionID);
		void On_LS2C_GoHomeOK(EnumRoleActState actState, int currUserDogID, int visitedUserID, byte isReturnVisit, int sessionID);
		void On_LS2C_WalkDogFail(PtKeyValueInfo errinfo, int followuserdogid, int sessionID);
		void On_LS2C_WalkDogOK(EnumRoleActState actState, int currUserDogID, int visitedUserID, byte isReturnVisit, int sessionID);
		/// <summary>
		/// VisitFriendFail repeats the four C2LS_VisitFriend arguments after the error info, which
		/// lets the receiver tell which visit failed without keeping its own record.
		/// </summary>
		void On_LS2C_VisitFriendFail(PtKeyValueInfo errinfo, int followuserdogid, int visiteduserid, byte isreturnvisit, short forcommentid, int sessionID);
		void On_LS2C_EndVisitFriendFail(PtKeyValueInfo errinfo, int sessionID);
		void On_LS2C_EndVisitFriendOK(EnumRoleActState actState, int currUserDogID, int visitedUserID, byte isReturnVisit, int sessionID);
		void On_LS2C_VisitFriendOK_Send1(int visiteduserid, int loadguid, PtCntUserRoleInfo userrole, int sessionID);
		void On_LS2C_VisitFriendOK_Send3(int visiteduserid, int loadguid, byte orderid, PtCntUserDogList doglist, int sessionID);
		void On_LS2C_VisitFriendOK_SendOver(int followuserdogid, int visiteduserid, byte isreturnvisit, short forcommentid, int loadguid, byte todayCopulationTimes, byte todayMateCopulationTimes, int sessionID);
		void On_LS2C_RequestSomeUserDataFail(PtKeyValueInfo errinfo, string requestfor, PtIntList targetuserlist, int sessionID);
		void On_LS2C_RequestSomeUserDataOK_Send1(int targetuserid, int loadguid, PtCntUserRoleInfo targetuserrole, int sessionID);
		void On_LS2C_RequestSomeUserDataOK_Send3(int targetuserid, int loadguid, byte orderid, PtCntUserDogList targetdoglist, int sessionID);
		void On_LS2C_RequestSomeUserDataOK_SendOver(int targetuserid, int loadguid, string requestfor, int sessionID);
	}
}

namespace protocol.InteractionProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// LS2C_GoParkFail
public static void __parse_LS2C_GoParkFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	// GoParkFail reads the error info first, then the followuserdogid that C2LS_GoPark sent.
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int followuserdogid = os.ReadInt();
	
	receiver.On_LS2C_GoParkFail(errinfo, followuserdogid, sessionID);
}
// LS2C_GoParkOK
public static void __parse_LS2C_GoParkOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	EnumRoleActState actState;
	// actState is not a primitive, so it is read through METHODS.EnumRoleActState_Read rather than
	// an os.Read call; its wire form is whatever that helper reads.
	METHODS.EnumRoleActState_Read( os, out actState );
	int currUserDogID = os.ReadInt();
	int visitedUserID = os.ReadInt();
	// isReturnVisit stays a byte, like the isreturnvisit argument of C2LS_VisitFriend, and is not
	// turned into a bool.
	byte isReturnVisit = os.ReadByte();
	
	receiver.On_LS2C_GoParkOK(actState, currUserDogID, visitedUserID, isReturnVisit, sessionID);
}
// LS2C_GoHomeFail
public static void __parse_LS2C_GoHomeFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	// GoHomeFail carries only the error info, matching C2LS_GoHome, which sends no arguments.
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	
	receiver.On_LS2C_GoHomeFail(errinfo, sessionID);
}
// LS2C_GoHomeOK
public static void __parse_LS2C_GoHomeOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	EnumRoleActState actState;
	METHODS.EnumRoleActState_Read( os, out actState );
	int currUserDogID = os.ReadInt();
	int visitedUserID = os.ReadInt();
	byte isReturnVisit = os.ReadByte();
	
	receiver.On_LS2C_GoHomeOK(actState, currUserDogID, visitedUserID, isReturnVisit, sessionID);
}
// LS2C_WalkDogFail
public static void __parse_LS2C_WalkDogFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// Same layout as GoParkFail: error info, then the followuserdogid passed to C2LS_WalkDog.
	int followuserdogid = os.ReadInt();
	
	receiver.On_LS2C_WalkDogFail(errinfo, followuserdogid, sessionID);
}
// LS2C_WalkDogOK
public static void __parse_LS2C_WalkDogOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	EnumRoleActState actState;
	METHODS.EnumRoleActState_Read( os, out actState );
	int currUserDogID = os.ReadInt();
	int visitedUserID = os.ReadInt();
	byte isReturnVisit = os.ReadByte();
	
	receiver.On_LS2C_WalkDogOK(actState, currUserDogID, visitedUserID, isReturnVisit, sessionID);
}
// LS2C_VisitFriendFail
public static void __parse_LS2C_VisitFriendFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// Read in the order C2LS_VisitFriend writes them: two ints, a byte, then a short for
	// forcommentid.
	int followuserdogid = os.ReadInt();
	int visiteduserid = os.ReadInt();
	byte isreturnvisit = os.ReadByte();
	short forcommentid = os.ReadShort();
	
	receiver.On_LS2C_VisitFriendFail(errinfo, followuserdogid, visiteduserid, isreturnvisit, forcommentid, sessionID);
}
// LS2C_EndVisitFriendFail
public static void __parse_LS2C_EndVisitFriendFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	
	receiver.On_LS2C_EndVisitFriendFail(errinfo, sessionID);
}
// LS2C_EndVisitFriendOK
public static void __parse_LS2C_EndVisitFriendOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	EnumRoleActState actState;
	METHODS.EnumRoleActState_Read( os, out actState );
	int currUserDogID = os.ReadInt();
	int visitedUserID = os.ReadInt();
	byte isReturnVisit = os.ReadByte();
	
	receiver.On_LS2C_EndVisitFriendOK(actState, currUserDogID, visitedUserID, isReturnVisit, sessionID);
}
// LS2C_VisitFriendOK_Send1
public static void __parse_LS2C_VisitFriendOK_Send1(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int visiteduserid = os.ReadInt();
	// loadguid follows the user id in Send1 and Send3 but comes after forcommentid in SendOver, so
	// the three parsers cannot share one reading routine.
	int loadguid = os.ReadInt();
	PtCntUserRoleInfo userrole;
	METHODS.PtCntUserRoleInfo_Read( os, out userrole );
	
	receiver.On_LS2C_VisitFriendOK_Send1(visiteduserid, loadguid, userrole, sessionID);
}
// LS2C_VisitFriendOK_Send3
public static void __parse_LS2C_VisitFriendOK_Send3(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int visiteduserid = os.ReadInt();
	int loadguid = os.ReadInt();
	// orderid is a single byte read ahead of the dog list; the list is a short count plus that
	// many entries, read by PtCntUserDogList_Read.
	byte orderid = os.ReadByte();
	PtCntUserDogList doglist;
	METHODS.PtCntUserDogList_Read( os, out doglist );
	
	receiver.On_LS2C_VisitFriendOK_Send3(visiteduserid, loadguid, orderid, doglist, sessionID);
}
// LS2C_VisitFriendOK_SendOver
public static void __parse_LS2C_VisitFriendOK_SendOver(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int followuserdogid = os.ReadInt();
	int visiteduserid = os.ReadInt();
	byte isreturnvisit = os.ReadByte();
	short forcommentid = os.ReadShort();
	int loadguid = os.ReadInt();
	// The two daily counters are single bytes read last, after loadguid; Send1 and Send3 do not
	// carry them.
	byte todayCopulationTimes = os.ReadByte();
	byte todayMateCopulationTimes = os.ReadByte();
	
	receiver.On_LS2C_VisitFriendOK_SendOver(followuserdogid, visiteduserid, isreturnvisit, forcommentid, loadguid, todayCopulationTimes, todayMateCopulationTimes, sessionID);
}
// LS2C_RequestSomeUserDataFail
public static void __parse_LS2C_RequestSomeUserDataFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// requestfor and targetuserlist come back after the error info in the order
	// C2LS_RequestSomeUserData writes them, string before list.
	string requestfor = os.ReadString();
	PtIntList targetuserlist;
	METHODS.PtIntList_Read( os, out targetuserlist );
	
	receiver.On_LS2C_RequestSomeUserDataFail(errinfo, requestfor, targetuserlist, sessionID);
}
// LS2C_RequestSomeUserDataOK_Send1
public static void __parse_LS2C_RequestSomeUserDataOK_Send1(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int targetuserid = os.ReadInt();
	int loadguid = os.ReadInt();
	PtCntUserRoleInfo targetuserrole;
	// The RequestSomeUserDataOK Send1 and Send3 messages mirror the VisitFriendOK ones field for
	// field, with targetuserid in place of visiteduserid, and use the same role and dog-list
	// readers.
	METHODS.PtCntUserRoleInfo_Read( os, out targetuserrole );
	
	receiver.On_LS2C_RequestSomeUserDataOK_Send1(targetuserid, loadguid, targetuserrole, sessionID);
}
// LS2C_RequestSomeUserDataOK_Send3
public static void __parse_LS2C_RequestSomeUserDataOK_Send3(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int targetuserid = os.ReadInt();
	int loadguid = os.ReadInt();
	byte orderid = os.ReadByte();
	PtCntUserDogList targetdoglist;
	METHODS.PtCntUserDogList_Read( os, out targetdoglist );
	
	receiver.On_LS2C_RequestSomeUserDataOK_Send3(targetuserid, loadguid, orderid, targetdoglist, sessionID);
}
// LS2C_RequestSomeUserDataOK_SendOver
public static void __parse_LS2C_RequestSomeUserDataOK_SendOver(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int targetuserid = os.ReadInt();
	int loadguid = os.ReadInt();
	// SendOver ends with a string, like the requestfor argument of the request.
	string requestfor = os.ReadString();
	
	receiver.On_LS2C_RequestSomeUserDataOK_SendOver(targetuserid, loadguid, requestfor, sessionID);
}
		/// <summary>
		/// Same dispatch as GatherProto's Parse: one ReadShort for the code, one case per server
		/// code, true after the handler runs, and false with no callback for an unknown code.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			command = os.ReadShort();
			{
				switch (command)
				{
					// LS2C_GoParkFail
					case (short)id.IDE_LS2C_GoParkFail:
						__parse_LS2C_GoParkFail(receiver, os, sessionID);
						return true;
					// LS2C_GoParkOK
					case (short)id.IDE_LS2C_GoParkOK:
						__parse_LS2C_GoParkOK(receiver, os, sessionID);
						return true;
					// LS2C_GoHomeFail
					case (short)id.IDE_LS2C_GoHomeFail:
						__parse_LS2C_GoHomeFail(receiver, os, sessionID);
						return true;
					// LS2C_GoHomeOK
					case (short)id.IDE_LS2C_GoHomeOK:
						__parse_LS2C_GoHomeOK(receiver, os, sessionID);
						return true;
					// LS2C_WalkDogFail
					case (short)id.IDE_LS2C_WalkDogFail:
						__parse_LS2C_WalkDogFail(receiver, os, sessionID);
						return true;
					// LS2C_WalkDogOK
					case (short)id.IDE_LS2C_WalkDogOK:
						__parse_LS2C_WalkDogOK(receiver, os, sessionID);
						return true;
					// LS2C_VisitFriendFail
					case (short)id.IDE_LS2C_VisitFriendFail:
						__parse_LS2C_VisitFriendFail(receiver, os, sessionID);
						return true;
					// LS2C_EndVisitFriendFail
					case (short)id.IDE_LS2C_EndVisitFriendFail:
						__parse_LS2C_EndVisitFriendFail(receiver, os, sessionID);
						return true;
					// LS2C_EndVisitFriendOK
					case (short)id.IDE_LS2C_EndVisitFriendOK:
						__parse_LS2C_EndVisitFriendOK(receiver, os, sessionID);
						return true;
					// LS2C_VisitFriendOK_Send1
					case (short)id.IDE_LS2C_VisitFriendOK_Send1:
						__parse_LS2C_VisitFriendOK_Send1(receiver, os, sessionID);
						return true;
					// LS2C_VisitFriendOK_Send3
					case (short)id.IDE_LS2C_VisitFriendOK_Send3:
						__parse_LS2C_VisitFriendOK_Send3(receiver, os, sessionID);
						return true;
					// LS2C_VisitFriendOK_SendOver
					case (short)id.IDE_LS2C_VisitFriendOK_SendOver:
						__parse_LS2C_VisitFriendOK_SendOver(receiver, os, sessionID);
						return true;
					// LS2C_RequestSomeUserDataFail
					case (short)id.IDE_LS2C_RequestSomeUserDataFail:
						__parse_LS2C_RequestSomeUserDataFail(receiver, os, sessionID);
						return true;
					// LS2C_RequestSomeUserDataOK_Send1
					case (short)id.IDE_LS2C_RequestSomeUserDataOK_Send1:
						__parse_LS2C_RequestSomeUserDataOK_Send1(receiver, os, sessionID);
						return true;
					// LS2C_RequestSomeUserDataOK_Send3
					case (short)id.IDE_LS2C_RequestSomeUserDataOK_Send3:
						__parse_LS2C_RequestSomeUserDataOK_Send3(receiver, os, sessionID);
						return true;
					// LS2C_RequestSomeUserDataOK_SendOver
					case (short)id.IDE_LS2C_RequestSomeUserDataOK_SendOver:
						__parse_LS2C_RequestSomeUserDataOK_SendOver(receiver, os, sessionID);
						return true;
				}
			}
			return false;
		}
}
}

namespace protocol.InteractionProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_C2LS_GoHome = METHODS.ID_C2LS_GoHome,
		IDE_C2LS_WalkDog = METHODS.ID_C2LS_WalkDog,
		IDE_C2LS_GoPark = METHODS.ID_C2LS_GoPark,
		IDE_C2LS_EndVisitFriend = METHODS.ID_C2LS_EndVisitFriend,
		IDE_C2LS_VisitFriend = METHODS.ID_C2LS_VisitFriend,
		IDE_C2LS_RequestSomeUserData = METHODS.ID_C2LS_RequestSomeUserData,
	}

	public class SendCallback
	{
// C2LS_GoHome
public static byte[] C2LS_GoHome()
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// GoHome has no arguments, so the message is only the command code.
	os.WriteShort((short)id.IDE_C2LS_GoHome);
	
	return os.GetByteStream();
}
// C2LS_GoPark
public static byte[] C2LS_GoPark(int followuserdogid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_GoPark);
	os.WriteInt(followuserdogid);
	
	return os.GetByteStream();
}
// C2LS_RequestSomeUserData
public static byte[] C2LS_RequestSomeUserData(string requestfor, PtIntList targetuserlist)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_RequestSomeUserData);
	// The string goes first and the PtIntList after it through METHODS.PtIntList_Write;
	// RequestSomeUserDataFail reads them back in that order.
	os.WriteString(requestfor);
	METHODS.PtIntList_Write( os, targetuserlist );
	
	return os.GetByteStream();
}
// C2LS_VisitFriend
public static byte[] C2LS_VisitFriend(int followuserdogid, int visiteduserid, byte isreturnvisit, short forcommentid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_VisitFriend);
	// Argument order fixes the wire order: two ints, a byte, a short. VisitFriendFail and
	// VisitFriendOK_SendOver read them back in the same sequence.
	os.WriteInt(followuserdogid);
	os.WriteInt(visiteduserid);
	os.WriteByte(isreturnvisit);
	os.WriteShort(forcommentid);
	
	return os.GetByteStream();
}
// C2LS_WalkDog
public static byte[] C2LS_WalkDog(int followuserdogid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_WalkDog);
	// Same bytes as C2LS_GoPark apart from the command code.
	os.WriteInt(followuserdogid);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
