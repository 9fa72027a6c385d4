/*
 * One gathering region; its item and tool lists are carried as single unparsed strings.
 */
namespace protocol {
	public struct PtParkRegionInfo {
		public int RegionID;//该采集坑的ID值
		public string RegionName;//该采集坑的名称
		public string GatherItems;//可以采集到的东西文件列表
		public string CaptureTools;//荣易捕获动物需要的工具列表，以式；式分隔
	}
}
