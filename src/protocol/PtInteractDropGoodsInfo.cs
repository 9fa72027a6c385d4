namespace protocol {
	/// <summary>
	/// Ten fixed random-drop list slots; DropGoodsTimes limits how many random drops a dog gets,
	/// beside FixDropGoodsList.
	/// </summary>
	public struct PtInteractDropGoodsInfo {
		public int InteractDropID;//互动掉落ID
		public string FixDropGoodsList;//固定掉落的物品列表
		public byte DropGoodsTimes;//有掉落数品的狗狗，可获得的掉落物品数
		public string DropGoodsList1;//随机掉落的物品列表
		public string DropGoodsList2;//随机掉落的物品列表
		public string DropGoodsList3;//随机掉落的物品列表
		public string DropGoodsList4;//随机掉落的物品列表
		public string DropGoodsList5;//随机掉落的物品列表
		public string DropGoodsList6;//随机掉落的物品列表
		public string DropGoodsList7;//随机掉落的物品列表
		public string DropGoodsList8;//随机掉落的物品列表
		public string DropGoodsList9;//随机掉落的物品列表
		public string DropGoodsList10;//随机掉落的物品列表
	}
}
