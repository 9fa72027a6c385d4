namespace protocol {
	/// <summary>
	/// One illness definition keyed by IllnessID, with GetRate as its chance of being caught.
	/// </summary>
	public struct PtIllnessInfo {
		public int IllnessID;//疾病ID
		public string IllnessName;//疾病名称
		public int GetRate;//获得概率
	}
}
