namespace protocol {
	/// <summary>
	/// Account record, separate from the role; State and GagState each have a set time and a
	/// duration.
	/// </summary>
	public struct PtUserInfo {
		public int UserID;//玩家ID
		public string LoginName;//登录账号
		public string Password;//登录密码
		public string MacCode;//移动终端标识吗
		public string PlatKey;//平台授权密钥
		public byte RegFrom;//注册来源
		public string RegTime;//注册时间（自然时间）
		public string EMail;//邮箱地址
		public string IdentityCard;//身份证号
		public int Cash;//账户猫币数量
		public long OnlineSeconds;//上线秒数
		public int OnlineSecondsToday;//今天累计在线秒数
		public string LastOstRecTime;//最后一次更新OnlineSecondsToday的时间
		public byte State;//账户状态：0-正常，1-禁止登陆，2-
		public string StateSetTime;//账号状态设置时间
		/// <summary>
		/// A duration of 0 means permanent; e.g. 3 holds the state for three days after
		/// StateSetTime.
		/// </summary>
		public short StateHoldDays;//账号状态持续天数（0-永久，1-1天，n-n天，领取物品会自动把状态切换到正常）
		public byte GagState;//禁止聊天状态：0-正常，1-禁止聊天
		public string GagSetTime;//禁止聊天状态设置时间
		public byte GagHoldMinutes;//禁止聊天持续分钟数（0-永久，1-1分钟，n-n分钟，领取物品会自动把禁言状态切换到正常）
		public byte IsGM;//是否是GM账号
		public string LoginTime;//最后登录时间
		public string LogoutTime;//最后退出时间
		public string LoginIP;//最后登录IP
	}
}
