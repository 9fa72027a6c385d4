namespace protocol {
	/// <summary>
	/// A timed buff that ends at ExpireTime; AddBuffType is a plain int code.
	/// </summary>
	public struct PtUserAddBuffInfo {
		public int UserID;//玩家ID
		public int AddBuffType;//增值缓冲状态
		public int TargetDogID;//该功能作用于哪条狗狗上（可为0，表示作用于整个玩家）
		public string ExpireTime;//缓冲时间结束时间
	}
}
