// The layouts in this file are this project's proposal: no parser for these messages survives.
// Replies carry the fields proposed in net.md (section 6); a Fail reply carries the error info
// followed by the request fields, as in the surviving protos.

namespace protocol.SessionProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_PS2C_CommunitToClient = METHODS.ID_PS2C_CommunitToClient,
		IDE_PS2C_SendReconnXcode = METHODS.ID_PS2C_SendReconnXcode,
		IDE_PS2C_ReconnUseXcodeOK = METHODS.ID_PS2C_ReconnUseXcodeOK,
		IDE_PS2C_ReconnUseXcodeFail = METHODS.ID_PS2C_ReconnUseXcodeFail,
		IDE_PAS2C_NotifyGameZoneInfo = METHODS.ID_PAS2C_NotifyGameZoneInfo,
	}

	public interface IReceiveRequest
	{
		void On_PS2C_CommunitToClient(string serverTime, int sessionID);
		void On_PS2C_SendReconnXcode(string xcode, int sessionID);
		void On_PS2C_ReconnUseXcodeOK(string xcode, int sessionID);
		void On_PS2C_ReconnUseXcodeFail(PtKeyValueInfo errinfo, string xcode, int sessionID);
		void On_PAS2C_NotifyGameZoneInfo(string gameID, string zoneID, int sessionID);
	}
}

namespace protocol.SessionProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// PS2C_CommunitToClient
public static void __parse_PS2C_CommunitToClient(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	string serverTime = os.ReadString();
	
	receiver.On_PS2C_CommunitToClient(serverTime, sessionID);
}
// PS2C_SendReconnXcode
public static void __parse_PS2C_SendReconnXcode(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	string xcode = os.ReadString();
	
	receiver.On_PS2C_SendReconnXcode(xcode, sessionID);
}
// PS2C_ReconnUseXcodeOK
public static void __parse_PS2C_ReconnUseXcodeOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	string xcode = os.ReadString();
	
	receiver.On_PS2C_ReconnUseXcodeOK(xcode, sessionID);
}
// PS2C_ReconnUseXcodeFail
public static void __parse_PS2C_ReconnUseXcodeFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	string xcode = os.ReadString();
	
	receiver.On_PS2C_ReconnUseXcodeFail(errinfo, xcode, sessionID);
}
// PAS2C_NotifyGameZoneInfo
public static void __parse_PAS2C_NotifyGameZoneInfo(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	string gameID = os.ReadString();
	string zoneID = os.ReadString();
	
	receiver.On_PAS2C_NotifyGameZoneInfo(gameID, zoneID, sessionID);
}
		/// <summary>
		/// Returns false for ids outside this protocol so other parsers can be tried.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			command = os.ReadShort();
			{
				switch (command)
				{
					// PS2C_CommunitToClient
					case (short)id.IDE_PS2C_CommunitToClient:
						__parse_PS2C_CommunitToClient(receiver, os, sessionID);
						return true;
					// PS2C_SendReconnXcode
					case (short)id.IDE_PS2C_SendReconnXcode:
						__parse_PS2C_SendReconnXcode(receiver, os, sessionID);
						return true;
					// PS2C_ReconnUseXcodeOK
					case (short)id.IDE_PS2C_ReconnUseXcodeOK:
						__parse_PS2C_ReconnUseXcodeOK(receiver, os, sessionID);
						return true;
					// PS2C_ReconnUseXcodeFail
					case (short)id.IDE_PS2C_ReconnUseXcodeFail:
						__parse_PS2C_ReconnUseXcodeFail(receiver, os, sessionID);
						return true;
					// PAS2C_NotifyGameZoneInfo
					case (short)id.IDE_PAS2C_NotifyGameZoneInfo:
						__parse_PAS2C_NotifyGameZoneInfo(receiver, os, sessionID);
						return true;
				}
			}
			return false;
		}
}
}

namespace protocol.SessionProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_C2PS_CommunitToServer = METHODS.ID_C2PS_CommunitToServer,
		IDE_C2PS_ActivePingCnt = METHODS.ID_C2PS_ActivePingCnt,
		IDE_C2PS_ReconnUseXcode = METHODS.ID_C2PS_ReconnUseXcode,
		IDE_C2PAS_AllocEntryPS = METHODS.ID_C2PAS_AllocEntryPS,
	}

	public class SendCallback
	{
// C2PS_CommunitToServer
public static byte[] C2PS_CommunitToServer()
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2PS_CommunitToServer);
	
	return os.GetByteStream();
}
// C2PS_ReconnUseXcode
public static byte[] C2PS_ReconnUseXcode(string xcode)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2PS_ReconnUseXcode);
	os.WriteString(xcode);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
