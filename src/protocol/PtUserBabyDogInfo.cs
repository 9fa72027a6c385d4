namespace protocol {
	/// <summary>
	/// BabyDogID is a long, unlike the int dog IDs; the mate fields copy the partner's name and dog
	/// details.
	/// </summary>
	public struct PtUserBabyDogInfo {
		public long BabyDogID;//产出狗狗的唯一记录ID
		public int UserID;//产生狗狗的玩家ID
		public int UserDogID;//产生狗狗的玩家的宠物ID
		public int MateUserID;//配偶的玩家ID
		public string MateRoleName;//配偶的玩家角色名称
		public int MateUserDogID;//配偶的玩家的宠物ID
		public string MateDogNickName;//配偶狗狗的昵称
		public byte MateDogGender;//配偶狗狗的性别
		public int DogItemID;//狗狗型号（同一型号的狗狗算同一品种）
		public int Generations;//狗狗祖代
		public byte NoFullBlood;//狗狗是否不是纯种
		public string BirthTime;//出生时间
		public string NickName;//昵称
		public byte Gender;//性别
		public string ExchangeCode;//交换码
		public byte HoldDays;//剩余可领养的天数
		public int PatternID;//胎记ID
		public string PatternPos;//花纹或者图案在身体上的坐标
		public byte State;//当前状态
		public string StateChangeTime;//状态变化时间
		/// <summary>
		/// TakeUserID and TakeUserDogID name the adopter; HoldDays counts the days left to adopt.
		/// </summary>
		public int TakeUserID;//领养方的用户ID
		public int TakeUserDogID;//领养方的爱犬ID
	}
}
