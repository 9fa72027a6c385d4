namespace protocol {
	/// <summary>
	/// Stored pattern on a dog; PatternPos is a single string holding body coordinates.
	/// </summary>
	public struct PtUserDogPatternInfo {
		public int UserID;//玩家ID
		public int UserDogID;//宠物ID
		public int PatternID;//胎记ID
		public string PatternPos;//花纹或者图案在身体上的坐标
		public byte BornPattern;//1表示天生花纹，0表示购买得到
		public string ExpireTime;//过期时间（自然时间）
		public string DrawTime;//获得时间	
	}
}
