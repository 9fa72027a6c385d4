namespace protocol {
	/// <summary>
	/// Street fight score per FightID, with period totals next to a running total.
	/// </summary>
	public struct PtUserStreetFightInfo {
		public int UserID;//玩家ID
		public short FightID;//游戏ID
		public string LastTime;//最后一次获得的日期
		public int LastScore;//最后一次获得的积分
		public int DayScore;//当日积分
		public int WeekScore;//本周积分
		public int MonthScore;//当月积分
		public int TotalScore;//累计积分
		public int TotalNum;//累计次数
	}
}
