namespace protocol {
	/// <summary>
	/// One bag stack; UniqueID tells apart copies of the same GoodsID.
	/// </summary>
	public struct PtUserGoodsInfo {
		public int UserID;//玩家ID
		public int GoodsID;//物品ID
		public string UniqueID;//物品的唯一序列号
		public int Num;//数量
		public string ExpireTime;//过期时间（自然时间）
	}
}
