namespace protocol {
	/// <summary>
	/// Stored room; the computed comfort and worth exist only on PtGmUserRoomInfo.
	/// </summary>
	public struct PtUserRoomInfo {
		public int UserID;//玩家ID
		public short RoomID;//房间ID
		public string RoomName;//房间名称
		public short RoomTheme;//房间风格类型
		public byte BaseComfort;//基础舒适度
		public int BaseWorth;//基础价值
		public PtUserRoomSetList RoomSet;
	}
}
