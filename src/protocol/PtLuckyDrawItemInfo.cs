namespace protocol {
	/// <summary>
	/// GroupID and ID together identify a prize; ID is its order within the group.
	/// </summary>
	public struct PtLuckyDrawItemInfo {
		public int GroupID;//组ID
		public int ID;//组内序号
		public int DrawItemID;//物品ID
		public int GiveNum;//赠送个数
		public int PrizeRate;//中奖概率
	}
}
