namespace protocol {
	/// <summary>
	/// One follow link from UserID to AttentToUserID with its time and reason, plus profile fields
	/// for display.
	/// </summary>
	public struct PtUserAttentToInfo {
		public int UserID;//玩家ID
		public int AttentToUserID;//关注的所指向的玩家ID
		public string AddTime;//加入关注列表的时间（自然时间）
		public string Explain;//关注原因说明
		public string RoleName;//角色名称
		public int HouseNo;//优乐圈号（应该为纯数字）
		public byte Gender;//性别
		public string Birthday;//出生年月日
		public string Country;//国家
		public string City;//城市
		public string Icon;//角色头像
		public byte Level;//玩家等级
		public string DogItemIdSet;//用户拥有的爱犬的记录集
	}
}
