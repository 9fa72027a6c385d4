/*
 * Declares the message codes and handler shape for the visited-log list: three server-to-client
 * codes, each with one matching IReceiveRequest handler, and one client-to-server request code,
 * all copied from METHODS constants.
 */
namespace protocol.VisitedLogProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_BS2C_GetMyVisitedLogListOK = METHODS.ID_BS2C_GetMyVisitedLogListOK,
		IDE_BS2C_GetMyVisitedLogListFail = METHODS.ID_BS2C_GetMyVisitedLogListFail,
		IDE_BS2C_HasAddOneVisitedLog = METHODS.ID_BS2C_HasAddOneVisitedLog,
	}

	public interface IReceiveRequest
	{
		/// <summary>
		/// The OK handler carries pageno and totalpage as bytes. The Fail handler echoes only
		/// pageno after the error.
		/// </summary>
		void On_BS2C_GetMyVisitedLogListOK(byte pageno, byte totalpage, PtCntUserVisitedLogList visitedloglist, int sessionID);
		void On_BS2C_GetMyVisitedLogListFail(PtKeyValueInfo errinfo, byte pageno, int sessionID);
		void On_BS2C_HasAddOneVisitedLog(PtCntUserVisitedLogInfo visitedlog, int sessionID);
	}
}

namespace protocol.VisitedLogProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_C2BS_GetMyVisitedLogList = METHODS.ID_C2BS_GetMyVisitedLogList,
	}

}// end namespace protocol
