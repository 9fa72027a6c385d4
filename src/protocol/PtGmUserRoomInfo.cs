namespace protocol {
	/// <summary>
	/// Stored BaseComfort and BaseWorth sit beside the computed C_Comfort and C_RoomWorth.
	/// </summary>
	public struct PtGmUserRoomInfo {
		public int UserID;//玩家ID
		public short RoomID;//房间ID
		public string RoomName;//房间名称
		public short RoomTheme;//房间风格类型
		public byte BaseComfort;//基础舒适度
		public byte C_Comfort;//房间的实际舒适度
		public int BaseWorth;//基础价值
		public int C_RoomWorth;//房间的实际价值
		public PtGmUserRoomSetList RoomSet;//房间的饰物摆设列表
	}
}
