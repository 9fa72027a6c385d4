namespace protocol {
	/// <summary>
	/// Visit target summary; one dog is shown, with its nickname and gender in the computed C_
	/// fields.
	/// </summary>
	public struct PtVisitUserInfo {
		public int UserID;//玩家ID
		public int HouseNo;//优乐圈号（应该为纯数字）
		public string RoleName;//角色名称
		public byte Gender;//性别
		public string Birthday;//出生年月日
		public int C_Age;//年龄
		public string Country;//国家
		public string City;//城市
		public string Icon;//角色头像
		public byte Level;//玩家等级
		public int UserDogID;//狗狗记录ID
		public int DogItemID;//型号ID
		public string C_DogNickName;//狗狗昵称
		public byte C_DogGender;//狗狗性别
	}
}
