/*
 * Handles visited-log responses: list results are only logged, and a new visit notice is passed to
 * the house UI's notice list.
 */
using UnityEngine;
using protocol;

public class NetVisitedLog : protocol.VisitedLogProto.ClientRequest.IReceiveRequest
{
    private static NetVisitedLog sInstance;
    public NetVisitedLog()
    {
    }
    
    public static NetVisitedLog instance
    {
        get 
        {
            if(sInstance == null)
            {
                sInstance = new NetVisitedLog();
            }
            return sInstance;
        }
    }

    public void On_BS2C_GetMyVisitedLogListOK(byte pageno, byte totalpage, PtCntUserVisitedLogList visitedloglist, int sessionID)
    {
        Debug.Log("On_BS2C_GetMyVisitedLogListOK");
    }
    
    public void On_BS2C_GetMyVisitedLogListFail(PtKeyValueInfo errinfo, byte pageno, int sessionID)
    {
        Debug.Log("On_BS2C_GetMyVisitedLogListFail");
    }
    
    public void On_BS2C_HasAddOneVisitedLog(PtCntUserVisitedLogInfo visitedlog, int sessionID)
    {
        Debug.Log("On_BS2C_HasAddOneVisitedLog");
        // The notice is dropped when no house UI exists.
        if(UIHouse.instance!=null)
            UIHouse.instance.ReceiveNoticeInfoToArrey(visitedlog);
    }
}
