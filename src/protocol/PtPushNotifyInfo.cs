namespace protocol {
	/// <summary>
	/// A system or GM push; ExpireTime bounds it, and ClientType, LangType and FilterCond narrow
	/// who receives it.
	/// </summary>
	public struct PtPushNotifyInfo {
		public long ID;//系统事件的自动递增ID
		public int GmID;//GM用户的ID，若为0则表示来源于系统
		public string PushTime;//推送时间（自然时间）
		public string NotifyMsg;//公告消息ID，一般为世界广播语言包中的MSGID=16384的ID数值
		public string CmdOper;//执行的命令操作
		public string ExpireTime;//过期时间（自然时间）
		public byte ClientType;//客户端类型：0-所有，1-AIR客户端，2-javascript客户端，3-Adobe Flash客户端，4-iphone客户端，5-安卓Android客户端
		public string LangType;//语言类型
		public string FilterCond;//过滤条件
		public int PushNum;//向多少玩家推送了消息
	}
}
