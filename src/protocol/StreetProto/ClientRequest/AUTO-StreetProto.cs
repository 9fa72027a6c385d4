/*
 * Converts street messages between byte arrays and typed values in both directions. SendCallback
 * builds a client request as a message code written with WriteShort, followed by its fields in
 * parameter order. ReceiveRequest.Parse reads a server reply's code, picks the matching __parse_
 * method, and hands the decoded fields to an IReceiveRequest implementation. Both directions are
 * purely positional, so a field's meaning comes only from where it sits, and writer and reader
 * must agree on every field's order and type. A Fail reply starts with a PtKeyValueInfo error; for
 * each request built here that has a Fail code, the error is followed by that request's fields in
 * the same order.
 */
namespace protocol.StreetProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Each member takes its value from a METHODS constant rather than a literal, so the wire
		/// codes follow those constants. Parse uses these members as case labels, so two equal
		/// constants would produce duplicate labels, which C# rejects at compile time.
		/// </summary>
		IDE_MS2C_GetStreetLodgerListFail = METHODS.ID_MS2C_GetStreetLodgerListFail,
		IDE_MS2C_GetStreetLodgerListOK = METHODS.ID_MS2C_GetStreetLodgerListOK,
		IDE_MS2C_GetSomeStreetDogResult = METHODS.ID_MS2C_GetSomeStreetDogResult,
		IDE_LS2C_RefreshStreetEventFail = METHODS.ID_LS2C_RefreshStreetEventFail,
		IDE_LS2C_RefreshStreetEventOK = METHODS.ID_LS2C_RefreshStreetEventOK,
		IDE_LS2C_TriggerStreetEventFail = METHODS.ID_LS2C_TriggerStreetEventFail,
		IDE_LS2C_TriggerStreetEventOK = METHODS.ID_LS2C_TriggerStreetEventOK,
		IDE_LS2C_AwardForDogInteractOnStreetFail = METHODS.ID_LS2C_AwardForDogInteractOnStreetFail,
		IDE_LS2C_AwardForDogInteractOnStreetOK = METHODS.ID_LS2C_AwardForDogInteractOnStreetOK,
		IDE_MS2C_GetLbsAddrExploredNumListFail = METHODS.ID_MS2C_GetLbsAddrExploredNumListFail,
		IDE_MS2C_GetLbsAddrExploredNumListOK = METHODS.ID_MS2C_GetLbsAddrExploredNumListOK,
		IDE_MS2C_GetLbsAddrExploreListFail = METHODS.ID_MS2C_GetLbsAddrExploreListFail,
		IDE_MS2C_GetLbsAddrExploreListOK = METHODS.ID_MS2C_GetLbsAddrExploreListOK,
		IDE_MS2C_GetMyLbsAddrExploreListFail = METHODS.ID_MS2C_GetMyLbsAddrExploreListFail,
		IDE_MS2C_GetMyLbsAddrExploreListOK = METHODS.ID_MS2C_GetMyLbsAddrExploreListOK,
		IDE_MS2C_GetLbsAddrLordInfoFail = METHODS.ID_MS2C_GetLbsAddrLordInfoFail,
		IDE_MS2C_GetLbsAddrLordInfoOK = METHODS.ID_MS2C_GetLbsAddrLordInfoOK,
		IDE_LS2C_GetLeftLbsAddrExploreTimesFail = METHODS.ID_LS2C_GetLeftLbsAddrExploreTimesFail,
		IDE_LS2C_GetLeftLbsAddrExploreTimesOK = METHODS.ID_LS2C_GetLeftLbsAddrExploreTimesOK,
		IDE_MS2C_LbsAddrExploreFail = METHODS.ID_MS2C_LbsAddrExploreFail,
		IDE_MS2C_LbsAddrExploreOK = METHODS.ID_MS2C_LbsAddrExploreOK,
		IDE_LS2C_AskStreetFightFail = METHODS.ID_LS2C_AskStreetFightFail,
		IDE_LS2C_AskStreetFightOK = METHODS.ID_LS2C_AskStreetFightOK,
		IDE_LS2C_StreetFightOverOK = METHODS.ID_LS2C_StreetFightOverOK,
		IDE_LS2C_LuckyDrawFail = METHODS.ID_LS2C_LuckyDrawFail,
		IDE_LS2C_LuckyDrawOK = METHODS.ID_LS2C_LuckyDrawOK,
	}

	/// <summary>
	/// An implementation must supply all 26 handlers, one per server code. Each handler receives
	/// the decoded fields in wire order, followed by the sessionID that Parse was given, passed
	/// through unchanged.
	/// </summary>
	public interface IReceiveRequest
	{
		/// <summary>
		/// In every Fail handler the error info comes first and the rest repeats request fields, so
		/// a handler can match the error to the request it answers from the arguments alone.
		/// </summary>
		void On_MS2C_GetStreetLodgerListFail(PtKeyValueInfo errinfo, int startHouseNo, byte runway, int sessionID);
		void On_MS2C_GetStreetLodgerListOK(int startHouseNo, byte runway, PtCntStreetLodgerList streetLodgerList, int sessionID);
		void On_MS2C_GetSomeStreetDogResult(byte neednum, PtCntStreetDogList streetdoglist, int sessionID);
		void On_LS2C_RefreshStreetEventFail(PtKeyValueInfo errinfo, int startHouseNo, int endHouseNo, int sessionID);
		void On_LS2C_RefreshStreetEventOK(int startHouseNo, int endHouseNo, PtCntStreetEventList streeteventlist, int sessionID);
		void On_LS2C_TriggerStreetEventFail(PtKeyValueInfo errinfo, int userdogid, int houseno, int eventid, byte canUseCash, int sessionID);
		/// <summary>
		/// consumedCash and consumedbones are ints here, while On_LS2C_AskStreetFightOK takes
		/// consumedbones as a short, matching the ReadShort in its parser.
		/// </summary>
		void On_LS2C_TriggerStreetEventOK(int userdogid, int houseno, int eventid, byte canUseCash, int consumedCash, int consumedbones, int awardmaturity, int awardgold, int awardexp, PtCntUserGoodsList dropgoodslist, int sessionID);
		void On_LS2C_AwardForDogInteractOnStreetFail(PtKeyValueInfo errinfo, int userdogid, int awardgold, int awardexp, int sessionID);
		void On_LS2C_AwardForDogInteractOnStreetOK(int userdogid, int awardgold, int awardexp, int sessionID);
		void On_MS2C_GetLbsAddrExploredNumListFail(PtKeyValueInfo errinfo, int sessionID);
		void On_MS2C_GetLbsAddrExploredNumListOK(PtIntKeyValueList lbsAddrExploredNumList, int sessionID);
		void On_MS2C_GetLbsAddrExploreListFail(PtKeyValueInfo errinfo, string continent, string country, string city, byte pageno, int sessionID);
		void On_MS2C_GetLbsAddrExploreListOK(string continent, string country, string city, byte pageno, PtCntLbsAddrExploreList lbsAddrExploreList, int sessionID);
		void On_MS2C_GetMyLbsAddrExploreListFail(PtKeyValueInfo errinfo, int sessionID);
		void On_MS2C_GetMyLbsAddrExploreListOK(PtCntLbsAddrExploreList myLbsAddrExploreList, int sessionID);
		void On_MS2C_GetLbsAddrLordInfoFail(PtKeyValueInfo errinfo, int lbsAddrID, int sessionID);
		void On_MS2C_GetLbsAddrLordInfoOK(int lbsAddrID, PtCntUserRoleInfo lordUserRole, PtCntUserDogInfo lordUserDog, int sessionID);
		void On_LS2C_GetLeftLbsAddrExploreTimesFail(PtKeyValueInfo errinfo, int sessionID);
		void On_LS2C_GetLeftLbsAddrExploreTimesOK(byte leftLbsAddrExploreTimes, int sessionID);
		void On_MS2C_LbsAddrExploreFail(PtKeyValueInfo errinfo, int lbsAddrID, int userdogid, byte canUseCash, int sessionID);
		/// <summary>
		/// exploredNum and c_LbsPosLevel come after dropgoodslist in this signature because that is
		/// the order in which the parser reads them off the wire.
		/// </summary>
		void On_MS2C_LbsAddrExploreOK(int lbsAddrID, int userdogid, byte canUseCash, byte consumedLbsAddrExploreTimes, byte leftLbsAddrExploreTimes, int consumedCash, int consumedbones, int awardgold, PtCntUserGoodsList dropgoodslist, int exploredNum, byte c_LbsPosLevel, int sessionID);
		void On_LS2C_AskStreetFightFail(PtKeyValueInfo errinfo, int srcUserDogID, int dstUserID, int dstUserDogID, int sessionID);
		void On_LS2C_AskStreetFightOK(int srcUserDogID, PtCntUserRoleInfo dstUserRole, PtCntUserDogInfo dstUserDog, long premierID, short consumedbones, int sessionID);
		/// <summary>
		/// There is no Fail code for this reply or for GetSomeStreetDogResult, so their handlers
		/// only ever see the success form.
		/// </summary>
		void On_LS2C_StreetFightOverOK(long premierID, byte premierResult, int luckyDrawGroupID, int awardScore, int awardmaturity, int awardgold, int awardexp, PtCntUserGoodsList dropgoodslist, int sessionID);
		void On_LS2C_LuckyDrawFail(PtKeyValueInfo errinfo, int groupID, int sessionID);
		void On_LS2C_LuckyDrawOK(int groupID, int drawedid, int awardItemID, int awardNum, int sessionID);
	}
}

namespace protocol.StreetProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// MS2C_GetStreetLodgerListFail
public static void __parse_MS2C_GetStreetLodgerListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	// The error info is read before anything else in every Fail reply; reading the echoed fields
	// first would misalign every later read.
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// These are the two values C2MS_GetStreetLodgerList writes, in the same order. For example, a
	// request built from (40, 2) that fails comes back as errinfo, then 40, then 2.
	int startHouseNo = os.ReadInt();
	byte runway = os.ReadByte();
	
	receiver.On_MS2C_GetStreetLodgerListFail(errinfo, startHouseNo, runway, sessionID);
}
// MS2C_GetStreetLodgerListOK
public static void __parse_MS2C_GetStreetLodgerListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int startHouseNo = os.ReadInt();
	byte runway = os.ReadByte();
	PtCntStreetLodgerList streetLodgerList;
	// The list is read last, and how far it advances the stream is decided by
	// METHODS.PtCntStreetLodgerList_Read. Any field added after it can only be reached once the
	// whole list has been consumed.
	METHODS.PtCntStreetLodgerList_Read( os, out streetLodgerList );
	
	receiver.On_MS2C_GetStreetLodgerListOK(startHouseNo, runway, streetLodgerList, sessionID);
}
// MS2C_GetSomeStreetDogResult
public static void __parse_MS2C_GetSomeStreetDogResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// neednum repeats the byte sent by C2MS_GetSomeStreetDog; nothing here compares it with the
	// length of the list that follows.
	byte neednum = os.ReadByte();
	PtCntStreetDogList streetdoglist;
	METHODS.PtCntStreetDogList_Read( os, out streetdoglist );
	
	receiver.On_MS2C_GetSomeStreetDogResult(neednum, streetdoglist, sessionID);
}
// LS2C_RefreshStreetEventFail
public static void __parse_LS2C_RefreshStreetEventFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int startHouseNo = os.ReadInt();
	// endHouseNo follows startHouseNo, the same order C2LS_RefreshStreetEvent writes them; neither
	// parser nor builder checks that start is not above end.
	int endHouseNo = os.ReadInt();
	
	receiver.On_LS2C_RefreshStreetEventFail(errinfo, startHouseNo, endHouseNo, sessionID);
}
// LS2C_RefreshStreetEventOK
public static void __parse_LS2C_RefreshStreetEventOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int startHouseNo = os.ReadInt();
	int endHouseNo = os.ReadInt();
	PtCntStreetEventList streeteventlist;
	METHODS.PtCntStreetEventList_Read( os, out streeteventlist );
	
	receiver.On_LS2C_RefreshStreetEventOK(startHouseNo, endHouseNo, streeteventlist, sessionID);
}
// LS2C_TriggerStreetEventFail
public static void __parse_LS2C_TriggerStreetEventFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int userdogid = os.ReadInt();
	int houseno = os.ReadInt();
	int eventid = os.ReadInt();
	// canUseCash is passed on as the raw byte; no value is interpreted here.
	byte canUseCash = os.ReadByte();
	
	receiver.On_LS2C_TriggerStreetEventFail(errinfo, userdogid, houseno, eventid, canUseCash, sessionID);
}
// LS2C_TriggerStreetEventOK
public static void __parse_LS2C_TriggerStreetEventOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int userdogid = os.ReadInt();
	int houseno = os.ReadInt();
	int eventid = os.ReadInt();
	byte canUseCash = os.ReadByte();
	// canUseCash is a single ReadByte between the echoed ints and the cost and award ints; reading
	// it as an int would shift where consumedCash and every later field begin.
	int consumedCash = os.ReadInt();
	int consumedbones = os.ReadInt();
	int awardmaturity = os.ReadInt();
	int awardgold = os.ReadInt();
	int awardexp = os.ReadInt();
	PtCntUserGoodsList dropgoodslist;
	// The dropped goods list is the last field, so its reader decides where this message ends.
	METHODS.PtCntUserGoodsList_Read( os, out dropgoodslist );
	
	receiver.On_LS2C_TriggerStreetEventOK(userdogid, houseno, eventid, canUseCash, consumedCash, consumedbones, awardmaturity, awardgold, awardexp, dropgoodslist, sessionID);
}
// LS2C_AwardForDogInteractOnStreetFail
public static void __parse_LS2C_AwardForDogInteractOnStreetFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int userdogid = os.ReadInt();
	int awardgold = os.ReadInt();
	// The Fail form carries the same three ints as the OK form, in the same order, after the error
	// info.
	int awardexp = os.ReadInt();
	
	receiver.On_LS2C_AwardForDogInteractOnStreetFail(errinfo, userdogid, awardgold, awardexp, sessionID);
}
// LS2C_AwardForDogInteractOnStreetOK
public static void __parse_LS2C_AwardForDogInteractOnStreetOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int userdogid = os.ReadInt();
	int awardgold = os.ReadInt();
	int awardexp = os.ReadInt();
	
	receiver.On_LS2C_AwardForDogInteractOnStreetOK(userdogid, awardgold, awardexp, sessionID);
}
// MS2C_GetLbsAddrExploredNumListFail
public static void __parse_MS2C_GetLbsAddrExploredNumListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	
	receiver.On_MS2C_GetLbsAddrExploredNumListFail(errinfo, sessionID);
}
// MS2C_GetLbsAddrExploredNumListOK
public static void __parse_MS2C_GetLbsAddrExploredNumListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtIntKeyValueList lbsAddrExploredNumList;
	// The key-value list is the whole payload; an empty list still passes through the same reader.
	METHODS.PtIntKeyValueList_Read( os, out lbsAddrExploredNumList );
	
	receiver.On_MS2C_GetLbsAddrExploredNumListOK(lbsAddrExploredNumList, sessionID);
}
// MS2C_GetLbsAddrExploreListFail
public static void __parse_MS2C_GetLbsAddrExploreListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	string continent = os.ReadString();
	string country = os.ReadString();
	string city = os.ReadString();
	// Three strings come before the page number, and pageno is a byte, so pages are limited to
	// 0..255.
	byte pageno = os.ReadByte();
	
	receiver.On_MS2C_GetLbsAddrExploreListFail(errinfo, continent, country, city, pageno, sessionID);
}
// MS2C_GetLbsAddrExploreListOK
public static void __parse_MS2C_GetLbsAddrExploreListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	string continent = os.ReadString();
	string country = os.ReadString();
	string city = os.ReadString();
	byte pageno = os.ReadByte();
	PtCntLbsAddrExploreList lbsAddrExploreList;
	// The list is read only after all three strings and the page byte, so changing any string's
	// encoding would shift where it starts.
	METHODS.PtCntLbsAddrExploreList_Read( os, out lbsAddrExploreList );
	
	receiver.On_MS2C_GetLbsAddrExploreListOK(continent, country, city, pageno, lbsAddrExploreList, sessionID);
}
// MS2C_GetMyLbsAddrExploreListFail
public static void __parse_MS2C_GetMyLbsAddrExploreListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	
	receiver.On_MS2C_GetMyLbsAddrExploreListFail(errinfo, sessionID);
}
// MS2C_GetMyLbsAddrExploreListOK
public static void __parse_MS2C_GetMyLbsAddrExploreListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntLbsAddrExploreList myLbsAddrExploreList;
	// The list is the only field: unlike the non-"My" form, there are no address strings or page
	// number before it.
	METHODS.PtCntLbsAddrExploreList_Read( os, out myLbsAddrExploreList );
	
	receiver.On_MS2C_GetMyLbsAddrExploreListOK(myLbsAddrExploreList, sessionID);
}
// MS2C_GetLbsAddrLordInfoFail
public static void __parse_MS2C_GetLbsAddrLordInfoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// lbsAddrID is the sole echoed field, matching the single leading field of the OK reply.
	int lbsAddrID = os.ReadInt();
	
	receiver.On_MS2C_GetLbsAddrLordInfoFail(errinfo, lbsAddrID, sessionID);
}
// MS2C_GetLbsAddrLordInfoOK
public static void __parse_MS2C_GetLbsAddrLordInfoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int lbsAddrID = os.ReadInt();
	PtCntUserRoleInfo lordUserRole;
	METHODS.PtCntUserRoleInfo_Read( os, out lordUserRole );
	PtCntUserDogInfo lordUserDog;
	// The role record is read before the dog record; each reader must consume exactly its own
	// fields or the dog record starts in the wrong place.
	METHODS.PtCntUserDogInfo_Read( os, out lordUserDog );
	
	receiver.On_MS2C_GetLbsAddrLordInfoOK(lbsAddrID, lordUserRole, lordUserDog, sessionID);
}
// LS2C_GetLeftLbsAddrExploreTimesFail
public static void __parse_LS2C_GetLeftLbsAddrExploreTimesFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	
	receiver.On_LS2C_GetLeftLbsAddrExploreTimesFail(errinfo, sessionID);
}
// LS2C_GetLeftLbsAddrExploreTimesOK
public static void __parse_LS2C_GetLeftLbsAddrExploreTimesOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The remaining count is one byte, so it lies in 0..255.
	byte leftLbsAddrExploreTimes = os.ReadByte();
	
	receiver.On_LS2C_GetLeftLbsAddrExploreTimesOK(leftLbsAddrExploreTimes, sessionID);
}
// MS2C_LbsAddrExploreFail
public static void __parse_MS2C_LbsAddrExploreFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int lbsAddrID = os.ReadInt();
	int userdogid = os.ReadInt();
	// These are the three values C2MS_LbsAddrExplore writes, in the same order, after the error
	// info.
	byte canUseCash = os.ReadByte();
	
	receiver.On_MS2C_LbsAddrExploreFail(errinfo, lbsAddrID, userdogid, canUseCash, sessionID);
}
// MS2C_LbsAddrExploreOK
public static void __parse_MS2C_LbsAddrExploreOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int lbsAddrID = os.ReadInt();
	int userdogid = os.ReadInt();
	byte canUseCash = os.ReadByte();
	byte consumedLbsAddrExploreTimes = os.ReadByte();
	// The consumed and remaining explore counts are separate bytes read back to back; nothing here
	// checks how they relate.
	byte leftLbsAddrExploreTimes = os.ReadByte();
	int consumedCash = os.ReadInt();
	int consumedbones = os.ReadInt();
	int awardgold = os.ReadInt();
	PtCntUserGoodsList dropgoodslist;
	METHODS.PtCntUserGoodsList_Read( os, out dropgoodslist );
	// exploredNum and c_LbsPosLevel sit after the goods list, so they can only be read once
	// PtCntUserGoodsList_Read has consumed the whole list.
	int exploredNum = os.ReadInt();
	byte c_LbsPosLevel = os.ReadByte();
	
	receiver.On_MS2C_LbsAddrExploreOK(lbsAddrID, userdogid, canUseCash, consumedLbsAddrExploreTimes, leftLbsAddrExploreTimes, consumedCash, consumedbones, awardgold, dropgoodslist, exploredNum, c_LbsPosLevel, sessionID);
}
// LS2C_AskStreetFightFail
public static void __parse_LS2C_AskStreetFightFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int srcUserDogID = os.ReadInt();
	int dstUserID = os.ReadInt();
	// These three ints echo C2LS_AskStreetFight's arguments. For example, a request built from (5,
	// 900, 77) that fails comes back as errinfo, then 5, 900, 77.
	int dstUserDogID = os.ReadInt();
	
	receiver.On_LS2C_AskStreetFightFail(errinfo, srcUserDogID, dstUserID, dstUserDogID, sessionID);
}
// LS2C_AskStreetFightOK
public static void __parse_LS2C_AskStreetFightOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The OK form echoes only srcUserDogID; in place of the two target ids it carries the target's
	// full role and dog records.
	int srcUserDogID = os.ReadInt();
	PtCntUserRoleInfo dstUserRole;
	METHODS.PtCntUserRoleInfo_Read( os, out dstUserRole );
	PtCntUserDogInfo dstUserDog;
	METHODS.PtCntUserDogInfo_Read( os, out dstUserDog );
	// premierID is read with ReadLong and consumedbones with ReadShort, unlike the int
	// consumedbones in the other replies, so these widths must match the server exactly.
	long premierID = os.ReadLong();
	short consumedbones = os.ReadShort();
	
	receiver.On_LS2C_AskStreetFightOK(srcUserDogID, dstUserRole, dstUserDog, premierID, consumedbones, sessionID);
}
// LS2C_StreetFightOverOK
public static void __parse_LS2C_StreetFightOverOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// premierID is read as a long here too, the same type as the premierID in
	// LS2C_AskStreetFightOK.
	long premierID = os.ReadLong();
	byte premierResult = os.ReadByte();
	// premierResult and luckyDrawGroupID are passed on without interpretation; this parser does
	// not act on the result byte.
	int luckyDrawGroupID = os.ReadInt();
	int awardScore = os.ReadInt();
	int awardmaturity = os.ReadInt();
	int awardgold = os.ReadInt();
	int awardexp = os.ReadInt();
	PtCntUserGoodsList dropgoodslist;
	METHODS.PtCntUserGoodsList_Read( os, out dropgoodslist );
	
	receiver.On_LS2C_StreetFightOverOK(premierID, premierResult, luckyDrawGroupID, awardScore, awardmaturity, awardgold, awardexp, dropgoodslist, sessionID);
}
// LS2C_LuckyDrawFail
public static void __parse_LS2C_LuckyDrawFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// groupID echoes the single int that C2LS_LuckyDraw writes.
	int groupID = os.ReadInt();
	
	receiver.On_LS2C_LuckyDrawFail(errinfo, groupID, sessionID);
}
// LS2C_LuckyDrawOK
public static void __parse_LS2C_LuckyDrawOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int groupID = os.ReadInt();
	int drawedid = os.ReadInt();
	int awardItemID = os.ReadInt();
	// All four fields are ints read in a fixed order, with no list, so this message has a fixed
	// field count.
	int awardNum = os.ReadInt();
	
	receiver.On_LS2C_LuckyDrawOK(groupID, drawedid, awardItemID, awardNum, sessionID);
}
		/// <summary>
		/// Returns true once the matching parser and its handler have returned. For any code not in
		/// the enum it returns false, without calling the receiver and without reading past the
		/// code. With a null receiver, a known code throws NullReferenceException only after its
		/// fields have been read.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			// A fresh stream is made over the caller's array on every call, so separate Parse
			// calls share no read position.
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			// The code is consumed here, so each __parse_ method starts reading at the message's
			// first field.
			command = os.ReadShort();
			{
				// The case labels are cast to short to match command, which is read as a short and
				// matches the enum's underlying type.
				switch (command)
				{
					// MS2C_GetStreetLodgerListFail
					case (short)id.IDE_MS2C_GetStreetLodgerListFail:
						// Each case returns right after its parser, and nothing afterwards checks
						// whether bytes remain in the stream.
						__parse_MS2C_GetStreetLodgerListFail(receiver, os, sessionID);
						return true;
					// MS2C_GetStreetLodgerListOK
					case (short)id.IDE_MS2C_GetStreetLodgerListOK:
						__parse_MS2C_GetStreetLodgerListOK(receiver, os, sessionID);
						return true;
					// MS2C_GetSomeStreetDogResult
					case (short)id.IDE_MS2C_GetSomeStreetDogResult:
						__parse_MS2C_GetSomeStreetDogResult(receiver, os, sessionID);
						return true;
					// LS2C_RefreshStreetEventFail
					case (short)id.IDE_LS2C_RefreshStreetEventFail:
						__parse_LS2C_RefreshStreetEventFail(receiver, os, sessionID);
						return true;
					// LS2C_RefreshStreetEventOK
					case (short)id.IDE_LS2C_RefreshStreetEventOK:
						__parse_LS2C_RefreshStreetEventOK(receiver, os, sessionID);
						return true;
					// LS2C_TriggerStreetEventFail
					case (short)id.IDE_LS2C_TriggerStreetEventFail:
						__parse_LS2C_TriggerStreetEventFail(receiver, os, sessionID);
						return true;
					// LS2C_TriggerStreetEventOK
					case (short)id.IDE_LS2C_TriggerStreetEventOK:
						__parse_LS2C_TriggerStreetEventOK(receiver, os, sessionID);
						return true;
					// LS2C_AwardForDogInteractOnStreetFail
					case (short)id.IDE_LS2C_AwardForDogInteractOnStreetFail:
						__parse_LS2C_AwardForDogInteractOnStreetFail(receiver, os, sessionID);
						return true;
					// LS2C_AwardForDogInteractOnStreetOK
					case (short)id.IDE_LS2C_AwardForDogInteractOnStreetOK:
						__parse_LS2C_AwardForDogInteractOnStreetOK(receiver, os, sessionID);
						return true;
					// MS2C_GetLbsAddrExploredNumListFail
					case (short)id.IDE_MS2C_GetLbsAddrExploredNumListFail:
						__parse_MS2C_GetLbsAddrExploredNumListFail(receiver, os, sessionID);
						return true;
					// MS2C_GetLbsAddrExploredNumListOK
					case (short)id.IDE_MS2C_GetLbsAddrExploredNumListOK:
						__parse_MS2C_GetLbsAddrExploredNumListOK(receiver, os, sessionID);
						return true;
					// MS2C_GetLbsAddrExploreListFail
					case (short)id.IDE_MS2C_GetLbsAddrExploreListFail:
						__parse_MS2C_GetLbsAddrExploreListFail(receiver, os, sessionID);
						return true;
					// MS2C_GetLbsAddrExploreListOK
					case (short)id.IDE_MS2C_GetLbsAddrExploreListOK:
						__parse_MS2C_GetLbsAddrExploreListOK(receiver, os, sessionID);
						return true;
					// MS2C_GetMyLbsAddrExploreListFail
					case (short)id.IDE_MS2C_GetMyLbsAddrExploreListFail:
						__parse_MS2C_GetMyLbsAddrExploreListFail(receiver, os, sessionID);
						return true;
					// MS2C_GetMyLbsAddrExploreListOK
					case (short)id.IDE_MS2C_GetMyLbsAddrExploreListOK:
						__parse_MS2C_GetMyLbsAddrExploreListOK(receiver, os, sessionID);
						return true;
					// MS2C_GetLbsAddrLordInfoFail
					case (short)id.IDE_MS2C_GetLbsAddrLordInfoFail:
						__parse_MS2C_GetLbsAddrLordInfoFail(receiver, os, sessionID);
						return true;
					// MS2C_GetLbsAddrLordInfoOK
					case (short)id.IDE_MS2C_GetLbsAddrLordInfoOK:
						__parse_MS2C_GetLbsAddrLordInfoOK(receiver, os, sessionID);
						return true;
					// LS2C_GetLeftLbsAddrExploreTimesFail
					case (short)id.IDE_LS2C_GetLeftLbsAddrExploreTimesFail:
						__parse_LS2C_GetLeftLbsAddrExploreTimesFail(receiver, os, sessionID);
						return true;
					// LS2C_GetLeftLbsAddrExploreTimesOK
					case (short)id.IDE_LS2C_GetLeftLbsAddrExploreTimesOK:
						__parse_LS2C_GetLeftLbsAddrExploreTimesOK(receiver, os, sessionID);
						return true;
					// MS2C_LbsAddrExploreFail
					case (short)id.IDE_MS2C_LbsAddrExploreFail:
						__parse_MS2C_LbsAddrExploreFail(receiver, os, sessionID);
						return true;
					// MS2C_LbsAddrExploreOK
					case (short)id.IDE_MS2C_LbsAddrExploreOK:
						__parse_MS2C_LbsAddrExploreOK(receiver, os, sessionID);
						return true;
					// LS2C_AskStreetFightFail
					case (short)id.IDE_LS2C_AskStreetFightFail:
						__parse_LS2C_AskStreetFightFail(receiver, os, sessionID);
						return true;
					// LS2C_AskStreetFightOK
					case (short)id.IDE_LS2C_AskStreetFightOK:
						__parse_LS2C_AskStreetFightOK(receiver, os, sessionID);
						return true;
					// LS2C_StreetFightOverOK
					case (short)id.IDE_LS2C_StreetFightOverOK:
						__parse_LS2C_StreetFightOverOK(receiver, os, sessionID);
						return true;
					// LS2C_LuckyDrawFail
					case (short)id.IDE_LS2C_LuckyDrawFail:
						__parse_LS2C_LuckyDrawFail(receiver, os, sessionID);
						return true;
					// LS2C_LuckyDrawOK
					case (short)id.IDE_LS2C_LuckyDrawOK:
						__parse_LS2C_LuckyDrawOK(receiver, os, sessionID);
						return true;
				}
			}
			// Reached only when no case matched, which tells the caller this protocol did not
			// recognise the message.
			return false;
		}
}
}

namespace protocol.StreetProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// These codes are cast to short and written first by the builders below, the same layout
		/// Parse expects on the receiving side: the code, then the fields.
		/// </summary>
		IDE_C2MS_GetStreetLodgerList = METHODS.ID_C2MS_GetStreetLodgerList,
		IDE_C2MS_GetSomeStreetDog = METHODS.ID_C2MS_GetSomeStreetDog,
		IDE_C2LS_RefreshStreetEvent = METHODS.ID_C2LS_RefreshStreetEvent,
		IDE_C2LS_TriggerStreetEvent = METHODS.ID_C2LS_TriggerStreetEvent,
		IDE_C2LS_AwardForDogInteractOnStreet = METHODS.ID_C2LS_AwardForDogInteractOnStreet,
		IDE_C2MS_GetLbsAddrExploredNumList = METHODS.ID_C2MS_GetLbsAddrExploredNumList,
		IDE_C2MS_GetLbsAddrExploreList = METHODS.ID_C2MS_GetLbsAddrExploreList,
		IDE_C2MS_GetMyLbsAddrExploreList = METHODS.ID_C2MS_GetMyLbsAddrExploreList,
		IDE_C2MS_GetLbsAddrLordInfo = METHODS.ID_C2MS_GetLbsAddrLordInfo,
		IDE_C2LS_GetLeftLbsAddrExploreTimes = METHODS.ID_C2LS_GetLeftLbsAddrExploreTimes,
		IDE_C2MS_LbsAddrExplore = METHODS.ID_C2MS_LbsAddrExplore,
		IDE_C2LS_AskStreetFight = METHODS.ID_C2LS_AskStreetFight,
		IDE_C2LS_LuckyDraw = METHODS.ID_C2LS_LuckyDraw,
	}

	/// <summary>
	/// Every builder is static and creates its own write stream, so builds share no buffer. Each
	/// returns the byte array produced by GetByteStream for the caller to send.
	/// </summary>
	public class SendCallback
	{
// C2LS_AskStreetFight
public static byte[] C2LS_AskStreetFight(int srcUserDogID, int dstUserID, int dstUserDogID)
{
	// The write side uses InStream and the read side OutStream, so the type names run opposite to
	// the direction of data.
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_AskStreetFight);
	os.WriteInt(srcUserDogID);
	os.WriteInt(dstUserID);
	// The argument order here is the order LS2C_AskStreetFightFail reads the values back after its
	// error info.
	os.WriteInt(dstUserDogID);
	
	return os.GetByteStream();
}
// C2MS_GetLbsAddrExploredNumList
public static byte[] C2MS_GetLbsAddrExploredNumList()
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// This request has no fields, so the message consists of the code alone.
	os.WriteShort((short)id.IDE_C2MS_GetLbsAddrExploredNumList);
	
	return os.GetByteStream();
}
// C2LS_GetLeftLbsAddrExploreTimes
public static byte[] C2LS_GetLeftLbsAddrExploreTimes()
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_GetLeftLbsAddrExploreTimes);
	
	return os.GetByteStream();
}
// C2MS_GetSomeStreetDog
public static byte[] C2MS_GetSomeStreetDog(byte neednum)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2MS_GetSomeStreetDog);
	// neednum is a byte, so a caller can ask for at most 255.
	os.WriteByte(neednum);
	
	return os.GetByteStream();
}
// C2MS_GetStreetLodgerList
public static byte[] C2MS_GetStreetLodgerList(int startHouseNo, byte runway)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2MS_GetStreetLodgerList);
	os.WriteInt(startHouseNo);
	// For example, (40, 2) writes the code, then the int 40, then the byte 2;
	// LS2C_GetStreetLodgerListOK reads them back in that order before its list.
	os.WriteByte(runway);
	
	return os.GetByteStream();
}
// C2MS_LbsAddrExplore
public static byte[] C2MS_LbsAddrExplore(int lbsAddrID, int userdogid, byte canUseCash)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2MS_LbsAddrExplore);
	os.WriteInt(lbsAddrID);
	os.WriteInt(userdogid);
	// canUseCash is written as a single byte after the two ints, mirroring the ReadByte in both
	// LbsAddrExplore replies.
	os.WriteByte(canUseCash);
	
	return os.GetByteStream();
}
// C2LS_LuckyDraw
public static byte[] C2LS_LuckyDraw(int groupID)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_LuckyDraw);
	// The single int is the groupID that both LuckyDraw replies carry first after any error info.
	os.WriteInt(groupID);
	
	return os.GetByteStream();
}
// C2LS_RefreshStreetEvent
public static byte[] C2LS_RefreshStreetEvent(int startHouseNo, int endHouseNo)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_RefreshStreetEvent);
	os.WriteInt(startHouseNo);
	// Start is written before end; swapping them here would swap them in both RefreshStreetEvent
	// replies without any error.
	os.WriteInt(endHouseNo);
	
	return os.GetByteStream();
}
// C2LS_TriggerStreetEvent
public static byte[] C2LS_TriggerStreetEvent(int userdogid, int houseno, int eventid, byte canUseCash)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_TriggerStreetEvent);
	os.WriteInt(userdogid);
	os.WriteInt(houseno);
	os.WriteInt(eventid);
	// For example, (7, 12, 3, 1) writes the code, then 7, 12, 3 and the byte 1. The OK reply reads
	// these four back before consumedCash, and the Fail reply reads them after errinfo.
	os.WriteByte(canUseCash);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
