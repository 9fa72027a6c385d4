namespace protocol {
	/// <summary>
	/// Requested placement change; furnitureuniqueid picks one copy when several share the same
	/// furnitureid.
	/// </summary>
	public struct PtRoomSetChangeInfo {
		public int furnitureid;//饰物ID
		public string furnitureuniqueid;//饰物唯一ID（用于更换同天数不同ID的饰物）
		public int posx;//横向坐标
		public int posy;//纵向坐标
		public int posz;//层次坐标
		public byte posforward;//横竖方向
	}
}
