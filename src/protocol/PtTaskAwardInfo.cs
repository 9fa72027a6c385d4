namespace protocol {
	/// <summary>
	/// One reward line; a task with several rewards has several rows sharing TaskID.
	/// </summary>
	public struct PtTaskAwardInfo {
		public int TaskID;//任务ID
		public int GoodsID;//物品ID
		public int Num;//物品数量
		public string AwardDesc;//奖励描述
	}
}
