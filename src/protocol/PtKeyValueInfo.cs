/*
 * String key-value pair; PtIntKeyValueInfo has the same shape with int fields.
 */
namespace protocol {
	public struct PtKeyValueInfo {
		public string Key;//关键字
		public string Value;//数据值
	}
}
