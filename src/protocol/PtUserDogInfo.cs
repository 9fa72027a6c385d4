namespace protocol {
	/// <summary>
	/// Stored dog record; computed values such as caps and decrease rates appear only in
	/// PtGmUserDogInfo.
	/// </summary>
	public struct PtUserDogInfo {
		public int UserID;//玩家ID
		public int UserDogID;//记录ID，无意义代号
		public int DogItemID;//狗狗型号（同一型号的狗狗算同一品种）
		public int Generations;//狗狗祖代
		public byte NoFullBlood;//狗狗是否不是纯种
		public string GetTime;//拥有时间
		public string NickName;//昵称
		public byte Gender;//性别
		public byte Traits1;//狗狗性格
		public byte Traits2;//狗狗习性
		public byte Traits3;//狗狗癖好
		public byte State;//当前状态
		public string StateChangeTime;//状态变化时间
		public byte Level;//等级
		public int Exp;//当前经验值
		public int Maturity;//当前成熟度
		public byte Health;//健康值
		public string LastHealthCalcTime;//最后一次计算健康状态时间
		public int Illness;//当前患病
		public string GetIllnessTime;//患病时间
		public byte Comfort;//舒适度
		/// <summary>
		/// This is the cap before clothing is counted; the cap with clothing is not stored here.
		/// </summary>
		public short BaseMaxBones;//最大骨头数原始值（不计算衣物后的最大骨头数）
		public short Bones;//拥有骨头数
		public string LastBonesCalcTime;//最后一次刷新骨头数时间
		/// <summary>
		/// Food, water, clean and intimacy each keep their value beside a last-refresh time.
		/// </summary>
		public byte Food;//狗粮
		public string LastFoodCalcTime;//最后一次刷新狗粮时间
		public byte Water;//水分
		public string LastWaterCalcTime;//最后一次刷新水分时间
		public byte Clean;//清洁值
		public string LastCleanCalcTime;//最后一次刷新清洁值时间
		public byte Intimacy;//亲密度
		public string LastIntimacyCalcTime;//最后一次刷新亲密度时间
		public short Speed;//速度
		public short Stamina;//耐力
		public short Agile;//敏捷
		public int Charm;//魅力值
		public int PraisedTimes;//历史被赞总数
		public int DogScore;//狗狗竞技积分
		public int PremierWinNum;//连胜次数
		/// <summary>
		/// MarryState codes are listed inline; MateUserID and MateUserDogID name the partner.
		/// </summary>
		public byte MarryState;//婚姻状态：0-未婚，1-已婚，2-刚分手，3-单亲狗狗无法找对象
		public int MateUserID;//配偶的用户ID
		public int MateUserDogID;//配偶的爱犬ID
		public string LastMarryTime;//最后一次配种时间
		public byte MarryTimes;//配种次数
		public string LastDivorceTime;//最后一次分手/离婚时间
		public string LastFetationTime;//最后一次怀孕时间
		public byte FetationTimes;//妊娠次数
		public byte FetationHealth;//胎儿健康值
		public string LastFetationHealthCalcTime;//最后一次结算胎儿健康时间
		public string LastParturitionTime;//最后一次生产时间
		public byte ParturitionTimes;//生产次数
		public PtUserDogEquipList EquipList;//爱犬的装备列表
		public PtUserDogPatternList PatternList;//爱犬拥有的胎记列表
		public PtUserDogMotionList MotionList;//爱犬已习得的技能列表
	}
}
