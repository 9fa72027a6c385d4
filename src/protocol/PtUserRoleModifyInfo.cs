namespace protocol {
	/// <summary>
	/// Fields a player may edit; name, icon and IDs are not part of it.
	/// </summary>
	public struct PtUserRoleModifyInfo {
		public byte Gender;//性别
		public string Birthday;//出生年月日
		public string Blood;//血型
		public string Country;//国家
		public string City;//城市
		public string Signature;//个性签名
	}
}
