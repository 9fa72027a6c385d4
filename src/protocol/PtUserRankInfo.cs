namespace protocol {
	/// <summary>
	/// One ranking row; RankInt is the value the ranking is ordered by.
	/// </summary>
	public struct PtUserRankInfo {
		public int RankNo;//排行序号
		public int UserID;//玩家ID
		public int HouseNo;//有努力唯一编号（一般等于USERID）
		public string RoleName;//角色名称
		public byte Gender;//性别
		public string Country;//国家
		public string City;//城市
		public string Icon;//角色头像
		public byte Level;//玩家等级
		public int RankInt;//排行对应的数值
	}
}
