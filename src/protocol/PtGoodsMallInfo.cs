namespace protocol {
	public struct PtGoodsMallInfo {
		public int MallID;//商品ID
		public string ViewClass;//显示分类
		public int GoodsID;//物品ID
		public byte NeedMallLevel;//需要的商城等级
		/// <summary>
		/// Each currency has its own -1 flag, so an item may be buyable in one currency and not
		/// another.
		/// </summary>
		public int CurrCashPrice;//当前猫币价格（-1表示不可购买）
		public int CurrGoldPrice;//当前金币价格（-1表示不可购买）
		public int CurrGemPrice;//当前钻石价格（-1表示不可购买）
		public byte IsHotSell;//是否为热销物品
		public byte IsNewSell;//是否为新品上市
	}
}
