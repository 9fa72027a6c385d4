/*
 * Requests and decodes three families of rankings. Game rankings are keyed by a short gameID and a
 * byte gameMode, user rankings by EnumUserRankType, and street fight rankings by a byte ranktype.
 * Each family has a paged list query, answered with pageno, pagetotal and a list. Each also has a
 * My…RankNo query, answered with myRankNo and one rank record. Parse reads a short command code
 * and passes the rest to one __parse_ method, which reads fields in a fixed order and calls the
 * IReceiveRequest method with the session id.
 */
namespace protocol.RankProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Each OK code has a Fail code for the same query. All come from METHODS constants and
		/// must stay distinct to serve as case labels in Parse.
		/// </summary>
		IDE_RS2C_GetGameRankOK = METHODS.ID_RS2C_GetGameRankOK,
		IDE_RS2C_GetGameRankFail = METHODS.ID_RS2C_GetGameRankFail,
		IDE_RS2C_GetMyGameRankNoOK = METHODS.ID_RS2C_GetMyGameRankNoOK,
		IDE_RS2C_GetMyGameRankNoFail = METHODS.ID_RS2C_GetMyGameRankNoFail,
		IDE_RS2C_GetUserRankOK = METHODS.ID_RS2C_GetUserRankOK,
		IDE_RS2C_GetUserRankFail = METHODS.ID_RS2C_GetUserRankFail,
		IDE_RS2C_GetMyUserRankNoOK = METHODS.ID_RS2C_GetMyUserRankNoOK,
		IDE_RS2C_GetMyUserRankNoFail = METHODS.ID_RS2C_GetMyUserRankNoFail,
		IDE_RS2C_GetStreetFightRankOK = METHODS.ID_RS2C_GetStreetFightRankOK,
		IDE_RS2C_GetStreetFightRankFail = METHODS.ID_RS2C_GetStreetFightRankFail,
		IDE_RS2C_GetMyStreetFightRankNoOK = METHODS.ID_RS2C_GetMyStreetFightRankNoOK,
		IDE_RS2C_GetMyStreetFightRankNoFail = METHODS.ID_RS2C_GetMyStreetFightRankNoFail,
	}

	/// <summary>
	/// Fail callbacks take the error record first and then the key fields of the request they
	/// answer. OK callbacks take those keys without the error record.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_RS2C_GetGameRankOK(short gameID, byte gameMode, int pageno, int pagetotal, PtGameRankList ranklist, int sessionID);
		void On_RS2C_GetGameRankFail(PtKeyValueInfo errinfo, short gameID, byte gameMode, int pageno, int sessionID);
		void On_RS2C_GetMyGameRankNoOK(short gameID, byte gameMode, int myRankNo, PtGameRankInfo myRank, int sessionID);
		void On_RS2C_GetMyGameRankNoFail(PtKeyValueInfo errinfo, short gameID, byte gameMode, int sessionID);
		void On_RS2C_GetUserRankOK(EnumUserRankType ranktype, int pageno, int pagetotal, PtUserRankList ranklist, int sessionID);
		void On_RS2C_GetUserRankFail(PtKeyValueInfo errinfo, EnumUserRankType ranktype, int pageno, int sessionID);
		void On_RS2C_GetMyUserRankNoOK(EnumUserRankType ranktype, int myRankNo, PtUserRankInfo myRank, int sessionID);
		void On_RS2C_GetMyUserRankNoFail(PtKeyValueInfo errinfo, EnumUserRankType ranktype, int sessionID);
		void On_RS2C_GetStreetFightRankOK(byte ranktype, int pageno, int pagetotal, PtStreetFightRankList ranklist, int sessionID);
		void On_RS2C_GetStreetFightRankFail(PtKeyValueInfo errinfo, byte ranktype, int pageno, int sessionID);
		void On_RS2C_GetMyStreetFightRankNoOK(byte ranktype, int myRankNo, PtStreetFightRankInfo myRank, int sessionID);
		void On_RS2C_GetMyStreetFightRankNoFail(PtKeyValueInfo errinfo, byte ranktype, int sessionID);
	}
}

namespace protocol.RankProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// RS2C_GetGameRankOK
public static void __parse_RS2C_GetGameRankOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Reads short, byte, int, int, then the list. Example: C2RS_GetGameRank(gameID, gameMode,
	// pageno) writes short, byte, int; this reply repeats those three and adds pagetotal before
	// the list.
	short gameID = os.ReadShort();
	byte gameMode = os.ReadByte();
	int pageno = os.ReadInt();
	int pagetotal = os.ReadInt();
	PtGameRankList ranklist;
	METHODS.PtGameRankList_Read( os, out ranklist );
	
	receiver.On_RS2C_GetGameRankOK(gameID, gameMode, pageno, pagetotal, ranklist, sessionID);
}
// RS2C_GetGameRankFail
public static void __parse_RS2C_GetGameRankFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// This Fail echoes gameID, gameMode and pageno after the error record, but not pagetotal.
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	short gameID = os.ReadShort();
	byte gameMode = os.ReadByte();
	int pageno = os.ReadInt();
	
	receiver.On_RS2C_GetGameRankFail(errinfo, gameID, gameMode, pageno, sessionID);
}
// RS2C_GetMyGameRankNoOK
public static void __parse_RS2C_GetMyGameRankNoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	short gameID = os.ReadShort();
	byte gameMode = os.ReadByte();
	// myRankNo comes before the full PtGameRankInfo record, and both are passed on unchecked.
	int myRankNo = os.ReadInt();
	PtGameRankInfo myRank;
	METHODS.PtGameRankInfo_Read( os, out myRank );
	
	receiver.On_RS2C_GetMyGameRankNoOK(gameID, gameMode, myRankNo, myRank, sessionID);
}
// RS2C_GetMyGameRankNoFail
public static void __parse_RS2C_GetMyGameRankNoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	short gameID = os.ReadShort();
	byte gameMode = os.ReadByte();
	
	receiver.On_RS2C_GetMyGameRankNoFail(errinfo, gameID, gameMode, sessionID);
}
// RS2C_GetUserRankOK
public static void __parse_RS2C_GetUserRankOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The rank type is read through METHODS.EnumUserRankType_Read rather than a plain ReadByte.
	// That helper decides how it is laid out on the wire, so it must pair with
	// EnumUserRankType_Write on the sending side.
	EnumUserRankType ranktype;
	METHODS.EnumUserRankType_Read( os, out ranktype );
	int pageno = os.ReadInt();
	int pagetotal = os.ReadInt();
	PtUserRankList ranklist;
	METHODS.PtUserRankList_Read( os, out ranklist );
	
	receiver.On_RS2C_GetUserRankOK(ranktype, pageno, pagetotal, ranklist, sessionID);
}
// RS2C_GetUserRankFail
public static void __parse_RS2C_GetUserRankFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// The error record comes first, then the rank type through the same enum helper, then pageno.
	EnumUserRankType ranktype;
	METHODS.EnumUserRankType_Read( os, out ranktype );
	int pageno = os.ReadInt();
	
	receiver.On_RS2C_GetUserRankFail(errinfo, ranktype, pageno, sessionID);
}
// RS2C_GetMyUserRankNoOK
public static void __parse_RS2C_GetMyUserRankNoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	EnumUserRankType ranktype;
	METHODS.EnumUserRankType_Read( os, out ranktype );
	int myRankNo = os.ReadInt();
	PtUserRankInfo myRank;
	METHODS.PtUserRankInfo_Read( os, out myRank );
	
	receiver.On_RS2C_GetMyUserRankNoOK(ranktype, myRankNo, myRank, sessionID);
}
// RS2C_GetMyUserRankNoFail
public static void __parse_RS2C_GetMyUserRankNoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Only the rank type is echoed here, since the matching request carries nothing else.
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	EnumUserRankType ranktype;
	METHODS.EnumUserRankType_Read( os, out ranktype );
	
	receiver.On_RS2C_GetMyUserRankNoFail(errinfo, ranktype, sessionID);
}
// RS2C_GetStreetFightRankOK
public static void __parse_RS2C_GetStreetFightRankOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The street fight ranktype is a plain byte, unlike the user rank type. The two ranktype
	// fields are therefore not interchangeable between families.
	byte ranktype = os.ReadByte();
	int pageno = os.ReadInt();
	int pagetotal = os.ReadInt();
	PtStreetFightRankList ranklist;
	METHODS.PtStreetFightRankList_Read( os, out ranklist );
	
	receiver.On_RS2C_GetStreetFightRankOK(ranktype, pageno, pagetotal, ranklist, sessionID);
}
// RS2C_GetStreetFightRankFail
public static void __parse_RS2C_GetStreetFightRankFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// This Fail echoes the byte ranktype and the int pageno after the error record.
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	byte ranktype = os.ReadByte();
	int pageno = os.ReadInt();
	
	receiver.On_RS2C_GetStreetFightRankFail(errinfo, ranktype, pageno, sessionID);
}
// RS2C_GetMyStreetFightRankNoOK
public static void __parse_RS2C_GetMyStreetFightRankNoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// It has the same shape as the other My…RankNo replies: the key, an int myRankNo, then one
	// info record.
	byte ranktype = os.ReadByte();
	int myRankNo = os.ReadInt();
	PtStreetFightRankInfo myRank;
	METHODS.PtStreetFightRankInfo_Read( os, out myRank );
	
	receiver.On_RS2C_GetMyStreetFightRankNoOK(ranktype, myRankNo, myRank, sessionID);
}
// RS2C_GetMyStreetFightRankNoFail
public static void __parse_RS2C_GetMyStreetFightRankNoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	byte ranktype = os.ReadByte();
	
	receiver.On_RS2C_GetMyStreetFightRankNoFail(errinfo, ranktype, sessionID);
}
		/// <summary>
		/// Each call wraps the array in a new reader. After the command short, the same reader goes
		/// to the handler, so every handler starts at its first field.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			command = os.ReadShort();
			{
				// There are twelve cases, one per server code. Any other value returns false and
				// leaves the receiver uncalled.
				switch (command)
				{
					// RS2C_GetGameRankOK
					case (short)id.IDE_RS2C_GetGameRankOK:
						__parse_RS2C_GetGameRankOK(receiver, os, sessionID);
						return true;
					// RS2C_GetGameRankFail
					case (short)id.IDE_RS2C_GetGameRankFail:
						__parse_RS2C_GetGameRankFail(receiver, os, sessionID);
						return true;
					// RS2C_GetMyGameRankNoOK
					case (short)id.IDE_RS2C_GetMyGameRankNoOK:
						__parse_RS2C_GetMyGameRankNoOK(receiver, os, sessionID);
						return true;
					// RS2C_GetMyGameRankNoFail
					case (short)id.IDE_RS2C_GetMyGameRankNoFail:
						__parse_RS2C_GetMyGameRankNoFail(receiver, os, sessionID);
						return true;
					// RS2C_GetUserRankOK
					case (short)id.IDE_RS2C_GetUserRankOK:
						__parse_RS2C_GetUserRankOK(receiver, os, sessionID);
						return true;
					// RS2C_GetUserRankFail
					case (short)id.IDE_RS2C_GetUserRankFail:
						__parse_RS2C_GetUserRankFail(receiver, os, sessionID);
						return true;
					// RS2C_GetMyUserRankNoOK
					case (short)id.IDE_RS2C_GetMyUserRankNoOK:
						__parse_RS2C_GetMyUserRankNoOK(receiver, os, sessionID);
						return true;
					// RS2C_GetMyUserRankNoFail
					case (short)id.IDE_RS2C_GetMyUserRankNoFail:
						__parse_RS2C_GetMyUserRankNoFail(receiver, os, sessionID);
						return true;
					// RS2C_GetStreetFightRankOK
					case (short)id.IDE_RS2C_GetStreetFightRankOK:
						__parse_RS2C_GetStreetFightRankOK(receiver, os, sessionID);
						return true;
					// RS2C_GetStreetFightRankFail
					case (short)id.IDE_RS2C_GetStreetFightRankFail:
						__parse_RS2C_GetStreetFightRankFail(receiver, os, sessionID);
						return true;
					// RS2C_GetMyStreetFightRankNoOK
					case (short)id.IDE_RS2C_GetMyStreetFightRankNoOK:
						__parse_RS2C_GetMyStreetFightRankNoOK(receiver, os, sessionID);
						return true;
					// RS2C_GetMyStreetFightRankNoFail
					case (short)id.IDE_RS2C_GetMyStreetFightRankNoFail:
						__parse_RS2C_GetMyStreetFightRankNoFail(receiver, os, sessionID);
						return true;
				}
			}
			return false;
		}
}
}

namespace protocol.RankProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// The builders below write one of these as the first short of each request.
		/// </summary>
		IDE_C2RS_GetGameRank = METHODS.ID_C2RS_GetGameRank,
		IDE_C2RS_GetMyGameRankNo = METHODS.ID_C2RS_GetMyGameRankNo,
		IDE_C2RS_GetUserRank = METHODS.ID_C2RS_GetUserRank,
		IDE_C2RS_GetMyUserRankNo = METHODS.ID_C2RS_GetMyUserRankNo,
		IDE_C2RS_GetStreetFightRank = METHODS.ID_C2RS_GetStreetFightRank,
		IDE_C2RS_GetMyStreetFightRankNo = METHODS.ID_C2RS_GetMyStreetFightRankNo,
	}

	public class SendCallback
	{
// C2RS_GetGameRank
public static byte[] C2RS_GetGameRank(short gameID, byte gameMode, int pageno)
{
	// The layout is the code short, then gameID as a short, gameMode as a byte and pageno as an
	// int. These are the three keys the GetGameRank replies repeat.
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2RS_GetGameRank);
	os.WriteShort(gameID);
	os.WriteByte(gameMode);
	os.WriteInt(pageno);
	
	return os.GetByteStream();
}
// C2RS_GetMyGameRankNo
public static byte[] C2RS_GetMyGameRankNo(short gameID, byte gameMode)
{
	// This has the same keys without pageno, matching the GetMyGameRankNo replies, which echo only
	// gameID and gameMode.
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2RS_GetMyGameRankNo);
	os.WriteShort(gameID);
	os.WriteByte(gameMode);
	
	return os.GetByteStream();
}
// C2RS_GetMyUserRankNo
public static byte[] C2RS_GetMyUserRankNo(EnumUserRankType ranktype)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2RS_GetMyUserRankNo);
	// The enum goes through METHODS.EnumUserRankType_Write, which pairs with the _Read used by
	// every user rank reply.
	METHODS.EnumUserRankType_Write( os, ranktype );
	
	return os.GetByteStream();
}
// C2RS_GetStreetFightRank
public static byte[] C2RS_GetStreetFightRank(byte ranktype, int pageno)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2RS_GetStreetFightRank);
	// ranktype is written as a single byte, which matches the ReadByte in the street fight
	// replies.
	os.WriteByte(ranktype);
	os.WriteInt(pageno);
	
	return os.GetByteStream();
}
// C2RS_GetMyStreetFightRankNo
public static byte[] C2RS_GetMyStreetFightRankNo(byte ranktype)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2RS_GetMyStreetFightRankNo);
	// This writes just the code and the one ranktype byte that GetMyStreetFightRankNoFail echoes.
	os.WriteByte(ranktype);
	
	return os.GetByteStream();
}
// C2RS_GetUserRank
public static byte[] C2RS_GetUserRank(EnumUserRankType ranktype, int pageno)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2RS_GetUserRank);
	// The rank type is written before pageno. GetUserRankFail reads them back in that order after
	// its error record.
	METHODS.EnumUserRankType_Write( os, ranktype );
	os.WriteInt(pageno);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
