namespace protocol {
	/// <summary>
	/// TaskID and CondID together identify a condition; Param1 to Param3 are strings read according
	/// to CondType.
	/// </summary>
	public struct PtTaskCondInfo {
		public int TaskID;//任务ID
		public byte CondID;//条件ID
		public EnumTaskCondType CondType;//条件类型
		public string Param1;//条件参数1
		public string Param2;//条件参数2
		public string Param3;//条件参数3
		public string CondDesc;//条件描述
	}
}
