namespace protocol {
	/// <summary>
	/// Generic integer pair; the meaning of Key and Value depends on the message carrying it.
	/// </summary>
	public struct PtIntKeyValueInfo {
		public int Key;//关键字
		public int Value;//数据值
	}
}
