/*
 * Decodes and encodes the messages of the task protocol. Incoming bytes go to
 * ReceiveRequest.Parse, which reads a leading short code, matches it against the id enum, and
 * calls one __parse_ helper. That helper reads the rest of the fields and invokes the matching
 * IReceiveRequest method, passing along a session id that comes from the caller and not from the
 * bytes. Outgoing messages are built by SendCallback, whose methods each write their own short
 * code and then their arguments into a fresh InStream. Both sides depend only on field order, so a
 * reader and its writer must list fields in the same sequence.
 */
namespace protocol.TaskProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Each member takes its value from a METHODS constant, so that constant must be a
		/// compile-time value that fits in short. Parse uses these members as case labels, so two
		/// members with the same value would stop it compiling.
		/// </summary>
		IDE_LS2C_HasOneTaskFinished = METHODS.ID_LS2C_HasOneTaskFinished,
		IDE_LS2C_HasOneTaskAppear = METHODS.ID_LS2C_HasOneTaskAppear,
		IDE_LS2C_GetTaskListFail = METHODS.ID_LS2C_GetTaskListFail,
		IDE_LS2C_GetTaskListOK = METHODS.ID_LS2C_GetTaskListOK,
		IDE_LS2C_DirectFinishTaskFail = METHODS.ID_LS2C_DirectFinishTaskFail,
		IDE_LS2C_DirectFinishTaskOK = METHODS.ID_LS2C_DirectFinishTaskOK,
		IDE_LS2C_TakeTaskAwardFail = METHODS.ID_LS2C_TakeTaskAwardFail,
		IDE_LS2C_TakeTaskAwardOK = METHODS.ID_LS2C_TakeTaskAwardOK,
	}

	/// <summary>
	/// Implemented by whatever reacts to task messages. For each recognised message, Parse calls
	/// exactly one of these methods, and only after every field of that message has been read, so a
	/// handler never sees a partly decoded message.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_LS2C_HasOneTaskFinished(PtCntUserTaskInfo usertask, int sessionID);
		void On_LS2C_HasOneTaskAppear(PtCntUserTaskInfo usertask, int sessionID);
		void On_LS2C_GetTaskListFail(PtKeyValueInfo errinfo, byte tasktype, int sessionID);
		void On_LS2C_GetTaskListOK(byte tasktype, PtCntUserTaskList taskList, int sessionID);
		void On_LS2C_DirectFinishTaskFail(PtKeyValueInfo errinfo, int taskid, int sessionID);
		void On_LS2C_DirectFinishTaskOK(int taskid, int sessionID);
		void On_LS2C_TakeTaskAwardFail(PtKeyValueInfo errinfo, int taskid, int sessionID);
		void On_LS2C_TakeTaskAwardOK(int taskid, int sessionID);
	}
}

namespace protocol.TaskProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// LS2C_HasOneTaskFinished
public static void __parse_LS2C_HasOneTaskFinished(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserTaskInfo usertask;
	// The structured record is filled through the out parameter by a METHODS reader that continues
	// from where the code left off, so nothing may be read before it.
	METHODS.PtCntUserTaskInfo_Read( os, out usertask );
	
	receiver.On_LS2C_HasOneTaskFinished(usertask, sessionID);
}
// LS2C_HasOneTaskAppear
public static void __parse_LS2C_HasOneTaskAppear(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserTaskInfo usertask;
	METHODS.PtCntUserTaskInfo_Read( os, out usertask );
	
	receiver.On_LS2C_HasOneTaskAppear(usertask, sessionID);
}
// LS2C_GetTaskListFail
public static void __parse_LS2C_GetTaskListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// The failure form puts errinfo first and the echoed tasktype after it, while the OK form
	// below reads tasktype first. Swapping either order would misread every later field.
	byte tasktype = os.ReadByte();
	
	receiver.On_LS2C_GetTaskListFail(errinfo, tasktype, sessionID);
}
// LS2C_GetTaskListOK
public static void __parse_LS2C_GetTaskListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Here tasktype comes before the list, which is the reverse of the failure message's layout.
	byte tasktype = os.ReadByte();
	PtCntUserTaskList taskList;
	METHODS.PtCntUserTaskList_Read( os, out taskList );
	
	receiver.On_LS2C_GetTaskListOK(tasktype, taskList, sessionID);
}
// LS2C_DirectFinishTaskFail
public static void __parse_LS2C_DirectFinishTaskFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// The task id follows errinfo, as in TakeTaskAwardFail, while the OK forms carry only the task
	// id.
	int taskid = os.ReadInt();
	
	receiver.On_LS2C_DirectFinishTaskFail(errinfo, taskid, sessionID);
}
// LS2C_DirectFinishTaskOK
public static void __parse_LS2C_DirectFinishTaskOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int taskid = os.ReadInt();
	
	receiver.On_LS2C_DirectFinishTaskOK(taskid, sessionID);
}
// LS2C_TakeTaskAwardFail
public static void __parse_LS2C_TakeTaskAwardFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int taskid = os.ReadInt();
	
	receiver.On_LS2C_TakeTaskAwardFail(errinfo, taskid, sessionID);
}
// LS2C_TakeTaskAwardOK
public static void __parse_LS2C_TakeTaskAwardOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int taskid = os.ReadInt();
	
	receiver.On_LS2C_TakeTaskAwardOK(taskid, sessionID);
}
		/// <summary>
		/// Returns true once the leading code names a known message and its handler has run.
		/// Returns false when no case matches, and the receiver is then never called. Exceptions
		/// from the readers or the handler are not caught here.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			// The first short of every message is its code, and the helpers then read from this
			// same os, so they start right after it.
			command = os.ReadShort();
			{
				switch (command)
				{
					// LS2C_HasOneTaskFinished
					case (short)id.IDE_LS2C_HasOneTaskFinished:
						__parse_LS2C_HasOneTaskFinished(receiver, os, sessionID);
						return true;
					// LS2C_HasOneTaskAppear
					case (short)id.IDE_LS2C_HasOneTaskAppear:
						__parse_LS2C_HasOneTaskAppear(receiver, os, sessionID);
						return true;
					// LS2C_GetTaskListFail
					case (short)id.IDE_LS2C_GetTaskListFail:
						__parse_LS2C_GetTaskListFail(receiver, os, sessionID);
						return true;
					// LS2C_GetTaskListOK
					case (short)id.IDE_LS2C_GetTaskListOK:
						__parse_LS2C_GetTaskListOK(receiver, os, sessionID);
						return true;
					// LS2C_DirectFinishTaskFail
					case (short)id.IDE_LS2C_DirectFinishTaskFail:
						__parse_LS2C_DirectFinishTaskFail(receiver, os, sessionID);
						return true;
					// LS2C_DirectFinishTaskOK
					case (short)id.IDE_LS2C_DirectFinishTaskOK:
						__parse_LS2C_DirectFinishTaskOK(receiver, os, sessionID);
						return true;
					// LS2C_TakeTaskAwardFail
					case (short)id.IDE_LS2C_TakeTaskAwardFail:
						__parse_LS2C_TakeTaskAwardFail(receiver, os, sessionID);
						return true;
					// LS2C_TakeTaskAwardOK
					case (short)id.IDE_LS2C_TakeTaskAwardOK:
						__parse_LS2C_TakeTaskAwardOK(receiver, os, sessionID);
						return true;
				}
			}
			// Reached only for codes not listed above, and the bytes after the code are left
			// unread.
			return false;
		}
}
}

namespace protocol.TaskProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_C2LS_GetTaskList = METHODS.ID_C2LS_GetTaskList,
		IDE_C2LS_DirectFinishTask = METHODS.ID_C2LS_DirectFinishTask,
		IDE_C2LS_TakeTaskAward = METHODS.ID_C2LS_TakeTaskAward,
	}

	public class SendCallback
	{
// C2LS_DirectFinishTask
public static byte[] C2LS_DirectFinishTask(int taskid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// The code is written before the payload so the receiving side can choose a decoder before
	// reading any fields.
	os.WriteShort((short)id.IDE_C2LS_DirectFinishTask);
	os.WriteInt(taskid);
	
	// Each call builds its own InStream, so the builders share no state and can be called in any
	// order.
	return os.GetByteStream();
}
// C2LS_GetTaskList
public static byte[] C2LS_GetTaskList(byte tasktype)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_GetTaskList);
	// A single byte follows the code. For example, C2LS_GetTaskList(2) writes the GetTaskList code
	// and then the byte 2.
	os.WriteByte(tasktype);
	
	return os.GetByteStream();
}
// C2LS_TakeTaskAward
public static byte[] C2LS_TakeTaskAward(int taskid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_TakeTaskAward);
	os.WriteInt(taskid);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
