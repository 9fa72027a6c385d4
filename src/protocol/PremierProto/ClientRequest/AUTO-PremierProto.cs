/*
 * Encodes and decodes the premier messages. C2LS_AskPremier sends three ids and is answered by
 * AskPremierFail or AskPremierOK. AskPremierOK carries a long premierID, the same type
 * C2FS_PremierOver later sends with a result byte, and the next-round replies carry per-round data
 * for a premierID. Parse reads the short command code and dispatches to one __parse_ method. That
 * method reads fields in a fixed order and calls the matching IReceiveRequest method with the
 * session id.
 */
namespace protocol.PremierProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// These values come from METHODS constants. Parse uses them as case labels, so they must
		/// stay distinct.
		/// </summary>
		IDE_LS2C_AskPremierFail = METHODS.ID_LS2C_AskPremierFail,
		IDE_LS2C_AskPremierOK = METHODS.ID_LS2C_AskPremierOK,
		IDE_FS2C_PremierOverFail = METHODS.ID_FS2C_PremierOverFail,
		IDE_LS2C_PremierOverOK = METHODS.ID_LS2C_PremierOverOK,
		IDE_FS2C_PremierStartNextRoundFail = METHODS.ID_FS2C_PremierStartNextRoundFail,
		IDE_FS2C_PremierStartNextRoundOK = METHODS.ID_FS2C_PremierStartNextRoundOK,
	}

	public interface IReceiveRequest
	{
		void On_LS2C_AskPremierFail(PtKeyValueInfo errinfo, int srcUserDogID, int dstUserID, int dstUserDogID, int sessionID);
		void On_LS2C_AskPremierOK(int srcUserDogID, PtCntUserRoleInfo dstUserRole, PtCntUserDogInfo dstUserDog, long premierID, short consumedbones, byte consumedfood, byte consumedwater, byte consumedclean, int sessionID);
		void On_FS2C_PremierOverFail(PtKeyValueInfo errinfo, long premierID, byte premierResult, int sessionID);
		void On_LS2C_PremierOverOK(long premierID, byte premierResult, int awardmaturity, int awardgold, int awardexp, PtCntUserGoodsList dropgoodslist, int sessionID);
		void On_FS2C_PremierStartNextRoundFail(PtKeyValueInfo errinfo, long premierID, int sessionID);
		void On_FS2C_PremierStartNextRoundOK(long premierID, byte round, short srcMotionID, byte srcMotionLevel, int srcTotalScore, short dstMotionID, byte dstMotionLevel, int dstTotalScore, byte roundResult, int sessionID);
	}
}

namespace protocol.PremierProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// LS2C_AskPremierFail
public static void __parse_LS2C_AskPremierFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The error record comes first. It is followed by the three ints C2LS_AskPremier wrote, in the
	// same order: srcUserDogID, dstUserID, dstUserDogID.
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int srcUserDogID = os.ReadInt();
	int dstUserID = os.ReadInt();
	int dstUserDogID = os.ReadInt();
	
	receiver.On_LS2C_AskPremierFail(errinfo, srcUserDogID, dstUserID, dstUserDogID, sessionID);
}
// LS2C_AskPremierOK
public static void __parse_LS2C_AskPremierOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int srcUserDogID = os.ReadInt();
	// Two composite records follow srcUserDogID, and each METHODS reader consumes its own fields.
	// The role record must be read before the dog record, or every later field is misread.
	PtCntUserRoleInfo dstUserRole;
	METHODS.PtCntUserRoleInfo_Read( os, out dstUserRole );
	PtCntUserDogInfo dstUserDog;
	METHODS.PtCntUserDogInfo_Read( os, out dstUserDog );
	// premierID is a long, the type C2FS_PremierOver writes, and the replies to that request echo
	// it.
	long premierID = os.ReadLong();
	// The consumed amounts have mixed widths: bones is a short, while food, water and clean are
	// single bytes.
	short consumedbones = os.ReadShort();
	byte consumedfood = os.ReadByte();
	byte consumedwater = os.ReadByte();
	byte consumedclean = os.ReadByte();
	
	receiver.On_LS2C_AskPremierOK(srcUserDogID, dstUserRole, dstUserDog, premierID, consumedbones, consumedfood, consumedwater, consumedclean, sessionID);
}
// FS2C_PremierOverFail
public static void __parse_FS2C_PremierOverFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// This Fail echoes both fields C2FS_PremierOver writes, the long first and then the byte.
	long premierID = os.ReadLong();
	byte premierResult = os.ReadByte();
	
	receiver.On_FS2C_PremierOverFail(errinfo, premierID, premierResult, sessionID);
}
// LS2C_PremierOverOK
public static void __parse_LS2C_PremierOverOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	long premierID = os.ReadLong();
	byte premierResult = os.ReadByte();
	int awardmaturity = os.ReadInt();
	int awardgold = os.ReadInt();
	int awardexp = os.ReadInt();
	// The dropped goods list is the last field. The three award ints before it are read in the
	// order maturity, gold, exp.
	PtCntUserGoodsList dropgoodslist;
	METHODS.PtCntUserGoodsList_Read( os, out dropgoodslist );
	
	receiver.On_LS2C_PremierOverOK(premierID, premierResult, awardmaturity, awardgold, awardexp, dropgoodslist, sessionID);
}
// FS2C_PremierStartNextRoundFail
public static void __parse_FS2C_PremierStartNextRoundFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	long premierID = os.ReadLong();
	
	receiver.On_FS2C_PremierStartNextRoundFail(errinfo, premierID, sessionID);
}
// FS2C_PremierStartNextRoundOK
public static void __parse_FS2C_PremierStartNextRoundOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	long premierID = os.ReadLong();
	// The source and destination halves share one layout: short motion id, byte level, int total
	// score. The source half is read first, and roundResult is a final byte after both halves.
	byte round = os.ReadByte();
	short srcMotionID = os.ReadShort();
	byte srcMotionLevel = os.ReadByte();
	int srcTotalScore = os.ReadInt();
	short dstMotionID = os.ReadShort();
	byte dstMotionLevel = os.ReadByte();
	int dstTotalScore = os.ReadInt();
	byte roundResult = os.ReadByte();
	
	receiver.On_FS2C_PremierStartNextRoundOK(premierID, round, srcMotionID, srcMotionLevel, srcTotalScore, dstMotionID, dstMotionLevel, dstTotalScore, roundResult, sessionID);
}
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			command = os.ReadShort();
			{
				// A code outside the six cases returns false and calls nothing. A matching code
				// returns true only after its handler has run.
				switch (command)
				{
					// LS2C_AskPremierFail
					case (short)id.IDE_LS2C_AskPremierFail:
						__parse_LS2C_AskPremierFail(receiver, os, sessionID);
						return true;
					// LS2C_AskPremierOK
					case (short)id.IDE_LS2C_AskPremierOK:
						__parse_LS2C_AskPremierOK(receiver, os, sessionID);
						return true;
					// FS2C_PremierOverFail
					case (short)id.IDE_FS2C_PremierOverFail:
						__parse_FS2C_PremierOverFail(receiver, os, sessionID);
						return true;
					// LS2C_PremierOverOK
					case (short)id.IDE_LS2C_PremierOverOK:
						__parse_LS2C_PremierOverOK(receiver, os, sessionID);
						return true;
					// FS2C_PremierStartNextRoundFail
					case (short)id.IDE_FS2C_PremierStartNextRoundFail:
						__parse_FS2C_PremierStartNextRoundFail(receiver, os, sessionID);
						return true;
					// FS2C_PremierStartNextRoundOK
					case (short)id.IDE_FS2C_PremierStartNextRoundOK:
						__parse_FS2C_PremierStartNextRoundOK(receiver, os, sessionID);
						return true;
				}
			}
			return false;
		}
}
}

namespace protocol.PremierProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_C2LS_AskPremier = METHODS.ID_C2LS_AskPremier,
		IDE_C2FS_PremierOver = METHODS.ID_C2FS_PremierOver,
	}

	public class SendCallback
	{
// C2LS_AskPremier
public static byte[] C2LS_AskPremier(int srcUserDogID, int dstUserID, int dstUserDogID)
{
	// This writes the code short and then three ints, in the same order the AskPremierFail reply
	// echoes them back.
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_AskPremier);
	os.WriteInt(srcUserDogID);
	os.WriteInt(dstUserID);
	os.WriteInt(dstUserDogID);
	
	return os.GetByteStream();
}
// C2FS_PremierOver
public static byte[] C2FS_PremierOver(long premierID, byte premierResult)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2FS_PremierOver);
	// premierID is written as a long before the result byte, which is the order
	// FS2C_PremierOverFail reads its echo in.
	os.WriteLong(premierID);
	os.WriteByte(premierResult);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
