/*
 * Keeps the client's paging state for the broadcast board and its comments, and handles the
 * server's replies to them. Each list reply first records its page, total and session through
 * SetDate. It then either passes the whole page to SortData, which forwards it to UIChatBroad (and
 * to GameData for page 1), or searches it against request_mood to trim it or ask for another page
 * through ContinueGetData. Send and comment results reach UIChatBroad through GetDataOk, and
 * failures open an error window through UIHouse. BackOnce and RevertToLast snapshot and restore
 * the five paging fields, and ClearDataInfo zeroes them.
 */
using System.Collections;
using UnityEngine;
using protocol;

/// <summary>
/// Snapshot of NetBroad's five paging fields, filled by BackUpData and read back by RevertToBack;
/// BackID comes from BackInfo and is set to 0 on every snapshot.
/// </summary>
public class ClientNetApplyDataInfo : BackInfo
{
    public long request_mood;
    public int cur_read_page;
    public int total_page;
    public int cursessionid;
    public int surface_point_item;
}

public class NetBroad : IClientNetDataManager, IDataBackUp<ClientNetApplyDataInfo>, protocol.BroadProto.ClientRequest.IReceiveRequest
{
	private static NetBroad sInstance = null ;
	byte max_page_count = 0;
	byte max_surface_item_count =0;
	
	int cur_read_page;
	int total_page;
	int cursessionid;
	int surface_point_item;
	long request_mood;
	ClientNetApplyDataInfo last_backup = new ClientNetApplyDataInfo();
	
	
	/// <summary>
	/// Created on first access and shared by every caller afterwards.
	/// </summary>
	public static NetBroad instance
	{
		get
		{
			if (sInstance == null)
				sInstance = new NetBroad() ;
			return sInstance ;
		}
	}
	
	
	public long RequestMood
    {
		get
		{
			return request_mood;
		}
		set
		{
			request_mood = value;
		}
	}
	
	public int Cur_Read_Page
	{
		get
		{
			return cur_read_page;
		}
		set
		{
			cur_read_page = value;
		}
	}
	
	public int Total_Page
	{
		get
		{
			return total_page;
		}
		set
		{
			total_page = value;
		}
	}
	
	/// <summary>
	/// Fixed at 2, whatever the state.
	/// </summary>
	public byte One_Show_Page_Count
	{get{return 2;}}
	
	/// <summary>
	/// Fixed at 5; the board list reply uses 5-1 as the width of the window it checks below each
	/// BroadID.
	/// </summary>
	public byte Max_Surface_Item_Count
	{
		get
		{
			return 5;
		}
	}
	
	public int CurSessionId
	{
		get
		{
			return cursessionid;
		}
		set
		{
			cursessionid = value;
		}
	}
	/// <summary>
	/// Read-only from outside; only ClearDataInfo and RevertToBack change the field.
	/// </summary>
	public int Surface_Point_Item
	{
		get
		{
			return surface_point_item;
		}
	}
	
	//解析数据的排序
	public void SortData(ArrayList List, int sessionID, bool isdataend)
	{
        // A null list is dropped before any UI call.
        if (List == null)
        {
            return;
        }
		// The last argument tells UIChatBroad whether the page just stored by SetDate is the final
		// one, e.g. page 3 of 3 gives true and page 2 of 3 gives false.
		UIChatBroad.instance.ShowMesgData(List,sessionID,isdataend, cur_read_page == total_page);
		if(cur_read_page==1)
			GameData.instance.UpdateScrollerList(List);
	}
	
	//有提交数据时的回复
	public void GetDataOk(int session_id)
	{
		UIChatBroad.instance.SendBoradSucess(session_id);
	}
	
	//当有异常时的处理
	public void CannotGetData(int exception_value)
	{
		UIChatBroad.instance.WorldMesg_OpCloseConectingWaiting(false);
	}
	
	//还需要取内容
	public void ContinueGetData(int page_no)
	{
		Debug.Log("page_no"+page_no+"total+page"+total_page);
		// Page 0 and pages past the stored total are ignored. After an empty reply sets total_page
		// to -1, every request is dropped until SetDate stores a new total.
		if(page_no==0||page_no>total_page){return;}
		UIChatBroad.instance.Apply_OnePage(page_no);
	}
	
	//设置信息标签
	void SetDate(byte page_no, byte totalpage, int sessionID)
	{
		// Called at the top of each list reply, so SortData's last-page test and ContinueGetData's
		// range check use that reply's numbers.
		cur_read_page = page_no;
		total_page = totalpage;
		cursessionid = sessionID;
	}
	
	void SetDate( int sessionID)
	{
		cursessionid = sessionID;
	}
	
	public void ClearDataInfo()
	{
		request_mood = 0;
		cur_read_page =0 ;
		total_page =0 ;
		cursessionid = 0;
		surface_point_item = 0;
	}
	
	//是否可以BackUp
	public bool HasBackUp
	{
		get{return true;}
	}
	
	public ClientNetApplyDataInfo BackUpData()
	{
		// A new object is built on each call, so a snapshot already taken keeps its values when
		// NetBroad's fields change later.
		ClientNetApplyDataInfo b = new ClientNetApplyDataInfo();
		b.cur_read_page = cur_read_page;
		b.cursessionid = cursessionid;
		b.BackID = 0;
		b.request_mood = request_mood;
		b.surface_point_item = surface_point_item;
		b.total_page = total_page;
		return b;
	}
    public void RevertToBack(ClientNetApplyDataInfo i)
	{
		request_mood = i.request_mood;
		cur_read_page = i.cur_read_page;
		total_page = i.total_page ;
		cursessionid = i.cursessionid;
		surface_point_item = i.surface_point_item;
	}
	
	/// <summary>
	/// 实现回滚
	/// </summary>
	public void BackOnce()
	{
		// Only one snapshot is kept; each call replaces the previous one.
		last_backup = BackUpData();
	}
	
	public void RevertToLast()
	{
		// Before any BackOnce, last_backup is a freshly constructed info with all fields zero, so
		// this then acts like ClearDataInfo.
		RevertToBack(last_backup);
	}
	
	//------------------------------------- protocol.BroadProto.ClientRequest.IReceiveRequest ----------------------------------
	//<summary>
	//根据时间分页，得到用户发言消息
	//0 按最新 gettype>=0
	//langType 语言种类，可能多语言出现在一个服务器上
	//gettype 取数据的类型，0：按最新获取，且 pageno>=1 ，1：按旧获取，pageno>=0
	//pageno 取消息的页码
	//totalpage 总共的页码
	//sessionID 表示处理号
	//</summary>
	public void On_RS2C_GetUserBroadListOK(string langType, byte gettype, byte pageno, byte totalpage, PtCntUserBroadList broadlist, int sessionID)
	{
		Debug.Log("On_RS2C_GetUserBroadListOK"+broadlist.Count+"page"+total_page+"pageno"+pageno);
		SetDate(pageno, totalpage, sessionID);
		
		// If every entry is pinned or falls inside its window, the search below ends without
		// showing anything or asking for another page.
		if(broadlist.Count>0)
		{
			//如果返回的是第一页或者没有输入的popup id Request mood==0
			if(pageno==1||request_mood==0)
			{
				// First page, or no target id set: the whole page is shown and marked as the end
				// of data.
				SortData(broadlist, sessionID, true);
			}
			//是往前翻页
			else
			{
				///遍历查找到一致的
				for(int ik=0; ik<broadlist.Count; ik++)
				{
                    
					// Entries with SetTop 1 are skipped. For the others, request_mood below
					// BroadID-4+ik asks for a later page, e.g. request_mood 100 and BroadID 120 at
					// ik 0 give 116, (116-100)/10+1 = 2, so page cur_read_page+2 is requested.
					// Above BroadID, the page is shown. Inside the window, the next entry is
					// tried.
					PtCntUserBroadInfo ptinfo = (PtCntUserBroadInfo)broadlist[ik];
					
					//如果是置顶的魔除掉，避免进去没东西
					if(ptinfo.SetTop==1) continue;
				//判断请求的popupid之前是否存在

				if(request_mood<ptinfo.BroadID-(Max_Surface_Item_Count-1)+ik)
				{
					//如果之前未存在	
					ContinueGetData((int)(cur_read_page+((ptinfo.BroadID-(Max_Surface_Item_Count-1)+ik-request_mood) / 10 +1)));
					break;
				}

				//如果存在,判断存在包含状况
				else if(request_mood>ptinfo.BroadID)
				{
					//如果是第一行即调用MoreData
					if(ik==0)
					{
						//发送解析数据
						SortData(broadlist,sessionID,true);
						// Match at index 0: the page is shown untrimmed and marked final.
						break;
					}
					else
					{
					    //解析数据插入数据
						broadlist.RemoveRange(0,(ik+1));
						// The first ik+1 entries are removed, e.g. a match at ik 2 drops indices 0
						// to 2. The rest is marked final only when no further page remains.
						if(cur_read_page<total_page)
						{
							SortData(broadlist,sessionID,false);
						}
						else
						{
							SortData(broadlist,sessionID,true);
						}
						break;
					}
				}
				}
			}
		}
		//如果返回为空
		else
		{
			// -1 marks the empty result; CannotGetData only closes the waiting indicator.
			total_page = -1;
			CannotGetData(1);
		}
	}
	
	//<summary>
	//根据时间分页，得到用户发言消息
	//0 失败
	//langType 语言种类，可能多语言出现在一个服务器上
	//gettype 取数据的类型，0：按最新获取pageno>0, 按旧获取pageno>=0 
	//pageno 取消息的页码
	//sessionID 表示处理号
	//</summary>
	public void On_RS2C_GetUserBroadListFail(PtKeyValueInfo errinfo, string langType, byte gettype, byte pageno, int sessionID)
	{
		Debug.Log("On_RS2C_GetUserBroadListFail");
		// The error value is turned into display text by ServerLanguageInfoConfig and shown by
		// UIHouse.
		UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
	}
	
	//向所有人公告,发送完毕后立刻调用OnReturnUserBroadOK
	//0 失败
	public void On_RS2C_SendUserBroadFail(PtKeyValueInfo errinfo, string langType, string broadContext, int sessionID)
	{
		Debug.Log("On_RS2C_SendUserBroadFail"+errinfo.Key+"~~");
        UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
	}
	
	//公告返回
	public void On_RS2C_SendUserBroadOK(PtCntUserBroadInfo userbroad, int sessionID)
	{
		// The session id is passed on so UIChatBroad can confirm the send.
		GetDataOk(sessionID);
		Debug.Log("On_RS2C_SendUserBroadOK");
	}
	
	//默认发送的第一个用户的新的公告
	public void On_RS2C_HasOneSendUserBroad(PtCntUserBroadInfo userbroad, int sessionID)
	{
		// Only logged; the pushed item is not added to the board here.
		Debug.Log("On_RS2C_HasOneSendUserBroad");
	}

	//默认删除一个公告信息
	public void On_RS2C_HasOneDelUserBroad(long broadid, string deltime, int sessionID)
	{
		Debug.Log("On_RS2C_HasOneDelUserBroad");
	}

	//屏蔽一个公告信息
	public void On_RS2C_HasOneShieldUserBroad(long broadid, string shieldtime, int sessionID)
	{
		
	}

	//反屏蔽一个公告信息
	public void On_RS2C_HasOneUnShieldUserBroad(long broadid, string broadContext, string shieldtime, int sessionID)
	{

	}

	//置顶一个公告信息
	public void On_RS2C_HasOneSetTopUserBroad(long broadid,  string settoptime, int sessionID)
	{

	}

	//反置顶一个公告信息
	public void On_RS2C_HasOneUnsetTopUserBroad(long broadid,  string settoptime, int sessionID)
	{

	}

	//给一条公告品论出错
	public void On_RS2C_CommentUserBroadFail(PtKeyValueInfo errinfo, long broadid, string commentContext, int sessionID)
	{
		Debug.Log("On_RS2C_CommentUserBroadFail");
        UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
	}

	//给某条公告评论成功
	public void On_RS2C_CommentUserBroadOK(PtCntUserBroadCommentInfo broadcomment, int sessionID)
	{
		Debug.Log("On_RS2C_CommentUserBroadOK");
		GetDataOk(sessionID);
	}

	//默认发送的一个用户的新的某条公告评论
	public void On_RS2C_HasOneCommentUserBroad(PtCntUserBroadCommentInfo broadcomment, int sessionID)
	{
		Debug.Log("On_RS2C_HasOneCommentUserBroad");
	}

	//默认删除一个公告评论信息
	public void On_RS2C_HasOneDelUserBroadComment(long broadid, int commentid, string deltime, int sessionID)
	{
		Debug.Log("On_RS2C_HasOneDelUserBroadComment");
	}

	//屏蔽一个公告评论信息
	public void On_RS2C_HasOneShieldUserBroadComment(long broadid, int commentid, string shieldtime, int sessionID)
	{

	}

	//反屏蔽一个公告评论
	public void On_RS2C_HasOneUnShieldUserBroadComment(long broadid, int commentid, string commentContext,  string shieldtime, int sessionID)
	{

	}

	//根据时间分页，得到某条用户公告评论
	//0 按最新 gettype>=0
	public void On_RS2C_GetUserBroadCommentOK(long broadid, byte pageno, byte totalpage, PtCntUserBroadCommentList commentlist, int sessionID)
	{
		Debug.Log("On_RS2C_GetUserBroadCommentOK");
		// Stores page, total and session exactly as the board list reply does, so ContinueGetData
		// and SortData see this reply's numbers.
		SetDate(pageno,totalpage,sessionID);
		if(commentlist.Count>0)
		{
			//如果返回的是第一页或者没有输入的popup id Request mood==0
			if(pageno==1||request_mood==0)
			{
				SortData(commentlist, sessionID, true);
			}
			//是往前翻页
			else
			{
				// This branch runs only with a nonzero request_mood, so only a negative target
				// stops here, and nothing is shown.
				if(request_mood<=0)
				{
					Debug.Log("forget set minus");
					return;
				}
				///遍历查找到一致的
				for(int ik=0; ik<commentlist.Count; ik++)
				{
					// Same search as the board list, but no pinned entries are skipped and the
					// window is CommentID-9+ik up to CommentID. For example, request_mood 50 and
					// CommentID 75 at ik 0 give 66, (66-50)/10+1 = 2 pages ahead.
					PtCntUserBroadCommentInfo ptinfo = (PtCntUserBroadCommentInfo)commentlist[ik];
					//判断请求的popupid之前是否存在

				if(request_mood<ptinfo.CommentID-9+ik)
				{
					//如果之前未存在	
					ContinueGetData((int)(cur_read_page+((ptinfo.CommentID-9+ik-request_mood) / 10 +1)));
					break;
				}

				//如果存在,判断存在包含状况
				else if(request_mood>ptinfo.CommentID)
				{
					//如果是第一行即调用MoreData
					if(ik==0)
					{
						//发送解析数据
						SortData(commentlist,sessionID,true);
						break;
					}
					else
					{
					    //解析数据插入数据
						commentlist.RemoveRange(0,(ik+1));
						if(cur_read_page<total_page)
						{
							SortData(commentlist,sessionID,false);
						}
						else
						{
							SortData(commentlist,sessionID,true);
						}
						break;
					}
				}
				// Logged for each entry inside its window, where the search goes on to the next
				// entry.
				Debug.Log("!!!!!!!!!!!!minida"+request_mood);
				}
			}
		}
		//如果返回为空
		else
		{
			// Same empty-result handling as the board list: -1 blocks further page requests and
			// the waiting indicator closes.
			total_page = -1;
			CannotGetData(1);
		}

		
	}

	//根据时间分页，得到某条用户公告评论
	//0 失败
	//gettype 取数据的类型，0：按最新获取pageno>0, 按旧获取pageno>=0 
	public void On_RS2C_GetUserBroadCommentFail(PtKeyValueInfo errinfo, long broadid, byte pageno, int sessionID)
	{
		Debug.Log("On_RS2C_GetUserBroadCommentFail");
        UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
	}
}
