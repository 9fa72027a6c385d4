namespace protocol {
	/// <summary>
	/// Gather counts per item; HomeTakeNum holds only the last harvest, not a running total.
	/// </summary>
	public struct PtUserGatherInfo {
		public int UserID;//玩家ID
		public int GatherItemID;//采集物品ID
		public int GatherNum;//采集数量
		public string LastGatherTime;//最后一次采集的时间
		public int HomeTakeNum;//最后一次收获的数量
		public string LastHomeTakeTime;//最后一次收获的时间
	}
}
