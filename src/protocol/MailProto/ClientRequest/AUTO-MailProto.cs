/*
 * Encodes and decodes the mail messages exchanged between client and server. Outgoing requests are
 * built by the static SendCallback methods, each writing its id code as a short, then its fields,
 * and returning the bytes. Incoming replies go through ReceiveRequest.Parse, which reads the
 * leading short code and picks the matching __parse_ method. That method reads the fields in a
 * fixed order and calls the one IReceiveRequest handler for that message. Nothing is kept between
 * calls; writer and reader must agree on codes, field order and field types.
 */
namespace protocol.MailProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Each code takes its value from a METHODS constant, and Parse switches on these values
		/// cast to short, so two members sharing a value would give duplicate case labels and the
		/// switch would not compile.
		/// </summary>
		IDE_BS2C_HasUnreadMail = METHODS.ID_BS2C_HasUnreadMail,
		IDE_BS2C_GetMyMailListOK = METHODS.ID_BS2C_GetMyMailListOK,
		IDE_BS2C_GetMyMailListFail = METHODS.ID_BS2C_GetMyMailListFail,
		IDE_BS2C_DelMailFail = METHODS.ID_BS2C_DelMailFail,
		IDE_BS2C_DelMailOK = METHODS.ID_BS2C_DelMailOK,
		IDE_BS2C_SendMailFail = METHODS.ID_BS2C_SendMailFail,
		IDE_BS2C_SendMailOK = METHODS.ID_BS2C_SendMailOK,
		IDE_BS2C_HasReceiveOneMail = METHODS.ID_BS2C_HasReceiveOneMail,
		IDE_BS2C_RecvMailAttachFail = METHODS.ID_BS2C_RecvMailAttachFail,
		IDE_BS2C_RecvMailAttachOK = METHODS.ID_BS2C_RecvMailAttachOK,
		IDE_BS2C_RecvMailAllAttachFail = METHODS.ID_BS2C_RecvMailAllAttachFail,
		IDE_BS2C_RecvMailAllAttachOK = METHODS.ID_BS2C_RecvMailAllAttachOK,
	}

	/// <summary>
	/// An implementer gets one call per message Parse recognises, with the decoded fields in wire
	/// order and the sessionID given to Parse appended unchanged as the last argument.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_BS2C_HasUnreadMail(int sessionID);
		/// <summary>
		/// pageno and totalpage arrive as bytes, so both are limited to 0–255.
		/// </summary>
		void On_BS2C_GetMyMailListOK(byte pageno, byte totalpage, PtCntUserMailList maillist, int sessionID);
		void On_BS2C_GetMyMailListFail(PtKeyValueInfo errinfo, byte pageno, int sessionID);
		void On_BS2C_DelMailFail(PtKeyValueInfo errinfo, long mailid, int sessionID);
		void On_BS2C_DelMailOK(long mailid, int sessionID);
		/// <summary>
		/// After the error info, this reply carries the same four values C2BS_SendMail writes, in
		/// the same order: target id, title, context and attachment list.
		/// </summary>
		void On_BS2C_SendMailFail(PtKeyValueInfo errinfo, int targetuserid, string title, string context, PtCntMailAttachSendList attachsendlist, int sessionID);
		void On_BS2C_SendMailOK(int targetuserid, int sessionID);
		void On_BS2C_HasReceiveOneMail(long mailid, string sendrolename, int sessionID);
		void On_BS2C_RecvMailAttachFail(PtKeyValueInfo errinfo, long mailid, byte attachid, int sessionID);
		void On_BS2C_RecvMailAttachOK(long mailid, byte attachid, int recvedcash, int recvedgold, int recvedgem, PtCntUserGoodsList recvedgoodslist, int sessionID);
		void On_BS2C_RecvMailAllAttachFail(PtKeyValueInfo errinfo, long mailid, int sessionID);
		void On_BS2C_RecvMailAllAttachOK(long mailid, int recvedcash, int recvedgold, int recvedgem, PtCntUserGoodsList recvedgoodslist, int sessionID);
	}
}

namespace protocol.MailProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// BS2C_HasUnreadMail
public static void __parse_BS2C_HasUnreadMail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	
	// This message has no payload: nothing is read after the command code and os goes unused, so
	// any extra bytes are ignored.
	receiver.On_BS2C_HasUnreadMail(sessionID);
}
// BS2C_GetMyMailListOK
public static void __parse_BS2C_GetMyMailListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Reads are positional: each call continues where the last stopped, so reading these two bytes
	// in another order or as another type would shift every later value, including the mail list.
	byte pageno = os.ReadByte();
	byte totalpage = os.ReadByte();
	PtCntUserMailList maillist;
	// The METHODS helper reads the whole list from the current position and fills maillist through
	// the out parameter before the handler is called.
	METHODS.PtCntUserMailList_Read( os, out maillist );
	
	receiver.On_BS2C_GetMyMailListOK(pageno, totalpage, maillist, sessionID);
}
// BS2C_GetMyMailListFail
public static void __parse_BS2C_GetMyMailListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	// Fail replies open with the error info; the helper must consume all of it before pageno, the
	// same byte type C2BS_GetMyMailList sends, can be read.
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	byte pageno = os.ReadByte();
	
	receiver.On_BS2C_GetMyMailListFail(errinfo, pageno, sessionID);
}
// BS2C_DelMailFail
public static void __parse_BS2C_DelMailFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// mailid is the same long that C2BS_DelMail writes after its command code.
	long mailid = os.ReadLong();
	
	receiver.On_BS2C_DelMailFail(errinfo, mailid, sessionID);
}
// BS2C_DelMailOK
public static void __parse_BS2C_DelMailOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	long mailid = os.ReadLong();
	
	receiver.On_BS2C_DelMailOK(mailid, sessionID);
}
// BS2C_SendMailFail
public static void __parse_BS2C_SendMailFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// These echoed fields follow the C2BS_SendMail writer's order exactly: an int, two strings,
	// then the list read by the counterpart of PtCntMailAttachSendList_Write.
	int targetuserid = os.ReadInt();
	string title = os.ReadString();
	string context = os.ReadString();
	PtCntMailAttachSendList attachsendlist;
	METHODS.PtCntMailAttachSendList_Read( os, out attachsendlist );
	
	receiver.On_BS2C_SendMailFail(errinfo, targetuserid, title, context, attachsendlist, sessionID);
}
// BS2C_SendMailOK
public static void __parse_BS2C_SendMailOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int targetuserid = os.ReadInt();
	
	receiver.On_BS2C_SendMailOK(targetuserid, sessionID);
}
// BS2C_HasReceiveOneMail
public static void __parse_BS2C_HasReceiveOneMail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	long mailid = os.ReadLong();
	string sendrolename = os.ReadString();
	
	receiver.On_BS2C_HasReceiveOneMail(mailid, sendrolename, sessionID);
}
// BS2C_RecvMailAttachFail
public static void __parse_BS2C_RecvMailAttachFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	long mailid = os.ReadLong();
	// mailid then attachid matches the order C2BS_RecvMailAttach writes them.
	byte attachid = os.ReadByte();
	
	receiver.On_BS2C_RecvMailAttachFail(errinfo, mailid, attachid, sessionID);
}
// BS2C_RecvMailAttachOK
public static void __parse_BS2C_RecvMailAttachOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	long mailid = os.ReadLong();
	byte attachid = os.ReadByte();
	// cash, gold and gem are all ints, so reading them in a different order would raise no error
	// but would silently assign each amount to the wrong currency.
	int recvedcash = os.ReadInt();
	int recvedgold = os.ReadInt();
	int recvedgem = os.ReadInt();
	PtCntUserGoodsList recvedgoodslist;
	// The goods list is read last, after the three amounts; how far it extends is decided by the
	// METHODS helper, not by this method.
	METHODS.PtCntUserGoodsList_Read( os, out recvedgoodslist );
	
	receiver.On_BS2C_RecvMailAttachOK(mailid, attachid, recvedcash, recvedgold, recvedgem, recvedgoodslist, sessionID);
}
// BS2C_RecvMailAllAttachFail
public static void __parse_BS2C_RecvMailAllAttachFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	long mailid = os.ReadLong();
	
	receiver.On_BS2C_RecvMailAllAttachFail(errinfo, mailid, sessionID);
}
// BS2C_RecvMailAllAttachOK
public static void __parse_BS2C_RecvMailAllAttachOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Same layout as RecvMailAttachOK without the attachid byte; a one-byte difference here would
	// shift every later field.
	long mailid = os.ReadLong();
	int recvedcash = os.ReadInt();
	int recvedgold = os.ReadInt();
	int recvedgem = os.ReadInt();
	PtCntUserGoodsList recvedgoodslist;
	METHODS.PtCntUserGoodsList_Read( os, out recvedgoodslist );
	
	receiver.On_BS2C_RecvMailAllAttachOK(mailid, recvedcash, recvedgold, recvedgem, recvedgoodslist, sessionID);
}
		/// <summary>
		/// Dispatches one encoded server message. Example: an array whose first short equals the
		/// DelMailOK code goes to __parse_BS2C_DelMailOK, which reads one long and calls
		/// On_BS2C_DelMailOK(mailid, sessionID), and then true is returned. An unrecognised code
		/// returns false without touching the receiver.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			// A new reader is made over the given array on each call, so reading always starts at
			// its beginning with the command code.
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			command = os.ReadShort();
			{
				// command is compared against the id values cast to short; each case parses, calls
				// the handler and returns at once, so no case falls through.
				switch (command)
				{
					// BS2C_HasUnreadMail
					case (short)id.IDE_BS2C_HasUnreadMail:
						__parse_BS2C_HasUnreadMail(receiver, os, sessionID);
						// true means a handler was matched and called; whether every byte of the
						// array was consumed is not checked.
						return true;
					// BS2C_GetMyMailListOK
					case (short)id.IDE_BS2C_GetMyMailListOK:
						__parse_BS2C_GetMyMailListOK(receiver, os, sessionID);
						return true;
					// BS2C_GetMyMailListFail
					case (short)id.IDE_BS2C_GetMyMailListFail:
						__parse_BS2C_GetMyMailListFail(receiver, os, sessionID);
						return true;
					// BS2C_DelMailFail
					case (short)id.IDE_BS2C_DelMailFail:
						__parse_BS2C_DelMailFail(receiver, os, sessionID);
						return true;
					// BS2C_DelMailOK
					case (short)id.IDE_BS2C_DelMailOK:
						__parse_BS2C_DelMailOK(receiver, os, sessionID);
						return true;
					// BS2C_SendMailFail
					case (short)id.IDE_BS2C_SendMailFail:
						__parse_BS2C_SendMailFail(receiver, os, sessionID);
						return true;
					// BS2C_SendMailOK
					case (short)id.IDE_BS2C_SendMailOK:
						__parse_BS2C_SendMailOK(receiver, os, sessionID);
						return true;
					// BS2C_HasReceiveOneMail
					case (short)id.IDE_BS2C_HasReceiveOneMail:
						__parse_BS2C_HasReceiveOneMail(receiver, os, sessionID);
						return true;
					// BS2C_RecvMailAttachFail
					case (short)id.IDE_BS2C_RecvMailAttachFail:
						__parse_BS2C_RecvMailAttachFail(receiver, os, sessionID);
						return true;
					// BS2C_RecvMailAttachOK
					case (short)id.IDE_BS2C_RecvMailAttachOK:
						__parse_BS2C_RecvMailAttachOK(receiver, os, sessionID);
						return true;
					// BS2C_RecvMailAllAttachFail
					case (short)id.IDE_BS2C_RecvMailAllAttachFail:
						__parse_BS2C_RecvMailAllAttachFail(receiver, os, sessionID);
						return true;
					// BS2C_RecvMailAllAttachOK
					case (short)id.IDE_BS2C_RecvMailAllAttachOK:
						__parse_BS2C_RecvMailAllAttachOK(receiver, os, sessionID);
						return true;
				}
			}
			// Reached only when no case matched: the payload after the code is left unread and no
			// handler is called.
			return false;
		}
}
}

namespace protocol.MailProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_C2BS_GetMyMailList = METHODS.ID_C2BS_GetMyMailList,
		IDE_C2BS_DelMail = METHODS.ID_C2BS_DelMail,
		IDE_C2BS_ReadMail = METHODS.ID_C2BS_ReadMail,
		IDE_C2BS_SendMail = METHODS.ID_C2BS_SendMail,
		IDE_C2BS_RecvMailAttach = METHODS.ID_C2BS_RecvMailAttach,
		IDE_C2BS_RecvMailAllAttach = METHODS.ID_C2BS_RecvMailAllAttach,
	}

	/// <summary>
	/// Builds request byte arrays; every method here is static and writes into its own new
	/// InStream, so calls share no state.
	/// </summary>
	public class SendCallback
	{
// C2BS_DelMail
public static byte[] C2BS_DelMail(long mailid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// The command code is written first, mirroring how Parse reads a short code before any field.
	os.WriteShort((short)id.IDE_C2BS_DelMail);
	os.WriteLong(mailid);
	
	return os.GetByteStream();
}
// C2BS_GetMyMailList
public static byte[] C2BS_GetMyMailList(byte pageno)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2BS_GetMyMailList);
	// Example: C2BS_GetMyMailList(3) yields the GetMyMailList code followed by the byte 3.
	os.WriteByte(pageno);
	
	return os.GetByteStream();
}
// C2BS_RecvMailAttach
public static byte[] C2BS_RecvMailAttach(long mailid, byte attachid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2BS_RecvMailAttach);
	os.WriteLong(mailid);
	// attachid follows mailid, the order RecvMailAttachFail reads them back after its error info.
	os.WriteByte(attachid);
	
	return os.GetByteStream();
}
// C2BS_ReadMail
public static byte[] C2BS_ReadMail(long mailid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2BS_ReadMail);
	os.WriteLong(mailid);
	
	return os.GetByteStream();
}
// C2BS_SendMail
public static byte[] C2BS_SendMail(int targetuserid, string title, string context, PtCntMailAttachSendList attachsendlist)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2BS_SendMail);
	os.WriteInt(targetuserid);
	// title precedes context; both are strings, so swapping these writes would raise no error and
	// would exchange their contents.
	os.WriteString(title);
	os.WriteString(context);
	// The attachment list is written last by the METHODS writer, the counterpart of the reader
	// used in __parse_BS2C_SendMailFail.
	METHODS.PtCntMailAttachSendList_Write( os, attachsendlist );
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
