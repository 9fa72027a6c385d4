/*
 * Keeps five in-memory, paged lists of game logs, one per log category, in a lazily created
 * singleton. In each MESSAGE_TYPE the dictionary keys form a run from start_id up to max_id. Logs
 * pushed by AddMyGameLog take keys below that run, and logs from GetMyGameLogList take keys above
 * it. MessageApplyToServer requests the page after the stored pageno, and GetMyGameLogList records
 * pageno and totalpage from a received page, which is what lets the next request advance.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

/// <summary>
/// Keys in message_list run from start_id to max_id inclusive, and the starting values 100 and 99
/// describe an empty run. Example: one pushed log takes key 99, then a two-log page takes keys 100
/// and 101, giving count 3.
/// </summary>
public class MESSAGE_TYPE
{
	public int count = 0;
	/// <summary>
	/// The last page stored and the total page count, both taken from the latest server page; both
	/// are zero until one arrives.
	/// </summary>
	public byte pageno;
	public byte totalpage;
	public Dictionary<int,PtCntUserGameLogInfo> message_list = new Dictionary<int, PtCntUserGameLogInfo>();

	//计算index的
	public int start_id = 100;//开始ID每次自减
	public int max_id = 99;//最大ID
}

public class ClientMessageManager
{
	/// <summary>
	/// Created on first access; ReSetCMM replaces it.
	/// </summary>
	public static ClientMessageManager instance
	{
		get
		{
			if(sInstance == null)
			{
				sInstance = new ClientMessageManager();
			}
			return sInstance;
		}
	}

	static private ClientMessageManager sInstance = null;

	MESSAGE_TYPE message_message = null;
	MESSAGE_TYPE event_message = null;
	MESSAGE_TYPE record_message = null;
	MESSAGE_TYPE consume_message = null;
	public MESSAGE_TYPE mate_message = null;

	private ClientMessageManager()
	{
		message_message = new MESSAGE_TYPE();
		event_message = new MESSAGE_TYPE();
		record_message = new MESSAGE_TYPE();
		consume_message = new MESSAGE_TYPE();
		mate_message = new MESSAGE_TYPE();
	}

	public MESSAGE_TYPE Message_Message
	{
		get
		{
			return message_message;
		}
	}
	
	public MESSAGE_TYPE Event_Message
	{
		get
		{
			return event_message;
		}
	}

	public MESSAGE_TYPE Record_Message
	{
		get
		{
			return record_message;
		}
	}

	public MESSAGE_TYPE Consume_Message
	{
		get
		{
			return consume_message;
		}
	}

	public MESSAGE_TYPE Mate_Message
	{
		get
		{
			return mate_message;
		}
	}

	public bool Message_IsExistDictInfo(int message_id)
	{
		return message_message.message_list.ContainsKey(message_id);	
	}

	public bool Event_IsExistDictInfo(int event_id)
	{
		return event_message.message_list.ContainsKey(event_id);	
	}

	public bool Record_IsExistDictInfo(int record_id)
	{
		return record_message.message_list.ContainsKey(record_id);	
	}

	public bool Consume_IsExistDictInfo(int consume_id)
	{
		return consume_message.message_list.ContainsKey(consume_id);	
	}

	public bool Mate_IsExistDictInfo(int mate_id)
	{
		return mate_message.message_list.ContainsKey(mate_id);	
	}

	/// <summary>
	/// Example: with keys 97 to 101, removing 101 sets max_id to 100, and removing 97 sets start_id
	/// to 98.
	/// </summary>
	public void RemoveGameLog(MESSAGE_TYPE message, int index)
	{
		message.message_list.Remove(index);
		message.count -= 1;
        
		if(index == message.max_id) 
		{
			message.max_id--;//只删除最小index或者最大index，否则序列会停止
		}
		else if(index == message.start_id)
		{
			message.start_id++;//只删除最小index或者最大index，否则序列会停止
		}
	}

	/// <summary>
	/// A log type not in the switch goes into the throwaway MESSAGE_TYPE created above and is not
	/// kept. Each kept log takes the key just below the run, so the newest pushes sort first. Once
	/// count passes MESSAGE_MEM_MAX_COUNT, the entry at max_id, the far end of the run, is dropped
	/// so count returns to the limit.
	/// </summary>
	public void AddMyGameLog(protocol.PtCntUserGameLogInfo log_info)
	{
		MESSAGE_TYPE message = new MESSAGE_TYPE();
		switch(log_info.LogType)
		{
		case EnumGameLogType.EGLT_Expense:
			message = consume_message;
			break;
		case EnumGameLogType.EGLT_SelfRec:
			message = record_message;
			break;
		case EnumGameLogType.EGLT_CommentMe:
			message = message_message;
			break;
		case EnumGameLogType.EGLT_Event:
			message = event_message;
			break;
		case EnumGameLogType.EGLT_RelationShip:
			message = mate_message;
			break;
		}

		message.message_list.Add(--message.start_id, log_info);
		message.count += 1;


		if(message.count > DogsGameDefines.MESSAGE_MEM_MAX_COUNT)
		{
			RemoveGameLog(message, message.max_id);//删除最大ID，开始ID为新获取的id
		}
	}

	/// <summary>
	/// Requests page pageno+1 only while pageno is below totalpage, so nothing is requested before
	/// a first page has set totalpage. Because pageno is then at most 254, the byte cast cannot
	/// wrap.
	/// </summary>
	public void MessageApplyToServer(EnumGameLogType logtype)
	{
		switch(logtype)
		{
		case EnumGameLogType.EGLT_Expense:
			if(consume_message.pageno < consume_message.totalpage)
			{
				NetControl.instance.netbase.GetMyGameLogList(EnumGameLogType.EGLT_Expense, (byte)(consume_message.pageno + 1));
			}
			break;
		case EnumGameLogType.EGLT_SelfRec:
			if(record_message.pageno < record_message.totalpage)
			{
				NetControl.instance.netbase.GetMyGameLogList(EnumGameLogType.EGLT_SelfRec, (byte)(record_message.pageno + 1));
			}
			break;
		case EnumGameLogType.EGLT_CommentMe:
			if(message_message.pageno < message_message.totalpage)
			{
				NetControl.instance.netbase.GetMyGameLogList(EnumGameLogType.EGLT_CommentMe, (byte)(message_message.pageno + 1));
			}
			break;
		case EnumGameLogType.EGLT_Event:
			if(event_message.pageno < event_message.totalpage)
			{
				NetControl.instance.netbase.GetMyGameLogList(EnumGameLogType.EGLT_Event, (byte)(event_message.pageno + 1));
			}
			break;
		case EnumGameLogType.EGLT_RelationShip:
			if(mate_message.pageno < mate_message.totalpage)
			{
				NetControl.instance.netbase.GetMyGameLogList(EnumGameLogType.EGLT_RelationShip, (byte)(mate_message.pageno + 1));
			}
			break;
		}
	}

	/// <summary>
	/// Overwrites the category's page counters and adds each log above max_id; unlike AddMyGameLog,
	/// it enforces no MESSAGE_MEM_MAX_COUNT limit.
	/// </summary>
	public void GetMyGameLogList(EnumGameLogType logtype, byte pageno, byte totalpage, PtCntUserGameLogList gameloglist, int sessionID)
	{
		switch(logtype)
		{
		case EnumGameLogType.EGLT_Expense:
			consume_message.totalpage = totalpage;
			consume_message.pageno = pageno;
			foreach(PtCntUserGameLogInfo glog in gameloglist)//在最后面加
			{
				consume_message.message_list.Add(++consume_message.max_id, glog);
			}
			consume_message.count += gameloglist.Count;
			break;
		case EnumGameLogType.EGLT_SelfRec:
			record_message.totalpage = totalpage;
			record_message.pageno = pageno;
			foreach(PtCntUserGameLogInfo glog in gameloglist)
			{
				record_message.message_list.Add(++record_message.max_id, glog);
			}
			record_message.count += gameloglist.Count;
			break;
		case EnumGameLogType.EGLT_CommentMe:
			message_message.totalpage = totalpage;
			message_message.pageno = pageno;
			foreach(PtCntUserGameLogInfo glog in gameloglist)
			{
				message_message.message_list.Add(++message_message.max_id, glog);
			}
			message_message.count += gameloglist.Count;
			break;
		case EnumGameLogType.EGLT_Event:
			event_message.totalpage = totalpage;
			event_message.pageno = pageno;
			foreach(PtCntUserGameLogInfo glog in gameloglist)
			{
                // Friend-apply events with a nonzero FriendAudited are skipped, so count here
                // grows only for logs actually added.
                if (glog.LogContext == EnumGameLogContext.EGLC_FriendApply && glog.FriendAudited != 0)
                {
                    continue;
                }
                else
                {
                    event_message.message_list.Add(++event_message.max_id, glog);
                    event_message.count += 1;
                }
			}
			break;
		case EnumGameLogType.EGLT_RelationShip:
			mate_message.totalpage = totalpage;
			mate_message.pageno = pageno;
			foreach(PtCntUserGameLogInfo glog in gameloglist)
			{
				mate_message.message_list.Add(++mate_message.max_id, glog);
				mate_message.count += 1;
			}
			break;
		}
    }
	
	/// <summary>
	/// Replaces the singleton with an empty one; references already taken to the old instance or
	/// its lists keep the old data.
	/// </summary>
	public void ReSetCMM()//重置clientmessagemanager
	{
		sInstance = new ClientMessageManager();		
	}
}
