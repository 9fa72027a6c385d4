namespace protocol {
	/// <summary>
	/// Admin bag entry; the C_ fields add name, class, bag order and an expired flag.
	/// </summary>
	public struct PtGmUserGoodsInfo {
		public int UserID;//玩家ID
		public int GoodsID;//物品ID
		public string UniqueID;//物品的唯一序列号
		public int Num;//数量
		public string ExpireTime;//过期时间（自然时间）
		public string C_GoodsName;//物品的名称
		public EnumGoodsClass C_GoodsClass;//物品类型
		public int C_SortOrder;//背包列表中的排列顺序
		public byte C_HasExpired;//是否已过期
	}
}
