namespace protocol {
	/// <summary>
	/// One city address; InteractDropID selects its drop table, OccupyRateBase and OccupyRate its
	/// occupation chance.
	/// </summary>
	public struct PtLbsAddrInfo {
		public int LbsAddrID;//地址ID
		public string Continent;//洲
		public string Country;//国家
		public string City;//城市
		public int InteractDropID;//互动掉落ID
		public int OccupyRateBase;//城市占领基础概率
		public int OccupyRate;//城市占领权重
	}
}
