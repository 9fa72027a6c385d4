/*
 * Handles the visited-log messages. Parse reads a short command id and dispatches to one of three
 * readers, which pass a page of logs, a page failure or a single new log entry to IReceiveRequest.
 * SendCallback builds the request for one page.
 */
namespace protocol.VisitedLogProto.ClientRequest
{
sealed public class ReceiveRequest
{
// BS2C_GetMyVisitedLogListOK
public static void __parse_BS2C_GetMyVisitedLogListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// pageno and maxpage are single bytes, so page numbers range from 0 to 255. They are read
	// before the list record.
	byte pageno = os.ReadByte();
	byte maxpage = os.ReadByte();
	PtCntUserVisitedLogList loglist;
	METHODS.PtCntUserVisitedLogList_Read( os, out loglist );
	
	receiver.On_BS2C_GetMyVisitedLogListOK(pageno, maxpage, loglist, sessionID);
}
// BS2C_GetMyVisitedLogListFail
public static void __parse_BS2C_GetMyVisitedLogListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errorInfo;
	METHODS.PtKeyValueInfo_Read( os, out errorInfo );
	
	// pageno comes after the error record. It is the same byte that C2BS_GetMyVisitedLogList
	// writes.
	byte pageno = os.ReadByte();
	
	receiver.On_BS2C_GetMyVisitedLogListFail(errorInfo, pageno, sessionID);
}
// BS2C_HasAddOneVisitedLog
public static void __parse_BS2C_HasAddOneVisitedLog(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserVisitedLogInfo loginfo;
	METHODS.PtCntUserVisitedLogInfo_Read( os, out loginfo );
	
	
	receiver.On_BS2C_HasAddOneVisitedLog(loginfo, sessionID);
}
		/// <summary>
		/// Parse returns true after a recognised id is dispatched, and false otherwise.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			command = os.ReadShort();
			{
				switch (command)
				{
					// BS2C_GetMyVisitedLogListOK
					case (short)id.IDE_BS2C_GetMyVisitedLogListOK:
						__parse_BS2C_GetMyVisitedLogListOK(receiver, os, sessionID);
						return true;
					// BS2C_GetMyVisitedLogListFail
					case (short)id.IDE_BS2C_GetMyVisitedLogListFail:
						__parse_BS2C_GetMyVisitedLogListFail(receiver, os, sessionID);
						return true;
					// BS2C_HasAddOneVisitedLog
					case (short)id.IDE_BS2C_HasAddOneVisitedLog:
						__parse_BS2C_HasAddOneVisitedLog(receiver, os, sessionID);
						return true;
				}
			}
			return false;
		}
}
}

namespace protocol.VisitedLogProto.ClientCallback
{
	public class SendCallback
	{
// C2BS_GetMyVisitedLogList
public static byte[] C2BS_GetMyVisitedLogList(byte pageno)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2BS_GetMyVisitedLogList);
	// pageno is one byte.
	os.WriteByte(pageno);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
