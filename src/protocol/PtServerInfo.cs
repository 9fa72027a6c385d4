namespace protocol {
	/// <summary>
	/// One server entry; Address and Port are the internal endpoint, OutAddress and OutPort the
	/// public one.
	/// </summary>
	public struct PtServerInfo {
		public string ServerName;//服务器名称
		public short ServerType;//服务器类型
		public string Address;//IP地址
		public short Port;//端口
		public string OutAddress;//公网出口地址
		public short OutPort;//公网端口
		public string LogFile;//log文件
		public string LogName;//log名称
		public int MaxUserConnect;//负载的用户连接数上限
		public int SessionID;//GAME服务器的sessionid
		public int Pressure;//当前所承载的压力
		public string Envirment;//服务器的版本
	}
}
