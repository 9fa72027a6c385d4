namespace protocol {
	/// <summary>
	/// Friendship as seen from UserID: RelationShip is this side's score and RelationShipToMe the
	/// friend's score back, so the two can differ.
	/// </summary>
	public struct PtUserFriendInfo {
		public int UserID;//玩家ID
		public int FriendUserID;//好友的玩家ID
		public string AddTime;//成为好友的时间（自然时间）
		public string AddSource;//成为好友的来源编码:4圈分享加入
		public int RelationShip;//发生动作的好友度
		public byte TodayInteractiveAddRelationShipTimes;//今日通过动作提高好友度的次数
		public string LastInteractiveAddRelationShipTime;//最后一次通过互动动作增加好友度的时间
		public string RoleName;//角色名称
		public byte IsVip;//是不是vip会员
		public string MemberExpireTime;//vip会员过期时间
		public int HouseNo;//优乐圈号（应该为纯数字）
		public byte Gender;//性别
		public string Birthday;//出生年月日
		public string Country;//国家
		public string City;//城市
		public string Icon;//角色头像
		public byte Level;//玩家等级
		public string DogItemIdSet;//拥有宠物的记录集
		public int RelationShipToMe;//指向自己的好友度
	}
}
