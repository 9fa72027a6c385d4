namespace protocol {
	/// <summary>
	/// Stored placement; name, class and the stolen flag are only in the Gm variant.
	/// </summary>
	public struct PtUserRoomSetInfo {
		public int UserID;//玩家ID
		public short RoomID;//房间ID
		public int FurnitureID;//饰物ID
		public string UniqueID;//物品的唯一序列号
		public string ExpireTime;//过期时间（自然时间）
		public int PosX;//饰物的横向位置
		public int PosY;//饰物的纵向位置	
		public int PosZ;//饰物的层次
		public byte PosForward;//饰物的横竖方向
		public string Data1;//自定义数据1
	}
}
