namespace protocol {
	/// <summary>
	/// Street event definition; rewards are listed per kind, and AwardGoodsID is granted with the
	/// AwardGoodsRate chance.
	/// </summary>
	public struct PtStreetEventInfo {
		public int EventID;//事件ID
		public EnumStreetEventType EventType;//事件类型
		public string EventDesc;//事件描述
		public int AwardMaturity;//奖励成熟度
		public int AwardGold;//猫币
		public int AwardExp;//奖励经验
		public int AwardGoodsID;//奖励物品ID
		public int AwardGoodsRate;//奖励物品概率
		public int InteractDropID;//互动掉落ID（0表示无互动掉落）
		public int InteractDropRateBase;//掉落概率最低值
		public int InteractDropRate;//掉落概率
		public int AppearRate;//出现概率
		public short ConsumeBones;//消耗骨头,0表示不消耗
	}
}
