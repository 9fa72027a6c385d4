namespace protocol {
	/// <summary>
	/// Static definition of one goods type; prices are kept per currency in CashPrice, GoldPrice
	/// and GemPrice.
	/// </summary>
	public struct PtGoodsInfo {
		public int GoodsID;//物品ID
		public string GoodsName;//物品名称
		public EnumGoodsClass GoodsClass;//物品类型
		public int SortOrder;//物品在背包中的排序
		public string BagClass;//放置的背包重类
		public string Icon;//物品图标
		public int CumulateLimit;//物品累加数量上限
		public int CashPrice;//购买该物品需要的猫币数
		public int GoldPrice;//购买该物品需要的金币数
		public int GemPrice;//购买该物品需要的钻石数
		public byte RepairPriceRate;//修理物品的价格率
		public int SellPrice;//物品出售价格
		public string Describe;//物品描述
		public byte RecOperAct;//是否进入日志记录的操作行为列表
		/// <summary>
		/// NeedRoleLevel and UseNeedRoleLevel are separate level limits; Data01 to Data10 are
		/// untyped strings.
		/// </summary>
		public byte NeedRoleLevel;//使用的角色等级需求
		public int UnlockNeedCash;//解锁需要的现金
		public byte UseNeedRoleLevel;//使用需要的玩家级别限制
		public string Data01;//自定义数据字段1
		public string Data02;//自定义数据字段2
		public string Data03;//自定义数据字段3
		public string Data04;//自定义数据字段4
		public string Data05;//自定义数据字段5
		public string Data06;//自定义数据字段6
		public string Data07;//自定义数据字段7
		public string Data08;//自定义数据字段8
		public string Data09;//自定义数据字段9
		public string Data10;//自定义数据字段10
	}
}
