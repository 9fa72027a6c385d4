// The layouts in this file are this project's proposal: no parser for these messages survives.
// Replies carry the fields proposed in net.md (section 6); a Fail reply carries the error info
// followed by the request fields, as in the surviving protos.

namespace protocol.VersionProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_S2C_LookServerForVersionOK = METHODS.ID_S2C_LookServerForVersionOK,
		IDE_S2C_LookServerForVersionFail = METHODS.ID_S2C_LookServerForVersionFail,
	}

	public interface IReceiveRequest
	{
		void On_S2C_LookServerForVersionOK(string clientVersion, int sessionID);
		void On_S2C_LookServerForVersionFail(PtKeyValueInfo errinfo, string clientVersion, int sessionID);
	}
}

namespace protocol.VersionProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// S2C_LookServerForVersionOK
public static void __parse_S2C_LookServerForVersionOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	string clientVersion = os.ReadString();
	
	receiver.On_S2C_LookServerForVersionOK(clientVersion, sessionID);
}
// S2C_LookServerForVersionFail
public static void __parse_S2C_LookServerForVersionFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	string clientVersion = os.ReadString();
	
	receiver.On_S2C_LookServerForVersionFail(errinfo, clientVersion, sessionID);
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
					// S2C_LookServerForVersionOK
					case (short)id.IDE_S2C_LookServerForVersionOK:
						__parse_S2C_LookServerForVersionOK(receiver, os, sessionID);
						return true;
					// S2C_LookServerForVersionFail
					case (short)id.IDE_S2C_LookServerForVersionFail:
						__parse_S2C_LookServerForVersionFail(receiver, os, sessionID);
						return true;
				}
			}
			return false;
		}
}
}

namespace protocol.VersionProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_C2S_LookServerForVersion = METHODS.ID_C2S_LookServerForVersion,
	}

	public class SendCallback
	{
// C2S_LookServerForVersion
public static byte[] C2S_LookServerForVersion(string clientVersion)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2S_LookServerForVersion);
	os.WriteString(clientVersion);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
