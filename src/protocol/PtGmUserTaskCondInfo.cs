namespace protocol {
	/// <summary>
	/// DataWhenCreate is saved when the task is created; C_DataCurrent is the computed current
	/// figure.
	/// </summary>
	public struct PtGmUserTaskCondInfo {
		public int UserID;//玩家ID
		public int TaskID;//任务ID
		public byte CondID;//条件ID
		public string DataWhenCreate;//创建时保存数据
		public string C_DataCurrent;//现在数据
		public byte C_IsReach;//是否达成
	}
}
