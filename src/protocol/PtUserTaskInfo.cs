namespace protocol {
	/// <summary>
	/// Stored task with its condition list; FinishNum counts how often it has been finished.
	/// </summary>
	public struct PtUserTaskInfo {
		public int UserID;//玩家ID
		public int TaskID;//任务ID
		public byte State;//状态：0-已经领取，1-已经完成，2-已经领奖
		public string AcceptTime;//经过时间（自然时间）
		public string FinishTime;//完成领取时间（自然时间）
		public int FinishNum;//已经完成的次数
		public PtUserTaskCondList CondList;//达成条件列表
	}
}
