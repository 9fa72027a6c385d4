namespace protocol {
	/// <summary>
	/// Admin-side equip record; the C_ fields add a computed name and slot to the stored one.
	/// </summary>
	public struct PtGmUserDogEquipInfo {
		public int UserID;//玩家ID
		public int UserDogID;//宠物ID
		public int EquipID;//装备ID
		public string UniqueID;//装备的唯一标识
		public string ExpireTime;//过期时间（自然时间，不到该时刻还都有效,若为 "1970-01-01 00:00:00" 则不会过期）
		public string C_EquipName;//装备中文名称
		public EnumEquipPart C_EquipPart;//装备槽位
	}
}
