namespace protocol {
	public struct PtStreetFightRankInfo {
		public byte RankType;//排行类型
		/// <summary>
		/// RankIdx starts at 1, as the other ranks' do: the first-ranked player has index 1.
		/// </summary>
		public int RankIdx;//序号（从1开始）
		public int UserID;//玩家ID
		public int HouseNo;//玩家账户优乐圈号
		public string RoleName;//玩家角色名称
		public byte Gender;//玩家性别
		public string Country;//所在国家
		public string City;//所在城市
		public string Icon;//角色头像
		public byte Level;//玩家等级
		public int Score;//积分
	}
}
