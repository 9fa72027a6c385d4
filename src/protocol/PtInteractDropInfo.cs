/*
 * Data-only record tying an interaction type to a drop ID and two rate fields.
 */
namespace protocol {
	public struct PtInteractDropInfo {
		public EnumDropInteractType DropInteractType;//互动类型
		public int InteractDropID;//互动掉落ID
		public int OccupyRateBase;//城市占领基础概率
		public int OccupyRate;//城市占领权重
	}
}
