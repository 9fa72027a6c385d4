/*
 * Encodes and decodes the messages of a broadcast-post protocol between client and server: post
 * lists, posting, comments, and deleting, shielding or pinning posts and comments. On receipt,
 * ReceiveRequest.Parse reads a short code from the front of a byte array and runs the matching
 * __parse_ method. That method reads the remaining fields in a fixed order and passes them, with
 * the caller's session id, to one IReceiveRequest method. In the other direction, SendCallback
 * methods write a ClientCallback.id code and then their arguments into a VirtualWorld.InStream and
 * return its bytes. Sender and reader agree only if both use the same code and the same field
 * order.
 */
namespace protocol.BroadProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Each member takes its value from a METHODS constant and is typed short, so Parse can
		/// compare it with the code read by ReadShort. A new server message needs a member here, a
		/// case in Parse and a method in IReceiveRequest.
		/// </summary>
		IDE_RS2C_GetUserBroadListOK = METHODS.ID_RS2C_GetUserBroadListOK,
		IDE_RS2C_GetUserBroadListFail = METHODS.ID_RS2C_GetUserBroadListFail,
		IDE_RS2C_SendUserBroadFail = METHODS.ID_RS2C_SendUserBroadFail,
		IDE_RS2C_SendUserBroadOK = METHODS.ID_RS2C_SendUserBroadOK,
		IDE_RS2C_HasOneSendUserBroad = METHODS.ID_RS2C_HasOneSendUserBroad,
		IDE_RS2C_HasOneDelUserBroad = METHODS.ID_RS2C_HasOneDelUserBroad,
		IDE_RS2C_HasOneShieldUserBroad = METHODS.ID_RS2C_HasOneShieldUserBroad,
		IDE_RS2C_HasOneUnShieldUserBroad = METHODS.ID_RS2C_HasOneUnShieldUserBroad,
		IDE_RS2C_HasOneSetTopUserBroad = METHODS.ID_RS2C_HasOneSetTopUserBroad,
		IDE_RS2C_HasOneUnsetTopUserBroad = METHODS.ID_RS2C_HasOneUnsetTopUserBroad,
		IDE_RS2C_CommentUserBroadFail = METHODS.ID_RS2C_CommentUserBroadFail,
		IDE_RS2C_CommentUserBroadOK = METHODS.ID_RS2C_CommentUserBroadOK,
		IDE_RS2C_HasOneCommentUserBroad = METHODS.ID_RS2C_HasOneCommentUserBroad,
		IDE_RS2C_HasOneDelUserBroadComment = METHODS.ID_RS2C_HasOneDelUserBroadComment,
		IDE_RS2C_HasOneShieldUserBroadComment = METHODS.ID_RS2C_HasOneShieldUserBroadComment,
		IDE_RS2C_HasOneUnShieldUserBroadComment = METHODS.ID_RS2C_HasOneUnShieldUserBroadComment,
		IDE_RS2C_GetUserBroadCommentOK = METHODS.ID_RS2C_GetUserBroadCommentOK,
		IDE_RS2C_GetUserBroadCommentFail = METHODS.ID_RS2C_GetUserBroadCommentFail,
	}

	/// <summary>
	/// Implemented by the client code that handles server messages. Parse calls exactly one of
	/// these methods per recognised message, directly on the calling thread, and only after every
	/// field of that message has been read.
	/// </summary>
	public interface IReceiveRequest
	{
		/// <summary>
		/// pageno and totalpage are bytes, so page numbers range from 0 to 255; gettype and pageno
		/// have the same names and types as the fields C2RS_GetUserBroadList writes.
		/// </summary>
		void On_RS2C_GetUserBroadListOK(string langType, byte gettype, byte pageno, byte totalpage, PtCntUserBroadList broadlist, int sessionID);
		/// <summary>
		/// After errinfo the fields repeat those of the list request (langType, gettype, pageno),
		/// so the handler can relate the failure to the page it asked for.
		/// </summary>
		void On_RS2C_GetUserBroadListFail(PtKeyValueInfo errinfo, string langType, byte gettype, byte pageno, int sessionID);
		void On_RS2C_SendUserBroadFail(PtKeyValueInfo errinfo, string langType, string broadContext, int sessionID);
		void On_RS2C_SendUserBroadOK(PtCntUserBroadInfo userbroad, int sessionID);
		void On_RS2C_HasOneSendUserBroad(PtCntUserBroadInfo userbroad, int sessionID);
		/// <summary>
		/// HasOne methods report a change to a single post identified by broadid; the time arrives
		/// as a string and is passed on without parsing.
		/// </summary>
		void On_RS2C_HasOneDelUserBroad(long broadid, string deltime, int sessionID);
		void On_RS2C_HasOneShieldUserBroad(long broadid, string shieldtime, int sessionID);
		void On_RS2C_HasOneUnShieldUserBroad(long broadid, string broadContext, string shieldtime, int sessionID);
		void On_RS2C_HasOneSetTopUserBroad(long broadid, string settoptime, int sessionID);
		void On_RS2C_HasOneUnsetTopUserBroad(long broadid, string settoptime, int sessionID);
		void On_RS2C_CommentUserBroadFail(PtKeyValueInfo errinfo, long broadid, string commentContext, int sessionID);
		void On_RS2C_CommentUserBroadOK(PtCntUserBroadCommentInfo broadcomment, int sessionID);
		void On_RS2C_HasOneCommentUserBroad(PtCntUserBroadCommentInfo broadcomment, int sessionID);
		/// <summary>
		/// A comment is identified by the pair broadid and commentid; commentid alone is an int,
		/// not a long.
		/// </summary>
		void On_RS2C_HasOneDelUserBroadComment(long broadid, int commentid, string deltime, int sessionID);
		void On_RS2C_HasOneShieldUserBroadComment(long broadid, int commentid, string shieldtime, int sessionID);
		void On_RS2C_HasOneUnShieldUserBroadComment(long broadid, int commentid, string commentContext, string shieldtime, int sessionID);
		void On_RS2C_GetUserBroadCommentOK(long broadid, byte pageno, byte totalpage, PtCntUserBroadCommentList commentlist, int sessionID);
		void On_RS2C_GetUserBroadCommentFail(PtKeyValueInfo errinfo, long broadid, byte pageno, int sessionID);
	}
}

namespace protocol.BroadProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// RS2C_GetUserBroadListOK
public static void __parse_RS2C_GetUserBroadListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The reads must follow the server's write order exactly (langType, three bytes, then the
	// list); a field read out of turn shifts every later read.
	string langType = os.ReadString();
	byte gettype = os.ReadByte();
	byte pageno = os.ReadByte();
	byte totalpage = os.ReadByte();
	PtCntUserBroadList broadlist;
	// METHODS.PtCntUserBroadList_Read consumes the list's own part of the stream, so it has to run
	// after the three bytes have been read.
	METHODS.PtCntUserBroadList_Read( os, out broadlist );
	
	receiver.On_RS2C_GetUserBroadListOK(langType, gettype, pageno, totalpage, broadlist, sessionID);
}
// RS2C_GetUserBroadListFail
public static void __parse_RS2C_GetUserBroadListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	// All four Fail parsers in this class read errinfo first, before the fields that describe the
	// failed request.
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	string langType = os.ReadString();
	byte gettype = os.ReadByte();
	byte pageno = os.ReadByte();
	
	receiver.On_RS2C_GetUserBroadListFail(errinfo, langType, gettype, pageno, sessionID);
}
// RS2C_SendUserBroadFail
public static void __parse_RS2C_SendUserBroadFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	string langType = os.ReadString();
	// langType then broadContext is the same order in which C2RS_SendUserBroad writes them.
	string broadContext = os.ReadString();
	
	receiver.On_RS2C_SendUserBroadFail(errinfo, langType, broadContext, sessionID);
}
// RS2C_SendUserBroadOK
public static void __parse_RS2C_SendUserBroadOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserBroadInfo userbroad;
	// SendUserBroadOK and HasOneSendUserBroad share one layout, a single PtCntUserBroadInfo; only
	// the code and the callback differ.
	METHODS.PtCntUserBroadInfo_Read( os, out userbroad );
	
	receiver.On_RS2C_SendUserBroadOK(userbroad, sessionID);
}
// RS2C_HasOneSendUserBroad
public static void __parse_RS2C_HasOneSendUserBroad(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserBroadInfo userbroad;
	METHODS.PtCntUserBroadInfo_Read( os, out userbroad );
	
	receiver.On_RS2C_HasOneSendUserBroad(userbroad, sessionID);
}
// RS2C_HasOneDelUserBroad
public static void __parse_RS2C_HasOneDelUserBroad(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	long broadid = os.ReadLong();
	string deltime = os.ReadString();
	
	receiver.On_RS2C_HasOneDelUserBroad(broadid, deltime, sessionID);
}
// RS2C_HasOneShieldUserBroad
public static void __parse_RS2C_HasOneShieldUserBroad(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	long broadid = os.ReadLong();
	string shieldtime = os.ReadString();
	
	receiver.On_RS2C_HasOneShieldUserBroad(broadid, shieldtime, sessionID);
}
// RS2C_HasOneUnShieldUserBroad
public static void __parse_RS2C_HasOneUnShieldUserBroad(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	long broadid = os.ReadLong();
	// Unlike the shield message, the unshield message carries the post text between broadid and
	// the time string.
	string broadContext = os.ReadString();
	string shieldtime = os.ReadString();
	
	receiver.On_RS2C_HasOneUnShieldUserBroad(broadid, broadContext, shieldtime, sessionID);
}
// RS2C_HasOneSetTopUserBroad
public static void __parse_RS2C_HasOneSetTopUserBroad(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	long broadid = os.ReadLong();
	string settoptime = os.ReadString();
	
	receiver.On_RS2C_HasOneSetTopUserBroad(broadid, settoptime, sessionID);
}
// RS2C_HasOneUnsetTopUserBroad
public static void __parse_RS2C_HasOneUnsetTopUserBroad(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Same layout as the set-top message: broadid, then a time string.
	long broadid = os.ReadLong();
	string settoptime = os.ReadString();
	
	receiver.On_RS2C_HasOneUnsetTopUserBroad(broadid, settoptime, sessionID);
}
// RS2C_CommentUserBroadFail
public static void __parse_RS2C_CommentUserBroadFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// broadid and commentContext follow errinfo in the order in which C2RS_CommentUserBroad writes
	// them.
	long broadid = os.ReadLong();
	string commentContext = os.ReadString();
	
	receiver.On_RS2C_CommentUserBroadFail(errinfo, broadid, commentContext, sessionID);
}
// RS2C_CommentUserBroadOK
public static void __parse_RS2C_CommentUserBroadOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserBroadCommentInfo broadcomment;
	METHODS.PtCntUserBroadCommentInfo_Read( os, out broadcomment );
	
	receiver.On_RS2C_CommentUserBroadOK(broadcomment, sessionID);
}
// RS2C_HasOneCommentUserBroad
public static void __parse_RS2C_HasOneCommentUserBroad(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserBroadCommentInfo broadcomment;
	METHODS.PtCntUserBroadCommentInfo_Read( os, out broadcomment );
	
	receiver.On_RS2C_HasOneCommentUserBroad(broadcomment, sessionID);
}
// RS2C_HasOneDelUserBroadComment
public static void __parse_RS2C_HasOneDelUserBroadComment(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	long broadid = os.ReadLong();
	// The int commentid is read after the long broadid, the same order used by the shield and
	// unshield comment messages.
	int commentid = os.ReadInt();
	string deltime = os.ReadString();
	
	receiver.On_RS2C_HasOneDelUserBroadComment(broadid, commentid, deltime, sessionID);
}
// RS2C_HasOneShieldUserBroadComment
public static void __parse_RS2C_HasOneShieldUserBroadComment(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	long broadid = os.ReadLong();
	int commentid = os.ReadInt();
	string shieldtime = os.ReadString();
	
	receiver.On_RS2C_HasOneShieldUserBroadComment(broadid, commentid, shieldtime, sessionID);
}
// RS2C_HasOneUnShieldUserBroadComment
public static void __parse_RS2C_HasOneUnShieldUserBroadComment(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	long broadid = os.ReadLong();
	int commentid = os.ReadInt();
	// commentContext comes before shieldtime, as in the post-level unshield message.
	string commentContext = os.ReadString();
	string shieldtime = os.ReadString();
	
	receiver.On_RS2C_HasOneUnShieldUserBroadComment(broadid, commentid, commentContext, shieldtime, sessionID);
}
// RS2C_GetUserBroadCommentOK
public static void __parse_RS2C_GetUserBroadCommentOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The layout is broadid, pageno, totalpage, then the comment list decoded by
	// METHODS.PtCntUserBroadCommentList_Read.
	long broadid = os.ReadLong();
	byte pageno = os.ReadByte();
	byte totalpage = os.ReadByte();
	PtCntUserBroadCommentList commentlist;
	METHODS.PtCntUserBroadCommentList_Read( os, out commentlist );
	
	receiver.On_RS2C_GetUserBroadCommentOK(broadid, pageno, totalpage, commentlist, sessionID);
}
// RS2C_GetUserBroadCommentFail
public static void __parse_RS2C_GetUserBroadCommentFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	long broadid = os.ReadLong();
	byte pageno = os.ReadByte();
	
	receiver.On_RS2C_GetUserBroadCommentFail(errinfo, broadid, pageno, sessionID);
}
		/// <summary>
		/// Decodes one message. It returns true once a known code's parser has run and called its
		/// receiver method. For a code not in id it returns false, calls no receiver method and
		/// reads nothing past the code.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			// All the parsers share this stream, and each one starts just past the two-byte code.
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			// The code is always the first field; SendCallback methods write theirs with
			// WriteShort in the same way.
			command = os.ReadShort();
			{
				// Each case casts its enum member back to short so that it can match the value
				// read.
				switch (command)
				{
					// RS2C_GetUserBroadListOK
					case (short)id.IDE_RS2C_GetUserBroadListOK:
						__parse_RS2C_GetUserBroadListOK(receiver, os, sessionID);
						return true;
					// RS2C_GetUserBroadListFail
					case (short)id.IDE_RS2C_GetUserBroadListFail:
						__parse_RS2C_GetUserBroadListFail(receiver, os, sessionID);
						return true;
					// RS2C_SendUserBroadFail
					case (short)id.IDE_RS2C_SendUserBroadFail:
						__parse_RS2C_SendUserBroadFail(receiver, os, sessionID);
						return true;
					// RS2C_SendUserBroadOK
					case (short)id.IDE_RS2C_SendUserBroadOK:
						__parse_RS2C_SendUserBroadOK(receiver, os, sessionID);
						return true;
					// RS2C_HasOneSendUserBroad
					case (short)id.IDE_RS2C_HasOneSendUserBroad:
						__parse_RS2C_HasOneSendUserBroad(receiver, os, sessionID);
						return true;
					// RS2C_HasOneDelUserBroad
					case (short)id.IDE_RS2C_HasOneDelUserBroad:
						__parse_RS2C_HasOneDelUserBroad(receiver, os, sessionID);
						return true;
					// RS2C_HasOneShieldUserBroad
					case (short)id.IDE_RS2C_HasOneShieldUserBroad:
						__parse_RS2C_HasOneShieldUserBroad(receiver, os, sessionID);
						return true;
					// RS2C_HasOneUnShieldUserBroad
					case (short)id.IDE_RS2C_HasOneUnShieldUserBroad:
						__parse_RS2C_HasOneUnShieldUserBroad(receiver, os, sessionID);
						return true;
					// RS2C_HasOneSetTopUserBroad
					case (short)id.IDE_RS2C_HasOneSetTopUserBroad:
						__parse_RS2C_HasOneSetTopUserBroad(receiver, os, sessionID);
						return true;
					// RS2C_HasOneUnsetTopUserBroad
					case (short)id.IDE_RS2C_HasOneUnsetTopUserBroad:
						__parse_RS2C_HasOneUnsetTopUserBroad(receiver, os, sessionID);
						return true;
					// RS2C_CommentUserBroadFail
					case (short)id.IDE_RS2C_CommentUserBroadFail:
						__parse_RS2C_CommentUserBroadFail(receiver, os, sessionID);
						return true;
					// RS2C_CommentUserBroadOK
					case (short)id.IDE_RS2C_CommentUserBroadOK:
						__parse_RS2C_CommentUserBroadOK(receiver, os, sessionID);
						return true;
					// RS2C_HasOneCommentUserBroad
					case (short)id.IDE_RS2C_HasOneCommentUserBroad:
						__parse_RS2C_HasOneCommentUserBroad(receiver, os, sessionID);
						return true;
					// RS2C_HasOneDelUserBroadComment
					case (short)id.IDE_RS2C_HasOneDelUserBroadComment:
						__parse_RS2C_HasOneDelUserBroadComment(receiver, os, sessionID);
						return true;
					// RS2C_HasOneShieldUserBroadComment
					case (short)id.IDE_RS2C_HasOneShieldUserBroadComment:
						__parse_RS2C_HasOneShieldUserBroadComment(receiver, os, sessionID);
						return true;
					// RS2C_HasOneUnShieldUserBroadComment
					case (short)id.IDE_RS2C_HasOneUnShieldUserBroadComment:
						__parse_RS2C_HasOneUnShieldUserBroadComment(receiver, os, sessionID);
						return true;
					// RS2C_GetUserBroadCommentOK
					case (short)id.IDE_RS2C_GetUserBroadCommentOK:
						__parse_RS2C_GetUserBroadCommentOK(receiver, os, sessionID);
						return true;
					// RS2C_GetUserBroadCommentFail
					case (short)id.IDE_RS2C_GetUserBroadCommentFail:
						__parse_RS2C_GetUserBroadCommentFail(receiver, os, sessionID);
						return true;
				}
			}
			// Reached only for unrecognised codes, which leaves the caller to decide what to do
			// with the bytes.
			return false;
		}
}
}

namespace protocol.BroadProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Request codes; each SendCallback method writes one of these as its first field.
		/// </summary>
		IDE_C2RS_GetUserBroadList = METHODS.ID_C2RS_GetUserBroadList,
		IDE_C2RS_SendUserBroad = METHODS.ID_C2RS_SendUserBroad,
		IDE_C2RS_CommentUserBroad = METHODS.ID_C2RS_CommentUserBroad,
		IDE_C2RS_GetUserBroadComment = METHODS.ID_C2RS_GetUserBroadComment,
	}

	/// <summary>
	/// Builds request messages. Each method uses a fresh InStream, so calls share no state and may
	/// come in any order.
	/// </summary>
	public class SendCallback
	{
// C2RS_CommentUserBroad
public static byte[] C2RS_CommentUserBroad(long broadid, string commentContext)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// For example, C2RS_CommentUserBroad(42, "hi") produces the CommentUserBroad code, then 42,
	// then "hi"; the server must read them in that order.
	os.WriteShort((short)id.IDE_C2RS_CommentUserBroad);
	os.WriteLong(broadid);
	os.WriteString(commentContext);
	
	return os.GetByteStream();
}
// C2RS_GetUserBroadList
public static byte[] C2RS_GetUserBroadList(string langType, byte gettype, byte pageno)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// C2RS_GetUserBroadList("en", 1, 3) writes the code, "en", 1 and 3 in turn; the reply's OK or
	// Fail message carries fields with the same names.
	os.WriteShort((short)id.IDE_C2RS_GetUserBroadList);
	os.WriteString(langType);
	os.WriteByte(gettype);
	os.WriteByte(pageno);
	
	return os.GetByteStream();
}
// C2RS_GetUserBroadComment
public static byte[] C2RS_GetUserBroadComment(long broadid, byte pageno)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2RS_GetUserBroadComment);
	os.WriteLong(broadid);
	// pageno is a byte, so only pages 0 to 255 can be requested.
	os.WriteByte(pageno);
	
	return os.GetByteStream();
}
// C2RS_SendUserBroad
public static byte[] C2RS_SendUserBroad(string langType, string broadContext)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// The code goes first, then langType and broadContext; SendUserBroadFail returns these two
	// fields after errinfo in the same order.
	os.WriteShort((short)id.IDE_C2RS_SendUserBroad);
	os.WriteString(langType);
	os.WriteString(broadContext);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
