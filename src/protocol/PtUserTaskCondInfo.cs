namespace protocol {
	/// <summary>
	/// The stored condition keeps only DataWhenCreate; the current value is computed in the Gm
	/// variant.
	/// </summary>
	public struct PtUserTaskCondInfo {
		public int UserID;//玩家ID
		public int TaskID;//任务ID
		public byte CondID;//条件ID
		public string DataWhenCreate;//创建时保存数据
	}
}
