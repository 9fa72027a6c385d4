namespace protocol {
	/// <summary>
	/// Create request; DogItemID is a short here but an int in the dog records.
	/// </summary>
	public struct PtUserRoleCreateInfo {
		//下列字段选填
		public string RoleName;//角色名称
		public byte Gender;//性别
		public string Icon;//角色头像
		public string Birthday;//出生年月日
		public string Blood;//血型
		//房间名称和风格
		public string RoomName;//房间名称
		public short RoomTheme;//房间风格类型
		//创建狗狗的参数
		public short DogItemID;//狗狗型号
		public string DogNickName;//狗狗昵称
		public byte DogGender;//狗狗性别：见《游戏内设定》
	}
}
