// The layouts in this file are this project's proposal: no parser for these messages survives.
// Replies carry the fields proposed in net.md (section 6); a Fail reply carries the error info
// followed by the request fields, as in the surviving protos.

namespace protocol.MallProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Values come from METHODS constants; the switch in Parse turns them into case labels, so
		/// every member here must carry a distinct value or the code will not compile.
		/// </summary>
		IDE_LS2C_OpenDogMallResult = METHODS.ID_LS2C_OpenDogMallResult,
		IDE_LS2C_BuyDogFail = METHODS.ID_LS2C_BuyDogFail,
		IDE_LS2C_BuyDogOK = METHODS.ID_LS2C_BuyDogOK,
		IDE_LS2C_OpenDogChestFail = METHODS.ID_LS2C_OpenDogChestFail,
		IDE_LS2C_OpenDogChestOK = METHODS.ID_LS2C_OpenDogChestOK,
		IDE_LS2C_OpenGoodsMallResult = METHODS.ID_LS2C_OpenGoodsMallResult,
		IDE_LS2C_BuyGoodsFail = METHODS.ID_LS2C_BuyGoodsFail,
		IDE_LS2C_BuyGoodsOK = METHODS.ID_LS2C_BuyGoodsOK,
		IDE_LS2C_BuyDogBonesFail = METHODS.ID_LS2C_BuyDogBonesFail,
		IDE_LS2C_BuyDogBonesOK = METHODS.ID_LS2C_BuyDogBonesOK,
		IDE_LS2C_OpenChestFail = METHODS.ID_LS2C_OpenChestFail,
		IDE_LS2C_OpenChestOK = METHODS.ID_LS2C_OpenChestOK,
		IDE_LS2C_GoodsExchangeFail = METHODS.ID_LS2C_GoodsExchangeFail,
		IDE_LS2C_GoodsExchangeOK = METHODS.ID_LS2C_GoodsExchangeOK,
		IDE_LS2C_RecoveryGoodsFail = METHODS.ID_LS2C_RecoveryGoodsFail,
		IDE_LS2C_RecoveryGoodsOK = METHODS.ID_LS2C_RecoveryGoodsOK,
		IDE_LS2C_RenewGoodsFail = METHODS.ID_LS2C_RenewGoodsFail,
		IDE_LS2C_RenewGoodsOK = METHODS.ID_LS2C_RenewGoodsOK,
		IDE_LS2C_BuyCashOnAppleFail = METHODS.ID_LS2C_BuyCashOnAppleFail,
		IDE_LS2C_BuyCashOnAppleOK = METHODS.ID_LS2C_BuyCashOnAppleOK,
		IDE_LS2C_UnlockGoodsFail = METHODS.ID_LS2C_UnlockGoodsFail,
		IDE_LS2C_UnlockGoodsOK = METHODS.ID_LS2C_UnlockGoodsOK,
		IDE_LS2C_UnlockDogsFail = METHODS.ID_LS2C_UnlockDogsFail,
		IDE_LS2C_UnlockDogsOK = METHODS.ID_LS2C_UnlockDogsOK,
		IDE_LS2C_OpenPatternMallResult = METHODS.ID_LS2C_OpenPatternMallResult,
		IDE_LS2C_OpenDogShowNumFail = METHODS.ID_LS2C_OpenDogShowNumFail,
		IDE_LS2C_OpenDogShowNumOK = METHODS.ID_LS2C_OpenDogShowNumOK,
		IDE_LS2C_ActiveMemberFail = METHODS.ID_LS2C_ActiveMemberFail,
		IDE_LS2C_ActiveMemberOK = METHODS.ID_LS2C_ActiveMemberOK,
		IDE_LS2C_UseARCardFail = METHODS.ID_LS2C_UseARCardFail,
		IDE_LS2C_UseARCardOK = METHODS.ID_LS2C_UseARCardOK,
		IDE_LS2C_CashBuyGoldFail = METHODS.ID_LS2C_CashBuyGoldFail,
		IDE_LS2C_CashBuyGoldOK = METHODS.ID_LS2C_CashBuyGoldOK,
		IDE_LS2C_GetLuckyDrawItemListResult = METHODS.ID_LS2C_GetLuckyDrawItemListResult,
	}

	/// <summary>
	/// One handler per server code; Parse calls at most one of them per message, passing the
	/// decoded fields in wire order followed by the sessionID it was given.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_LS2C_OpenDogMallResult(PtCntDogMallList list, int sessionID);
		/// <summary>
		/// Besides the error info, BuyDogFail carries the four values C2LS_BuyDog writes, in the
		/// same order: dog item id, nickname, gender and money type.
		/// </summary>
		void On_LS2C_BuyDogFail(PtKeyValueInfo errinfo, int dogitemid, string nickname, byte gender, EnumMoneyType moneytype, int sessionID);
		void On_LS2C_BuyDogOK(PtCntUserDogInfo userdog, int sessionID);
		void On_LS2C_OpenDogChestFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_OpenDogChestOK(int goodsid, string uniqueid, PtCntUserDogInfo userdog, int sessionID);
		/// <summary>
		/// x and viewclass are the same int and string C2LS_OpenGoodsMall sends, followed by the
		/// mall list.
		/// </summary>
		void On_LS2C_OpenGoodsMallResult(int x, string viewclass, PtCntGoodsMallList list, int sessionID);
		/// <summary>
		/// The values after errinfo repeat C2LS_BuyGoods's arguments in order: x, goodsid, num,
		/// moneytype.
		/// </summary>
		void On_LS2C_BuyGoodsFail(PtKeyValueInfo errinfo, int x, int goodsid, int num, EnumMoneyType moneytype, int sessionID);
		void On_LS2C_BuyGoodsOK(int goodsid, int num, EnumMoneyType moneytype, PtCntUserGoodsList recvedgoods, int sessionID);
		/// <summary>
		/// num is a short here, matching the short C2LS_BuyDogBones writes, so it ranges from
		/// -32768 to 32767.
		/// </summary>
		void On_LS2C_BuyDogBonesFail(PtKeyValueInfo errinfo, int userdogid, short num, string uniqueid, int sessionID);
		/// <summary>
		/// The OK reply does not echo the uniqueid; it carries the dog id, a short bones count and
		/// the consumed cash as an int.
		/// </summary>
		void On_LS2C_BuyDogBonesOK(int userdogid, short bones, int consumedcash, int sessionID);
		void On_LS2C_OpenChestFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_OpenChestOK(int goodsid, string uniqueid, PtCntUserGoodsList recvedgoods, int sessionID);
		void On_LS2C_GoodsExchangeFail(PtKeyValueInfo errinfo, int exchangeid, byte exchangeway, int needdiamond, int sessionID);
		void On_LS2C_GoodsExchangeOK(int exchangeid, byte exchangeway, int needdiamond, int sessionID);
		void On_LS2C_RecoveryGoodsFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int num, int sessionID);
		void On_LS2C_RecoveryGoodsOK(int goodsid, string uniqueid, int num, int backgold, int sessionID);
		void On_LS2C_RenewGoodsFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID);
		/// <summary>
		/// newExpireTime arrives as a string and is handed on as read; no date parsing happens in
		/// this layer.
		/// </summary>
		void On_LS2C_RenewGoodsOK(int goodsid, string uniqueid, string newExpireTime, int sessionID);
		/// <summary>
		/// productID and receipt echo the two strings C2LS_BuyCashOnApple writes.
		/// </summary>
		void On_LS2C_BuyCashOnAppleFail(PtKeyValueInfo errinfo, string productID, string receipt, int sessionID);
		void On_LS2C_BuyCashOnAppleOK(string productID, int cash, int sessionID);
		void On_LS2C_UnlockGoodsFail(PtKeyValueInfo errinfo, int goodsid, int sessionID);
		void On_LS2C_UnlockGoodsOK(int goodsid, string unlockGoods, int sessionID);
		void On_LS2C_UnlockDogsFail(PtKeyValueInfo errinfo, int dogitemid, int sessionID);
		/// <summary>
		/// Same shape as UnlockGoodsOK: an int id plus a raw string that is passed through without
		/// being decoded here.
		/// </summary>
		void On_LS2C_UnlockDogsOK(int dogitemid, string unlockDogs, int sessionID);
		void On_LS2C_OpenPatternMallResult(PtCntPatternMallList list, int sessionID);
		void On_LS2C_OpenDogShowNumFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID);
		/// <summary>
		/// openedDogShowNum is a byte, so the count is limited to 0–255.
		/// </summary>
		void On_LS2C_OpenDogShowNumOK(int goodsid, string uniqueid, byte openedDogShowNum, int sessionID);
		void On_LS2C_ActiveMemberFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_ActiveMemberOK(int goodsid, string uniqueid, string memberExpireTime, int sessionID);
		void On_LS2C_UseARCardFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_UseARCardOK(int goodsid, string uniqueid, int sessionID);
		void On_LS2C_CashBuyGoldFail(PtKeyValueInfo errinfo, int gold, int sessionID);
		void On_LS2C_CashBuyGoldOK(int gold, int consumedcash, int sessionID);
		void On_LS2C_GetLuckyDrawItemListResult(int groupid, PtLuckyDrawItemList items, int sessionID);
	}
}

namespace protocol.MallProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// LS2C_OpenDogMallResult
public static void __parse_LS2C_OpenDogMallResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The whole payload is the dog mall list, read by its METHODS helper straight after the
	// command code.
	PtCntDogMallList list;
	METHODS.PtCntDogMallList_Read( os, out list );
	
	receiver.On_LS2C_OpenDogMallResult(list, sessionID);
}
// LS2C_BuyDogFail
public static void __parse_LS2C_BuyDogFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Error info comes first in every Fail reply; the helper must consume all of it before the
	// echoed request fields can be read.
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int dogitemid = os.ReadInt();
	string nickname = os.ReadString();
	byte gender = os.ReadByte();
	EnumMoneyType moneytype;
	// The money type is read through the METHODS helper rather than a plain read, so its wire form
	// is whatever EnumMoneyType_Read expects, the counterpart of the EnumMoneyType_Write call in
	// C2LS_BuyDog.
	METHODS.EnumMoneyType_Read( os, out moneytype );
	
	receiver.On_LS2C_BuyDogFail(errinfo, dogitemid, nickname, gender, moneytype, sessionID);
}
// LS2C_BuyDogOK
public static void __parse_LS2C_BuyDogOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserDogInfo userdog;
	// The OK reply carries only the new dog's info; none of the request values are echoed.
	METHODS.PtCntUserDogInfo_Read( os, out userdog );
	
	receiver.On_LS2C_BuyDogOK(userdog, sessionID);
}
// LS2C_OpenDogChestFail
public static void __parse_LS2C_OpenDogChestFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int goodsid = os.ReadInt();
	// goodsid is an int and uniqueid a string, the same pair C2LS_OpenDogChest writes.
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_OpenDogChestFail(errinfo, goodsid, uniqueid, sessionID);
}
// LS2C_OpenDogChestOK
public static void __parse_LS2C_OpenDogChestOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	PtCntUserDogInfo userdog;
	// The dog info is read after the echoed pair, so a mismatch in either earlier read would
	// corrupt it.
	METHODS.PtCntUserDogInfo_Read( os, out userdog );
	
	receiver.On_LS2C_OpenDogChestOK(goodsid, uniqueid, userdog, sessionID);
}
// LS2C_OpenGoodsMallResult
public static void __parse_LS2C_OpenGoodsMallResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// x is read as an int before viewclass and passed on unchanged.
	int x = os.ReadInt();
	string viewclass = os.ReadString();
	PtCntGoodsMallList list;
	// The goods mall list comes last, and how far it extends is decided by its METHODS reader.
	METHODS.PtCntGoodsMallList_Read( os, out list );
	
	receiver.On_LS2C_OpenGoodsMallResult(x, viewclass, list, sessionID);
}
// LS2C_BuyGoodsFail
public static void __parse_LS2C_BuyGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// x, goodsid and num are all ints, so reading them out of order would raise no error but would
	// exchange their values.
	int x = os.ReadInt();
	int goodsid = os.ReadInt();
	int num = os.ReadInt();
	EnumMoneyType moneytype;
	METHODS.EnumMoneyType_Read( os, out moneytype );
	
	receiver.On_LS2C_BuyGoodsFail(errinfo, x, goodsid, num, moneytype, sessionID);
}
// LS2C_BuyGoodsOK
public static void __parse_LS2C_BuyGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int goodsid = os.ReadInt();
	int num = os.ReadInt();
	EnumMoneyType moneytype;
	// moneytype precedes the received goods list in the OK reply, whereas in the Fail reply it is
	// the final field.
	METHODS.EnumMoneyType_Read( os, out moneytype );
	PtCntUserGoodsList recvedgoods;
	METHODS.PtCntUserGoodsList_Read( os, out recvedgoods );
	
	receiver.On_LS2C_BuyGoodsOK(goodsid, num, moneytype, recvedgoods, sessionID);
}
// LS2C_BuyDogBonesFail
public static void __parse_LS2C_BuyDogBonesFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int userdogid = os.ReadInt();
	// num is read as a short between the int userdogid and the string uniqueid; reading it as an
	// int would misalign uniqueid.
	short num = os.ReadShort();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_BuyDogBonesFail(errinfo, userdogid, num, uniqueid, sessionID);
}
// LS2C_BuyDogBonesOK
public static void __parse_LS2C_BuyDogBonesOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int userdogid = os.ReadInt();
	// bones is a short and consumedcash an int, and they sit in that order after userdogid.
	short bones = os.ReadShort();
	int consumedcash = os.ReadInt();
	
	receiver.On_LS2C_BuyDogBonesOK(userdogid, bones, consumedcash, sessionID);
}
// LS2C_OpenChestFail
public static void __parse_LS2C_OpenChestFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int goodsid = os.ReadInt();
	// Same fields as OpenDogChestFail; the two parsers differ only in which handler they call.
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_OpenChestFail(errinfo, goodsid, uniqueid, sessionID);
}
// LS2C_OpenChestOK
public static void __parse_LS2C_OpenChestOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	PtCntUserGoodsList recvedgoods;
	// recvedgoods is read with the same user goods list reader used by BuyGoodsOK.
	METHODS.PtCntUserGoodsList_Read( os, out recvedgoods );
	
	receiver.On_LS2C_OpenChestOK(goodsid, uniqueid, recvedgoods, sessionID);
}
// LS2C_GoodsExchangeFail
public static void __parse_LS2C_GoodsExchangeFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int exchangeid = os.ReadInt();
	// exchangeway is a single byte between two ints; the three values repeat C2LS_GoodsExchange's
	// arguments in order.
	byte exchangeway = os.ReadByte();
	int needdiamond = os.ReadInt();
	
	receiver.On_LS2C_GoodsExchangeFail(errinfo, exchangeid, exchangeway, needdiamond, sessionID);
}
// LS2C_GoodsExchangeOK
public static void __parse_LS2C_GoodsExchangeOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int exchangeid = os.ReadInt();
	byte exchangeway = os.ReadByte();
	// The OK reply echoes the same three values, with no further result field.
	int needdiamond = os.ReadInt();
	
	receiver.On_LS2C_GoodsExchangeOK(exchangeid, exchangeway, needdiamond, sessionID);
}
// LS2C_RecoveryGoodsFail
public static void __parse_LS2C_RecoveryGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	// num is read after the string uniqueid, matching the order C2LS_RecoveryGoods writes.
	int num = os.ReadInt();
	
	receiver.On_LS2C_RecoveryGoodsFail(errinfo, goodsid, uniqueid, num, sessionID);
}
// LS2C_RecoveryGoodsOK
public static void __parse_LS2C_RecoveryGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	int num = os.ReadInt();
	// backgold is the only value beyond the echoed request fields, read as the final int.
	int backgold = os.ReadInt();
	
	receiver.On_LS2C_RecoveryGoodsOK(goodsid, uniqueid, num, backgold, sessionID);
}
// LS2C_RenewGoodsFail
public static void __parse_LS2C_RenewGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_RenewGoodsFail(errinfo, goodsid, uniqueid, sessionID);
}
// LS2C_RenewGoodsOK
public static void __parse_LS2C_RenewGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	// Two strings in a row, uniqueid then newExpireTime; swapping the reads would exchange them
	// without any error.
	string newExpireTime = os.ReadString();
	
	receiver.On_LS2C_RenewGoodsOK(goodsid, uniqueid, newExpireTime, sessionID);
}
// LS2C_BuyCashOnAppleFail
public static void __parse_LS2C_BuyCashOnAppleFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// productID precedes receipt, the order C2LS_BuyCashOnApple writes them.
	string productID = os.ReadString();
	string receipt = os.ReadString();
	
	receiver.On_LS2C_BuyCashOnAppleFail(errinfo, productID, receipt, sessionID);
}
// LS2C_BuyCashOnAppleOK
public static void __parse_LS2C_BuyCashOnAppleOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	string productID = os.ReadString();
	// The OK reply drops the receipt and adds the cash amount as an int.
	int cash = os.ReadInt();
	
	receiver.On_LS2C_BuyCashOnAppleOK(productID, cash, sessionID);
}
// LS2C_UnlockGoodsFail
public static void __parse_LS2C_UnlockGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// Only the goods id follows the error info, just as C2LS_UnlockGoods sends only that id.
	int goodsid = os.ReadInt();
	
	receiver.On_LS2C_UnlockGoodsFail(errinfo, goodsid, sessionID);
}
// LS2C_UnlockGoodsOK
public static void __parse_LS2C_UnlockGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int goodsid = os.ReadInt();
	// unlockGoods is read as one string and passed on as is.
	string unlockGoods = os.ReadString();
	
	receiver.On_LS2C_UnlockGoodsOK(goodsid, unlockGoods, sessionID);
}
// LS2C_UnlockDogsFail
public static void __parse_LS2C_UnlockDogsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// Only the dog item id follows the error info, mirroring C2LS_UnlockDogs.
	int dogitemid = os.ReadInt();
	
	receiver.On_LS2C_UnlockDogsFail(errinfo, dogitemid, sessionID);
}
// LS2C_UnlockDogsOK
public static void __parse_LS2C_UnlockDogsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int dogitemid = os.ReadInt();
	string unlockDogs = os.ReadString();
	
	receiver.On_LS2C_UnlockDogsOK(dogitemid, unlockDogs, sessionID);
}
// LS2C_OpenPatternMallResult
public static void __parse_LS2C_OpenPatternMallResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntPatternMallList list;
	// The pattern mall list is the whole payload, read straight after the command code.
	METHODS.PtCntPatternMallList_Read( os, out list );
	
	receiver.On_LS2C_OpenPatternMallResult(list, sessionID);
}
// LS2C_OpenDogShowNumFail
public static void __parse_LS2C_OpenDogShowNumFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int goodsid = os.ReadInt();
	// Echoes the goodsid and uniqueid that C2LS_OpenDogShowNum writes.
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_OpenDogShowNumFail(errinfo, goodsid, uniqueid, sessionID);
}
// LS2C_OpenDogShowNumOK
public static void __parse_LS2C_OpenDogShowNumOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	// The count is a single byte read after the string uniqueid.
	byte openedDogShowNum = os.ReadByte();
	
	receiver.On_LS2C_OpenDogShowNumOK(goodsid, uniqueid, openedDogShowNum, sessionID);
}
// LS2C_ActiveMemberFail
public static void __parse_LS2C_ActiveMemberFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int goodsid = os.ReadInt();
	// Echoes the goodsid and uniqueid that C2LS_ActiveMember writes.
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_ActiveMemberFail(errinfo, goodsid, uniqueid, sessionID);
}
// LS2C_ActiveMemberOK
public static void __parse_LS2C_ActiveMemberOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	// memberExpireTime is a second string after uniqueid and is handed on unparsed.
	string memberExpireTime = os.ReadString();
	
	receiver.On_LS2C_ActiveMemberOK(goodsid, uniqueid, memberExpireTime, sessionID);
}
// LS2C_UseARCardFail
public static void __parse_LS2C_UseARCardFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int goodsid = os.ReadInt();
	// Echoes the goodsid and uniqueid that C2LS_UseARCard writes.
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_UseARCardFail(errinfo, goodsid, uniqueid, sessionID);
}
// LS2C_UseARCardOK
public static void __parse_LS2C_UseARCardOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int goodsid = os.ReadInt();
	// The OK reply is the echoed pair alone, with no result value.
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_UseARCardOK(goodsid, uniqueid, sessionID);
}
// LS2C_CashBuyGoldFail
public static void __parse_LS2C_CashBuyGoldFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// gold is the int that C2LS_CashBuyGold sends.
	int gold = os.ReadInt();
	
	receiver.On_LS2C_CashBuyGoldFail(errinfo, gold, sessionID);
}
// LS2C_CashBuyGoldOK
public static void __parse_LS2C_CashBuyGoldOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int gold = os.ReadInt();
	// gold comes before consumedcash; both are ints, so only their order tells them apart.
	int consumedcash = os.ReadInt();
	
	receiver.On_LS2C_CashBuyGoldOK(gold, consumedcash, sessionID);
}
// LS2C_GetLuckyDrawItemListResult
public static void __parse_LS2C_GetLuckyDrawItemListResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// groupid is the int that C2LS_GetLuckyDrawItemList sends, followed by the item list read by
	// its METHODS helper.
	int groupid = os.ReadInt();
	PtLuckyDrawItemList items;
	METHODS.PtLuckyDrawItemList_Read( os, out items );
	
	receiver.On_LS2C_GetLuckyDrawItemListResult(groupid, items, sessionID);
}
		/// <summary>
		/// Reads a short code, picks the parser, and returns true after its handler call, or false
		/// when the code matches none of the thirty-four cases. Example: an array starting with the
		/// CashBuyGoldOK code followed by two ints leads to On_LS2C_CashBuyGoldOK(gold,
		/// consumedcash, sessionID).
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			// Each call wraps the array in a new reader, so the command code is always taken from
			// its start.
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			command = os.ReadShort();
			{
				// Cases return immediately after dispatch, so exactly one parser runs per
				// recognised code.
				switch (command)
				{
					// LS2C_OpenDogMallResult
					case (short)id.IDE_LS2C_OpenDogMallResult:
						__parse_LS2C_OpenDogMallResult(receiver, os, sessionID);
						// true reports that a handler was called; leftover bytes after the last
						// field are not checked.
						return true;
					// LS2C_BuyDogFail
					case (short)id.IDE_LS2C_BuyDogFail:
						__parse_LS2C_BuyDogFail(receiver, os, sessionID);
						return true;
					// LS2C_BuyDogOK
					case (short)id.IDE_LS2C_BuyDogOK:
						__parse_LS2C_BuyDogOK(receiver, os, sessionID);
						return true;
					// LS2C_OpenDogChestFail
					case (short)id.IDE_LS2C_OpenDogChestFail:
						__parse_LS2C_OpenDogChestFail(receiver, os, sessionID);
						return true;
					// LS2C_OpenDogChestOK
					case (short)id.IDE_LS2C_OpenDogChestOK:
						__parse_LS2C_OpenDogChestOK(receiver, os, sessionID);
						return true;
					// LS2C_OpenGoodsMallResult
					case (short)id.IDE_LS2C_OpenGoodsMallResult:
						__parse_LS2C_OpenGoodsMallResult(receiver, os, sessionID);
						return true;
					// LS2C_BuyGoodsFail
					case (short)id.IDE_LS2C_BuyGoodsFail:
						__parse_LS2C_BuyGoodsFail(receiver, os, sessionID);
						return true;
					// LS2C_BuyGoodsOK
					case (short)id.IDE_LS2C_BuyGoodsOK:
						__parse_LS2C_BuyGoodsOK(receiver, os, sessionID);
						return true;
					// LS2C_BuyDogBonesFail
					case (short)id.IDE_LS2C_BuyDogBonesFail:
						__parse_LS2C_BuyDogBonesFail(receiver, os, sessionID);
						return true;
					// LS2C_BuyDogBonesOK
					case (short)id.IDE_LS2C_BuyDogBonesOK:
						__parse_LS2C_BuyDogBonesOK(receiver, os, sessionID);
						return true;
					// LS2C_OpenChestFail
					case (short)id.IDE_LS2C_OpenChestFail:
						__parse_LS2C_OpenChestFail(receiver, os, sessionID);
						return true;
					// LS2C_OpenChestOK
					case (short)id.IDE_LS2C_OpenChestOK:
						__parse_LS2C_OpenChestOK(receiver, os, sessionID);
						return true;
					// LS2C_GoodsExchangeFail
					case (short)id.IDE_LS2C_GoodsExchangeFail:
						__parse_LS2C_GoodsExchangeFail(receiver, os, sessionID);
						return true;
					// LS2C_GoodsExchangeOK
					case (short)id.IDE_LS2C_GoodsExchangeOK:
						__parse_LS2C_GoodsExchangeOK(receiver, os, sessionID);
						return true;
					// LS2C_RecoveryGoodsFail
					case (short)id.IDE_LS2C_RecoveryGoodsFail:
						__parse_LS2C_RecoveryGoodsFail(receiver, os, sessionID);
						return true;
					// LS2C_RecoveryGoodsOK
					case (short)id.IDE_LS2C_RecoveryGoodsOK:
						__parse_LS2C_RecoveryGoodsOK(receiver, os, sessionID);
						return true;
					// LS2C_RenewGoodsFail
					case (short)id.IDE_LS2C_RenewGoodsFail:
						__parse_LS2C_RenewGoodsFail(receiver, os, sessionID);
						return true;
					// LS2C_RenewGoodsOK
					case (short)id.IDE_LS2C_RenewGoodsOK:
						__parse_LS2C_RenewGoodsOK(receiver, os, sessionID);
						return true;
					// LS2C_BuyCashOnAppleFail
					case (short)id.IDE_LS2C_BuyCashOnAppleFail:
						__parse_LS2C_BuyCashOnAppleFail(receiver, os, sessionID);
						return true;
					// LS2C_BuyCashOnAppleOK
					case (short)id.IDE_LS2C_BuyCashOnAppleOK:
						__parse_LS2C_BuyCashOnAppleOK(receiver, os, sessionID);
						return true;
					// LS2C_UnlockGoodsFail
					case (short)id.IDE_LS2C_UnlockGoodsFail:
						__parse_LS2C_UnlockGoodsFail(receiver, os, sessionID);
						return true;
					// LS2C_UnlockGoodsOK
					case (short)id.IDE_LS2C_UnlockGoodsOK:
						__parse_LS2C_UnlockGoodsOK(receiver, os, sessionID);
						return true;
					// LS2C_UnlockDogsFail
					case (short)id.IDE_LS2C_UnlockDogsFail:
						__parse_LS2C_UnlockDogsFail(receiver, os, sessionID);
						return true;
					// LS2C_UnlockDogsOK
					case (short)id.IDE_LS2C_UnlockDogsOK:
						__parse_LS2C_UnlockDogsOK(receiver, os, sessionID);
						return true;
					// LS2C_OpenPatternMallResult
					case (short)id.IDE_LS2C_OpenPatternMallResult:
						__parse_LS2C_OpenPatternMallResult(receiver, os, sessionID);
						return true;
					// LS2C_OpenDogShowNumFail
					case (short)id.IDE_LS2C_OpenDogShowNumFail:
						__parse_LS2C_OpenDogShowNumFail(receiver, os, sessionID);
						return true;
					// LS2C_OpenDogShowNumOK
					case (short)id.IDE_LS2C_OpenDogShowNumOK:
						__parse_LS2C_OpenDogShowNumOK(receiver, os, sessionID);
						return true;
					// LS2C_ActiveMemberFail
					case (short)id.IDE_LS2C_ActiveMemberFail:
						__parse_LS2C_ActiveMemberFail(receiver, os, sessionID);
						return true;
					// LS2C_ActiveMemberOK
					case (short)id.IDE_LS2C_ActiveMemberOK:
						__parse_LS2C_ActiveMemberOK(receiver, os, sessionID);
						return true;
					// LS2C_UseARCardFail
					case (short)id.IDE_LS2C_UseARCardFail:
						__parse_LS2C_UseARCardFail(receiver, os, sessionID);
						return true;
					// LS2C_UseARCardOK
					case (short)id.IDE_LS2C_UseARCardOK:
						__parse_LS2C_UseARCardOK(receiver, os, sessionID);
						return true;
					// LS2C_CashBuyGoldFail
					case (short)id.IDE_LS2C_CashBuyGoldFail:
						__parse_LS2C_CashBuyGoldFail(receiver, os, sessionID);
						return true;
					// LS2C_CashBuyGoldOK
					case (short)id.IDE_LS2C_CashBuyGoldOK:
						__parse_LS2C_CashBuyGoldOK(receiver, os, sessionID);
						return true;
					// LS2C_GetLuckyDrawItemListResult
					case (short)id.IDE_LS2C_GetLuckyDrawItemListResult:
						__parse_LS2C_GetLuckyDrawItemListResult(receiver, os, sessionID);
						return true;
				}
			}
			// No match: nothing past the code is read and no handler runs, so the caller must act
			// on the false result.
			return false;
		}
}
}

namespace protocol.MallProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Request codes; like the reply codes they come from METHODS and are cast to short when
		/// written.
		/// </summary>
		IDE_C2LS_OpenDogMall = METHODS.ID_C2LS_OpenDogMall,
		IDE_C2LS_BuyDog = METHODS.ID_C2LS_BuyDog,
		IDE_C2LS_OpenDogChest = METHODS.ID_C2LS_OpenDogChest,
		IDE_C2LS_OpenGoodsMall = METHODS.ID_C2LS_OpenGoodsMall,
		IDE_C2LS_BuyGoods = METHODS.ID_C2LS_BuyGoods,
		IDE_C2LS_BuyDogBones = METHODS.ID_C2LS_BuyDogBones,
		IDE_C2LS_OpenChest = METHODS.ID_C2LS_OpenChest,
		IDE_C2LS_OpenGoodsSet = METHODS.ID_C2LS_OpenGoodsSet,
		IDE_C2LS_GoodsExchange = METHODS.ID_C2LS_GoodsExchange,
		IDE_C2LS_DogExchange = METHODS.ID_C2LS_DogExchange,
		IDE_C2LS_GetGoodsExpiredLogList = METHODS.ID_C2LS_GetGoodsExpiredLogList,
		IDE_C2LS_RecoveryGoods = METHODS.ID_C2LS_RecoveryGoods,
		IDE_C2LS_RenewGoods = METHODS.ID_C2LS_RenewGoods,
		IDE_C2LS_RenewEquipForDog = METHODS.ID_C2LS_RenewEquipForDog,
		IDE_C2LS_RenewAllEquipForDog = METHODS.ID_C2LS_RenewAllEquipForDog,
		IDE_C2LS_RenewFurnitureForRoom = METHODS.ID_C2LS_RenewFurnitureForRoom,
		IDE_C2LS_RenewAllFurnitureForRoom = METHODS.ID_C2LS_RenewAllFurnitureForRoom,
		IDE_C2LS_ExchangeActiveCard = METHODS.ID_C2LS_ExchangeActiveCard,
		IDE_C2LS_BuyCashOnApple = METHODS.ID_C2LS_BuyCashOnApple,
		IDE_C2LS_UnlockGoods = METHODS.ID_C2LS_UnlockGoods,
		IDE_C2LS_UnlockDogs = METHODS.ID_C2LS_UnlockDogs,
		IDE_C2LS_OpenPatternMall = METHODS.ID_C2LS_OpenPatternMall,
		IDE_C2LS_UnlockPatterns = METHODS.ID_C2LS_UnlockPatterns,
		IDE_C2LS_OpenDogShowNum = METHODS.ID_C2LS_OpenDogShowNum,
		IDE_C2LS_ActiveMember = METHODS.ID_C2LS_ActiveMember,
		IDE_C2LS_UseVrcamera = METHODS.ID_C2LS_UseVrcamera,
		IDE_C2LS_UseARCard = METHODS.ID_C2LS_UseARCard,
		IDE_C2LS_CashBuyGold = METHODS.ID_C2LS_CashBuyGold,
		IDE_C2LS_GetLuckyDrawItemList = METHODS.ID_C2LS_GetLuckyDrawItemList,
	}

	/// <summary>
	/// Static request builders; each call fills a fresh InStream and returns its bytes, so no state
	/// carries over between requests.
	/// </summary>
	public class SendCallback
	{
// C2LS_ActiveMember
public static byte[] C2LS_ActiveMember(int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// The code is written before any field, mirroring Parse, which reads a short code first.
	os.WriteShort((short)id.IDE_C2LS_ActiveMember);
	os.WriteInt(goodsid);
	// uniqueid is a string after the int goodsid; this pair comes back in both ActiveMember
	// replies.
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
// C2LS_BuyCashOnApple
public static byte[] C2LS_BuyCashOnApple(string productID, string receipt)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_BuyCashOnApple);
	os.WriteString(productID);
	// receipt follows productID; both are strings, so only their order distinguishes them.
	os.WriteString(receipt);
	
	return os.GetByteStream();
}
// C2LS_BuyDog
public static byte[] C2LS_BuyDog(int dogitemid, string nickname, byte gender, EnumMoneyType moneytype)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_BuyDog);
	os.WriteInt(dogitemid);
	os.WriteString(nickname);
	os.WriteByte(gender);
	// moneytype goes through EnumMoneyType_Write, which must stay matched to the
	// EnumMoneyType_Read used by the BuyDogFail parser.
	METHODS.EnumMoneyType_Write( os, moneytype );
	
	return os.GetByteStream();
}
// C2LS_BuyDogBones
public static byte[] C2LS_BuyDogBones(int userdogid, short num, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_BuyDogBones);
	os.WriteInt(userdogid);
	// num is written as a short, the type the BuyDogBonesFail parser reads back.
	os.WriteShort(num);
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
// C2LS_CashBuyGold
public static byte[] C2LS_CashBuyGold(int gold)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_CashBuyGold);
	// Only the gold amount follows the code.
	os.WriteInt(gold);
	
	return os.GetByteStream();
}
// C2LS_GetLuckyDrawItemList
public static byte[] C2LS_GetLuckyDrawItemList(int groupid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_GetLuckyDrawItemList);
	// groupid is the only field, and the lucky draw result parser reads an int groupid first.
	os.WriteInt(groupid);
	
	return os.GetByteStream();
}
// C2LS_GoodsExchange
public static byte[] C2LS_GoodsExchange(int exchangeid, byte exchangeway, int needdiamond)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_GoodsExchange);
	os.WriteInt(exchangeid);
	// exchangeway is a byte between two ints; example: (5, 1, 20) writes the code, then int 5,
	// byte 1 and int 20.
	os.WriteByte(exchangeway);
	os.WriteInt(needdiamond);
	
	return os.GetByteStream();
}
// C2LS_OpenChest
public static byte[] C2LS_OpenChest(int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_OpenChest);
	os.WriteInt(goodsid);
	// Same layout as OpenDogChest, ActiveMember and UseARCard, an int goodsid then a string
	// uniqueid; only the code tells these requests apart.
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
// C2LS_OpenDogChest
public static byte[] C2LS_OpenDogChest(int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_OpenDogChest);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
// C2LS_OpenDogMall
public static byte[] C2LS_OpenDogMall()
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// OpenDogMall has no arguments, so the array holds just the command code.
	os.WriteShort((short)id.IDE_C2LS_OpenDogMall);
	
	return os.GetByteStream();
}
// C2LS_OpenDogShowNum
public static byte[] C2LS_OpenDogShowNum(int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_OpenDogShowNum);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
// C2LS_OpenGoodsMall
public static byte[] C2LS_OpenGoodsMall(int x, string viewclass)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_OpenGoodsMall);
	// x is written as an int before the viewclass string.
	os.WriteInt(x);
	os.WriteString(viewclass);
	
	return os.GetByteStream();
}
// C2LS_OpenPatternMall
public static byte[] C2LS_OpenPatternMall()
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// Like OpenDogMall, only the command code is sent.
	os.WriteShort((short)id.IDE_C2LS_OpenPatternMall);
	
	return os.GetByteStream();
}
// C2LS_RecoveryGoods
public static byte[] C2LS_RecoveryGoods(int goodsid, string uniqueid, int num)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_RecoveryGoods);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	// num is an int written after the uniqueid string, the order both RecoveryGoods replies read.
	os.WriteInt(num);
	
	return os.GetByteStream();
}
// C2LS_RenewGoods
public static byte[] C2LS_RenewGoods(int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_RenewGoods);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
// C2LS_BuyGoods
public static byte[] C2LS_BuyGoods(int x, int goodsid, int num, EnumMoneyType moneytype)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_BuyGoods);
	// Four fields: x, goodsid and num as ints, then the money type through its METHODS writer;
	// example: (0, 42, 3, a money type) writes the code, ints 0, 42 and 3, then that money type.
	os.WriteInt(x);
	os.WriteInt(goodsid);
	os.WriteInt(num);
	METHODS.EnumMoneyType_Write( os, moneytype );
	
	return os.GetByteStream();
}
// C2LS_UnlockDogs
public static byte[] C2LS_UnlockDogs(int dogitemid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_UnlockDogs);
	// Only the dog item id follows the code.
	os.WriteInt(dogitemid);
	
	return os.GetByteStream();
}
// C2LS_UnlockGoods
public static byte[] C2LS_UnlockGoods(int goodsid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_UnlockGoods);
	// Only the goods id follows the code.
	os.WriteInt(goodsid);
	
	return os.GetByteStream();
}
// C2LS_UseARCard
public static byte[] C2LS_UseARCard(int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_UseARCard);
	// goodsid then uniqueid, the pair both UseARCard replies read back.
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
