namespace protocol {
	public struct PtPatternInfo {
		public int PatternID;//胎记ID
		public string PatternName;//胎记名称
		public byte PatternType;//胎记种类：0-花纹，1-图案
		public int CashPrice;//猫币
		public int GoldPrice;//金币
		/// <summary>
		/// OwnSeconds of 0 means permanent; otherwise it is a duration, e.g. 86400 for one day.
		/// </summary>
		public int OwnSeconds;//拥有时间（0表示永久拥有）
		public int UpgradCharm;//获得后增加的魅力值
		public byte NeedRoleLevel;//角色等级需求
		public int UnlockNeedCash;//解锁需要的现金
		public byte AppearInGens;//天生带花纹的狗的出现代数（-1表示天生不带，通过买得到）
		public string BornPosSet;//天生带花纹狗狗的花纹出现的部位
		public int BornAppearRate;//天生带花纹的概率
	}
}
