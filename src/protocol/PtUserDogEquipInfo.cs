namespace protocol {
	/// <summary>
	/// Stored equip record; the Gm variant adds a computed name and slot.
	/// </summary>
	public struct PtUserDogEquipInfo {
		public int UserID;//玩家ID
		public int UserDogID;//宠物ID
		public int EquipID;//装备ID
		public string UniqueID;//装备的唯一标识
		public string ExpireTime;//过期时间（自然时间）
	}
}
