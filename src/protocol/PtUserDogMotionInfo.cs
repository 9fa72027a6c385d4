namespace protocol {
	/// <summary>
	/// Stored skill record; the SkillExp limit is only in the Gm variant.
	/// </summary>
	public struct PtUserDogMotionInfo {
		public int UserID;//玩家ID
		public int UserDogID;//宠物ID
		public short MotionID;//动作技能ID
		public byte Level;//等级
		public int SkillExp;//当前技能熟练度，满了则升级
		public string UpgradeTime;//升级时间
	}
}
