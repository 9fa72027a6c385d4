/*
 * Data-only record pairing an amount of currency on offer with its price.
 */
namespace protocol {
	public struct PtGoldMallInfo {
		public int GoldNum;//本轮活动可购买的猫币数量
		public int CashPrice;//可购买猫币的价格
	}
}
