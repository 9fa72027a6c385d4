namespace protocol {
	/// <summary>
	/// Admin pattern record; C_PatternType uses the same 0 and 1 codes as PatternType in
	/// PtPatternInfo.
	/// </summary>
	public struct PtGmUserDogPatternInfo {
		public int UserID;//玩家ID
		public int UserDogID;//宠物ID
		public int PatternID;//胎记ID
		public string C_PatternName;//胎记中文名称
		public byte C_PatternType;//胎记种类：0-花纹，1-图案
		public string PatternPos;//花纹或者图案在身体上的坐标
		public byte BornPattern;//1表示天生花纹，0表示购买得到
		public string ExpireTime;//过期时间（自然时间）	
		public string DrawTime;//获得时间
	}
}
