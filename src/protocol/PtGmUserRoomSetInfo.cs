namespace protocol {
	/// <summary>
	/// One placed furniture item; PosX and PosY place it, PosZ sets its layer and PosForward its
	/// orientation.
	/// </summary>
	public struct PtGmUserRoomSetInfo {
		public int UserID;//玩家ID
		public short RoomID;//房间ID
		public int FurnitureID;//饰物ID
		public string C_FurnitureName;//饰物中文名称
		public EnumGoodsClass C_GoodsClass;//物品类型
		public EnumFurnitureType C_FurnitureType;//饰物类型
		public string UniqueID;//物品的唯一序列号
		public string ExpireTime;//过期时间（自然时间）
		public int PosX;//饰物的横向位置
		public int PosY;//饰物的纵向位置	
		public int PosZ;//饰物的层次
		public byte PosForward;//饰物的横竖方向
		public string Data1;//自定义数据1
		public string C_NextFurnitureDropTime;//家具最近一次掉落好东西的时间
		public byte C_HasBeenStolen;//房屋是否被盗
	}
}
