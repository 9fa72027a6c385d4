/*
 * Routes game-log replies from the server. Friend-apply logs drive either the offline friend-apply
 * indicator or the friend-apply list in the house UI, and every other log type goes to
 * ClientMessageManager. GameData.instance.HasOffLineFriendApply carries state between calls: 0
 * means not yet checked, 1 means a pending application was seen, and -1 means none was found. The
 * first friend-apply page that arrives while the flag is 0 only sets the flag; later pages fill
 * the UI list.
 */
using UnityEngine;
using protocol;
using P = protocol;

public class NetGameLog : P.GameLogProto.ClientRequest.IReceiveRequest
{
    private static NetGameLog sInstance;
    public static NetGameLog instance
    {
        get
        {
            if (sInstance == null) 
            { 
                sInstance = new NetGameLog(); 
            } 
            return sInstance;
        } 
    }
	
	
	public void On_BS2C_GetMyGameLogListOK(P.EnumGameLogType logtype, byte pageno, byte totalpage, P.PtCntUserGameLogList gameloglist, int sessionID)
	{
		// isDataOver is true only on the last page. For example, page 3 of 3 sets it, while page 2
		// of 3 leaves it false.
		bool isDataOver = false;
		if(pageno == totalpage)
		{
			isDataOver = true;
		}
		
		//好友申请通知，如果从未取过，则应该是客户端自身的接口
		if(logtype == P.EnumGameLogType.EGLT_FriendApply)
		{
			//可以去取得好友申请的记录
			if(GameData.instance.HasOffLineFriendApply == 0)//那么就是从来没有请求过游戏日志
			{
				// A single log with FriendAudited 0 is enough to set the flag to 1. An empty list,
				// or one where every log is audited, gives -1.
				bool result = false;
				foreach(PtCntUserGameLogInfo pt in gameloglist)
				{
					if(pt.FriendAudited == 0)//别人未审核你的申请
					{
						result = true;
						break;
					}
				}
				
				if(result)
				{
					GameData.instance.HasOffLineFriendApply = 1;
					UIHouse.instance.HasOffLineFriendApplyNote(true);
				}
				else
				{
					GameData.instance.HasOffLineFriendApply = -1;
				}
			}
			else
			{
				// Closes the waiting indicator and records the paging position, then hands the
				// page and the last-page flag to the apply list.
				UIHouse.instance.OPCloseConectingWaiting(false, true);
				UIHouse.instance.SetRequestPageDate(pageno, totalpage);
         		UIHouse.instance.GetMyFriendApplyList(gameloglist, isDataOver);
			}
			
		}
		else
		{
			{
				ClientMessageManager.instance.GetMyGameLogList(logtype, pageno, totalpage, gameloglist, sessionID);
			}
			
		}
		
		
	}
	
	
	
	
	public void On_BS2C_GetMyGameLogListFail(P.PtKeyValueInfo errinfo, P.EnumGameLogType logtype, byte pageno, int sessionID)
	{
		// The waiting indicator is closed on failure as well, so the UI does not stay in its
		// waiting state.
		UIHouse.instance.OPCloseConectingWaiting(false, true);
		
		Debug.Log("On_BS2C_GetMyGameLogListFail");

	}

	public void On_BS2C_GetMyMakeProposalGameLogOK(P.PtCntUserGameLogInfo gamelog, int sessionID)
	{
		// A reply carrying EGLT_Unknown leaves the proposal sign hidden, as does a missing house
		// UI.
		if(gamelog.LogType != P.EnumGameLogType.EGLT_Unknown &&  UIHouse.instance != null)
		{
			UIHouse.instance.DisplayProposalSign();
		}
	}
	
	
	
	
	public void On_BS2C_GetMyMakeProposalGameLogFail(P.PtKeyValueInfo errinfo, int sessionID)
	{

	}
	
	public void On_BS2C_HasAddOneGameLog(P.PtCntUserGameLogInfo gamelog, int sessionID)
	{
		Debug.Log("On_BS2C_HasAddOneGameLog");
		
		// The log is always stored first; the branches below only decide how it is signalled.
		// Without a house UI, an unaudited friend apply sets the flag to 1 so it can be shown
		// later. With a house UI, the notice is queued unless Furniture_State is showing.
		ClientMessageManager.instance.AddMyGameLog(gamelog);
		
		if(UIHouse.instance == null)
		{
			 if(gamelog.LogType == P.EnumGameLogType.EGLT_FriendApply && gamelog.FriendAudited == 0)
			 {
			     GameData.instance.HasOffLineFriendApply = 1;
			 }
		}
		else if(UIHouse.instance.cur_showstate != UIHouse.SHOW_STATE.Furniture_State)
		{
			UIHouse.instance.ReceiveNoticeInfoToArrey(gamelog);
		}
		
	}
}
