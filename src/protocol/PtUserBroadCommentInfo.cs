namespace protocol {
	/// <summary>
	/// One comment on a broadcast; BroadID links it to PtUserBroadInfo, whose CommentList holds
	/// these entries.
	/// </summary>
	public struct PtUserBroadCommentInfo {
		public long BroadID;//广播记录ID
		public int CommentID;//评论ID
		public int SendUserID;//玩家ID
		public string SendRoleName;//角色名称
		public byte SendIsVip;//是不是vip会员
		public string SendMemberExpireTime;//vip会员过期时间
		public byte SendGender;//性别
		public string SendIcon;//角色头像
		public byte SendLevel;//玩家等级
		public string CommentContext;//评论内容
		public string SendTime;//发送时间
		public byte State;//状态
		public string StateChangeTime;//状态变化时间
	}
}
