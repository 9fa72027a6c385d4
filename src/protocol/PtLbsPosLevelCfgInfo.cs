namespace protocol {
	/// <summary>
	/// NPC fields are strings, so levels and item IDs must be parsed; NpcAppealSet lists its five
	/// parts in the stated order.
	/// </summary>
	public struct PtLbsPosLevelCfgInfo {
		public byte LbsPosLevel;//等级
		public int NeedReachExploreNum;//使用到达该级位置的探险探索次数
		public int OccupyIncome;//占领收益
		public string NpcRoleName;//NPC角色名称
		public string NpcRoleLevel;//NPC玩家等级
		public string NpcDogItemID;//NPC狗狗ITEM
		public string NpcDogName;//NPC狗狗中名
		public string NpcDogLevel;//NPC狗狗等级
		public string NpcAppealSet;//狗狗魅力构成（血脉血统，品质，性格，习性，癖好）
		public string NpcMotionSet;//狗狗的动作集合
	}
}
