/*
 * Encodes and decodes the small-animal gathering messages. Incoming bytes go to
 * ReceiveRequest.Parse, which reads a short command code and picks one __parse_ method. That
 * method reads the remaining fields from the same stream object in a fixed order and passes them,
 * with the caller's session id, to one IReceiveRequest callback. SendCallback builds outgoing
 * requests, each writing its own command code and then its arguments. Only the command code
 * precedes the values, so both ends must agree on the layout field for field.
 */
namespace protocol.GatherProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Each code takes its value from a METHODS constant, so Parse compares against the very
		/// number METHODS defines; renumbering a message means changing that constant, not this
		/// enum.
		/// </summary>
		IDE_LS2C_CollectSmallAnimalInParkFail = METHODS.ID_LS2C_CollectSmallAnimalInParkFail,
		IDE_LS2C_CollectSmallAnimalInParkOK = METHODS.ID_LS2C_CollectSmallAnimalInParkOK,
		IDE_LS2C_GetSmallAnimalAppearInHomeFail = METHODS.ID_LS2C_GetSmallAnimalAppearInHomeFail,
		IDE_LS2C_GetSmallAnimalAppearInHomeOK = METHODS.ID_LS2C_GetSmallAnimalAppearInHomeOK,
		IDE_LS2C_CaptureSmallAnimalInHomeFail = METHODS.ID_LS2C_CaptureSmallAnimalInHomeFail,
		IDE_LS2C_CaptureSmallAnimalInHomeOK = METHODS.ID_LS2C_CaptureSmallAnimalInHomeOK,
	}

	/// <summary>
	/// Parse calls exactly one of these per recognised message, passing the decoded fields plus the
	/// session id it was given; Fail callbacks get the error info first because that is the first
	/// field read.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_LS2C_CollectSmallAnimalInParkFail(PtKeyValueInfo errinfo, int userdogid, int regionID, int captureToolID, byte canUseCash, int sessionID);
		void On_LS2C_CollectSmallAnimalInParkOK(int userdogid, int regionID, int captureToolID, byte canUseCash, int consumedCash, int consumedbones, int gatherItemID, int sessionID);
		void On_LS2C_GetSmallAnimalAppearInHomeFail(PtKeyValueInfo errinfo, int sessionID);
		void On_LS2C_GetSmallAnimalAppearInHomeOK(int gatherItemID, int sessionID);
		void On_LS2C_CaptureSmallAnimalInHomeFail(PtKeyValueInfo errinfo, int userdogid, int gatherItemID, int sessionID);
		void On_LS2C_CaptureSmallAnimalInHomeOK(int userdogid, int gatherItemID, int awardgold, PtCntUserGoodsList dropgoodslist, int sessionID);
	}
}

namespace protocol.GatherProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// LS2C_CollectSmallAnimalInParkFail
public static void __parse_LS2C_CollectSmallAnimalInParkFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Every Fail message in this protocol starts with a PtKeyValueInfo read through its METHODS
	// helper before any plain field; reading an int first would shift every later field.
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int userdogid = os.ReadInt();
	int regionID = os.ReadInt();
	int captureToolID = os.ReadInt();
	// canUseCash stays a raw byte and is handed on uncast, so the receiver decides what its values
	// mean.
	byte canUseCash = os.ReadByte();
	
	receiver.On_LS2C_CollectSmallAnimalInParkFail(errinfo, userdogid, regionID, captureToolID, canUseCash, sessionID);
}
// LS2C_CollectSmallAnimalInParkOK
public static void __parse_LS2C_CollectSmallAnimalInParkOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The OK message carries no error info; it opens with the same four fields, in the same order,
	// that C2LS_CollectSmallAnimalInPark writes, then the costs and the gathered item id.
	int userdogid = os.ReadInt();
	int regionID = os.ReadInt();
	int captureToolID = os.ReadInt();
	byte canUseCash = os.ReadByte();
	int consumedCash = os.ReadInt();
	int consumedbones = os.ReadInt();
	int gatherItemID = os.ReadInt();
	
	receiver.On_LS2C_CollectSmallAnimalInParkOK(userdogid, regionID, captureToolID, canUseCash, consumedCash, consumedbones, gatherItemID, sessionID);
}
// LS2C_GetSmallAnimalAppearInHomeFail
public static void __parse_LS2C_GetSmallAnimalAppearInHomeFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	
	receiver.On_LS2C_GetSmallAnimalAppearInHomeFail(errinfo, sessionID);
}
// LS2C_GetSmallAnimalAppearInHomeOK
public static void __parse_LS2C_GetSmallAnimalAppearInHomeOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int gatherItemID = os.ReadInt();
	
	receiver.On_LS2C_GetSmallAnimalAppearInHomeOK(gatherItemID, sessionID);
}
// LS2C_CaptureSmallAnimalInHomeFail
public static void __parse_LS2C_CaptureSmallAnimalInHomeFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// userdogid and gatherItemID come back in the order C2LS_CaptureSmallAnimalInHome writes them.
	int userdogid = os.ReadInt();
	int gatherItemID = os.ReadInt();
	
	receiver.On_LS2C_CaptureSmallAnimalInHomeFail(errinfo, userdogid, gatherItemID, sessionID);
}
// LS2C_CaptureSmallAnimalInHomeOK
public static void __parse_LS2C_CaptureSmallAnimalInHomeOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int userdogid = os.ReadInt();
	int gatherItemID = os.ReadInt();
	int awardgold = os.ReadInt();
	PtCntUserGoodsList dropgoodslist;
	// The drop list is a short count followed by that many PtCntUserGoodsInfo entries; a count of
	// zero yields an empty list, not null.
	METHODS.PtCntUserGoodsList_Read( os, out dropgoodslist );
	
	receiver.On_LS2C_CaptureSmallAnimalInHomeOK(userdogid, gatherItemID, awardgold, dropgoodslist, sessionID);
}
		/// <summary>
		/// Returns true when the leading code matched one of the six server codes and its handler
		/// ran, and false for any other code, in which case no callback is made.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			// The command code is the first value of every message; the __parse_ methods continue
			// on the same os object and never read it again.
			command = os.ReadShort();
			{
				switch (command)
				{
					// LS2C_CollectSmallAnimalInParkFail
					case (short)id.IDE_LS2C_CollectSmallAnimalInParkFail:
						__parse_LS2C_CollectSmallAnimalInParkFail(receiver, os, sessionID);
						return true;
					// LS2C_CollectSmallAnimalInParkOK
					case (short)id.IDE_LS2C_CollectSmallAnimalInParkOK:
						__parse_LS2C_CollectSmallAnimalInParkOK(receiver, os, sessionID);
						return true;
					// LS2C_GetSmallAnimalAppearInHomeFail
					case (short)id.IDE_LS2C_GetSmallAnimalAppearInHomeFail:
						__parse_LS2C_GetSmallAnimalAppearInHomeFail(receiver, os, sessionID);
						return true;
					// LS2C_GetSmallAnimalAppearInHomeOK
					case (short)id.IDE_LS2C_GetSmallAnimalAppearInHomeOK:
						__parse_LS2C_GetSmallAnimalAppearInHomeOK(receiver, os, sessionID);
						return true;
					// LS2C_CaptureSmallAnimalInHomeFail
					case (short)id.IDE_LS2C_CaptureSmallAnimalInHomeFail:
						__parse_LS2C_CaptureSmallAnimalInHomeFail(receiver, os, sessionID);
						return true;
					// LS2C_CaptureSmallAnimalInHomeOK
					case (short)id.IDE_LS2C_CaptureSmallAnimalInHomeOK:
						__parse_LS2C_CaptureSmallAnimalInHomeOK(receiver, os, sessionID);
						return true;
				}
			}
			return false;
		}
}
}

namespace protocol.GatherProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_C2LS_CollectSmallAnimalInPark = METHODS.ID_C2LS_CollectSmallAnimalInPark,
		IDE_C2LS_GetSmallAnimalAppearInHome = METHODS.ID_C2LS_GetSmallAnimalAppearInHome,
		IDE_C2LS_CaptureSmallAnimalInHome = METHODS.ID_C2LS_CaptureSmallAnimalInHome,
	}

	public class SendCallback
	{
// C2LS_CollectSmallAnimalInPark
public static byte[] C2LS_CollectSmallAnimalInPark(int userdogid, int regionID, int captureToolID, byte canUseCash)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// The command code goes first so the receiving side can pick a handler before reading any
	// argument.
	os.WriteShort((short)id.IDE_C2LS_CollectSmallAnimalInPark);
	os.WriteInt(userdogid);
	os.WriteInt(regionID);
	os.WriteInt(captureToolID);
	os.WriteByte(canUseCash);
	
	return os.GetByteStream();
}
// C2LS_CaptureSmallAnimalInHome
public static byte[] C2LS_CaptureSmallAnimalInHome(int userdogid, int gatherItemID)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_CaptureSmallAnimalInHome);
	os.WriteInt(userdogid);
	os.WriteInt(gatherItemID);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
