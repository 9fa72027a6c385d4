namespace protocol {
	/// <summary>
	/// Admin skill record; SkillExp fills toward C_SkillExpLimit, and the skill levels up when it
	/// is full.
	/// </summary>
	public struct PtGmUserDogMotionInfo {
		public int UserID;//玩家ID
		public int UserDogID;//宠物ID
		public short MotionID;//动作技能ID
		public string C_MotionName;//技能中文名称
		public byte Level;//等级
		public int SkillExp;//当前技能熟练度，满了则升级
		public int C_SkillExpLimit;//技能熟练度上限值
		public string UpgradeTime;//升级时间
	}
}
