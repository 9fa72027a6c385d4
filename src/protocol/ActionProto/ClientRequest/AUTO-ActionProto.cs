// The layouts in this file are this project's proposal: no parser for these messages survives.
// Replies carry the fields proposed in net.md (section 6); a Fail reply carries the error info
// followed by the request fields, as in the surviving protos.

namespace protocol.ActionProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// The enum is backed by short because Parse reads the command as a 2-byte short and casts
		/// each member back to short for its case label. Every METHODS.ID_LS2C_* constant must
		/// therefore fit in a short. The members must also be distinct, or the switch in Parse will
		/// not compile with two equal case labels. Members come in Fail/OK pairs for the same
		/// action, and a receiver tells the two apart only by the code.
		/// </summary>
		IDE_LS2C_SetInviteCodeFail = METHODS.ID_LS2C_SetInviteCodeFail,
		IDE_LS2C_SetInviteCodeOK = METHODS.ID_LS2C_SetInviteCodeOK,
		IDE_LS2C_ChangeRoleNameFail = METHODS.ID_LS2C_ChangeRoleNameFail,
		IDE_LS2C_ChangeRoleNameOK = METHODS.ID_LS2C_ChangeRoleNameOK,
		IDE_LS2C_ModifyRoleInfoFail = METHODS.ID_LS2C_ModifyRoleInfoFail,
		IDE_LS2C_ModifyRoleInfoOK = METHODS.ID_LS2C_ModifyRoleInfoOK,
		IDE_LS2C_BindGameAccountFail = METHODS.ID_LS2C_BindGameAccountFail,
		IDE_LS2C_BindGameAccountOK = METHODS.ID_LS2C_BindGameAccountOK,
		IDE_LS2C_ChangeDogNameFail = METHODS.ID_LS2C_ChangeDogNameFail,
		IDE_LS2C_ChangeDogNameOK = METHODS.ID_LS2C_ChangeDogNameOK,
		IDE_LS2C_PraiseHouseFail = METHODS.ID_LS2C_PraiseHouseFail,
		IDE_LS2C_PraiseHouseOK = METHODS.ID_LS2C_PraiseHouseOK,
		IDE_LS2C_DogInteractiveFail = METHODS.ID_LS2C_DogInteractiveFail,
		IDE_LS2C_DogInteractiveOK = METHODS.ID_LS2C_DogInteractiveOK,
		IDE_LS2C_TieAndUntieDogFail = METHODS.ID_LS2C_TieAndUntieDogFail,
		IDE_LS2C_TieAndUntieDogOK = METHODS.ID_LS2C_TieAndUntieDogOK,
		IDE_LS2C_CaressUpgradeDogPropFail = METHODS.ID_LS2C_CaressUpgradeDogPropFail,
		IDE_LS2C_CaressUpgradeDogPropOK = METHODS.ID_LS2C_CaressUpgradeDogPropOK,
		IDE_LS2C_UseDogRestoreGoodsFail = METHODS.ID_LS2C_UseDogRestoreGoodsFail,
		IDE_LS2C_UseDogRestoreGoodsOK = METHODS.ID_LS2C_UseDogRestoreGoodsOK,
		IDE_LS2C_TreatDogIllnessFail = METHODS.ID_LS2C_TreatDogIllnessFail,
		IDE_LS2C_TreatDogIllnessOK = METHODS.ID_LS2C_TreatDogIllnessOK,
		IDE_LS2C_UseDogUpgradeGoodsFail = METHODS.ID_LS2C_UseDogUpgradeGoodsFail,
		IDE_LS2C_UseDogUpgradeGoodsOK = METHODS.ID_LS2C_UseDogUpgradeGoodsOK,
		IDE_LS2C_UseRoleUpgradeGoodsFail = METHODS.ID_LS2C_UseRoleUpgradeGoodsFail,
		IDE_LS2C_UseRoleUpgradeGoodsOK = METHODS.ID_LS2C_UseRoleUpgradeGoodsOK,
		IDE_LS2C_UseDogBuffGoodsFail = METHODS.ID_LS2C_UseDogBuffGoodsFail,
		IDE_LS2C_UseDogBuffGoodsOK = METHODS.ID_LS2C_UseDogBuffGoodsOK,
		IDE_LS2C_UseRoleBuffGoodsFail = METHODS.ID_LS2C_UseRoleBuffGoodsFail,
		IDE_LS2C_UseRoleBuffGoodsOK = METHODS.ID_LS2C_UseRoleBuffGoodsOK,
		IDE_LS2C_UseDogCareGoodsFail = METHODS.ID_LS2C_UseDogCareGoodsFail,
		IDE_LS2C_UseDogCareGoodsOK = METHODS.ID_LS2C_UseDogCareGoodsOK,
		IDE_LS2C_DogWearUpFail = METHODS.ID_LS2C_DogWearUpFail,
		IDE_LS2C_DogWearUpOK = METHODS.ID_LS2C_DogWearUpOK,
		IDE_LS2C_DogWearDownFail = METHODS.ID_LS2C_DogWearDownFail,
		IDE_LS2C_DogWearDownOK = METHODS.ID_LS2C_DogWearDownOK,
		IDE_LS2C_DogDrawPatternFail = METHODS.ID_LS2C_DogDrawPatternFail,
		IDE_LS2C_DogDrawPatternOK = METHODS.ID_LS2C_DogDrawPatternOK,
		/// <summary>
		/// The room messages that start here carry roomid as a 2-byte short, unlike the 4-byte ids
		/// elsewhere. Anyone adding a room message must keep that width on both the writing and the
		/// reading side.
		/// </summary>
		IDE_LS2C_RoomSetSaveAllFail = METHODS.ID_LS2C_RoomSetSaveAllFail,
		IDE_LS2C_RoomSetSaveAllOK = METHODS.ID_LS2C_RoomSetSaveAllOK,
		IDE_LS2C_RoomChangeWallpaperFail = METHODS.ID_LS2C_RoomChangeWallpaperFail,
		IDE_LS2C_RoomChangeWallpaperOK = METHODS.ID_LS2C_RoomChangeWallpaperOK,
		IDE_LS2C_RoomChangeCarpetFail = METHODS.ID_LS2C_RoomChangeCarpetFail,
		IDE_LS2C_RoomChangeCarpetOK = METHODS.ID_LS2C_RoomChangeCarpetOK,
		IDE_LS2C_RoomChangeFloorFail = METHODS.ID_LS2C_RoomChangeFloorFail,
		IDE_LS2C_RoomChangeFloorOK = METHODS.ID_LS2C_RoomChangeFloorOK,
		IDE_LS2C_ChangeHouseFail = METHODS.ID_LS2C_ChangeHouseFail,
		IDE_LS2C_ChangeHouseOK = METHODS.ID_LS2C_ChangeHouseOK,
		IDE_LS2C_DogMotionLevelUpFail = METHODS.ID_LS2C_DogMotionLevelUpFail,
		IDE_LS2C_DogMotionLevelUpOK = METHODS.ID_LS2C_DogMotionLevelUpOK,
		IDE_LS2C_DogMotionTrainFail = METHODS.ID_LS2C_DogMotionTrainFail,
		IDE_LS2C_DogMotionTrainOK = METHODS.ID_LS2C_DogMotionTrainOK,
		IDE_LS2C_FurnitureDropFail = METHODS.ID_LS2C_FurnitureDropFail,
		IDE_LS2C_FurnitureDropOK = METHODS.ID_LS2C_FurnitureDropOK,
		IDE_LS2C_StealFurnitureDropFail = METHODS.ID_LS2C_StealFurnitureDropFail,
		IDE_LS2C_StealFurnitureDropOK = METHODS.ID_LS2C_StealFurnitureDropOK,
		IDE_LS2C_PickDropedGoldFail = METHODS.ID_LS2C_PickDropedGoldFail,
		IDE_LS2C_PickDropedGoldOK = METHODS.ID_LS2C_PickDropedGoldOK,
		IDE_LS2C_SetIosNotifyPushFail = METHODS.ID_LS2C_SetIosNotifyPushFail,
		IDE_LS2C_SetIosNotifyPushOK = METHODS.ID_LS2C_SetIosNotifyPushOK,
	}

	/// <summary>
	/// A receiver implements this interface to get decoded replies. Parse calls exactly one of its
	/// methods per recognized message, synchronously on the caller's thread, and only after every
	/// field of that message has been read. A handler therefore never sees a half-read message.
	/// Each method gets the fields in wire order, followed by the sessionID that Parse was given,
	/// unchanged.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_LS2C_SetInviteCodeFail(PtKeyValueInfo errinfo, string code, int sessionID);
		void On_LS2C_SetInviteCodeOK(string code, int sessionID);
		void On_LS2C_ChangeRoleNameFail(PtKeyValueInfo errinfo, string rolename, int sessionID);
		void On_LS2C_ChangeRoleNameOK(string rolename, int sessionID);
		void On_LS2C_ModifyRoleInfoFail(PtKeyValueInfo errinfo, PtUserRoleModifyInfo info, int sessionID);
		void On_LS2C_ModifyRoleInfoOK(PtUserRoleModifyInfo info, int sessionID);
		/// <summary>
		/// account and password arrive as two length-prefixed UTF-8 strings in this order, the
		/// order C2LS_BindGameAccount writes them. Both are plain strings, so swapping them on
		/// either side would swap the values on the other without any error being raised.
		/// </summary>
		void On_LS2C_BindGameAccountFail(PtKeyValueInfo errinfo, string account, string password, int sessionID);
		void On_LS2C_BindGameAccountOK(string account, string password, int sessionID);
		void On_LS2C_ChangeDogNameFail(PtKeyValueInfo errinfo, int userdogid, string nickname, int sessionID);
		void On_LS2C_ChangeDogNameOK(int userdogid, string nickname, int sessionID);
		void On_LS2C_PraiseHouseFail(PtKeyValueInfo errinfo, int targetuserid, int sessionID);
		/// <summary>
		/// The OK reply adds awardgold after targetuserid, a field the request never carries. The
		/// Fail reply keeps only the echoed targetuserid after the error block.
		/// </summary>
		void On_LS2C_PraiseHouseOK(int targetuserid, int awardgold, int sessionID);
		/// <summary>
		/// usecash is passed on as a raw byte, not a bool. InStream.WriteBool would write the same
		/// single byte, 1 or 0, so either form fits this position. Any other byte value reaches the
		/// handler unchanged.
		/// </summary>
		void On_LS2C_DogInteractiveFail(PtKeyValueInfo errinfo, int myuserdogid, int visiteduserid, int visiteduserdogid, byte usecash, int sessionID);
		void On_LS2C_DogInteractiveOK(int myuserdogid, int visiteduserid, int visiteduserdogid, byte usecash, int sessionID);
		/// <summary>
		/// oldlist and newlist come in that order. Each is a complete PtIntList read before the
		/// next one begins, so where the second list starts depends on how many bytes the first one
		/// took.
		/// </summary>
		void On_LS2C_TieAndUntieDogFail(PtKeyValueInfo errinfo, PtIntList oldlist, PtIntList newlist, int sessionID);
		void On_LS2C_TieAndUntieDogOK(PtIntList oldlist, PtIntList newlist, int sessionID);
		/// <summary>
		/// The Fail reply echoes all six ints of C2LS_CaressUpgradeDogProp in the same order. The
		/// OK reply on the next line keeps only targetuserid and userdogid, and carries the dog's
		/// full PtCntUserDogInfo in place of the four requested amounts.
		/// </summary>
		void On_LS2C_CaressUpgradeDogPropFail(PtKeyValueInfo errinfo, int targetuserid, int userdogid, int moodadd, int addmaturity, int x, int addexp, int sessionID);
		void On_LS2C_CaressUpgradeDogPropOK(int targetuserid, int userdogid, PtCntUserDogInfo userdog, int sessionID);
		/// <summary>
		/// Restore goods and care goods share one layout. On Fail there are eight fields after
		/// errinfo. On OK there are the three ids and the uniqueid, followed by PtCntUserDogInfo in
		/// place of acttimelen, addmaturity, addgold and addexp.
		/// </summary>
		void On_LS2C_UseDogRestoreGoodsFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, int goodsid, string uniqueid, int acttimelen, int addmaturity, int addgold, int addexp, int sessionID);
		void On_LS2C_UseDogRestoreGoodsOK(int targetuserid, int targetuserdogid, int goodsid, string uniqueid, PtCntUserDogInfo userdog, int sessionID);
		void On_LS2C_TreatDogIllnessFail(PtKeyValueInfo errinfo, int targetuserid, int userdogid, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_TreatDogIllnessOK(int targetuserid, int userdogid, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_UseDogUpgradeGoodsFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_UseDogUpgradeGoodsOK(int targetuserid, int targetuserdogid, int goodsid, string uniqueid, PtCntUserDogInfo userdog, int sessionID);
		void On_LS2C_UseRoleUpgradeGoodsFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID);
		/// <summary>
		/// The OK reply returns the role's level as a single byte and exp as an int after the
		/// echoed goods fields. The level sent this way can only range from 0 to 255.
		/// </summary>
		void On_LS2C_UseRoleUpgradeGoodsOK(int goodsid, string uniqueid, byte level, int exp, int sessionID);
		void On_LS2C_UseDogBuffGoodsFail(PtKeyValueInfo errinfo, int userdogid, int goodsid, string uniqueid, int sessionID);
		/// <summary>
		/// The dog and role buff replies differ only by the leading userdogid. Both end with a
		/// PtCntUserAddBuffInfo that is read after the uniqueid string.
		/// </summary>
		void On_LS2C_UseDogBuffGoodsOK(int userdogid, int goodsid, string uniqueid, PtCntUserAddBuffInfo buff, int sessionID);
		void On_LS2C_UseRoleBuffGoodsFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_UseRoleBuffGoodsOK(int goodsid, string uniqueid, PtCntUserAddBuffInfo buff, int sessionID);
		void On_LS2C_UseDogCareGoodsFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, int goodsid, string uniqueid, int acttimelen, int addmaturity, int addgold, int addexp, int sessionID);
		void On_LS2C_UseDogCareGoodsOK(int targetuserid, int targetuserdogid, int goodsid, string uniqueid, PtCntUserDogInfo userdog, int sessionID);
		void On_LS2C_DogWearUpFail(PtKeyValueInfo errinfo, int userdogid, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_DogWearUpOK(int userdogid, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_DogWearDownFail(PtKeyValueInfo errinfo, int userdogid, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_DogWearDownOK(int userdogid, int goodsid, string uniqueid, int sessionID);
		/// <summary>
		/// This Fail reply holds two strings, uniqueid and the trailing param, with a byte and an
		/// int between them. The OK reply returns only userdogid and the resulting
		/// PtCntUserDogPatternInfo.
		/// </summary>
		void On_LS2C_DogDrawPatternFail(PtKeyValueInfo errinfo, int userdogid, int goodsid, string uniqueid, byte x, int patternid, string param, int sessionID);
		void On_LS2C_DogDrawPatternOK(int userdogid, PtCntUserDogPatternInfo pattern, int sessionID);
		void On_LS2C_RoomSetSaveAllFail(PtKeyValueInfo errinfo, short roomid, PtRoomSetChangeList changes, int sessionID);
		void On_LS2C_RoomSetSaveAllOK(short roomid, int sessionID);
		void On_LS2C_RoomChangeWallpaperFail(PtKeyValueInfo errinfo, short roomid, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_RoomChangeWallpaperOK(short roomid, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_RoomChangeCarpetFail(PtKeyValueInfo errinfo, short roomid, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_RoomChangeCarpetOK(short roomid, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_RoomChangeFloorFail(PtKeyValueInfo errinfo, short roomid, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_RoomChangeFloorOK(short roomid, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_ChangeHouseFail(PtKeyValueInfo errinfo, int housegoodsid, string houseuniqueid, int sessionID);
		void On_LS2C_ChangeHouseOK(int housegoodsid, string houseuniqueid, int sessionID);
		void On_LS2C_DogMotionLevelUpFail(PtKeyValueInfo errinfo, int userdogid, short motionid, byte targetlevel, int sessionID);
		/// <summary>
		/// consumedmaturity appears only in the OK reply, after the echoed userdogid, motionid and
		/// targetlevel. The Fail reply has nothing after targetlevel.
		/// </summary>
		void On_LS2C_DogMotionLevelUpOK(int userdogid, short motionid, byte targetlevel, int consumedmaturity, int sessionID);
		void On_LS2C_DogMotionTrainFail(PtKeyValueInfo errinfo, int userdogid, short motionid, byte x, byte success, int sessionID);
		/// <summary>
		/// The OK reply does not echo the two request bytes. After userdogid and motionid it
		/// carries three ints instead: addedSkillExp, awardmaturity and awardexp.
		/// </summary>
		void On_LS2C_DogMotionTrainOK(int userdogid, short motionid, int addedSkillExp, int awardmaturity, int awardexp, int sessionID);
		void On_LS2C_FurnitureDropFail(PtKeyValueInfo errinfo, int userdogid, short roomid, int goodsid, string uniqueid, byte x, byte ignoreCoolTime, int sessionID);
		/// <summary>
		/// FurnitureDropOK is the only reply in this set that ends with a PtCntUserGoodsList. Its
		/// length therefore depends on how many goods the list holds.
		/// </summary>
		void On_LS2C_FurnitureDropOK(int userdogid, short roomid, int goodsid, string uniqueid, int awardgold, PtCntUserGoodsList dropgoods, int sessionID);
		void On_LS2C_StealFurnitureDropFail(PtKeyValueInfo errinfo, int targetuserid, int userdogid, short roomid, int goodsid, string uniqueid, int sessionID);
		void On_LS2C_StealFurnitureDropOK(int targetuserid, int userdogid, short roomid, int goodsid, string uniqueid, int awardgold, int sessionID);
		/// <summary>
		/// Fail echoes the requested normalcoin, attributecoin and normalexp. OK carries gold,
		/// attributegold and exp in the same three int positions, as separate values from the ones
		/// the request sent.
		/// </summary>
		void On_LS2C_PickDropedGoldFail(PtKeyValueInfo errinfo, int houseuserid, int normalcoin, int attributecoin, int normalexp, int sessionID);
		void On_LS2C_PickDropedGoldOK(int houseuserid, int gold, int attributegold, int exp, int sessionID);
		void On_LS2C_SetIosNotifyPushFail(PtKeyValueInfo errinfo, string token, int sessionID);
		void On_LS2C_SetIosNotifyPushOK(string token, int sessionID);
	}
}

namespace protocol.ActionProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// LS2C_SetInviteCodeFail
public static void __parse_LS2C_SetInviteCodeFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Every Fail parser reads the error block first through PtKeyValueInfo_Read on the shared
	// OutStream. Each later field is read from wherever that block ends, so the block's encoded
	// length shifts everything after it.
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// A string is preceded by a length prefix whose width StringLenRW sets, 2 bytes by default.
	// Writer and reader must agree on that width, or this field and every field after it is
	// misread.
	string code = os.ReadString();
	
	// The receiver is called only after all fields are read. Nothing here catches exceptions, so
	// if a read throws, the exception leaves Parse and no handler is called for that message.
	receiver.On_LS2C_SetInviteCodeFail(errinfo, code, sessionID);
}
// LS2C_SetInviteCodeOK
public static void __parse_LS2C_SetInviteCodeOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// OK messages have no error block, so their first field starts right after the 2-byte command
	// code that Parse has already consumed.
	string code = os.ReadString();
	
	receiver.On_LS2C_SetInviteCodeOK(code, sessionID);
}
// LS2C_ChangeRoleNameFail
public static void __parse_LS2C_ChangeRoleNameFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	string rolename = os.ReadString();
	
	receiver.On_LS2C_ChangeRoleNameFail(errinfo, rolename, sessionID);
}
// LS2C_ChangeRoleNameOK
public static void __parse_LS2C_ChangeRoleNameOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	string rolename = os.ReadString();
	
	receiver.On_LS2C_ChangeRoleNameOK(rolename, sessionID);
}
// LS2C_ModifyRoleInfoFail
public static void __parse_LS2C_ModifyRoleInfoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// The same struct goes out in C2LS_ModifyRoleInfo through PtUserRoleModifyInfo_Write. The read
	// and write helpers must keep one field order for the echo to decode correctly.
	PtUserRoleModifyInfo info;
	METHODS.PtUserRoleModifyInfo_Read( os, out info );
	
	receiver.On_LS2C_ModifyRoleInfoFail(errinfo, info, sessionID);
}
// LS2C_ModifyRoleInfoOK
public static void __parse_LS2C_ModifyRoleInfoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtUserRoleModifyInfo info;
	METHODS.PtUserRoleModifyInfo_Read( os, out info );
	
	receiver.On_LS2C_ModifyRoleInfoOK(info, sessionID);
}
// LS2C_BindGameAccountFail
public static void __parse_LS2C_BindGameAccountFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	string account = os.ReadString();
	string password = os.ReadString();
	
	receiver.On_LS2C_BindGameAccountFail(errinfo, account, password, sessionID);
}
// LS2C_BindGameAccountOK
public static void __parse_LS2C_BindGameAccountOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	string account = os.ReadString();
	string password = os.ReadString();
	
	receiver.On_LS2C_BindGameAccountOK(account, password, sessionID);
}
// LS2C_ChangeDogNameFail
public static void __parse_LS2C_ChangeDogNameFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// userdogid is a 4-byte int read before the nickname. The nickname's prefix counts UTF-8
	// bytes, not characters, so a three-character Chinese name takes 9 bytes plus the prefix.
	int userdogid = os.ReadInt();
	string nickname = os.ReadString();
	
	receiver.On_LS2C_ChangeDogNameFail(errinfo, userdogid, nickname, sessionID);
}
// LS2C_ChangeDogNameOK
public static void __parse_LS2C_ChangeDogNameOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int userdogid = os.ReadInt();
	string nickname = os.ReadString();
	
	receiver.On_LS2C_ChangeDogNameOK(userdogid, nickname, sessionID);
}
// LS2C_PraiseHouseFail
public static void __parse_LS2C_PraiseHouseFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int targetuserid = os.ReadInt();
	
	receiver.On_LS2C_PraiseHouseFail(errinfo, targetuserid, sessionID);
}
// LS2C_PraiseHouseOK
public static void __parse_LS2C_PraiseHouseOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int targetuserid = os.ReadInt();
	// awardgold follows targetuserid directly. With the 2-byte command code, an OK message for
	// this action is exactly 2 + 4 + 4 = 10 bytes.
	int awardgold = os.ReadInt();
	
	receiver.On_LS2C_PraiseHouseOK(targetuserid, awardgold, sessionID);
}
// LS2C_DogInteractiveFail
public static void __parse_LS2C_DogInteractiveFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int myuserdogid = os.ReadInt();
	int visiteduserid = os.ReadInt();
	int visiteduserdogid = os.ReadInt();
	// usecash is one byte after three ints, so the OK body is 13 bytes and the whole OK message 15
	// bytes. The Fail body adds the error block in front.
	byte usecash = os.ReadByte();
	
	receiver.On_LS2C_DogInteractiveFail(errinfo, myuserdogid, visiteduserid, visiteduserdogid, usecash, sessionID);
}
// LS2C_DogInteractiveOK
public static void __parse_LS2C_DogInteractiveOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int myuserdogid = os.ReadInt();
	int visiteduserid = os.ReadInt();
	int visiteduserdogid = os.ReadInt();
	byte usecash = os.ReadByte();
	
	receiver.On_LS2C_DogInteractiveOK(myuserdogid, visiteduserid, visiteduserdogid, usecash, sessionID);
}
// LS2C_TieAndUntieDogFail
public static void __parse_LS2C_TieAndUntieDogFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	PtIntList oldlist;
	// The two lists are read back to back with no separator between them. PtIntList_Read must
	// consume exactly the first list's bytes for newlist to start at the right place.
	METHODS.PtIntList_Read( os, out oldlist );
	PtIntList newlist;
	METHODS.PtIntList_Read( os, out newlist );
	
	receiver.On_LS2C_TieAndUntieDogFail(errinfo, oldlist, newlist, sessionID);
}
// LS2C_TieAndUntieDogOK
public static void __parse_LS2C_TieAndUntieDogOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtIntList oldlist;
	METHODS.PtIntList_Read( os, out oldlist );
	PtIntList newlist;
	METHODS.PtIntList_Read( os, out newlist );
	
	receiver.On_LS2C_TieAndUntieDogOK(oldlist, newlist, sessionID);
}
// LS2C_CaressUpgradeDogPropFail
public static void __parse_LS2C_CaressUpgradeDogPropFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int targetuserid = os.ReadInt();
	int userdogid = os.ReadInt();
	int moodadd = os.ReadInt();
	int addmaturity = os.ReadInt();
	// x is read as a 4-byte int between addmaturity and addexp. Only its position decides which
	// request field it matches.
	int x = os.ReadInt();
	int addexp = os.ReadInt();
	
	receiver.On_LS2C_CaressUpgradeDogPropFail(errinfo, targetuserid, userdogid, moodadd, addmaturity, x, addexp, sessionID);
}
// LS2C_CaressUpgradeDogPropOK
public static void __parse_LS2C_CaressUpgradeDogPropOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int targetuserid = os.ReadInt();
	int userdogid = os.ReadInt();
	PtCntUserDogInfo userdog;
	// The dog struct is the last field, so its encoded length decides where the message ends. No
	// parser checks for bytes left over after its last field.
	METHODS.PtCntUserDogInfo_Read( os, out userdog );
	
	receiver.On_LS2C_CaressUpgradeDogPropOK(targetuserid, userdogid, userdog, sessionID);
}
// LS2C_UseDogRestoreGoodsFail
public static void __parse_LS2C_UseDogRestoreGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int targetuserid = os.ReadInt();
	int targetuserdogid = os.ReadInt();
	int goodsid = os.ReadInt();
	// uniqueid is the only string among these fields. The four ints after it begin wherever the
	// string's bytes end, so a wrong length prefix would misplace acttimelen, addmaturity, addgold
	// and addexp.
	string uniqueid = os.ReadString();
	int acttimelen = os.ReadInt();
	int addmaturity = os.ReadInt();
	int addgold = os.ReadInt();
	int addexp = os.ReadInt();
	
	receiver.On_LS2C_UseDogRestoreGoodsFail(errinfo, targetuserid, targetuserdogid, goodsid, uniqueid, acttimelen, addmaturity, addgold, addexp, sessionID);
}
// LS2C_UseDogRestoreGoodsOK
public static void __parse_LS2C_UseDogRestoreGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int targetuserid = os.ReadInt();
	int targetuserdogid = os.ReadInt();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	PtCntUserDogInfo userdog;
	METHODS.PtCntUserDogInfo_Read( os, out userdog );
	
	receiver.On_LS2C_UseDogRestoreGoodsOK(targetuserid, targetuserdogid, goodsid, uniqueid, userdog, sessionID);
}
// LS2C_TreatDogIllnessFail
public static void __parse_LS2C_TreatDogIllnessFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int targetuserid = os.ReadInt();
	int userdogid = os.ReadInt();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_TreatDogIllnessFail(errinfo, targetuserid, userdogid, goodsid, uniqueid, sessionID);
}
// LS2C_TreatDogIllnessOK
public static void __parse_LS2C_TreatDogIllnessOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int targetuserid = os.ReadInt();
	int userdogid = os.ReadInt();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_TreatDogIllnessOK(targetuserid, userdogid, goodsid, uniqueid, sessionID);
}
// LS2C_UseDogUpgradeGoodsFail
public static void __parse_LS2C_UseDogUpgradeGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int targetuserid = os.ReadInt();
	int targetuserdogid = os.ReadInt();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_UseDogUpgradeGoodsFail(errinfo, targetuserid, targetuserdogid, goodsid, uniqueid, sessionID);
}
// LS2C_UseDogUpgradeGoodsOK
public static void __parse_LS2C_UseDogUpgradeGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int targetuserid = os.ReadInt();
	int targetuserdogid = os.ReadInt();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	PtCntUserDogInfo userdog;
	METHODS.PtCntUserDogInfo_Read( os, out userdog );
	
	receiver.On_LS2C_UseDogUpgradeGoodsOK(targetuserid, targetuserdogid, goodsid, uniqueid, userdog, sessionID);
}
// LS2C_UseRoleUpgradeGoodsFail
public static void __parse_LS2C_UseRoleUpgradeGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_UseRoleUpgradeGoodsFail(errinfo, goodsid, uniqueid, sessionID);
}
// LS2C_UseRoleUpgradeGoodsOK
public static void __parse_LS2C_UseRoleUpgradeGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	// level is a single byte read straight after the string, so exp starts one byte later. The
	// stream has no alignment or padding between fields.
	byte level = os.ReadByte();
	int exp = os.ReadInt();
	
	receiver.On_LS2C_UseRoleUpgradeGoodsOK(goodsid, uniqueid, level, exp, sessionID);
}
// LS2C_UseDogBuffGoodsFail
public static void __parse_LS2C_UseDogBuffGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int userdogid = os.ReadInt();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_UseDogBuffGoodsFail(errinfo, userdogid, goodsid, uniqueid, sessionID);
}
// LS2C_UseDogBuffGoodsOK
public static void __parse_LS2C_UseDogBuffGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int userdogid = os.ReadInt();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	PtCntUserAddBuffInfo buff;
	// buff is read last, and any bytes after it are left unread. Parse still returns true.
	METHODS.PtCntUserAddBuffInfo_Read( os, out buff );
	
	receiver.On_LS2C_UseDogBuffGoodsOK(userdogid, goodsid, uniqueid, buff, sessionID);
}
// LS2C_UseRoleBuffGoodsFail
public static void __parse_LS2C_UseRoleBuffGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_UseRoleBuffGoodsFail(errinfo, goodsid, uniqueid, sessionID);
}
// LS2C_UseRoleBuffGoodsOK
public static void __parse_LS2C_UseRoleBuffGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	PtCntUserAddBuffInfo buff;
	METHODS.PtCntUserAddBuffInfo_Read( os, out buff );
	
	receiver.On_LS2C_UseRoleBuffGoodsOK(goodsid, uniqueid, buff, sessionID);
}
// LS2C_UseDogCareGoodsFail
public static void __parse_LS2C_UseDogCareGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int targetuserid = os.ReadInt();
	int targetuserdogid = os.ReadInt();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	// The care-goods Fail layout is identical to the restore-goods Fail layout. Only the command
	// code routes a message to one parser or the other.
	int acttimelen = os.ReadInt();
	int addmaturity = os.ReadInt();
	int addgold = os.ReadInt();
	int addexp = os.ReadInt();
	
	receiver.On_LS2C_UseDogCareGoodsFail(errinfo, targetuserid, targetuserdogid, goodsid, uniqueid, acttimelen, addmaturity, addgold, addexp, sessionID);
}
// LS2C_UseDogCareGoodsOK
public static void __parse_LS2C_UseDogCareGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int targetuserid = os.ReadInt();
	int targetuserdogid = os.ReadInt();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	PtCntUserDogInfo userdog;
	METHODS.PtCntUserDogInfo_Read( os, out userdog );
	
	receiver.On_LS2C_UseDogCareGoodsOK(targetuserid, targetuserdogid, goodsid, uniqueid, userdog, sessionID);
}
// LS2C_DogWearUpFail
public static void __parse_LS2C_DogWearUpFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// Wear-up and wear-down share identical layouts, so only the case label in Parse separates
	// them. A wrong label would deliver one action to the other's handler with no read error.
	int userdogid = os.ReadInt();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_DogWearUpFail(errinfo, userdogid, goodsid, uniqueid, sessionID);
}
// LS2C_DogWearUpOK
public static void __parse_LS2C_DogWearUpOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int userdogid = os.ReadInt();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_DogWearUpOK(userdogid, goodsid, uniqueid, sessionID);
}
// LS2C_DogWearDownFail
public static void __parse_LS2C_DogWearDownFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int userdogid = os.ReadInt();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_DogWearDownFail(errinfo, userdogid, goodsid, uniqueid, sessionID);
}
// LS2C_DogWearDownOK
public static void __parse_LS2C_DogWearDownOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int userdogid = os.ReadInt();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_DogWearDownOK(userdogid, goodsid, uniqueid, sessionID);
}
// LS2C_DogDrawPatternFail
public static void __parse_LS2C_DogDrawPatternFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int userdogid = os.ReadInt();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	// The Fail layout matches C2LS_DogDrawPattern field for field: int, int, string, byte, int,
	// string. Changing one width on either side misreads every later field.
	byte x = os.ReadByte();
	int patternid = os.ReadInt();
	string param = os.ReadString();
	
	receiver.On_LS2C_DogDrawPatternFail(errinfo, userdogid, goodsid, uniqueid, x, patternid, param, sessionID);
}
// LS2C_DogDrawPatternOK
public static void __parse_LS2C_DogDrawPatternOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int userdogid = os.ReadInt();
	PtCntUserDogPatternInfo pattern;
	METHODS.PtCntUserDogPatternInfo_Read( os, out pattern );
	
	receiver.On_LS2C_DogDrawPatternOK(userdogid, pattern, sessionID);
}
// LS2C_RoomSetSaveAllFail
public static void __parse_LS2C_RoomSetSaveAllFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// roomid is read as a 2-byte short. Reading it with ReadInt would consume two bytes of the
	// following data and shift every later field.
	short roomid = os.ReadShort();
	PtRoomSetChangeList changes;
	METHODS.PtRoomSetChangeList_Read( os, out changes );
	
	receiver.On_LS2C_RoomSetSaveAllFail(errinfo, roomid, changes, sessionID);
}
// LS2C_RoomSetSaveAllOK
public static void __parse_LS2C_RoomSetSaveAllOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// RoomSetSaveAllOK carries only roomid, so the whole message is 2 + 2 = 4 bytes.
	short roomid = os.ReadShort();
	
	receiver.On_LS2C_RoomSetSaveAllOK(roomid, sessionID);
}
// LS2C_RoomChangeWallpaperFail
public static void __parse_LS2C_RoomChangeWallpaperFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	short roomid = os.ReadShort();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_RoomChangeWallpaperFail(errinfo, roomid, goodsid, uniqueid, sessionID);
}
// LS2C_RoomChangeWallpaperOK
public static void __parse_LS2C_RoomChangeWallpaperOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	short roomid = os.ReadShort();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_RoomChangeWallpaperOK(roomid, goodsid, uniqueid, sessionID);
}
// LS2C_RoomChangeCarpetFail
public static void __parse_LS2C_RoomChangeCarpetFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	short roomid = os.ReadShort();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_RoomChangeCarpetFail(errinfo, roomid, goodsid, uniqueid, sessionID);
}
// LS2C_RoomChangeCarpetOK
public static void __parse_LS2C_RoomChangeCarpetOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	short roomid = os.ReadShort();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_RoomChangeCarpetOK(roomid, goodsid, uniqueid, sessionID);
}
// LS2C_RoomChangeFloorFail
public static void __parse_LS2C_RoomChangeFloorFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	short roomid = os.ReadShort();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_RoomChangeFloorFail(errinfo, roomid, goodsid, uniqueid, sessionID);
}
// LS2C_RoomChangeFloorOK
public static void __parse_LS2C_RoomChangeFloorOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	short roomid = os.ReadShort();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_RoomChangeFloorOK(roomid, goodsid, uniqueid, sessionID);
}
// LS2C_ChangeHouseFail
public static void __parse_LS2C_ChangeHouseFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int housegoodsid = os.ReadInt();
	string houseuniqueid = os.ReadString();
	
	receiver.On_LS2C_ChangeHouseFail(errinfo, housegoodsid, houseuniqueid, sessionID);
}
// LS2C_ChangeHouseOK
public static void __parse_LS2C_ChangeHouseOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int housegoodsid = os.ReadInt();
	string houseuniqueid = os.ReadString();
	
	receiver.On_LS2C_ChangeHouseOK(housegoodsid, houseuniqueid, sessionID);
}
// LS2C_DogMotionLevelUpFail
public static void __parse_LS2C_DogMotionLevelUpFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int userdogid = os.ReadInt();
	// motionid is a short between the int userdogid and the byte targetlevel. That gives 4 + 2 + 1
	// = 7 bytes after the error block.
	short motionid = os.ReadShort();
	byte targetlevel = os.ReadByte();
	
	receiver.On_LS2C_DogMotionLevelUpFail(errinfo, userdogid, motionid, targetlevel, sessionID);
}
// LS2C_DogMotionLevelUpOK
public static void __parse_LS2C_DogMotionLevelUpOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int userdogid = os.ReadInt();
	short motionid = os.ReadShort();
	byte targetlevel = os.ReadByte();
	int consumedmaturity = os.ReadInt();
	
	receiver.On_LS2C_DogMotionLevelUpOK(userdogid, motionid, targetlevel, consumedmaturity, sessionID);
}
// LS2C_DogMotionTrainFail
public static void __parse_LS2C_DogMotionTrainFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int userdogid = os.ReadInt();
	short motionid = os.ReadShort();
	// x and success are two single bytes in that order, the last two fields of this Fail reply.
	byte x = os.ReadByte();
	byte success = os.ReadByte();
	
	receiver.On_LS2C_DogMotionTrainFail(errinfo, userdogid, motionid, x, success, sessionID);
}
// LS2C_DogMotionTrainOK
public static void __parse_LS2C_DogMotionTrainOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int userdogid = os.ReadInt();
	short motionid = os.ReadShort();
	// After the 6 bytes of userdogid and motionid come three ints. The OK message is therefore 2 +
	// 6 + 12 = 20 bytes.
	int addedSkillExp = os.ReadInt();
	int awardmaturity = os.ReadInt();
	int awardexp = os.ReadInt();
	
	receiver.On_LS2C_DogMotionTrainOK(userdogid, motionid, addedSkillExp, awardmaturity, awardexp, sessionID);
}
// LS2C_FurnitureDropFail
public static void __parse_LS2C_FurnitureDropFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int userdogid = os.ReadInt();
	short roomid = os.ReadShort();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	// Two single bytes, x and then ignoreCoolTime, end the Fail reply. This matches the tail that
	// C2LS_FurnitureDrop writes.
	byte x = os.ReadByte();
	byte ignoreCoolTime = os.ReadByte();
	
	receiver.On_LS2C_FurnitureDropFail(errinfo, userdogid, roomid, goodsid, uniqueid, x, ignoreCoolTime, sessionID);
}
// LS2C_FurnitureDropOK
public static void __parse_LS2C_FurnitureDropOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int userdogid = os.ReadInt();
	short roomid = os.ReadShort();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	// awardgold comes before the goods list, so the list is read from the position right after
	// that int.
	int awardgold = os.ReadInt();
	PtCntUserGoodsList dropgoods;
	METHODS.PtCntUserGoodsList_Read( os, out dropgoods );
	
	receiver.On_LS2C_FurnitureDropOK(userdogid, roomid, goodsid, uniqueid, awardgold, dropgoods, sessionID);
}
// LS2C_StealFurnitureDropFail
public static void __parse_LS2C_StealFurnitureDropFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int targetuserid = os.ReadInt();
	int userdogid = os.ReadInt();
	// roomid again sits as a short between 4-byte ids, the same widths that
	// C2LS_StealFurnitureDrop writes.
	short roomid = os.ReadShort();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	
	receiver.On_LS2C_StealFurnitureDropFail(errinfo, targetuserid, userdogid, roomid, goodsid, uniqueid, sessionID);
}
// LS2C_StealFurnitureDropOK
public static void __parse_LS2C_StealFurnitureDropOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int targetuserid = os.ReadInt();
	int userdogid = os.ReadInt();
	short roomid = os.ReadShort();
	int goodsid = os.ReadInt();
	string uniqueid = os.ReadString();
	// awardgold is the last field of this OK reply, read after the uniqueid string.
	int awardgold = os.ReadInt();
	
	receiver.On_LS2C_StealFurnitureDropOK(targetuserid, userdogid, roomid, goodsid, uniqueid, awardgold, sessionID);
}
// LS2C_PickDropedGoldFail
public static void __parse_LS2C_PickDropedGoldFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int houseuserid = os.ReadInt();
	int normalcoin = os.ReadInt();
	int attributecoin = os.ReadInt();
	int normalexp = os.ReadInt();
	
	receiver.On_LS2C_PickDropedGoldFail(errinfo, houseuserid, normalcoin, attributecoin, normalexp, sessionID);
}
// LS2C_PickDropedGoldOK
public static void __parse_LS2C_PickDropedGoldOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int houseuserid = os.ReadInt();
	// The three amounts follow houseuserid as plain ints. With the code, the OK message is 2 + 16
	// = 18 bytes.
	int gold = os.ReadInt();
	int attributegold = os.ReadInt();
	int exp = os.ReadInt();
	
	receiver.On_LS2C_PickDropedGoldOK(houseuserid, gold, attributegold, exp, sessionID);
}
// LS2C_SetIosNotifyPushFail
public static void __parse_LS2C_SetIosNotifyPushFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	string token = os.ReadString();
	
	receiver.On_LS2C_SetIosNotifyPushFail(errinfo, token, sessionID);
}
// LS2C_SetIosNotifyPushOK
public static void __parse_LS2C_SetIosNotifyPushOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The OK reply echoes only the token string. A token written as null or empty by InStream went
	// out with a zero length prefix.
	string token = os.ReadString();
	
	receiver.On_LS2C_SetIosNotifyPushOK(token, sessionID);
}
		/// <summary>
		/// Parse decodes one complete message held in stream. It reads the command code and
		/// dispatches to the matching parser, then returns true. For any code without a case it
		/// returns false, calls no receiver method and leaves the rest of the bytes unread.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			// A new OutStream is made for each call over the given array. No read position carries
			// over from one message to the next.
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			// The first two bytes are the command code, in the byte order InStream.WriteShort
			// produces when this client writes codes. Every message must begin with them.
			command = os.ReadShort();
			{
				// Each case casts its id member to short to compare it with command. The parser it
				// calls keeps reading from the same OutStream, right after the code.
				switch (command)
				{
					// LS2C_SetInviteCodeFail
					case (short)id.IDE_LS2C_SetInviteCodeFail:
						__parse_LS2C_SetInviteCodeFail(receiver, os, sessionID);
						// Parse returns true as soon as the parser returns, whether or not bytes
						// remain after the last field.
						return true;
					// LS2C_SetInviteCodeOK
					case (short)id.IDE_LS2C_SetInviteCodeOK:
						__parse_LS2C_SetInviteCodeOK(receiver, os, sessionID);
						return true;
					// LS2C_ChangeRoleNameFail
					case (short)id.IDE_LS2C_ChangeRoleNameFail:
						__parse_LS2C_ChangeRoleNameFail(receiver, os, sessionID);
						return true;
					// LS2C_ChangeRoleNameOK
					case (short)id.IDE_LS2C_ChangeRoleNameOK:
						__parse_LS2C_ChangeRoleNameOK(receiver, os, sessionID);
						return true;
					// LS2C_ModifyRoleInfoFail
					case (short)id.IDE_LS2C_ModifyRoleInfoFail:
						__parse_LS2C_ModifyRoleInfoFail(receiver, os, sessionID);
						return true;
					// LS2C_ModifyRoleInfoOK
					case (short)id.IDE_LS2C_ModifyRoleInfoOK:
						__parse_LS2C_ModifyRoleInfoOK(receiver, os, sessionID);
						return true;
					// LS2C_BindGameAccountFail
					case (short)id.IDE_LS2C_BindGameAccountFail:
						__parse_LS2C_BindGameAccountFail(receiver, os, sessionID);
						return true;
					// LS2C_BindGameAccountOK
					case (short)id.IDE_LS2C_BindGameAccountOK:
						__parse_LS2C_BindGameAccountOK(receiver, os, sessionID);
						return true;
					// LS2C_ChangeDogNameFail
					case (short)id.IDE_LS2C_ChangeDogNameFail:
						__parse_LS2C_ChangeDogNameFail(receiver, os, sessionID);
						return true;
					// LS2C_ChangeDogNameOK
					case (short)id.IDE_LS2C_ChangeDogNameOK:
						__parse_LS2C_ChangeDogNameOK(receiver, os, sessionID);
						return true;
					// LS2C_PraiseHouseFail
					case (short)id.IDE_LS2C_PraiseHouseFail:
						__parse_LS2C_PraiseHouseFail(receiver, os, sessionID);
						return true;
					// LS2C_PraiseHouseOK
					case (short)id.IDE_LS2C_PraiseHouseOK:
						__parse_LS2C_PraiseHouseOK(receiver, os, sessionID);
						return true;
					// LS2C_DogInteractiveFail
					case (short)id.IDE_LS2C_DogInteractiveFail:
						__parse_LS2C_DogInteractiveFail(receiver, os, sessionID);
						return true;
					// LS2C_DogInteractiveOK
					case (short)id.IDE_LS2C_DogInteractiveOK:
						__parse_LS2C_DogInteractiveOK(receiver, os, sessionID);
						return true;
					// LS2C_TieAndUntieDogFail
					case (short)id.IDE_LS2C_TieAndUntieDogFail:
						__parse_LS2C_TieAndUntieDogFail(receiver, os, sessionID);
						return true;
					// LS2C_TieAndUntieDogOK
					case (short)id.IDE_LS2C_TieAndUntieDogOK:
						__parse_LS2C_TieAndUntieDogOK(receiver, os, sessionID);
						return true;
					// LS2C_CaressUpgradeDogPropFail
					case (short)id.IDE_LS2C_CaressUpgradeDogPropFail:
						__parse_LS2C_CaressUpgradeDogPropFail(receiver, os, sessionID);
						return true;
					// LS2C_CaressUpgradeDogPropOK
					case (short)id.IDE_LS2C_CaressUpgradeDogPropOK:
						__parse_LS2C_CaressUpgradeDogPropOK(receiver, os, sessionID);
						return true;
					// LS2C_UseDogRestoreGoodsFail
					case (short)id.IDE_LS2C_UseDogRestoreGoodsFail:
						__parse_LS2C_UseDogRestoreGoodsFail(receiver, os, sessionID);
						return true;
					// LS2C_UseDogRestoreGoodsOK
					case (short)id.IDE_LS2C_UseDogRestoreGoodsOK:
						__parse_LS2C_UseDogRestoreGoodsOK(receiver, os, sessionID);
						return true;
					// LS2C_TreatDogIllnessFail
					case (short)id.IDE_LS2C_TreatDogIllnessFail:
						__parse_LS2C_TreatDogIllnessFail(receiver, os, sessionID);
						return true;
					// LS2C_TreatDogIllnessOK
					case (short)id.IDE_LS2C_TreatDogIllnessOK:
						__parse_LS2C_TreatDogIllnessOK(receiver, os, sessionID);
						return true;
					// LS2C_UseDogUpgradeGoodsFail
					case (short)id.IDE_LS2C_UseDogUpgradeGoodsFail:
						__parse_LS2C_UseDogUpgradeGoodsFail(receiver, os, sessionID);
						return true;
					// LS2C_UseDogUpgradeGoodsOK
					case (short)id.IDE_LS2C_UseDogUpgradeGoodsOK:
						__parse_LS2C_UseDogUpgradeGoodsOK(receiver, os, sessionID);
						return true;
					// LS2C_UseRoleUpgradeGoodsFail
					case (short)id.IDE_LS2C_UseRoleUpgradeGoodsFail:
						__parse_LS2C_UseRoleUpgradeGoodsFail(receiver, os, sessionID);
						return true;
					// LS2C_UseRoleUpgradeGoodsOK
					case (short)id.IDE_LS2C_UseRoleUpgradeGoodsOK:
						__parse_LS2C_UseRoleUpgradeGoodsOK(receiver, os, sessionID);
						return true;
					// LS2C_UseDogBuffGoodsFail
					case (short)id.IDE_LS2C_UseDogBuffGoodsFail:
						__parse_LS2C_UseDogBuffGoodsFail(receiver, os, sessionID);
						return true;
					// LS2C_UseDogBuffGoodsOK
					case (short)id.IDE_LS2C_UseDogBuffGoodsOK:
						__parse_LS2C_UseDogBuffGoodsOK(receiver, os, sessionID);
						return true;
					// LS2C_UseRoleBuffGoodsFail
					case (short)id.IDE_LS2C_UseRoleBuffGoodsFail:
						__parse_LS2C_UseRoleBuffGoodsFail(receiver, os, sessionID);
						return true;
					// LS2C_UseRoleBuffGoodsOK
					case (short)id.IDE_LS2C_UseRoleBuffGoodsOK:
						__parse_LS2C_UseRoleBuffGoodsOK(receiver, os, sessionID);
						return true;
					// LS2C_UseDogCareGoodsFail
					case (short)id.IDE_LS2C_UseDogCareGoodsFail:
						__parse_LS2C_UseDogCareGoodsFail(receiver, os, sessionID);
						return true;
					// LS2C_UseDogCareGoodsOK
					case (short)id.IDE_LS2C_UseDogCareGoodsOK:
						__parse_LS2C_UseDogCareGoodsOK(receiver, os, sessionID);
						return true;
					// LS2C_DogWearUpFail
					case (short)id.IDE_LS2C_DogWearUpFail:
						__parse_LS2C_DogWearUpFail(receiver, os, sessionID);
						return true;
					// LS2C_DogWearUpOK
					case (short)id.IDE_LS2C_DogWearUpOK:
						__parse_LS2C_DogWearUpOK(receiver, os, sessionID);
						return true;
					// LS2C_DogWearDownFail
					case (short)id.IDE_LS2C_DogWearDownFail:
						__parse_LS2C_DogWearDownFail(receiver, os, sessionID);
						return true;
					// LS2C_DogWearDownOK
					case (short)id.IDE_LS2C_DogWearDownOK:
						__parse_LS2C_DogWearDownOK(receiver, os, sessionID);
						return true;
					// LS2C_DogDrawPatternFail
					case (short)id.IDE_LS2C_DogDrawPatternFail:
						__parse_LS2C_DogDrawPatternFail(receiver, os, sessionID);
						return true;
					// LS2C_DogDrawPatternOK
					case (short)id.IDE_LS2C_DogDrawPatternOK:
						__parse_LS2C_DogDrawPatternOK(receiver, os, sessionID);
						return true;
					// LS2C_RoomSetSaveAllFail
					case (short)id.IDE_LS2C_RoomSetSaveAllFail:
						__parse_LS2C_RoomSetSaveAllFail(receiver, os, sessionID);
						return true;
					// LS2C_RoomSetSaveAllOK
					case (short)id.IDE_LS2C_RoomSetSaveAllOK:
						__parse_LS2C_RoomSetSaveAllOK(receiver, os, sessionID);
						return true;
					// LS2C_RoomChangeWallpaperFail
					case (short)id.IDE_LS2C_RoomChangeWallpaperFail:
						__parse_LS2C_RoomChangeWallpaperFail(receiver, os, sessionID);
						return true;
					// LS2C_RoomChangeWallpaperOK
					case (short)id.IDE_LS2C_RoomChangeWallpaperOK:
						__parse_LS2C_RoomChangeWallpaperOK(receiver, os, sessionID);
						return true;
					// LS2C_RoomChangeCarpetFail
					case (short)id.IDE_LS2C_RoomChangeCarpetFail:
						__parse_LS2C_RoomChangeCarpetFail(receiver, os, sessionID);
						return true;
					// LS2C_RoomChangeCarpetOK
					case (short)id.IDE_LS2C_RoomChangeCarpetOK:
						__parse_LS2C_RoomChangeCarpetOK(receiver, os, sessionID);
						return true;
					// LS2C_RoomChangeFloorFail
					case (short)id.IDE_LS2C_RoomChangeFloorFail:
						__parse_LS2C_RoomChangeFloorFail(receiver, os, sessionID);
						return true;
					// LS2C_RoomChangeFloorOK
					case (short)id.IDE_LS2C_RoomChangeFloorOK:
						__parse_LS2C_RoomChangeFloorOK(receiver, os, sessionID);
						return true;
					// LS2C_ChangeHouseFail
					case (short)id.IDE_LS2C_ChangeHouseFail:
						__parse_LS2C_ChangeHouseFail(receiver, os, sessionID);
						return true;
					// LS2C_ChangeHouseOK
					case (short)id.IDE_LS2C_ChangeHouseOK:
						__parse_LS2C_ChangeHouseOK(receiver, os, sessionID);
						return true;
					// LS2C_DogMotionLevelUpFail
					case (short)id.IDE_LS2C_DogMotionLevelUpFail:
						__parse_LS2C_DogMotionLevelUpFail(receiver, os, sessionID);
						return true;
					// LS2C_DogMotionLevelUpOK
					case (short)id.IDE_LS2C_DogMotionLevelUpOK:
						__parse_LS2C_DogMotionLevelUpOK(receiver, os, sessionID);
						return true;
					// LS2C_DogMotionTrainFail
					case (short)id.IDE_LS2C_DogMotionTrainFail:
						__parse_LS2C_DogMotionTrainFail(receiver, os, sessionID);
						return true;
					// LS2C_DogMotionTrainOK
					case (short)id.IDE_LS2C_DogMotionTrainOK:
						__parse_LS2C_DogMotionTrainOK(receiver, os, sessionID);
						return true;
					// LS2C_FurnitureDropFail
					case (short)id.IDE_LS2C_FurnitureDropFail:
						__parse_LS2C_FurnitureDropFail(receiver, os, sessionID);
						return true;
					// LS2C_FurnitureDropOK
					case (short)id.IDE_LS2C_FurnitureDropOK:
						__parse_LS2C_FurnitureDropOK(receiver, os, sessionID);
						return true;
					// LS2C_StealFurnitureDropFail
					case (short)id.IDE_LS2C_StealFurnitureDropFail:
						__parse_LS2C_StealFurnitureDropFail(receiver, os, sessionID);
						return true;
					// LS2C_StealFurnitureDropOK
					case (short)id.IDE_LS2C_StealFurnitureDropOK:
						__parse_LS2C_StealFurnitureDropOK(receiver, os, sessionID);
						return true;
					// LS2C_PickDropedGoldFail
					case (short)id.IDE_LS2C_PickDropedGoldFail:
						__parse_LS2C_PickDropedGoldFail(receiver, os, sessionID);
						return true;
					// LS2C_PickDropedGoldOK
					case (short)id.IDE_LS2C_PickDropedGoldOK:
						__parse_LS2C_PickDropedGoldOK(receiver, os, sessionID);
						return true;
					// LS2C_SetIosNotifyPushFail
					case (short)id.IDE_LS2C_SetIosNotifyPushFail:
						__parse_LS2C_SetIosNotifyPushFail(receiver, os, sessionID);
						return true;
					// LS2C_SetIosNotifyPushOK
					case (short)id.IDE_LS2C_SetIosNotifyPushOK:
						// This is the last case. A new reply needs an id member, an
						// IReceiveRequest method, a __parse_ method and a case here, or Parse
						// returns false for it.
						__parse_LS2C_SetIosNotifyPushOK(receiver, os, sessionID);
						return true;
				}
			}
			// Parse reaches this point only for codes no case matched. The caller gets false and
			// must decide what to do with the message.
			return false;
		}
}
}

namespace protocol.ActionProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// These are the codes of requests the client writes. This enum shares the name id with the
		/// reply enum. The builders below resolve id to this enum because they sit in the same
		/// namespace, so each one writes a C2LS code.
		/// </summary>
		IDE_C2LS_SetInviteCode = METHODS.ID_C2LS_SetInviteCode,
		IDE_C2LS_UpdateLbsPos = METHODS.ID_C2LS_UpdateLbsPos,
		IDE_C2LS_ChangeRoleName = METHODS.ID_C2LS_ChangeRoleName,
		IDE_C2LS_ModifyRoleInfo = METHODS.ID_C2LS_ModifyRoleInfo,
		IDE_C2LS_BindGameAccount = METHODS.ID_C2LS_BindGameAccount,
		IDE_C2LS_ChangeDogName = METHODS.ID_C2LS_ChangeDogName,
		IDE_C2LS_GiveComment = METHODS.ID_C2LS_GiveComment,
		IDE_C2LS_GiveHouseScore = METHODS.ID_C2LS_GiveHouseScore,
		IDE_C2LS_PraiseHouse = METHODS.ID_C2LS_PraiseHouse,
		IDE_C2LS_GiveDogScore = METHODS.ID_C2LS_GiveDogScore,
		IDE_C2LS_PraiseDog = METHODS.ID_C2LS_PraiseDog,
		IDE_C2LS_DogInteractive = METHODS.ID_C2LS_DogInteractive,
		IDE_C2LS_TieAndUntieDog = METHODS.ID_C2LS_TieAndUntieDog,
		IDE_C2LS_CallDog = METHODS.ID_C2LS_CallDog,
		IDE_C2LS_CaressUpgradeDogProp = METHODS.ID_C2LS_CaressUpgradeDogProp,
		IDE_C2LS_UseDogRestoreGoods = METHODS.ID_C2LS_UseDogRestoreGoods,
		IDE_C2LS_TreatDogIllness = METHODS.ID_C2LS_TreatDogIllness,
		IDE_C2LS_UseDogUpgradeGoods = METHODS.ID_C2LS_UseDogUpgradeGoods,
		IDE_C2LS_UseRoleUpgradeGoods = METHODS.ID_C2LS_UseRoleUpgradeGoods,
		IDE_C2LS_UseDogBuffGoods = METHODS.ID_C2LS_UseDogBuffGoods,
		IDE_C2LS_UseRoleBuffGoods = METHODS.ID_C2LS_UseRoleBuffGoods,
		IDE_C2LS_UseDogCareGoods = METHODS.ID_C2LS_UseDogCareGoods,
		IDE_C2LS_DogWearUp = METHODS.ID_C2LS_DogWearUp,
		IDE_C2LS_DogWearDown = METHODS.ID_C2LS_DogWearDown,
		IDE_C2LS_DogDrawPattern = METHODS.ID_C2LS_DogDrawPattern,
		IDE_C2LS_RoomSetSaveAll = METHODS.ID_C2LS_RoomSetSaveAll,
		IDE_C2LS_RoomSetUp = METHODS.ID_C2LS_RoomSetUp,
		IDE_C2LS_RoomSetMove = METHODS.ID_C2LS_RoomSetMove,
		IDE_C2LS_RoomSetDown = METHODS.ID_C2LS_RoomSetDown,
		IDE_C2LS_RoomChangeWallpaper = METHODS.ID_C2LS_RoomChangeWallpaper,
		IDE_C2LS_RoomChangeCarpet = METHODS.ID_C2LS_RoomChangeCarpet,
		IDE_C2LS_RoomChangeFloor = METHODS.ID_C2LS_RoomChangeFloor,
		IDE_C2LS_ChangeHouse = METHODS.ID_C2LS_ChangeHouse,
		IDE_C2LS_DogMotionLevelUp = METHODS.ID_C2LS_DogMotionLevelUp,
		IDE_C2LS_DogMotionTrain = METHODS.ID_C2LS_DogMotionTrain,
		IDE_C2LS_AwardForFullStateDog = METHODS.ID_C2LS_AwardForFullStateDog,
		IDE_C2LS_FurnitureInteract = METHODS.ID_C2LS_FurnitureInteract,
		IDE_C2LS_FurnitureDrop = METHODS.ID_C2LS_FurnitureDrop,
		IDE_C2LS_StealFurnitureDrop = METHODS.ID_C2LS_StealFurnitureDrop,
		IDE_C2LS_ShakeDogDrop = METHODS.ID_C2LS_ShakeDogDrop,
		IDE_C2LS_PickDropedGold = METHODS.ID_C2LS_PickDropedGold,
		IDE_C2LS_SharePhoto = METHODS.ID_C2LS_SharePhoto,
		IDE_C2LS_GiveAppScore = METHODS.ID_C2LS_GiveAppScore,
		IDE_C2LS_MessageInvite = METHODS.ID_C2LS_MessageInvite,
		IDE_C2LS_SetIosNotifyPush = METHODS.ID_C2LS_SetIosNotifyPush,
	}

	/// <summary>
	/// Each static method builds one request in the same way. It makes a fresh InStream, writes the
	/// 2-byte code from id, then writes the arguments in parameter order. It returns a byte array
	/// exactly as long as what was written. Nothing is sent here; the caller delivers the bytes.
	/// </summary>
	public class SendCallback
	{
// C2LS_CallDog
public static byte[] C2LS_CallDog(int userdogid)
{
	// InStream starts with a 64-byte buffer and doubles it whenever a write would pass the end.
	// The result returned at the end is a trimmed copy, not that buffer.
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// The code goes first so that a reader can choose the field layout before reading anything
	// else. Parse expects the same arrangement in replies.
	os.WriteShort((short)id.IDE_C2LS_CallDog);
	os.WriteInt(userdogid);
	
	// CallDog returns 6 bytes: 2 for the code and 4 for userdogid.
	return os.GetByteStream();
}
// C2LS_CaressUpgradeDogProp
public static byte[] C2LS_CaressUpgradeDogProp(int targetuserid, int userdogid, int moodadd, int addmaturity, int x, int addexp)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_CaressUpgradeDogProp);
	// Six ints follow the code in the order the Fail reply echoes them. The message is 2 + 6 × 4 =
	// 26 bytes.
	os.WriteInt(targetuserid);
	os.WriteInt(userdogid);
	os.WriteInt(moodadd);
	os.WriteInt(addmaturity);
	os.WriteInt(x);
	os.WriteInt(addexp);
	
	return os.GetByteStream();
}
// C2LS_ChangeHouse
public static byte[] C2LS_ChangeHouse(int housegoodsid, string houseuniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_ChangeHouse);
	os.WriteInt(housegoodsid);
	// As an example, a houseuniqueid of "ab" with the default short prefix gives 2 + 4 + 2 + 2 =
	// 10 bytes. With StringLenRW.bStringLenIsShort false the prefix is 4 bytes and the total is
	// 12. A null or empty string writes only a zero length.
	os.WriteString(houseuniqueid);
	
	return os.GetByteStream();
}
// C2LS_DogDrawPattern
public static byte[] C2LS_DogDrawPattern(int userdogid, int goodsid, string uniqueid, byte x, int patternid, string param)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_DogDrawPattern);
	os.WriteInt(userdogid);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	// x goes out as one byte between uniqueid and patternid. The reader must expect int, int,
	// string, byte, int, string in that order.
	os.WriteByte(x);
	os.WriteInt(patternid);
	// param is the second string. With the short prefix, each string must stay within 32767 UTF-8
	// bytes so that its length fits the 2-byte prefix.
	os.WriteString(param);
	
	return os.GetByteStream();
}
// C2LS_DogInteractive
public static byte[] C2LS_DogInteractive(int myuserdogid, int visiteduserid, int visiteduserdogid, byte usecash)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_DogInteractive);
	os.WriteInt(myuserdogid);
	os.WriteInt(visiteduserid);
	os.WriteInt(visiteduserdogid);
	// usecash is written as one byte after three ints, for a total of 2 + 12 + 1 = 15 bytes.
	os.WriteByte(usecash);
	
	return os.GetByteStream();
}
// C2LS_DogMotionLevelUp
public static byte[] C2LS_DogMotionLevelUp(int userdogid, short motionid, byte targetlevel)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_DogMotionLevelUp);
	os.WriteInt(userdogid);
	// motionid is written with WriteShort, so it takes 2 bytes. The message is 2 + 4 + 2 + 1 = 9
	// bytes.
	os.WriteShort(motionid);
	os.WriteByte(targetlevel);
	
	return os.GetByteStream();
}
// C2LS_DogMotionTrain
public static byte[] C2LS_DogMotionTrain(int userdogid, short motionid, byte x, byte success)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_DogMotionTrain);
	os.WriteInt(userdogid);
	os.WriteShort(motionid);
	// x and then success are written as one byte each, for 2 + 4 + 2 + 1 + 1 = 10 bytes in all.
	os.WriteByte(x);
	os.WriteByte(success);
	
	return os.GetByteStream();
}
// C2LS_DogWearDown
public static byte[] C2LS_DogWearDown(int userdogid, int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_DogWearDown);
	os.WriteInt(userdogid);
	os.WriteInt(goodsid);
	// DogWearDown and DogWearUp write the same three fields and differ only in the code written
	// first.
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
// C2LS_DogWearUp
public static byte[] C2LS_DogWearUp(int userdogid, int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_DogWearUp);
	os.WriteInt(userdogid);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
// C2LS_FurnitureDrop
public static byte[] C2LS_FurnitureDrop(int userdogid, short roomid, int goodsid, string uniqueid, byte x, byte ignoreCoolTime)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_FurnitureDrop);
	os.WriteInt(userdogid);
	os.WriteShort(roomid);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	os.WriteByte(x);
	// With an empty uniqueid this message is 2 + 4 + 2 + 4 + 2 + 1 + 1 = 16 bytes. Each UTF-8 byte
	// of uniqueid adds one to that.
	os.WriteByte(ignoreCoolTime);
	
	return os.GetByteStream();
}
// C2LS_GiveAppScore
public static byte[] C2LS_GiveAppScore()
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// This request has no fields, so the returned array is just the 2-byte code. MessageInvite and
	// SharePhoto are built the same way.
	os.WriteShort((short)id.IDE_C2LS_GiveAppScore);
	
	return os.GetByteStream();
}
// C2LS_BindGameAccount
public static byte[] C2LS_BindGameAccount(string account, string password)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_BindGameAccount);
	os.WriteString(account);
	// account and then password are written as two length-prefixed UTF-8 strings. The
	// BindGameAccount replies read them back in this order.
	os.WriteString(password);
	
	return os.GetByteStream();
}
// C2LS_ChangeDogName
public static byte[] C2LS_ChangeDogName(int userdogid, string nickname)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_ChangeDogName);
	os.WriteInt(userdogid);
	// The nickname prefix holds the UTF-8 byte count, so characters outside ASCII take more than
	// one byte each.
	os.WriteString(nickname);
	
	return os.GetByteStream();
}
// C2LS_ChangeRoleName
public static byte[] C2LS_ChangeRoleName(string rolename)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_ChangeRoleName);
	os.WriteString(rolename);
	
	return os.GetByteStream();
}
// C2LS_ModifyRoleInfo
public static byte[] C2LS_ModifyRoleInfo(PtUserRoleModifyInfo info)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_ModifyRoleInfo);
	// The struct is written straight into os after the code by PtUserRoleModifyInfo_Write. Both
	// ModifyRoleInfo replies read it back with PtUserRoleModifyInfo_Read.
	METHODS.PtUserRoleModifyInfo_Write( os, info );
	
	return os.GetByteStream();
}
// C2LS_MessageInvite
public static byte[] C2LS_MessageInvite()
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_MessageInvite);
	
	return os.GetByteStream();
}
// C2LS_PickDropedGold
public static byte[] C2LS_PickDropedGold(int houseuserid, int normalcoin, int attributecoin, int normalexp)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_PickDropedGold);
	// Four ints follow the code, for 2 + 16 = 18 bytes.
	os.WriteInt(houseuserid);
	os.WriteInt(normalcoin);
	os.WriteInt(attributecoin);
	os.WriteInt(normalexp);
	
	return os.GetByteStream();
}
// C2LS_PraiseHouse
public static byte[] C2LS_PraiseHouse(int targetuserid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_PraiseHouse);
	os.WriteInt(targetuserid);
	
	return os.GetByteStream();
}
// C2LS_RoomChangeCarpet
public static byte[] C2LS_RoomChangeCarpet(short roomid, int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_RoomChangeCarpet);
	// Carpet, floor and wallpaper requests share the layout short, int, string and differ only in
	// their codes.
	os.WriteShort(roomid);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
// C2LS_RoomChangeFloor
public static byte[] C2LS_RoomChangeFloor(short roomid, int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_RoomChangeFloor);
	os.WriteShort(roomid);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
// C2LS_RoomChangeWallpaper
public static byte[] C2LS_RoomChangeWallpaper(short roomid, int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_RoomChangeWallpaper);
	os.WriteShort(roomid);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
// C2LS_RoomSetSaveAll
public static byte[] C2LS_RoomSetSaveAll(short roomid, PtRoomSetChangeList changes)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_RoomSetSaveAll);
	os.WriteShort(roomid);
	// The change list is written after roomid. The RoomSetSaveAll Fail reply returns both in the
	// same order.
	METHODS.PtRoomSetChangeList_Write( os, changes );
	
	return os.GetByteStream();
}
// C2LS_SetInviteCode
public static byte[] C2LS_SetInviteCode(string code)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_SetInviteCode);
	os.WriteString(code);
	
	return os.GetByteStream();
}
// C2LS_SetIosNotifyPush
public static byte[] C2LS_SetIosNotifyPush(string token)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_SetIosNotifyPush);
	// A null token is written as length 0, the same as an empty one.
	os.WriteString(token);
	
	return os.GetByteStream();
}
// C2LS_SharePhoto
public static byte[] C2LS_SharePhoto()
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_SharePhoto);
	
	return os.GetByteStream();
}
// C2LS_StealFurnitureDrop
public static byte[] C2LS_StealFurnitureDrop(int targetuserid, int userdogid, short roomid, int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_StealFurnitureDrop);
	os.WriteInt(targetuserid);
	os.WriteInt(userdogid);
	// roomid is written as a 2-byte short between the 4-byte ids, the widths the
	// StealFurnitureDrop replies read.
	os.WriteShort(roomid);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
// C2LS_TieAndUntieDog
public static byte[] C2LS_TieAndUntieDog(PtIntList oldlist, PtIntList newlist)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_TieAndUntieDog);
	// oldlist is written before newlist, the order the TieAndUntieDog replies read them back.
	METHODS.PtIntList_Write( os, oldlist );
	METHODS.PtIntList_Write( os, newlist );
	
	return os.GetByteStream();
}
// C2LS_TreatDogIllness
public static byte[] C2LS_TreatDogIllness(int targetuserid, int userdogid, int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_TreatDogIllness);
	os.WriteInt(targetuserid);
	os.WriteInt(userdogid);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
// C2LS_UseDogBuffGoods
public static byte[] C2LS_UseDogBuffGoods(int userdogid, int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_UseDogBuffGoods);
	os.WriteInt(userdogid);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
// C2LS_UseDogCareGoods
public static byte[] C2LS_UseDogCareGoods(int targetuserid, int targetuserdogid, int goodsid, string uniqueid, int acttimelen, int addmaturity, int addgold, int addexp)
{
	// As a worked example, a uniqueid of n UTF-8 bytes gives 2 + 12 + (2 + n) + 16 = 32 + n bytes.
	// Up to n = 32 this fits the first 64-byte buffer. At n = 40 the third trailing int would need
	// 68 bytes, so ensure grows the buffer to 128 first.
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_UseDogCareGoods);
	os.WriteInt(targetuserid);
	os.WriteInt(targetuserdogid);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	os.WriteInt(acttimelen);
	os.WriteInt(addmaturity);
	os.WriteInt(addgold);
	os.WriteInt(addexp);
	
	return os.GetByteStream();
}
// C2LS_UseDogRestoreGoods
public static byte[] C2LS_UseDogRestoreGoods(int targetuserid, int targetuserdogid, int goodsid, string uniqueid, int acttimelen, int addmaturity, int addgold, int addexp)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// The layout is identical to UseDogCareGoods, and only the code written first differs. The two
	// replies decode the same way too.
	os.WriteShort((short)id.IDE_C2LS_UseDogRestoreGoods);
	os.WriteInt(targetuserid);
	os.WriteInt(targetuserdogid);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	os.WriteInt(acttimelen);
	os.WriteInt(addmaturity);
	os.WriteInt(addgold);
	os.WriteInt(addexp);
	
	return os.GetByteStream();
}
// C2LS_UseDogUpgradeGoods
public static byte[] C2LS_UseDogUpgradeGoods(int targetuserid, int targetuserdogid, int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_UseDogUpgradeGoods);
	os.WriteInt(targetuserid);
	os.WriteInt(targetuserdogid);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
// C2LS_UseRoleBuffGoods
public static byte[] C2LS_UseRoleBuffGoods(int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_UseRoleBuffGoods);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	
	return os.GetByteStream();
}
// C2LS_UseRoleUpgradeGoods
public static byte[] C2LS_UseRoleUpgradeGoods(int goodsid, string uniqueid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// This request has the same two fields as UseRoleBuffGoods. Its OK reply instead returns the
	// new level byte and exp int.
	os.WriteShort((short)id.IDE_C2LS_UseRoleUpgradeGoods);
	os.WriteInt(goodsid);
	os.WriteString(uniqueid);
	
	// The returned copy holds only the written bytes, 2 + 4 + 2 + n for a uniqueid of n UTF-8
	// bytes. The 64-byte working buffer stays inside the InStream.
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
