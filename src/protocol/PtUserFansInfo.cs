namespace protocol {
	/// <summary>
	/// One fan link with the profile copied in for display; FansUserID is the other player.
	/// </summary>
	public struct PtUserFansInfo {
		public int UserID;//玩家ID
		public int FansUserID;//关注的所指向的玩家ID
		public string AddTime;//加入关注列表的时间（自然时间）
		public string RoleName;//角色名称
		public int HouseNo;//优乐圈号（应该为纯数字）
		public byte Gender;//性别
		public string Birthday;//出生年月日
		public string Country;//国家
		public string City;//城市
		public string Icon;//角色头像
		public byte Level;//玩家等级
		public string DogItemIdSet;//拥有宠物的记录集
	}
}
