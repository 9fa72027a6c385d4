namespace protocol {
	/// <summary>
	/// Broadcast post with the sender's profile copied in; SetTop and SetTopTime mark a pinned
	/// post, CommentList holds its replies.
	/// </summary>
	public struct PtUserBroadInfo {
		public long BroadID;//广播记录ID
		public string LangType;//语言类型
		public int SendUserID;//玩家ID
		public string SendRoleName;//角色名称
		public byte SendIsVip;//是不是vip会员
		public string SendMemberExpireTime;//vip会员过期时间
		public byte SendGender;//性别
		public string SendIcon;//角色头像
		public byte SendLevel;//玩家等级
		public string BroadContext;//广播内容
		public string SendTime;//发送时间
		public byte State;//状态
		public string StateChangeTime;//状态变化时间
		public byte SetTop;//是否置顶
		public string SetTopTime;//置顶时间
		public PtUserBroadCommentList CommentList;//评论列表
	}
}
