/*
 * Encodes and decodes the photo messages. Parse reads a short command code from a received byte
 * array and picks the matching __parse_ method. That method reads the message's fields in a fixed
 * order and passes them, with the session id, to an IReceiveRequest implementation. SendCallback
 * works the other way: it writes a command code and then the fields into a new InStream and
 * returns its bytes. Each id enum member is bound to a METHODS constant, so sender and receiver
 * must agree on both the code and the field order.
 */
namespace protocol.PhotoProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Parse switches on these values, so two equal METHODS constants would give duplicate case
		/// labels and the code would not compile.
		/// </summary>
		IDE_LS2C_ApplyUploadPhotoFail = METHODS.ID_LS2C_ApplyUploadPhotoFail,
		IDE_LS2C_ApplyUploadPhotoOK = METHODS.ID_LS2C_ApplyUploadPhotoOK,
		IDE_US2C_UploadPhotoOK = METHODS.ID_US2C_UploadPhotoOK,
		IDE_US2C_UploadPhotoFail = METHODS.ID_US2C_UploadPhotoFail,
		IDE_US2C_DownloadPhotoFail = METHODS.ID_US2C_DownloadPhotoFail,
		IDE_US2C_DownloadPhotoOK = METHODS.ID_US2C_DownloadPhotoOK,
		IDE_US2C_GenWebUploadPhotoVerifyCodeResult = METHODS.ID_US2C_GenWebUploadPhotoVerifyCodeResult,
		IDE_LS2C_WebUploadPhotoFail = METHODS.ID_LS2C_WebUploadPhotoFail,
		IDE_LS2C_WebUploadPhotoOK = METHODS.ID_LS2C_WebUploadPhotoOK,
	}

	/// <summary>
	/// There is one callback per server message. Each gets the decoded fields in wire order plus
	/// the session id Parse was given, and none returns a value.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_LS2C_ApplyUploadPhotoFail(PtKeyValueInfo errinfo, byte phototype, int userdogid, int photosize, int sessionID);
		void On_LS2C_ApplyUploadPhotoOK(byte phototype, int userdogid, int photosize, string verficode, int sessionID);
		void On_US2C_UploadPhotoOK(byte phototype, int userdogid, string photourl, int sessionID);
		void On_US2C_UploadPhotoFail(PtKeyValueInfo errinfo, string verficode, int sessionID);
		void On_US2C_DownloadPhotoFail(PtKeyValueInfo errinfo, int targetuserid, byte phototype, int targetuserdogid, string photourl, int sessionID);
		void On_US2C_DownloadPhotoOK(int targetuserid, byte phototype, int targetuserdogid, string photourl, byte orderid, byte isdownloadover, PtByteList photodata, int sessionID);
		void On_US2C_GenWebUploadPhotoVerifyCodeResult(string verifycode, int sessionID);
		void On_LS2C_WebUploadPhotoFail(PtKeyValueInfo errinfo, byte phototype, int userdogid, string photofile, int sessionID);
		void On_LS2C_WebUploadPhotoOK(byte phototype, int userdogid, string photofile, int sessionID);
	}
}

namespace protocol.PhotoProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// LS2C_ApplyUploadPhotoFail
public static void __parse_LS2C_ApplyUploadPhotoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// A Fail layout starts with the error record. METHODS.PtKeyValueInfo_Read consumes it and
	// leaves the reader at the first echoed field. The byte, int, int that follow match what
	// C2LS_ApplyUploadPhoto writes after its code.
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	byte phototype = os.ReadByte();
	int userdogid = os.ReadInt();
	int photosize = os.ReadInt();
	
	receiver.On_LS2C_ApplyUploadPhotoFail(errinfo, phototype, userdogid, photosize, sessionID);
}
// LS2C_ApplyUploadPhotoOK
public static void __parse_LS2C_ApplyUploadPhotoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	byte phototype = os.ReadByte();
	int userdogid = os.ReadInt();
	int photosize = os.ReadInt();
	// This reply carries the request's three fields plus a trailing verficode string. That name is
	// the same as the first field C2US_UploadPhoto writes.
	string verficode = os.ReadString();
	
	receiver.On_LS2C_ApplyUploadPhotoOK(phototype, userdogid, photosize, verficode, sessionID);
}
// US2C_UploadPhotoOK
public static void __parse_US2C_UploadPhotoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	byte phototype = os.ReadByte();
	int userdogid = os.ReadInt();
	string photourl = os.ReadString();
	
	receiver.On_US2C_UploadPhotoOK(phototype, userdogid, photourl, sessionID);
}
// US2C_UploadPhotoFail
public static void __parse_US2C_UploadPhotoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// On this failure only the verficode is echoed, not the photo bytes the request carried.
	string verficode = os.ReadString();
	
	receiver.On_US2C_UploadPhotoFail(errinfo, verficode, sessionID);
}
// US2C_DownloadPhotoFail
public static void __parse_US2C_DownloadPhotoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int targetuserid = os.ReadInt();
	byte phototype = os.ReadByte();
	int targetuserdogid = os.ReadInt();
	string photourl = os.ReadString();
	
	receiver.On_US2C_DownloadPhotoFail(errinfo, targetuserid, phototype, targetuserdogid, photourl, sessionID);
}
// US2C_DownloadPhotoOK
public static void __parse_US2C_DownloadPhotoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int targetuserid = os.ReadInt();
	byte phototype = os.ReadByte();
	int targetuserdogid = os.ReadInt();
	string photourl = os.ReadString();
	// orderid and isdownloadover are passed on as raw bytes. This parser does not combine
	// messages, so each one reaches the receiver as its own callback, and any joining of photodata
	// across messages is up to the receiver.
	byte orderid = os.ReadByte();
	byte isdownloadover = os.ReadByte();
	PtByteList photodata;
	METHODS.PtByteList_Read( os, out photodata );
	
	receiver.On_US2C_DownloadPhotoOK(targetuserid, phototype, targetuserdogid, photourl, orderid, isdownloadover, photodata, sessionID);
}
// US2C_GenWebUploadPhotoVerifyCodeResult
public static void __parse_US2C_GenWebUploadPhotoVerifyCodeResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	string verifycode = os.ReadString();
	
	receiver.On_US2C_GenWebUploadPhotoVerifyCodeResult(verifycode, sessionID);
}
// LS2C_WebUploadPhotoFail
public static void __parse_LS2C_WebUploadPhotoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// This Fail echoes phototype, userdogid and photofile. photofile is a string, where the apply
	// path carries an int photosize in that place.
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	byte phototype = os.ReadByte();
	int userdogid = os.ReadInt();
	string photofile = os.ReadString();
	
	receiver.On_LS2C_WebUploadPhotoFail(errinfo, phototype, userdogid, photofile, sessionID);
}
// LS2C_WebUploadPhotoOK
public static void __parse_LS2C_WebUploadPhotoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	byte phototype = os.ReadByte();
	int userdogid = os.ReadInt();
	string photofile = os.ReadString();
	
	receiver.On_LS2C_WebUploadPhotoOK(phototype, userdogid, photofile, sessionID);
}
		/// <summary>
		/// Parse wraps the array in a new reader and reads the command short. It then hands the
		/// same reader to one __parse_ method, which continues right after the code.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			command = os.ReadShort();
			{
				// Parse returns true once the handler has called the receiver. An unknown code
				// falls through to false with no callback. Nothing checks for bytes left after the
				// last field.
				switch (command)
				{
					// LS2C_ApplyUploadPhotoFail
					case (short)id.IDE_LS2C_ApplyUploadPhotoFail:
						__parse_LS2C_ApplyUploadPhotoFail(receiver, os, sessionID);
						return true;
					// LS2C_ApplyUploadPhotoOK
					case (short)id.IDE_LS2C_ApplyUploadPhotoOK:
						__parse_LS2C_ApplyUploadPhotoOK(receiver, os, sessionID);
						return true;
					// US2C_UploadPhotoOK
					case (short)id.IDE_US2C_UploadPhotoOK:
						__parse_US2C_UploadPhotoOK(receiver, os, sessionID);
						return true;
					// US2C_UploadPhotoFail
					case (short)id.IDE_US2C_UploadPhotoFail:
						__parse_US2C_UploadPhotoFail(receiver, os, sessionID);
						return true;
					// US2C_DownloadPhotoFail
					case (short)id.IDE_US2C_DownloadPhotoFail:
						__parse_US2C_DownloadPhotoFail(receiver, os, sessionID);
						return true;
					// US2C_DownloadPhotoOK
					case (short)id.IDE_US2C_DownloadPhotoOK:
						__parse_US2C_DownloadPhotoOK(receiver, os, sessionID);
						return true;
					// US2C_GenWebUploadPhotoVerifyCodeResult
					case (short)id.IDE_US2C_GenWebUploadPhotoVerifyCodeResult:
						__parse_US2C_GenWebUploadPhotoVerifyCodeResult(receiver, os, sessionID);
						return true;
					// LS2C_WebUploadPhotoFail
					case (short)id.IDE_LS2C_WebUploadPhotoFail:
						__parse_LS2C_WebUploadPhotoFail(receiver, os, sessionID);
						return true;
					// LS2C_WebUploadPhotoOK
					case (short)id.IDE_LS2C_WebUploadPhotoOK:
						__parse_LS2C_WebUploadPhotoOK(receiver, os, sessionID);
						return true;
				}
			}
			return false;
		}
}
}

namespace protocol.PhotoProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// The SendCallback builders below write one of these as the first short of an outgoing
		/// message.
		/// </summary>
		IDE_C2LS_ApplyUploadPhoto = METHODS.ID_C2LS_ApplyUploadPhoto,
		IDE_C2US_UploadPhoto = METHODS.ID_C2US_UploadPhoto,
		IDE_C2US_DownloadPhoto = METHODS.ID_C2US_DownloadPhoto,
		IDE_C2US_GenWebUploadPhotoVerifyCode = METHODS.ID_C2US_GenWebUploadPhotoVerifyCode,
		IDE_C2LS_WebUploadPhoto = METHODS.ID_C2LS_WebUploadPhoto,
	}

	/// <summary>
	/// The builders keep no state between calls; each one allocates its own InStream.
	/// </summary>
	public class SendCallback
	{
// C2LS_ApplyUploadPhoto
public static byte[] C2LS_ApplyUploadPhoto(byte phototype, int userdogid, int photosize)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// The code is written before any field so the receiver can choose a layout first. Example:
	// C2LS_ApplyUploadPhoto(phototype, userdogid, photosize) writes the code, then one byte and
	// two ints. LS2C_ApplyUploadPhotoFail echoes that same order after its error record.
	os.WriteShort((short)id.IDE_C2LS_ApplyUploadPhoto);
	os.WriteByte(phototype);
	os.WriteInt(userdogid);
	os.WriteInt(photosize);
	
	return os.GetByteStream();
}
// C2US_UploadPhoto
public static byte[] C2US_UploadPhoto(string verficode, PtByteList photo)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2US_UploadPhoto);
	os.WriteString(verficode);
	// The photo bytes go through METHODS.PtByteList_Write, the counterpart of the PtByteList_Read
	// used by the DownloadPhotoOK parser.
	METHODS.PtByteList_Write( os, photo );
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
