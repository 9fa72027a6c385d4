/*
 * Declares a paged data-fetch contract. Page counters and a session id are held as properties.
 * Received batches go to SortData, and outcomes are reported through the success, failure or
 * next-page calls.
 */
using System.Collections;

public interface IClientNetDataManager
{
    /// <summary>
    /// 好友动态被请求总数
    /// </summary>
    long RequestMood
    {
        set;
        get;
    }
    int Cur_Read_Page
    {
        set;
        get;
    }
    int Total_Page
    {
        set;
        get;
    }
    byte One_Show_Page_Count
    {
        get;
    }
    byte Max_Surface_Item_Count
    {
        get;
    }
    int CurSessionId
    {
        set;
        get;
    }   
    int Surface_Point_Item
    {
        get;
    }
    /// <summary>
    /// Each batch carries the session id it belongs to and a flag marking whether it is the final
    /// batch.
    /// </summary>
    void SortData(ArrayList List, int session_id, bool isdataend);
    
    /// <summary>
    /// 数据获取成功
    /// </summary>
    void GetDataOk(int session_id);
    
    /// <summary>
    /// 数据获取失败
    /// </summary>
    /// <param name="exception_value">异常值</param>
    void CannotGetData(int exception_value);

    /// <summary>
    /// 用于分页
    /// </summary>
    /// <param name="page_no">第几页</param>
    void ContinueGetData(int page_no);
    
    void ClearDataInfo();
}
