namespace protocol {
	/// <summary>
	/// SendUserID 0 marks system mail; Attach is one string listing attachments, and HasAttach
	/// flags whether there are any.
	/// </summary>
	public struct PtUserMailInfo {
		public long MailID;//邮件唯一ID
		public int UserID;//玩家ID
		public int SendUserID;//发送方玩家ID（0为系统发出）
		public string SendRoleName;//发送方玩家昵称
		public byte SendGender;//发送方玩家性别
		public string SendIcon;//发送方玩家头像
		public string Title;//邮件标题
		public string Context;//邮件内容
		public byte HasAttach;//是否包含附件
		public string Attach;//附件集
		public string SendTime;//发送时间
		public byte IsReaded;//是否已读
		public string ReadTime;//已读时间
		public byte IsHolded;//是否保留
		public string HoldTime;//保留时间
	}
}
