namespace protocol {
	/// <summary>
	/// Login summary; AllocSvrList holds the allocated servers as string key and value pairs.
	/// </summary>
	public struct PtUserSvrInfo {
		public int UserID;//玩家ID
		public string LoginName;//登录账号
		public string MacCode;//移动终端标识吗
		public byte IsGM;//是否是GM账号
		public string LoginTime;//最后登录时间
		public string LoginIP;//最后登录IP
		public string Remark;//备注
		public PtKeyValueList AllocSvrList;//分配的服务器集
	}
}
