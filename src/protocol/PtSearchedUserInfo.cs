namespace protocol {
	/// <summary>
	/// Search result row; LbsX is longitude and LbsY latitude, and C_IsOnline is computed per
	/// result.
	/// </summary>
	public struct PtSearchedUserInfo {
		public int UserID;//玩家ID
		public string RoleName;//角色名称
		public int HouseNo;//优乐圈号（应该为纯数字）
		public byte Gender;//性别
		public string Birthday;//出生年月日
		public int C_Age;//年龄
		public string Country;//国家
		public string City;//城市
		public string Icon;//角色头像
		public byte Level;//玩家等级
		public double LbsX;//LBS位置经度
		public double LbsY;//LBS位置纬度
		public string DogItemIdSet;//拥有宠物的记录集
		public byte C_IsOnline;//用户是否在线
	}
}
