namespace protocol {
	/// <summary>
	/// Recipe for TargetGoodsID with four fixed ID and count slots; there is no list, so a fifth
	/// input needs new fields.
	/// </summary>
	public struct PtGoodsExchangeInfo {
		//交换规则
		public int TargetGoodsID;//目标物品ID
		public byte ExchangeWay;//交换方式：1-道具交换，2-资源交换
		public byte CanUseCash;//有道具时是否可以使用猫币来兑换目标物品
		public int UseGoodsID1;//使用的物品ID 1
		public int UseGoodsNum1;//使用的物品数量 1
		public int UseGoodsID2;//使用的物品ID 2
		public int UseGoodsNum2;//使用的物品数量 2
		public int UseGoodsID3;//使用的物品ID 3
		public int UseGoodsNum3;//使用的物品数量 3
		public int UseGoodsID4;//使用的物品ID 4
		public int UseGoodsNum4;//使用的物品数量 4
	}
}
