namespace protocol {
	/// <summary>
	/// A short message without title or attachments, otherwise shaped like PtUserMailInfo.
	/// </summary>
	public struct PtUserMessageInfo {
		public long MessageID;//邮件唯一ID
		public int UserID;//玩家ID
		public int SendUserID;//发送方玩家ID
		public string SendRoleName;//发送方玩家昵称
		public byte SendGender;//发送方玩家性别
		public string SendIcon;//发送方玩家头像
		public string Context;//邮件内容
		public string SendTime;//发送时间
		public byte IsReaded;//是否已读
		public string ReadTime;//已读时间
		public byte IsHolded;//是否保留
		public string HoldTime;//保留时间
	}
}
