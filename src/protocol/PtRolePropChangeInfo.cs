/*
 * Data-only change record naming one role property and the amount added to it.
 */
namespace protocol {
	public struct PtRolePropChangeInfo {
		public EnumRoleProp RoleProp;//角色属性类型
		public int AddedVal;//增加的属性值
	}
}
