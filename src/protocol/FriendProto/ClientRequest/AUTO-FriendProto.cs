/*
 * Encodes and decodes the friend, AttentTo, fans and house-visit messages that travel between
 * client and servers as flat byte arrays. Incoming bytes go to ReceiveRequest.Parse, which reads a
 * short message code, picks the matching __parse_ method, reads that message's fields in wire
 * order and calls the one IReceiveRequest method for it, passing the caller's sessionID through
 * unchanged. Outgoing requests are built by SendCallback, whose methods write a short code first
 * and then each argument in parameter order, which is the layout a Parse on the receiving side
 * expects. Both enums take their values from METHODS constants, so the codes used here have to
 * agree with that table on both ends.
 */
namespace protocol.FriendProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Each member is a METHODS constant held in this short-based enum. Parse compares the
		/// stream's leading short against these values, so two members with the same value would
		/// produce duplicate case labels and the switch would not compile.
		/// </summary>
		IDE_BS2C_GetMyFriendListOK = METHODS.ID_BS2C_GetMyFriendListOK,
		IDE_BS2C_GetMyFriendListFail = METHODS.ID_BS2C_GetMyFriendListFail,
		IDE_BS2C_ApplyFriendFail = METHODS.ID_BS2C_ApplyFriendFail,
		IDE_BS2C_ApplyFriendOK = METHODS.ID_BS2C_ApplyFriendOK,
		IDE_BS2C_AuditFriendApplyFail = METHODS.ID_BS2C_AuditFriendApplyFail,
		IDE_BS2C_AuditFriendApplyOK = METHODS.ID_BS2C_AuditFriendApplyOK,
		IDE_BS2C_NotifyAddFriend = METHODS.ID_BS2C_NotifyAddFriend,
		IDE_BS2C_AddFriendFail = METHODS.ID_BS2C_AddFriendFail,
		IDE_BS2C_AddFriendOK = METHODS.ID_BS2C_AddFriendOK,
		IDE_BS2C_DelFriendFail = METHODS.ID_BS2C_DelFriendFail,
		IDE_BS2C_DelFriendOK = METHODS.ID_BS2C_DelFriendOK,
		IDE_BS2C_NotifyPassiveDelFriend = METHODS.ID_BS2C_NotifyPassiveDelFriend,
		IDE_BS2C_HaveFriendLogin = METHODS.ID_BS2C_HaveFriendLogin,
		IDE_BS2C_HaveFriendLogout = METHODS.ID_BS2C_HaveFriendLogout,
		IDE_BS2C_FriendRelationShipChanged = METHODS.ID_BS2C_FriendRelationShipChanged,
		IDE_BS2C_FriendRelationShipToMeChanged = METHODS.ID_BS2C_FriendRelationShipToMeChanged,
		IDE_BS2C_GetMyAttentToListOK = METHODS.ID_BS2C_GetMyAttentToListOK,
		IDE_BS2C_GetMyAttentToListFail = METHODS.ID_BS2C_GetMyAttentToListFail,
		IDE_BS2C_AddAttentToFail = METHODS.ID_BS2C_AddAttentToFail,
		IDE_BS2C_AddAttentToOK = METHODS.ID_BS2C_AddAttentToOK,
		IDE_BS2C_HasOneAttentToMe = METHODS.ID_BS2C_HasOneAttentToMe,
		IDE_BS2C_DelAttentToFail = METHODS.ID_BS2C_DelAttentToFail,
		IDE_BS2C_DelAttentToOK = METHODS.ID_BS2C_DelAttentToOK,
		IDE_BS2C_GetMyFansListOK = METHODS.ID_BS2C_GetMyFansListOK,
		IDE_BS2C_GetMyFansListFail = METHODS.ID_BS2C_GetMyFansListFail,
		/// <summary>
		/// The LS2C members share this enum and the same Parse switch as the BS2C ones; the prefix
		/// makes no difference to how they are decoded.
		/// </summary>
		IDE_LS2C_OneInviteYouToVisit = METHODS.ID_LS2C_OneInviteYouToVisit,
		IDE_LS2C_GetVisitListInHouseFail = METHODS.ID_LS2C_GetVisitListInHouseFail,
		IDE_LS2C_GetVisitListInHouseOK = METHODS.ID_LS2C_GetVisitListInHouseOK,
		IDE_LS2C_RoomBonusGoodsFail = METHODS.ID_LS2C_RoomBonusGoodsFail,
		IDE_LS2C_RoomBonusGoodsOK = METHODS.ID_LS2C_RoomBonusGoodsOK,
		IDE_LS2C_RoomOwnerBonusGoods = METHODS.ID_LS2C_RoomOwnerBonusGoods,
		IDE_LS2C_ChatInRoomFail = METHODS.ID_LS2C_ChatInRoomFail,
		IDE_LS2C_ChatInRoomOK = METHODS.ID_LS2C_ChatInRoomOK,
		IDE_LS2C_HaveOneChatInRoom = METHODS.ID_LS2C_HaveOneChatInRoom,
	}

	/// <summary>
	/// Implemented by whatever reacts to server messages. Parse calls exactly one of these methods
	/// for each recognised message, synchronously and before it returns. Each method receives, as
	/// its last argument, the sessionID that was passed to Parse.
	/// </summary>
	public interface IReceiveRequest
	{
		/// <summary>
		/// orderid and sendover arrive as raw bytes. Each GetMyFriendListOK message is handed over
		/// on its own, so joining several of them into one list is left to the implementer.
		/// </summary>
		void On_BS2C_GetMyFriendListOK(byte orderid, byte sendover, PtCntUserFriendList friendlist, int sessionID);
		/// <summary>
		/// Every Fail method takes the PtKeyValueInfo error as its first argument, because every
		/// Fail parser reads that record before any other field.
		/// </summary>
		void On_BS2C_GetMyFriendListFail(PtKeyValueInfo errinfo, int sessionID);
		void On_BS2C_ApplyFriendFail(PtKeyValueInfo errinfo, int frienduserid, int sessionID);
		void On_BS2C_ApplyFriendOK(int frienduserid, int sessionID);
		void On_BS2C_AuditFriendApplyFail(PtKeyValueInfo errinfo, int applyuserid, byte auditresult, int sessionID);
		void On_BS2C_AuditFriendApplyOK(int applyuserid, byte auditresult, int sessionID);
		void On_BS2C_NotifyAddFriend(PtCntUserFriendInfo friendinfo, int sessionID);
		void On_BS2C_AddFriendFail(PtKeyValueInfo errinfo, int frienduserid, int sessionID);
		void On_BS2C_AddFriendOK(PtCntUserFriendInfo friendinfo, int sessionID);
		void On_BS2C_DelFriendFail(PtKeyValueInfo errinfo, int frienduserid, int sessionID);
		void On_BS2C_DelFriendOK(int frienduserid, int sessionID);
		void On_BS2C_NotifyPassiveDelFriend(int frienduserid, int sessionID);
		void On_BS2C_HaveFriendLogin(int frienduserid, int sessionID);
		void On_BS2C_HaveFriendLogout(int frienduserid, int sessionID);
		void On_BS2C_FriendRelationShipChanged(int frienduserid, int relationship, int sessionID);
		void On_BS2C_FriendRelationShipToMeChanged(int fromuserid, int relationship, int sessionID);
		void On_BS2C_GetMyAttentToListOK(int pageno, int totalpage, PtCntUserAttentToList attenttolist, int sessionID);
		void On_BS2C_GetMyAttentToListFail(PtKeyValueInfo errinfo, int pageno, int sessionID);
		/// <summary>
		/// explain is an extra string that only this Fail message carries on top of the user id.
		/// </summary>
		void On_BS2C_AddAttentToFail(PtKeyValueInfo errinfo, int attenttouserid, string explain, int sessionID);
		void On_BS2C_AddAttentToOK(PtCntUserAttentToInfo attenttoinfo, int sessionID);
		void On_BS2C_HasOneAttentToMe(PtCntUserFansInfo fansinfo, int sessionID);
		void On_BS2C_DelAttentToFail(PtKeyValueInfo errinfo, int attenttouserid, int sessionID);
		void On_BS2C_DelAttentToOK(int attenttouserid, int sessionID);
		void On_BS2C_GetMyFansListOK(int pageno, int totalpage, PtCntUserFansList fanslist, int sessionID);
		void On_BS2C_GetMyFansListFail(PtKeyValueInfo errinfo, int pageno, int sessionID);
		void On_LS2C_OneInviteYouToVisit(int fromUserID, string fromRoleName, int sessionID);
		void On_LS2C_GetVisitListInHouseFail(PtKeyValueInfo errinfo, int houseOwnerUserID, int sessionID);
		/// <summary>
		/// Unlike GetMyFriendListOK, the order counter here is an int and comes after the list, not
		/// before it.
		/// </summary>
		void On_LS2C_GetVisitListInHouseOK(int houseOwnerUserID, PtVisitUserList visitUserList, int sendorder, byte sendover, int sessionID);
		/// <summary>
		/// The last four arguments are the same values, in the same order, that
		/// SendCallback.C2LS_RoomBonusGoods writes into the request.
		/// </summary>
		void On_LS2C_RoomBonusGoodsFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, int roombonusgoodsid, string roombonusgoodsuniqueid, int sessionID);
		void On_LS2C_RoomBonusGoodsOK(int targetuserid, int targetuserdogid, PtDogPropChangeList dogpropchanglist, int sessionID);
		void On_LS2C_RoomOwnerBonusGoods(int roomowneruserid, int roombonusgoodsid, PtDogPropChangeList dogpropchanglist, int sessionID);
		void On_LS2C_ChatInRoomFail(PtKeyValueInfo errinfo, int roomowneruserid, string chatmsg, int sessionID);
		void On_LS2C_ChatInRoomOK(int roomowneruserid, string chatmsg, int sessionID);
		void On_LS2C_HaveOneChatInRoom(int roomowneruserid, int senduserid, string sendrolename, string chatmsg, int sessionID);
	}
}

namespace protocol.FriendProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// BS2C_GetMyFriendListOK
public static void __parse_BS2C_GetMyFriendListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The reads have to follow the server's write order exactly: two single bytes, then the list.
	// If the list were read first, those two bytes would be decoded as part of the list and every
	// field after them would be misaligned.
	byte orderid = os.ReadByte();
	byte sendover = os.ReadByte();
	PtCntUserFriendList friendlist;
	// METHODS' reader advances the same stream, so the list takes up exactly as many bytes on the
	// wire as PtCntUserFriendList_Read consumes.
	METHODS.PtCntUserFriendList_Read( os, out friendlist );
	
	receiver.On_BS2C_GetMyFriendListOK(orderid, sendover, friendlist, sessionID);
}
// BS2C_GetMyFriendListFail
public static void __parse_BS2C_GetMyFriendListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The error record is the only field after the code. Nothing else is read, and any bytes left
	// over are ignored.
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	
	receiver.On_BS2C_GetMyFriendListFail(errinfo, sessionID);
}
// BS2C_ApplyFriendFail
public static void __parse_BS2C_ApplyFriendFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// frienduserid follows the error record. It only lines up if PtKeyValueInfo_Read consumes
	// exactly the bytes the server wrote for that record.
	int frienduserid = os.ReadInt();
	
	receiver.On_BS2C_ApplyFriendFail(errinfo, frienduserid, sessionID);
}
// BS2C_ApplyFriendOK
public static void __parse_BS2C_ApplyFriendOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int frienduserid = os.ReadInt();
	
	receiver.On_BS2C_ApplyFriendOK(frienduserid, sessionID);
}
// BS2C_AuditFriendApplyFail
public static void __parse_BS2C_AuditFriendApplyFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// applyuserid and then auditresult are the pair that C2BS_AuditFriendApply writes, read here
	// after the error record and in the same order.
	int applyuserid = os.ReadInt();
	byte auditresult = os.ReadByte();
	
	receiver.On_BS2C_AuditFriendApplyFail(errinfo, applyuserid, auditresult, sessionID);
}
// BS2C_AuditFriendApplyOK
public static void __parse_BS2C_AuditFriendApplyOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Same pair as the Fail reply but with no error record in front, so the int is the first field
	// after the code.
	int applyuserid = os.ReadInt();
	byte auditresult = os.ReadByte();
	
	receiver.On_BS2C_AuditFriendApplyOK(applyuserid, auditresult, sessionID);
}
// BS2C_NotifyAddFriend
public static void __parse_BS2C_NotifyAddFriend(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserFriendInfo friendinfo;
	// NotifyAddFriend and AddFriendOK have the same layout, one PtCntUserFriendInfo record. Only
	// the message code tells them apart.
	METHODS.PtCntUserFriendInfo_Read( os, out friendinfo );
	
	receiver.On_BS2C_NotifyAddFriend(friendinfo, sessionID);
}
// BS2C_AddFriendFail
public static void __parse_BS2C_AddFriendFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int frienduserid = os.ReadInt();
	
	receiver.On_BS2C_AddFriendFail(errinfo, frienduserid, sessionID);
}
// BS2C_AddFriendOK
public static void __parse_BS2C_AddFriendOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserFriendInfo friendinfo;
	METHODS.PtCntUserFriendInfo_Read( os, out friendinfo );
	
	receiver.On_BS2C_AddFriendOK(friendinfo, sessionID);
}
// BS2C_DelFriendFail
public static void __parse_BS2C_DelFriendFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int frienduserid = os.ReadInt();
	
	receiver.On_BS2C_DelFriendFail(errinfo, frienduserid, sessionID);
}
// BS2C_DelFriendOK
public static void __parse_BS2C_DelFriendOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// DelFriendOK, NotifyPassiveDelFriend, HaveFriendLogin and HaveFriendLogout each carry a
	// single int. The code alone decides which callback receives it.
	int frienduserid = os.ReadInt();
	
	receiver.On_BS2C_DelFriendOK(frienduserid, sessionID);
}
// BS2C_NotifyPassiveDelFriend
public static void __parse_BS2C_NotifyPassiveDelFriend(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int frienduserid = os.ReadInt();
	
	receiver.On_BS2C_NotifyPassiveDelFriend(frienduserid, sessionID);
}
// BS2C_HaveFriendLogin
public static void __parse_BS2C_HaveFriendLogin(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int frienduserid = os.ReadInt();
	
	receiver.On_BS2C_HaveFriendLogin(frienduserid, sessionID);
}
// BS2C_HaveFriendLogout
public static void __parse_BS2C_HaveFriendLogout(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int frienduserid = os.ReadInt();
	
	receiver.On_BS2C_HaveFriendLogout(frienduserid, sessionID);
}
// BS2C_FriendRelationShipChanged
public static void __parse_BS2C_FriendRelationShipChanged(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// relationship is read as an int and passed on as is; this code does not check its range.
	int frienduserid = os.ReadInt();
	int relationship = os.ReadInt();
	
	receiver.On_BS2C_FriendRelationShipChanged(frienduserid, relationship, sessionID);
}
// BS2C_FriendRelationShipToMeChanged
public static void __parse_BS2C_FriendRelationShipToMeChanged(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Same two-int layout as FriendRelationShipChanged, except the first int is passed on as
	// fromuserid.
	int fromuserid = os.ReadInt();
	int relationship = os.ReadInt();
	
	receiver.On_BS2C_FriendRelationShipToMeChanged(fromuserid, relationship, sessionID);
}
// BS2C_GetMyAttentToListOK
public static void __parse_BS2C_GetMyAttentToListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// pageno and totalpage are read as ints before the list. Nothing here checks that pageno is
	// within totalpage.
	int pageno = os.ReadInt();
	int totalpage = os.ReadInt();
	PtCntUserAttentToList attenttolist;
	METHODS.PtCntUserAttentToList_Read( os, out attenttolist );
	
	receiver.On_BS2C_GetMyAttentToListOK(pageno, totalpage, attenttolist, sessionID);
}
// BS2C_GetMyAttentToListFail
public static void __parse_BS2C_GetMyAttentToListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// pageno is read after the error record, the reverse of the OK message, where the page numbers
	// come first.
	int pageno = os.ReadInt();
	
	receiver.On_BS2C_GetMyAttentToListFail(errinfo, pageno, sessionID);
}
// BS2C_AddAttentToFail
public static void __parse_BS2C_AddAttentToFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int attenttouserid = os.ReadInt();
	// The string is read after the int. Swapping the two reads would decode the int's bytes as
	// string data.
	string explain = os.ReadString();
	
	receiver.On_BS2C_AddAttentToFail(errinfo, attenttouserid, explain, sessionID);
}
// BS2C_AddAttentToOK
public static void __parse_BS2C_AddAttentToOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserAttentToInfo attenttoinfo;
	METHODS.PtCntUserAttentToInfo_Read( os, out attenttoinfo );
	
	receiver.On_BS2C_AddAttentToOK(attenttoinfo, sessionID);
}
// BS2C_HasOneAttentToMe
public static void __parse_BS2C_HasOneAttentToMe(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserFansInfo fansinfo;
	// A single PtCntUserFansInfo record is the whole payload.
	METHODS.PtCntUserFansInfo_Read( os, out fansinfo );
	
	receiver.On_BS2C_HasOneAttentToMe(fansinfo, sessionID);
}
// BS2C_DelAttentToFail
public static void __parse_BS2C_DelAttentToFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int attenttouserid = os.ReadInt();
	
	receiver.On_BS2C_DelAttentToFail(errinfo, attenttouserid, sessionID);
}
// BS2C_DelAttentToOK
public static void __parse_BS2C_DelAttentToOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int attenttouserid = os.ReadInt();
	
	receiver.On_BS2C_DelAttentToOK(attenttouserid, sessionID);
}
// BS2C_GetMyFansListOK
public static void __parse_BS2C_GetMyFansListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Same layout as GetMyAttentToListOK: two int page fields followed by a list, decoded here as
	// a PtCntUserFansList.
	int pageno = os.ReadInt();
	int totalpage = os.ReadInt();
	PtCntUserFansList fanslist;
	METHODS.PtCntUserFansList_Read( os, out fanslist );
	
	receiver.On_BS2C_GetMyFansListOK(pageno, totalpage, fanslist, sessionID);
}
// BS2C_GetMyFansListFail
public static void __parse_BS2C_GetMyFansListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// As in GetMyAttentToListFail, pageno follows the error record.
	int pageno = os.ReadInt();
	
	receiver.On_BS2C_GetMyFansListFail(errinfo, pageno, sessionID);
}
// LS2C_OneInviteYouToVisit
public static void __parse_LS2C_OneInviteYouToVisit(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The int user id comes before the role name string.
	int fromUserID = os.ReadInt();
	string fromRoleName = os.ReadString();
	
	receiver.On_LS2C_OneInviteYouToVisit(fromUserID, fromRoleName, sessionID);
}
// LS2C_GetVisitListInHouseFail
public static void __parse_LS2C_GetVisitListInHouseFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// The house owner's id follows the error record.
	int houseOwnerUserID = os.ReadInt();
	
	receiver.On_LS2C_GetVisitListInHouseFail(errinfo, houseOwnerUserID, sessionID);
}
// LS2C_GetVisitListInHouseOK
public static void __parse_LS2C_GetVisitListInHouseOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The owner id comes first, the list second, and the paging fields last.
	int houseOwnerUserID = os.ReadInt();
	PtVisitUserList visitUserList;
	METHODS.PtVisitUserList_Read( os, out visitUserList );
	// sendorder is a four-byte int read through ReadInt, whereas GetMyFriendListOK reads its
	// counter with ReadByte.
	int sendorder = os.ReadInt();
	byte sendover = os.ReadByte();
	
	receiver.On_LS2C_GetVisitListInHouseOK(houseOwnerUserID, visitUserList, sendorder, sendover, sessionID);
}
// LS2C_RoomBonusGoodsFail
public static void __parse_LS2C_RoomBonusGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// targetuserid, targetuserdogid and roombonusgoodsid are read as three ints in request order,
	// followed by the unique-id string.
	int targetuserid = os.ReadInt();
	int targetuserdogid = os.ReadInt();
	int roombonusgoodsid = os.ReadInt();
	string roombonusgoodsuniqueid = os.ReadString();
	
	receiver.On_LS2C_RoomBonusGoodsFail(errinfo, targetuserid, targetuserdogid, roombonusgoodsid, roombonusgoodsuniqueid, sessionID);
}
// LS2C_RoomBonusGoodsOK
public static void __parse_LS2C_RoomBonusGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Two ints and then the property change list. There is no goods id, unlike
	// RoomOwnerBonusGoods.
	int targetuserid = os.ReadInt();
	int targetuserdogid = os.ReadInt();
	PtDogPropChangeList dogpropchanglist;
	METHODS.PtDogPropChangeList_Read( os, out dogpropchanglist );
	
	receiver.On_LS2C_RoomBonusGoodsOK(targetuserid, targetuserdogid, dogpropchanglist, sessionID);
}
// LS2C_RoomOwnerBonusGoods
public static void __parse_LS2C_RoomOwnerBonusGoods(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Owner id and goods id come before the change list, which is decoded by the same
	// PtDogPropChangeList reader as RoomBonusGoodsOK.
	int roomowneruserid = os.ReadInt();
	int roombonusgoodsid = os.ReadInt();
	PtDogPropChangeList dogpropchanglist;
	METHODS.PtDogPropChangeList_Read( os, out dogpropchanglist );
	
	receiver.On_LS2C_RoomOwnerBonusGoods(roomowneruserid, roombonusgoodsid, dogpropchanglist, sessionID);
}
// LS2C_ChatInRoomFail
public static void __parse_LS2C_ChatInRoomFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// The owner id and the chat text follow the error record, so the receiver gets back the
	// message that failed.
	int roomowneruserid = os.ReadInt();
	string chatmsg = os.ReadString();
	
	receiver.On_LS2C_ChatInRoomFail(errinfo, roomowneruserid, chatmsg, sessionID);
}
// LS2C_ChatInRoomOK
public static void __parse_LS2C_ChatInRoomOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// ChatInRoomFail without the error record: owner id, then text.
	int roomowneruserid = os.ReadInt();
	string chatmsg = os.ReadString();
	
	receiver.On_LS2C_ChatInRoomOK(roomowneruserid, chatmsg, sessionID);
}
// LS2C_HaveOneChatInRoom
public static void __parse_LS2C_HaveOneChatInRoom(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Two ints come first, then two strings. The sender's id is read before the sender's name, and
	// the chat text is read last.
	int roomowneruserid = os.ReadInt();
	int senduserid = os.ReadInt();
	string sendrolename = os.ReadString();
	string chatmsg = os.ReadString();
	
	receiver.On_LS2C_HaveOneChatInRoom(roomowneruserid, senduserid, sendrolename, chatmsg, sessionID);
}
		/// <summary>
		/// Returns true once a handler has been called. Returns false when the leading short
		/// matches no code here; in that case no callback runs and only the code has been consumed.
		/// A true result does not mean the whole array was used, because no parser checks for
		/// trailing bytes. Example: if the first short equals id.IDE_BS2C_ApplyFriendOK, one int is
		/// read next and passed to On_BS2C_ApplyFriendOK.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			// A new reader is created over the array for each call, and the array holds the whole
			// message, starting with its code.
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			// This first short selects the message. Every later read depends on the branch it
			// chooses.
			command = os.ReadShort();
			{
				switch (command)
				{
					// BS2C_GetMyFriendListOK
					case (short)id.IDE_BS2C_GetMyFriendListOK:
						__parse_BS2C_GetMyFriendListOK(receiver, os, sessionID);
						return true;
					// BS2C_GetMyFriendListFail
					case (short)id.IDE_BS2C_GetMyFriendListFail:
						__parse_BS2C_GetMyFriendListFail(receiver, os, sessionID);
						return true;
					// BS2C_ApplyFriendFail
					case (short)id.IDE_BS2C_ApplyFriendFail:
						__parse_BS2C_ApplyFriendFail(receiver, os, sessionID);
						return true;
					// BS2C_ApplyFriendOK
					case (short)id.IDE_BS2C_ApplyFriendOK:
						__parse_BS2C_ApplyFriendOK(receiver, os, sessionID);
						return true;
					// BS2C_AuditFriendApplyFail
					case (short)id.IDE_BS2C_AuditFriendApplyFail:
						__parse_BS2C_AuditFriendApplyFail(receiver, os, sessionID);
						return true;
					// BS2C_AuditFriendApplyOK
					case (short)id.IDE_BS2C_AuditFriendApplyOK:
						__parse_BS2C_AuditFriendApplyOK(receiver, os, sessionID);
						return true;
					// BS2C_NotifyAddFriend
					case (short)id.IDE_BS2C_NotifyAddFriend:
						__parse_BS2C_NotifyAddFriend(receiver, os, sessionID);
						return true;
					// BS2C_AddFriendFail
					case (short)id.IDE_BS2C_AddFriendFail:
						__parse_BS2C_AddFriendFail(receiver, os, sessionID);
						return true;
					// BS2C_AddFriendOK
					case (short)id.IDE_BS2C_AddFriendOK:
						__parse_BS2C_AddFriendOK(receiver, os, sessionID);
						return true;
					// BS2C_DelFriendFail
					case (short)id.IDE_BS2C_DelFriendFail:
						__parse_BS2C_DelFriendFail(receiver, os, sessionID);
						return true;
					// BS2C_DelFriendOK
					case (short)id.IDE_BS2C_DelFriendOK:
						__parse_BS2C_DelFriendOK(receiver, os, sessionID);
						return true;
					// BS2C_NotifyPassiveDelFriend
					case (short)id.IDE_BS2C_NotifyPassiveDelFriend:
						__parse_BS2C_NotifyPassiveDelFriend(receiver, os, sessionID);
						return true;
					// BS2C_HaveFriendLogin
					case (short)id.IDE_BS2C_HaveFriendLogin:
						__parse_BS2C_HaveFriendLogin(receiver, os, sessionID);
						return true;
					// BS2C_HaveFriendLogout
					case (short)id.IDE_BS2C_HaveFriendLogout:
						__parse_BS2C_HaveFriendLogout(receiver, os, sessionID);
						return true;
					// BS2C_FriendRelationShipChanged
					case (short)id.IDE_BS2C_FriendRelationShipChanged:
						__parse_BS2C_FriendRelationShipChanged(receiver, os, sessionID);
						return true;
					// BS2C_FriendRelationShipToMeChanged
					case (short)id.IDE_BS2C_FriendRelationShipToMeChanged:
						__parse_BS2C_FriendRelationShipToMeChanged(receiver, os, sessionID);
						return true;
					// BS2C_GetMyAttentToListOK
					case (short)id.IDE_BS2C_GetMyAttentToListOK:
						__parse_BS2C_GetMyAttentToListOK(receiver, os, sessionID);
						return true;
					// BS2C_GetMyAttentToListFail
					case (short)id.IDE_BS2C_GetMyAttentToListFail:
						__parse_BS2C_GetMyAttentToListFail(receiver, os, sessionID);
						return true;
					// BS2C_AddAttentToFail
					case (short)id.IDE_BS2C_AddAttentToFail:
						__parse_BS2C_AddAttentToFail(receiver, os, sessionID);
						return true;
					// BS2C_AddAttentToOK
					case (short)id.IDE_BS2C_AddAttentToOK:
						__parse_BS2C_AddAttentToOK(receiver, os, sessionID);
						return true;
					// BS2C_HasOneAttentToMe
					case (short)id.IDE_BS2C_HasOneAttentToMe:
						__parse_BS2C_HasOneAttentToMe(receiver, os, sessionID);
						return true;
					// BS2C_DelAttentToFail
					case (short)id.IDE_BS2C_DelAttentToFail:
						__parse_BS2C_DelAttentToFail(receiver, os, sessionID);
						return true;
					// BS2C_DelAttentToOK
					case (short)id.IDE_BS2C_DelAttentToOK:
						__parse_BS2C_DelAttentToOK(receiver, os, sessionID);
						return true;
					// BS2C_GetMyFansListOK
					case (short)id.IDE_BS2C_GetMyFansListOK:
						__parse_BS2C_GetMyFansListOK(receiver, os, sessionID);
						return true;
					// BS2C_GetMyFansListFail
					case (short)id.IDE_BS2C_GetMyFansListFail:
						__parse_BS2C_GetMyFansListFail(receiver, os, sessionID);
						return true;
					// LS2C_OneInviteYouToVisit
					case (short)id.IDE_LS2C_OneInviteYouToVisit:
						__parse_LS2C_OneInviteYouToVisit(receiver, os, sessionID);
						return true;
					// LS2C_GetVisitListInHouseFail
					case (short)id.IDE_LS2C_GetVisitListInHouseFail:
						__parse_LS2C_GetVisitListInHouseFail(receiver, os, sessionID);
						return true;
					// LS2C_GetVisitListInHouseOK
					case (short)id.IDE_LS2C_GetVisitListInHouseOK:
						__parse_LS2C_GetVisitListInHouseOK(receiver, os, sessionID);
						return true;
					// LS2C_RoomBonusGoodsFail
					case (short)id.IDE_LS2C_RoomBonusGoodsFail:
						__parse_LS2C_RoomBonusGoodsFail(receiver, os, sessionID);
						return true;
					// LS2C_RoomBonusGoodsOK
					case (short)id.IDE_LS2C_RoomBonusGoodsOK:
						__parse_LS2C_RoomBonusGoodsOK(receiver, os, sessionID);
						return true;
					// LS2C_RoomOwnerBonusGoods
					case (short)id.IDE_LS2C_RoomOwnerBonusGoods:
						__parse_LS2C_RoomOwnerBonusGoods(receiver, os, sessionID);
						return true;
					// LS2C_ChatInRoomFail
					case (short)id.IDE_LS2C_ChatInRoomFail:
						__parse_LS2C_ChatInRoomFail(receiver, os, sessionID);
						return true;
					// LS2C_ChatInRoomOK
					case (short)id.IDE_LS2C_ChatInRoomOK:
						__parse_LS2C_ChatInRoomOK(receiver, os, sessionID);
						return true;
					// LS2C_HaveOneChatInRoom
					case (short)id.IDE_LS2C_HaveOneChatInRoom:
						__parse_LS2C_HaveOneChatInRoom(receiver, os, sessionID);
						return true;
				}
			}
			// Reached only for codes not in this enum; the caller gets false and no receiver
			// method is called.
			return false;
		}
}
}

namespace protocol.FriendProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Codes written at the start of outgoing requests; these are a separate enum from the
		/// incoming ClientRequest.id.
		/// </summary>
		IDE_C2BS_GetMyFriendList = METHODS.ID_C2BS_GetMyFriendList,
		IDE_C2BS_ApplyFriend = METHODS.ID_C2BS_ApplyFriend,
		IDE_C2BS_AuditFriendApply = METHODS.ID_C2BS_AuditFriendApply,
		IDE_C2BS_DelFriend = METHODS.ID_C2BS_DelFriend,
		IDE_C2BS_GetMyAttentToList = METHODS.ID_C2BS_GetMyAttentToList,
		IDE_C2BS_AddAttentTo = METHODS.ID_C2BS_AddAttentTo,
		IDE_C2BS_DelAttentTo = METHODS.ID_C2BS_DelAttentTo,
		IDE_C2BS_GetMyFansList = METHODS.ID_C2BS_GetMyFansList,
		IDE_C2LS_InviteVisit = METHODS.ID_C2LS_InviteVisit,
		IDE_C2LS_GetVisitListInHouse = METHODS.ID_C2LS_GetVisitListInHouse,
		IDE_C2LS_RoomBonusGoods = METHODS.ID_C2LS_RoomBonusGoods,
		IDE_C2LS_ChatInRoom = METHODS.ID_C2LS_ChatInRoom,
	}

	/// <summary>
	/// Each method creates a new InStream, writes one code from this namespace's id enum, then
	/// writes the arguments in parameter order, and returns GetByteStream(). No state is kept
	/// between calls.
	/// </summary>
	public class SendCallback
	{
// C2BS_ApplyFriend
public static byte[] C2BS_ApplyFriend(int frienduserid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// The code must go first because the receiving side reads a short before any field.
	os.WriteShort((short)id.IDE_C2BS_ApplyFriend);
	os.WriteInt(frienduserid);
	
	return os.GetByteStream();
}
// C2BS_AuditFriendApply
public static byte[] C2BS_AuditFriendApply(int applyuserid, byte auditresult)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2BS_AuditFriendApply);
	os.WriteInt(applyuserid);
	// auditresult is written as a single byte after the int, matching the byte that the
	// AuditFriendApply replies read back.
	os.WriteByte(auditresult);
	
	return os.GetByteStream();
}
// C2BS_DelFriend
public static byte[] C2BS_DelFriend(int frienduserid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2BS_DelFriend);
	os.WriteInt(frienduserid);
	
	return os.GetByteStream();
}
// C2BS_GetMyFriendList
public static byte[] C2BS_GetMyFriendList()
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// There are no arguments, so the request is the code alone.
	os.WriteShort((short)id.IDE_C2BS_GetMyFriendList);
	
	return os.GetByteStream();
}
// C2LS_GetVisitListInHouse
public static byte[] C2LS_GetVisitListInHouse(int houseOwnerUserID)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_GetVisitListInHouse);
	// The owner id written here is the int that both GetVisitListInHouse replies carry.
	os.WriteInt(houseOwnerUserID);
	
	return os.GetByteStream();
}
// C2LS_InviteVisit
public static byte[] C2LS_InviteVisit(int frienduserid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_InviteVisit);
	// frienduserid is the only field after the code.
	os.WriteInt(frienduserid);
	
	return os.GetByteStream();
}
// C2LS_RoomBonusGoods
public static byte[] C2LS_RoomBonusGoods(int targetuserid, int targetuserdogid, int roombonusgoodsid, string roombonusgoodsuniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_RoomBonusGoods);
	os.WriteInt(targetuserid);
	os.WriteInt(targetuserdogid);
	os.WriteInt(roombonusgoodsid);
	// The string is written last. The RoomBonusGoodsFail parser reads these same four values in
	// this order after its error record.
	os.WriteString(roombonusgoodsuniqueid);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
