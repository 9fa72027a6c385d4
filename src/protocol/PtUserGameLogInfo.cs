namespace protocol {
	/// <summary>
	/// One log entry; LogType and LogContext are enum codes, and LogParam carries extra values as a
	/// string.
	/// </summary>
	public struct PtUserGameLogInfo {
		public int UserID;//玩家ID
		public EnumGameLogType LogType;//日志类型
		public int RelatedUserID;//相关用户ID
		public string RelatedRoleName;//相关用户的角色名
		public byte RelatedGender;//相关用户的性别
		public string RelatedIcon;//相关用户头像
		public byte RelatedLevel;//相关用户等级
		public string LogTime;//日志时间
		public EnumGameLogContext LogContext;//日志内容
		public string LogParam;//相关参数
		public short CommentID;//附加的留言表情ID
		public string CommentMsg;//留言的文字信息
		public byte FriendAudited;//是否已经审核为好友
	}
}
