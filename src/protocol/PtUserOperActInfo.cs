namespace protocol {
	/// <summary>
	/// Action counters per class and act; day, week, month and year counts sit beside the running
	/// total.
	/// </summary>
	public struct PtUserOperActInfo {
		public int UserID;//玩家ID
		public string OperClass;//操作分类
		public string OperAct;//操作动作类型
		public string OperData;//操作数据
		public string FirstTime;//最初操作日期
		public string LastTime;//最后一次操作时间
		public int LastStatNum;//最后统计数
		public int DayStatNum;//当天统计数
		public int WeekStatNum;//本周统计数
		public int MonthStatNum;//当月统计数
		public int YearStatNum;//当年统计数
		public int TotalStatNum;//累计统计数
	}
}
