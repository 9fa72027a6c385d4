/*
 * Encodes and decodes game-log messages in the same way as FriendProto. Parse reads a short code,
 * the matching __parse_ method reads that message's fields in wire order and calls one
 * IReceiveRequest method with the caller's sessionID, and SendCallback writes the code followed by
 * the arguments. EnumGameLogType is read and written only through the METHODS helpers, so both
 * directions depend on that one encoding. Paging fields here are single bytes.
 */
namespace protocol.GameLogProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_BS2C_GetMyGameLogListOK = METHODS.ID_BS2C_GetMyGameLogListOK,
		IDE_BS2C_GetMyGameLogListFail = METHODS.ID_BS2C_GetMyGameLogListFail,
		IDE_BS2C_GetMyMakeProposalGameLogOK = METHODS.ID_BS2C_GetMyMakeProposalGameLogOK,
		IDE_BS2C_GetMyMakeProposalGameLogFail = METHODS.ID_BS2C_GetMyMakeProposalGameLogFail,
		IDE_BS2C_HasAddOneGameLog = METHODS.ID_BS2C_HasAddOneGameLog,
	}

	public interface IReceiveRequest
	{
		/// <summary>
		/// pageno and totalpage are bytes here, not ints as in FriendProto's paged lists.
		/// </summary>
		void On_BS2C_GetMyGameLogListOK(EnumGameLogType logtype, byte pageno, byte totalpage, PtCntUserGameLogList gameloglist, int sessionID);
		void On_BS2C_GetMyGameLogListFail(PtKeyValueInfo errinfo, EnumGameLogType logtype, byte pageno, int sessionID);
		void On_BS2C_GetMyMakeProposalGameLogOK(PtCntUserGameLogInfo gamelog, int sessionID);
		void On_BS2C_GetMyMakeProposalGameLogFail(PtKeyValueInfo errinfo, int sessionID);
		void On_BS2C_HasAddOneGameLog(PtCntUserGameLogInfo gamelog, int sessionID);
	}
}

namespace protocol.GameLogProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// BS2C_GetMyGameLogListOK
public static void __parse_BS2C_GetMyGameLogListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	EnumGameLogType logtype;
	// logtype is decoded by the METHODS helper before the two page bytes, so the page bytes depend
	// on how many bytes that helper consumes.
	METHODS.EnumGameLogType_Read( os, out logtype );
	byte pageno = os.ReadByte();
	byte totalpage = os.ReadByte();
	PtCntUserGameLogList gameloglist;
	METHODS.PtCntUserGameLogList_Read( os, out gameloglist );
	
	receiver.On_BS2C_GetMyGameLogListOK(logtype, pageno, totalpage, gameloglist, sessionID);
}
// BS2C_GetMyGameLogListFail
public static void __parse_BS2C_GetMyGameLogListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// After the error record come logtype and pageno, the same pair, in the same order, that
	// C2BS_GetMyGameLogList writes.
	EnumGameLogType logtype;
	METHODS.EnumGameLogType_Read( os, out logtype );
	byte pageno = os.ReadByte();
	
	receiver.On_BS2C_GetMyGameLogListFail(errinfo, logtype, pageno, sessionID);
}
// BS2C_GetMyMakeProposalGameLogOK
public static void __parse_BS2C_GetMyMakeProposalGameLogOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserGameLogInfo gamelog;
	// GetMyMakeProposalGameLogOK and HasAddOneGameLog both carry one PtCntUserGameLogInfo record.
	// Only the code tells them apart.
	METHODS.PtCntUserGameLogInfo_Read( os, out gamelog );
	
	receiver.On_BS2C_GetMyMakeProposalGameLogOK(gamelog, sessionID);
}
// BS2C_GetMyMakeProposalGameLogFail
public static void __parse_BS2C_GetMyMakeProposalGameLogFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	
	receiver.On_BS2C_GetMyMakeProposalGameLogFail(errinfo, sessionID);
}
// BS2C_HasAddOneGameLog
public static void __parse_BS2C_HasAddOneGameLog(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserGameLogInfo gamelog;
	METHODS.PtCntUserGameLogInfo_Read( os, out gamelog );
	
	receiver.On_BS2C_HasAddOneGameLog(gamelog, sessionID);
}
		/// <summary>
		/// Returns false for any code other than these five, after consuming only the code.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			command = os.ReadShort();
			{
				switch (command)
				{
					// BS2C_GetMyGameLogListOK
					case (short)id.IDE_BS2C_GetMyGameLogListOK:
						__parse_BS2C_GetMyGameLogListOK(receiver, os, sessionID);
						return true;
					// BS2C_GetMyGameLogListFail
					case (short)id.IDE_BS2C_GetMyGameLogListFail:
						__parse_BS2C_GetMyGameLogListFail(receiver, os, sessionID);
						return true;
					// BS2C_GetMyMakeProposalGameLogOK
					case (short)id.IDE_BS2C_GetMyMakeProposalGameLogOK:
						__parse_BS2C_GetMyMakeProposalGameLogOK(receiver, os, sessionID);
						return true;
					// BS2C_GetMyMakeProposalGameLogFail
					case (short)id.IDE_BS2C_GetMyMakeProposalGameLogFail:
						__parse_BS2C_GetMyMakeProposalGameLogFail(receiver, os, sessionID);
						return true;
					// BS2C_HasAddOneGameLog
					case (short)id.IDE_BS2C_HasAddOneGameLog:
						__parse_BS2C_HasAddOneGameLog(receiver, os, sessionID);
						return true;
				}
			}
			return false;
		}
}
}

namespace protocol.GameLogProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_C2BS_GetMyGameLogList = METHODS.ID_C2BS_GetMyGameLogList,
		IDE_C2BS_GetMyMakeProposalGameLog = METHODS.ID_C2BS_GetMyMakeProposalGameLog,
	}

	public class SendCallback
	{
// C2BS_GetMyGameLogList
public static byte[] C2BS_GetMyGameLogList(EnumGameLogType logtype, byte pageno)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2BS_GetMyGameLogList);
	// logtype goes through the METHODS writer that matches EnumGameLogType_Read, followed by the
	// page byte.
	METHODS.EnumGameLogType_Write( os, logtype );
	os.WriteByte(pageno);
	
	return os.GetByteStream();
}
// C2BS_GetMyMakeProposalGameLog
public static byte[] C2BS_GetMyMakeProposalGameLog()
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// There are no arguments, so the request is the code alone.
	os.WriteShort((short)id.IDE_C2BS_GetMyMakeProposalGameLog);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
