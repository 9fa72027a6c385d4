using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

/// <summary>
/// Keeps one chat file per contact under the player's own folder, plus a contact book file whose
/// lines are rewritten or appended as messages arrive.
/// </summary>
public class ChatManager : MonoBehaviour {

	public class ChatItem
	{
		public DateTime Time;
		public Boolean HadRead;
		public Byte SendorRec;
		public int PlayerID;
		public string Content;
	};

	public class LinkmanItem
	{
		public int PlayerID;
		public int NotReadCount;
		public string Record;
		public ChatItem chatitem;
	}


	public static ChatManager instance
	{
		get
		{
			if(sInstance == null)
			{
				sInstance = FindObjectOfType(typeof(ChatManager)) as ChatManager;
			}
			return sInstance;
		}
	}

	private static ChatManager sInstance;
	
	string	 PATH;
	string   LM_PATH;
	string	 txt;
	string   ContactBook;

	StreamReader	smReader;
	StreamWriter	smWriter;
	StreamWriter	lmWriter;

	char	SpotChar;
	int     CacheCount;
	int     BufferCount;

	List<int>					LinkmanIDList;	
	Dictionary<int, LinkmanItem>	LinkmanItemDict;

	int		ReceiveCount;

	bool			isChatNow;
	int				ChatPlayerNow;

	void Start() {
		SpotChar  = '@';
		txt = ".txt";
		ContactBook = "ContactBook";
		// Folder is per UserID, so two accounts on one device keep separate histories.
		PATH = Application.persistentDataPath + "/" + GameData.instance.RoleInfo.UserID + "/ChatContent";
		CacheCount = DogsGameDefines.CHAT_CACHE_COUNT;
		BufferCount = DogsGameDefines.CHAT_CACHE_COUNT + DogsGameDefines.CHAT_CACHE_BUFFER;

		LinkmanIDList = new List<int>();
		LinkmanItemDict = new Dictionary<int, LinkmanItem>();

		CreateFile();

		isChatNow = false;
		ChatPlayerNow = 0;
		LinkmanInit();
	}

	void CreateFile()
	{
		DirectoryInfo dir = new DirectoryInfo(PATH);
		if(!dir.Exists)
		{
			dir.Create();
		}
		// Trailing slash is added only after the directory exists; every later path is built by
		// appending straight onto PATH.
		PATH += "/";
	}
	
	public void ReceiveChat(Byte SendorRec, int PlayerID, string Content)
	{
		ReceiveLinkmanRecord(SendorRec, PlayerID, Content);

		StringBuilder build = new StringBuilder(PATH);
		build.Append(PlayerID);
		build.Append(txt);

		// Trim runs before the append, so a file can hold up to BufferCount + 1 lines before the
		// next trim cuts it back to CacheCount.
		CheckForChatCount(build.ToString());

		smWriter = new StreamWriter(build.ToString(), true, Encoding.UTF8);

		StringBuilder builder = new StringBuilder();
		// Fields are joined with '@' and Content is written last, so an '@' inside the message
		// survives the 4-way split when read back. The time is in the round-trip form, which
		// reads back under any culture.
		builder.Append(System.DateTime.Now.ToString("o"));
		builder.Append(SpotChar);
		builder.Append(SendorRec);
		builder.Append(SpotChar);
		builder.Append(PlayerID);
		builder.Append(SpotChar);
		builder.Append(Content);
		smWriter.WriteLine(builder.ToString());
		
		smWriter.Close();
		smWriter.Dispose();
	}

	void CheckForChatCount(string part_path)
	{
		if(!File.Exists(part_path))
		{
			return;
		}

		smReader = new StreamReader(part_path, Encoding.UTF8);

		List<string> ChatList = new List<string>();

		string temp;
		while((temp = smReader.ReadLine()) != null)
		{
			ChatList.Add(temp);
		}

		smReader.Close();
		smReader.Dispose();

		// Rewrites only once the file passes BufferCount lines, so the trim is not paid on every
		// message.
		if(ChatList.Count <= BufferCount)
		{
			return;
		}

		smWriter = new StreamWriter(part_path, false, Encoding.UTF8);
		// Keeps the newest CacheCount lines; e.g. 60 lines with CacheCount 50 keeps lines 10 to
		// 59.
		for(int i = ChatList.Count - CacheCount; i < ChatList.Count; i++)
		{
			smWriter.WriteLine(ChatList[i]);
		}

		smWriter.Close();
		smWriter.Dispose();
	}

	public List<ChatItem> ReviewChat(int PlayerID)
	{		
		List<ChatItem> chat_List = new List<ChatItem>();

		StringBuilder build = new StringBuilder(PATH);
		build.Append(PlayerID);
		build.Append(txt);

		string chat_path = build.ToString();
		if(!File.Exists(chat_path))
		{
			return chat_List;
		}

		string temp;
		ChatItem pt = null;
		smReader = new StreamReader(chat_path, Encoding.UTF8);
		while((temp = smReader.ReadLine()) != null)
		{
			if(AnalyseChat(ref temp, ref pt))
			{
				chat_List.Add(pt);
			}
		}
		smReader.Close();
		smReader.Dispose();

		return chat_List;
	}

	bool AnalyseChat(ref string chat, ref ChatItem ci)
	{
		// The limit of 4 pieces leaves any '@' in the content inside args[3]; lines with fewer
		// fields are skipped.
		string[] args = chat.Split(new char[]{SpotChar}, 4);
		if(args.Length != 4)
		{
			return false;
		}
		
		ci = new ChatItem();
		// Time is written in the round-trip form, which parses under any culture; older lines
		// in the current culture's form parse as before.
		ci.Time = DateTime.Parse(args[0]);
		ci.SendorRec = Convert.ToByte(args[1]);
		ci.PlayerID = Convert.ToInt32(args[2]);
		ci.Content = args[3];
		return true;
	}
	
	void LinkmanInit()
	{
		StringBuilder build = new StringBuilder(PATH);
		build.Append(ContactBook);
		build.Append(txt);
		LM_PATH = build.ToString();

		if(!File.Exists(LM_PATH))
		{
			return;
		}
		
		string temp;
		StreamReader reader = new StreamReader(LM_PATH, Encoding.UTF8);
		while((temp = reader.ReadLine()) != null)
		{
			// Contact lines hold PlayerID@NotReadCount@Time@SendorRec@Content; Content is last so
			// it may contain '@'.
			string[] args = temp.Split(new char[]{SpotChar}, 5);

			if(args.Length != 5)
			{
				continue;
			}
			
			LinkmanItem limi = new LinkmanItem();
			ChatItem cti = new ChatItem();
			
			limi.PlayerID = cti.PlayerID = int.Parse(args[0]);
			limi.NotReadCount = int.Parse(args[1]);
			limi.Record = temp;
			limi.chatitem = cti;
			
			cti.HadRead = limi.NotReadCount == 0;
			cti.Time = DateTime.Parse(args[2]);
			cti.SendorRec = Convert.ToByte(args[3]);
			cti.Content = args[4];

			// The file is append-only between rewrites, so one player can appear many times; the
			// last line wins and moves that player to the end of the order.
			if(LinkmanItemDict.ContainsKey(limi.PlayerID))
			{
				LinkmanIDList.Remove(limi.PlayerID);
				LinkmanItemDict[limi.PlayerID] = limi;
			}
			else
			{
				LinkmanItemDict.Add(limi.PlayerID, limi);
			}
			LinkmanIDList.Add(limi.PlayerID);
		}

		reader.Close();
		reader.Dispose();

		// Compacts the file down to one line per contact after the duplicates are collapsed.
		LinkmanRefresh();
		ReceiveCount = 0;
	}

	void LinkmanRefresh()
	{
		// Writes nothing when no contact book exists yet; the first append in ReceiveLinkmanRecord
		// creates it.
		if(!File.Exists(LM_PATH))
		{
			return;
		}

		lmWriter = new StreamWriter(LM_PATH, false, Encoding.UTF8);

		for(int i = 0; i < LinkmanIDList.Count; i++)
		{
			lmWriter.WriteLine(LinkmanItemDict[LinkmanIDList[i]].Record);
		}
		
		lmWriter.Close();
		lmWriter.Dispose();
	}

	void ReceiveLinkmanRecord(Byte SendorRec, int PlayerID, string Content)
	{
		ReceiveCount++;

		int NotReadCount = 1;
		// A message with SendorRec 0, or one arriving while its conversation is open, counts as
		// read.
		if(SendorRec == 0 || (CheckReadNow() && ChatPlayerNow == PlayerID))
		{
			NotReadCount = 0;
		}
		else if(LinkmanItemDict.ContainsKey(PlayerID))
		{
			NotReadCount = LinkmanItemDict[PlayerID].NotReadCount + 1;

			// Unread count is capped at CHAT_CACHE_COUNT, since the chat file never keeps more
			// than that after trimming.
			if(NotReadCount > DogsGameDefines.CHAT_CACHE_COUNT)
			{
				NotReadCount = DogsGameDefines.CHAT_CACHE_COUNT;
			}
		}

		// Moves the player to the end, so the list is ordered from least to most recently active.
		LinkmanIDList.Remove(PlayerID);
		LinkmanIDList.Add(PlayerID);

		StringBuilder build = new StringBuilder();
		build.Append(PlayerID);
		build.Append(SpotChar);
		build.Append(NotReadCount);
		build.Append(SpotChar);
		build.Append(System.DateTime.Now.ToString("o"));
		build.Append(SpotChar);
		build.Append(SendorRec);
		build.Append(SpotChar);
		build.Append(Content);

		if(LinkmanItemDict.ContainsKey(PlayerID))
		{
			LinkmanItemDict[PlayerID].NotReadCount = NotReadCount;
			LinkmanItemDict[PlayerID].Record = build.ToString();
			LinkmanItemDict[PlayerID].chatitem.SendorRec = SendorRec;
			LinkmanItemDict[PlayerID].chatitem.Time = System.DateTime.Now;
			LinkmanItemDict[PlayerID].chatitem.Content = Content;
			LinkmanItemDict[PlayerID].chatitem.HadRead = NotReadCount == 0;
		}
		else
		{
			LinkmanItem limi = new LinkmanItem();
			ChatItem cti = new ChatItem();
			limi.PlayerID = cti.PlayerID = PlayerID;
			limi.NotReadCount = NotReadCount;
			limi.Record = build.ToString();
			limi.chatitem = cti;
			
			cti.HadRead = NotReadCount == 0;
			cti.Time = System.DateTime.Now;
			cti.SendorRec = SendorRec;
			cti.Content = Content;
			
			LinkmanItemDict.Add(PlayerID, limi);
		}

		// After more than 30 appends the whole file is rewritten to drop stale duplicate lines;
		// otherwise only the new line is appended.
		if(ReceiveCount > 30)
		{
			LinkmanRefresh();
			ReceiveCount = 0;
		}
		else
		{
			lmWriter = new StreamWriter(LM_PATH, true, Encoding.UTF8);
			lmWriter.WriteLine(build.ToString());
			
			lmWriter.Close();
			lmWriter.Dispose();
		}
	}

	public List<LinkmanItem> ReViewLinkmanList()
	{
		List<LinkmanItem> linkman_list = new List<LinkmanItem>();
		foreach(int i in LinkmanIDList)
		{
			linkman_list.Add(LinkmanItemDict[i]);
		}
		return linkman_list;
	}

	public void SetCurChatPlayer(int PlayerID)
	{
		isChatNow = true;
		ChatPlayerNow = PlayerID;
		// Rewrites the file only when there were unread messages to clear.
		if(LinkmanItemDict.ContainsKey(PlayerID) && LinkmanItemDict[PlayerID].NotReadCount != 0)
		{
			LinkmanItemDict[PlayerID].NotReadCount = 0;

			StringBuilder build = new StringBuilder();
			build.Append(PlayerID);
			build.Append(SpotChar);
			build.Append(0);
			build.Append(SpotChar);
			build.Append(LinkmanItemDict[PlayerID].chatitem.Time.ToString("o"));
			build.Append(SpotChar);
			build.Append(LinkmanItemDict[PlayerID].chatitem.SendorRec);
			build.Append(SpotChar);
			build.Append(LinkmanItemDict[PlayerID].chatitem.Content);
			LinkmanItemDict[PlayerID].Record = build.ToString();
                
			LinkmanRefresh();
		}
	}

	bool CheckReadNow()
	{
		if(isChatNow && UIChatBroad.instance != null && UIChatBroad.instance.CheckIsMessageRead(ChatPlayerNow))
		{
			return true;
		}
		
		// Any check that fails clears the current chat, so later messages count as unread until
		// SetCurChatPlayer is called again.
		isChatNow = false;
		ChatPlayerNow = 0;
		return false;
	}
}
