namespace protocol {
	/// <summary>
	/// Summary of an online player; DogItemIdSet is a single string, not a list.
	/// </summary>
	public struct PtOnlineUserInfo {
		public int UserID;//玩家ID
		public int HouseNo;//有努力唯一编号（一般等于USERID）
		public string RoleName;//角色名称
		public byte Gender;//性别
		public string Birthday;//出生年月日
		public int C_Age;//年龄
		public string Country;//国家
		public string City;//城市
		public string Icon;//角色头像
		public byte Level;//玩家等级
		public string DogItemIdSet;//拥有宠物的记录集
	}
}
