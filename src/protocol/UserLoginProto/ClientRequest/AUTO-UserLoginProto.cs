/*
 * Turns byte messages about registration, password change, login, role creation, entering the
 * game, reconnect reload, expiry, level-up and a few other notices into calls on an
 * IReceiveRequest, and builds the byte messages for the matching client requests.
 * ReceiveRequest.Parse wraps the buffer in a VirtualWorld.OutStream, reads a short command id and
 * hands that same stream to one __parse_ method. That method reads the message's fields in a fixed
 * order and passes them, with the sessionID unchanged, to the receiver's On_ method. SendCallback
 * works the other way: it writes the command id and then its arguments into a new
 * VirtualWorld.InStream and returns the bytes. Reader and writer share only the wire layout, so
 * each read sequence must match the write order exactly.
 */
namespace protocol.UserLoginProto.ClientRequest
{
sealed public class ReceiveRequest
{
// AS2C_UserRegAccountFail
public static void __parse_AS2C_UserRegAccountFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The error record is read first. PtKeyValueInfo_Read must consume exactly its own bytes,
	// because the three strings that follow are read from the same stream straight after it.
	PtKeyValueInfo errorInfo;
	METHODS.PtKeyValueInfo_Read( os, out errorInfo );
	
	// loginName, password and email come in the same order in which C2AS_UserRegAccount below
	// writes its three arguments, so this message repeats the request's fields after the error
	// record.
	string loginName = os.ReadString();
	string password = os.ReadString();
	string email = os.ReadString();
	
	// sessionID is never read from the stream; it is the caller's value, passed through so the
	// receiver can tell which connection the message came from.
	receiver.On_AS2C_UserRegAccountFail(errorInfo, loginName, password, email, sessionID);
}
// AS2C_UserRegAccountOK
public static void __parse_AS2C_UserRegAccountOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The int account is read before the loginName string. Swapping the two reads would make every
	// later read start at the wrong byte.
	int account = os.ReadInt();
	string loginName = os.ReadString();
	
	receiver.On_AS2C_UserRegAccountOK(account, loginName, sessionID);
}
// AS2C_UserChangePassFail
public static void __parse_AS2C_UserChangePassFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The layout is an error record and then two strings. The strings match the order oldpassword,
	// newpassword that C2AS_UserChangePass writes, although here the first one reaches the
	// receiver as password.
	PtKeyValueInfo errorInfo;
	METHODS.PtKeyValueInfo_Read( os, out errorInfo );
	
	string password = os.ReadString();
	string newpassword = os.ReadString();
	
	receiver.On_AS2C_UserChangePassFail(errorInfo, password, newpassword, sessionID);
}
// AS2C_UserChangePassOK
public static void __parse_AS2C_UserChangePassOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Unlike the Fail form, this message has no error record, so its first read is a string.
	string password = os.ReadString();
	string newpassword = os.ReadString();
	
	receiver.On_AS2C_UserChangePassOK(password, newpassword, sessionID);
}
// AS2C_UserLoginFail
public static void __parse_AS2C_UserLoginFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The error record comes first, and then the five fields that C2AS_UserLogin writes, in the
	// same order.
	PtKeyValueInfo errorInfo;
	METHODS.PtKeyValueInfo_Read( os, out errorInfo );
	
	string loginName = os.ReadString();
	string password = os.ReadString();
	string currMacCode = os.ReadString();
	string platKey = os.ReadString();
	// loginMode is the last field and a single byte, so only values 0–255 can travel. Any read
	// added after it would take bytes that this message does not contain.
	byte loginMode = os.ReadByte();
	
	receiver.On_AS2C_UserLoginFail(errorInfo, loginName, password, currMacCode, platKey, loginMode, sessionID);
}
// AS2C_UserLoginOK
public static void __parse_AS2C_UserLoginOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// A PtCntUserInfo record comes before currMacCode. The record reader has to finish exactly at
	// the start of the string.
	PtCntUserInfo userinfo;
	METHODS.PtCntUserInfo_Read( os, out userinfo );
	
	string currMacCode = os.ReadString();
	
	receiver.On_AS2C_UserLoginOK(userinfo, currMacCode, sessionID);
}
// AS2C_UserLoginWithMacCodeFail
public static void __parse_AS2C_UserLoginWithMacCodeFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The error record is followed by one string, the same single field that
	// C2AS_UserLoginWithMacCode writes.
	PtKeyValueInfo errorInfo;
	METHODS.PtKeyValueInfo_Read( os, out errorInfo );
	
	string macCode = os.ReadString();
	
	receiver.On_AS2C_UserLoginWithMacCodeFail(errorInfo, macCode, sessionID);
}
// AS2C_UserLoginWithMacCodeOK
public static void __parse_AS2C_UserLoginWithMacCodeOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The layout matches UserLoginOK: a PtCntUserInfo and then one string, which reaches the
	// receiver here as macCode.
	PtCntUserInfo userinfo;
	METHODS.PtCntUserInfo_Read( os, out userinfo );
	
	string macCode = os.ReadString();
	
	receiver.On_AS2C_UserLoginWithMacCodeOK(userinfo, macCode, sessionID);
}
// LS2C_UserEnterGameFail
public static void __parse_LS2C_UserEnterGameFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Only the error record is read. Any bytes left in the buffer after it are ignored.
	PtKeyValueInfo errorInfo;
	METHODS.PtKeyValueInfo_Read( os, out errorInfo );
	
	
	receiver.On_LS2C_UserEnterGameFail(errorInfo, sessionID);
}
// AS2C_UserNeedCreateRole
public static void __parse_AS2C_UserNeedCreateRole(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	
	
	// This message has no payload. os is not read past the command id, and the receiver gets only
	// the sessionID.
	receiver.On_AS2C_UserNeedCreateRole(sessionID);
}
// LS2C_UserEnterGameOK_Send1
public static void __parse_LS2C_UserEnterGameOK_Send1(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The int account comes first and then a PtCntUserRoleInfo record. The CreateRoleOK_Send1 and
	// Reload4ReconnUseXcodeOK_Send1 readers use this same layout.
	int account = os.ReadInt();
	PtCntUserRoleInfo role;
	METHODS.PtCntUserRoleInfo_Read( os, out role );
	
	receiver.On_LS2C_UserEnterGameOK_Send1(account, role, sessionID);
}
// LS2C_UserEnterGameOK_Send2
public static void __parse_LS2C_UserEnterGameOK_Send2(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Send2, Send5, Send6 and Send7 share one shape: an int account, a type byte and a list
	// record. Only the list reader changes.
	int account = os.ReadInt();
	// type is passed to the receiver as a raw byte (0–255). No value is checked here.
	byte type = os.ReadByte();
	PtCntUserGoodsList goodslist;
	METHODS.PtCntUserGoodsList_Read( os, out goodslist );
	
	receiver.On_LS2C_UserEnterGameOK_Send2(account, type, goodslist, sessionID);
}
// LS2C_UserEnterGameOK_Send5
public static void __parse_LS2C_UserEnterGameOK_Send5(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// This message has the same shape as Send2, but the list is read with
	// PtCntUserGatherList_Read.
	int account = os.ReadInt();
	byte type = os.ReadByte();
	PtCntUserGatherList gatherlist;
	METHODS.PtCntUserGatherList_Read( os, out gatherlist );
	
	receiver.On_LS2C_UserEnterGameOK_Send5(account, type, gatherlist, sessionID);
}
// LS2C_UserEnterGameOK_Send6
public static void __parse_LS2C_UserEnterGameOK_Send6(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// This message has the same shape, but the list is read with PtCntUserDogList_Read.
	int account = os.ReadInt();
	byte type = os.ReadByte();
	PtCntUserDogList doglist;
	METHODS.PtCntUserDogList_Read( os, out doglist );
	
	receiver.On_LS2C_UserEnterGameOK_Send6(account, type, doglist, sessionID);
}
// LS2C_UserEnterGameOK_Send7
public static void __parse_LS2C_UserEnterGameOK_Send7(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// This message has the same shape, but the list is read with PtCntUserAddBuffList_Read.
	int account = os.ReadInt();
	byte type = os.ReadByte();
	PtCntUserAddBuffList buflist;
	METHODS.PtCntUserAddBuffList_Read( os, out buflist );
	
	receiver.On_LS2C_UserEnterGameOK_Send7(account, type, buflist, sessionID);
}
// LS2C_UserEnterGameOK_SendOver
public static void __parse_LS2C_UserEnterGameOK_SendOver(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// SendOver carries only two ints, account and then roleid. Parse keeps no state between calls,
	// so any order among Send1…SendOver is left to the receiver.
	int account = os.ReadInt();
	int roleid = os.ReadInt();
	
	receiver.On_LS2C_UserEnterGameOK_SendOver(account, roleid, sessionID);
}
// S2C_WillDisconnect
public static void __parse_S2C_WillDisconnect(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// reason is read as one byte and description as a string. Both go to the receiver unchanged.
	byte reason = os.ReadByte();
	string description = os.ReadString();
	
	receiver.On_S2C_WillDisconnect(reason, description, sessionID);
}
// LS2C_UserCreateRoleFail
public static void __parse_LS2C_UserCreateRoleFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The error record comes first. It is followed by a PtUserRoleCreateInfo, the same type that
	// C2LS_UserCreateRole writes with PtUserRoleCreateInfo_Write.
	PtKeyValueInfo errorinfo;
	METHODS.PtKeyValueInfo_Read( os, out errorinfo );
	// PtUserRoleCreateInfo_Read must mirror PtUserRoleCreateInfo_Write field for field, since both
	// ends of the role creation exchange use it.
	PtUserRoleCreateInfo rolecreate;
	METHODS.PtUserRoleCreateInfo_Read( os, out rolecreate );
	
	receiver.On_LS2C_UserCreateRoleFail(errorinfo, rolecreate, sessionID);
}
// LS2C_UserCreateRoleOK_Send1
public static void __parse_LS2C_UserCreateRoleOK_Send1(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The layout is the same as LS2C_UserEnterGameOK_Send1: an int account and then a
	// PtCntUserRoleInfo.
	int account = os.ReadInt();
	PtCntUserRoleInfo role;
	METHODS.PtCntUserRoleInfo_Read( os, out role );
	
	receiver.On_LS2C_UserCreateRoleOK_Send1(account, role, sessionID);
}
// LS2C_UserCreateRoleOK_Send2
public static void __parse_LS2C_UserCreateRoleOK_Send2(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The layout is the same as the EnterGame Send2 message: an account, a type byte and a goods
	// list.
	int account = os.ReadInt();
	byte type = os.ReadByte();
	PtCntUserGoodsList goodslist;
	METHODS.PtCntUserGoodsList_Read( os, out goodslist );
	
	receiver.On_LS2C_UserCreateRoleOK_Send2(account, type, goodslist, sessionID);
}
// LS2C_UserCreateRoleOK_Send6
public static void __parse_LS2C_UserCreateRoleOK_Send6(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The layout is the same as the EnterGame Send6 message. This series has no Send5 or Send7
	// parser.
	int account = os.ReadInt();
	byte type = os.ReadByte();
	PtCntUserDogList doglist;
	METHODS.PtCntUserDogList_Read( os, out doglist );
	
	receiver.On_LS2C_UserCreateRoleOK_Send6(account, type, doglist, sessionID);
}
// LS2C_UserCreateRoleOK_SendOver
public static void __parse_LS2C_UserCreateRoleOK_SendOver(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// There are two ints, account and then roleid, as in LS2C_UserEnterGameOK_SendOver.
	int account = os.ReadInt();
	int roleid = os.ReadInt();
	
	receiver.On_LS2C_UserCreateRoleOK_SendOver(account, roleid, sessionID);
}
// LS2C_UserHasExpiredGoods
public static void __parse_LS2C_UserHasExpiredGoods(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	
	
	// This is another message without a payload. Only the sessionID reaches the receiver.
	receiver.On_LS2C_UserHasExpiredGoods(sessionID);
}
// LS2C_UserGoodsExpired
public static void __parse_LS2C_UserGoodsExpired(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The whole payload is one PtCntUserGoodsInfo record.
	PtCntUserGoodsInfo goodsinfo;
	METHODS.PtCntUserGoodsInfo_Read( os, out goodsinfo );
	
	
	receiver.On_LS2C_UserGoodsExpired(goodsinfo, sessionID);
}
// LS2C_DogEquipExpired
public static void __parse_LS2C_DogEquipExpired(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Two ints, goodsid and then equipid, come before the equipname string.
	int goodsid = os.ReadInt();
	int equipid = os.ReadInt();
	string equipname = os.ReadString();
	
	receiver.On_LS2C_DogEquipExpired(goodsid, equipid, equipname, sessionID);
}
// LS2C_DogPatternExpired
public static void __parse_LS2C_DogPatternExpired(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The shape matches DogEquipExpired: two ints and then a name string.
	int goodsid = os.ReadInt();
	int patternid = os.ReadInt();
	string patternname = os.ReadString();
	
	receiver.On_LS2C_DogPatternExpired(goodsid, patternid, patternname, sessionID);
}
// LS2C_HouseExpired
public static void __parse_LS2C_HouseExpired(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// One int and then one string are read.
	int goodsid = os.ReadInt();
	string housename = os.ReadString();
	
	receiver.On_LS2C_HouseExpired(goodsid, housename, sessionID);
}
// LS2C_RoomSetExpired
public static void __parse_LS2C_RoomSetExpired(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The short roomtype comes first, so its range is −32768 to 32767. It is the only short field
	// read among these parsers, and it comes before the int goodsid.
	short roomtype = os.ReadShort();
	int goodsid = os.ReadInt();
	string roomsetname = os.ReadString();
	
	receiver.On_LS2C_RoomSetExpired(roomtype, goodsid, roomsetname, sessionID);
}
// LS2C_AddBuffExpired
public static void __parse_LS2C_AddBuffExpired(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Two ints are read, goodsid and then buffid. There is no name string, unlike the other expiry
	// messages that name their item.
	int goodsid = os.ReadInt();
	int buffid = os.ReadInt();
	
	receiver.On_LS2C_AddBuffExpired(goodsid, buffid, sessionID);
}
// LS2C_UserRoleLevelUp
public static void __parse_LS2C_UserRoleLevelUp(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Both levels are single bytes, followed by two ints. For example, a level-up from 9 to 10
	// arrives as byte 9, byte 10, then exp and vitality. A level above 255 cannot be carried.
	byte oldlevel = os.ReadByte();
	byte newlevel = os.ReadByte();
	int exp = os.ReadInt();
	int vitality = os.ReadInt();
	
	receiver.On_LS2C_UserRoleLevelUp(oldlevel, newlevel, exp, vitality, sessionID);
}
// LS2C_UserDogLevelUp
public static void __parse_LS2C_UserDogLevelUp(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The layout is the same as UserRoleLevelUp with an int goodsid added first.
	int goodsid = os.ReadInt();
	byte oldlevel = os.ReadByte();
	byte newlevel = os.ReadByte();
	int exp = os.ReadInt();
	int vitality = os.ReadInt();
	
	receiver.On_LS2C_UserDogLevelUp(goodsid, oldlevel, newlevel, exp, vitality, sessionID);
}
// LS2C_HasContinousLoginAward
public static void __parse_LS2C_HasContinousLoginAward(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Five ints are read in a fixed order. The receiver gets them positionally, so swapping two
	// reads would silently swap their values.
	int currday = os.ReadInt();
	int currweek = os.ReadInt();
	int userrolemoney = os.ReadInt();
	int userroletohost = os.ReadInt();
	int userhostmoney = os.ReadInt();
	
	receiver.On_LS2C_HasContinousLoginAward(currday, currweek, userrolemoney, userroletohost, userhostmoney, sessionID);
}
// LS2C_VipChanged
public static void __parse_LS2C_VipChanged(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The payload is a single byte, passed on unchecked.
	byte viptype = os.ReadByte();
	
	receiver.On_LS2C_VipChanged(viptype, sessionID);
}
// LS2C_Reload4ReconnUseXcodeFail
public static void __parse_LS2C_Reload4ReconnUseXcodeFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Only the error record is read.
	PtKeyValueInfo errorinfo;
	METHODS.PtKeyValueInfo_Read( os, out errorinfo );
	
	receiver.On_LS2C_Reload4ReconnUseXcodeFail(errorinfo, sessionID);
}
// LS2C_Reload4ReconnUseXcodeOK_Send1
public static void __parse_LS2C_Reload4ReconnUseXcodeOK_Send1(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The reconnect reload series uses the same layouts as the EnterGame series for Send1, Send2,
	// Send5, Send6 and Send7.
	int account = os.ReadInt();
	PtCntUserRoleInfo role;
	METHODS.PtCntUserRoleInfo_Read( os, out role );
	
	receiver.On_LS2C_Reload4ReconnUseXcodeOK_Send1(account, role, sessionID);
}
// LS2C_Reload4ReconnUseXcodeOK_Send2
public static void __parse_LS2C_Reload4ReconnUseXcodeOK_Send2(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The layout is an account, a type byte and a goods list.
	int account = os.ReadInt();
	byte type = os.ReadByte();
	PtCntUserGoodsList goodslist;
	METHODS.PtCntUserGoodsList_Read( os, out goodslist );
	
	receiver.On_LS2C_Reload4ReconnUseXcodeOK_Send2(account, type, goodslist, sessionID);
}
// LS2C_Reload4ReconnUseXcodeOK_Send5
public static void __parse_LS2C_Reload4ReconnUseXcodeOK_Send5(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The layout is an account, a type byte and a gather list.
	int account = os.ReadInt();
	byte type = os.ReadByte();
	PtCntUserGatherList gatherlist;
	METHODS.PtCntUserGatherList_Read( os, out gatherlist );
	
	receiver.On_LS2C_Reload4ReconnUseXcodeOK_Send5(account, type, gatherlist, sessionID);
}
// LS2C_Reload4ReconnUseXcodeOK_Send6
public static void __parse_LS2C_Reload4ReconnUseXcodeOK_Send6(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The layout is an account, a type byte and a dog list.
	int account = os.ReadInt();
	byte type = os.ReadByte();
	PtCntUserDogList doglist;
	METHODS.PtCntUserDogList_Read( os, out doglist );
	
	receiver.On_LS2C_Reload4ReconnUseXcodeOK_Send6(account, type, doglist, sessionID);
}
// LS2C_Reload4ReconnUseXcodeOK_Send7
public static void __parse_LS2C_Reload4ReconnUseXcodeOK_Send7(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The layout is an account, a type byte and a buff list.
	int account = os.ReadInt();
	byte type = os.ReadByte();
	PtCntUserAddBuffList buflist;
	METHODS.PtCntUserAddBuffList_Read( os, out buflist );
	
	receiver.On_LS2C_Reload4ReconnUseXcodeOK_Send7(account, type, buflist, sessionID);
}
// LS2C_Reload4ReconnUseXcodeOK_SendOver
public static void __parse_LS2C_Reload4ReconnUseXcodeOK_SendOver(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Unlike the EnterGame and CreateRole SendOver messages, this one carries only account and no
	// roleid.
	int account = os.ReadInt();
	
	receiver.On_LS2C_Reload4ReconnUseXcodeOK_SendOver(account, sessionID);
}
		/// <summary>
		/// Parse returns true once a recognised command id has been dispatched to its parser. It
		/// returns false for any other id, and in that case the receiver is not called.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			// One OutStream is made over the whole buffer and shared with the chosen parser, so
			// that parser's reads continue right after the command id.
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			// The command id is read as a short. Each case label casts an id member to short, so
			// every id must fit in 16 bits to be matched.
			command = os.ReadShort();
			{
				// Every case returns straight after its parser, so exactly one parser runs per
				// call and no case falls through.
				switch (command)
				{
					// AS2C_UserRegAccountFail
					case (short)id.IDE_AS2C_UserRegAccountFail:
						__parse_AS2C_UserRegAccountFail(receiver, os, sessionID);
						return true;
					// AS2C_UserRegAccountOK
					case (short)id.IDE_AS2C_UserRegAccountOK:
						__parse_AS2C_UserRegAccountOK(receiver, os, sessionID);
						return true;
					// AS2C_UserChangePassFail
					case (short)id.IDE_AS2C_UserChangePassFail:
						__parse_AS2C_UserChangePassFail(receiver, os, sessionID);
						return true;
					// AS2C_UserChangePassOK
					case (short)id.IDE_AS2C_UserChangePassOK:
						__parse_AS2C_UserChangePassOK(receiver, os, sessionID);
						return true;
					// AS2C_UserLoginFail
					case (short)id.IDE_AS2C_UserLoginFail:
						__parse_AS2C_UserLoginFail(receiver, os, sessionID);
						return true;
					// AS2C_UserLoginOK
					case (short)id.IDE_AS2C_UserLoginOK:
						__parse_AS2C_UserLoginOK(receiver, os, sessionID);
						return true;
					// AS2C_UserLoginWithMacCodeFail
					case (short)id.IDE_AS2C_UserLoginWithMacCodeFail:
						__parse_AS2C_UserLoginWithMacCodeFail(receiver, os, sessionID);
						return true;
					// AS2C_UserLoginWithMacCodeOK
					case (short)id.IDE_AS2C_UserLoginWithMacCodeOK:
						__parse_AS2C_UserLoginWithMacCodeOK(receiver, os, sessionID);
						return true;
					// LS2C_UserEnterGameFail
					case (short)id.IDE_LS2C_UserEnterGameFail:
						__parse_LS2C_UserEnterGameFail(receiver, os, sessionID);
						return true;
					// AS2C_UserNeedCreateRole
					case (short)id.IDE_AS2C_UserNeedCreateRole:
						__parse_AS2C_UserNeedCreateRole(receiver, os, sessionID);
						return true;
					// LS2C_UserEnterGameOK_Send1
					case (short)id.IDE_LS2C_UserEnterGameOK_Send1:
						__parse_LS2C_UserEnterGameOK_Send1(receiver, os, sessionID);
						return true;
					// LS2C_UserEnterGameOK_Send2
					case (short)id.IDE_LS2C_UserEnterGameOK_Send2:
						__parse_LS2C_UserEnterGameOK_Send2(receiver, os, sessionID);
						return true;
					// LS2C_UserEnterGameOK_Send5
					case (short)id.IDE_LS2C_UserEnterGameOK_Send5:
						__parse_LS2C_UserEnterGameOK_Send5(receiver, os, sessionID);
						return true;
					// LS2C_UserEnterGameOK_Send6
					case (short)id.IDE_LS2C_UserEnterGameOK_Send6:
						__parse_LS2C_UserEnterGameOK_Send6(receiver, os, sessionID);
						return true;
					// LS2C_UserEnterGameOK_Send7
					case (short)id.IDE_LS2C_UserEnterGameOK_Send7:
						__parse_LS2C_UserEnterGameOK_Send7(receiver, os, sessionID);
						return true;
					// LS2C_UserEnterGameOK_SendOver
					case (short)id.IDE_LS2C_UserEnterGameOK_SendOver:
						__parse_LS2C_UserEnterGameOK_SendOver(receiver, os, sessionID);
						return true;
					// S2C_WillDisconnect
					case (short)id.IDE_S2C_WillDisconnect:
						__parse_S2C_WillDisconnect(receiver, os, sessionID);
						return true;
					// LS2C_UserCreateRoleFail
					case (short)id.IDE_LS2C_UserCreateRoleFail:
						__parse_LS2C_UserCreateRoleFail(receiver, os, sessionID);
						return true;
					// LS2C_UserCreateRoleOK_Send1
					case (short)id.IDE_LS2C_UserCreateRoleOK_Send1:
						__parse_LS2C_UserCreateRoleOK_Send1(receiver, os, sessionID);
						return true;
					// LS2C_UserCreateRoleOK_Send2
					case (short)id.IDE_LS2C_UserCreateRoleOK_Send2:
						__parse_LS2C_UserCreateRoleOK_Send2(receiver, os, sessionID);
						return true;
					// LS2C_UserCreateRoleOK_Send6
					case (short)id.IDE_LS2C_UserCreateRoleOK_Send6:
						__parse_LS2C_UserCreateRoleOK_Send6(receiver, os, sessionID);
						return true;
					// LS2C_UserCreateRoleOK_SendOver
					case (short)id.IDE_LS2C_UserCreateRoleOK_SendOver:
						__parse_LS2C_UserCreateRoleOK_SendOver(receiver, os, sessionID);
						return true;
					// LS2C_UserHasExpiredGoods
					case (short)id.IDE_LS2C_UserHasExpiredGoods:
						__parse_LS2C_UserHasExpiredGoods(receiver, os, sessionID);
						return true;
					// LS2C_UserGoodsExpired
					case (short)id.IDE_LS2C_UserGoodsExpired:
						__parse_LS2C_UserGoodsExpired(receiver, os, sessionID);
						return true;
					// LS2C_DogEquipExpired
					case (short)id.IDE_LS2C_DogEquipExpired:
						__parse_LS2C_DogEquipExpired(receiver, os, sessionID);
						return true;
					// LS2C_DogPatternExpired
					case (short)id.IDE_LS2C_DogPatternExpired:
						__parse_LS2C_DogPatternExpired(receiver, os, sessionID);
						return true;
					// LS2C_HouseExpired
					case (short)id.IDE_LS2C_HouseExpired:
						__parse_LS2C_HouseExpired(receiver, os, sessionID);
						return true;
					// LS2C_RoomSetExpired
					case (short)id.IDE_LS2C_RoomSetExpired:
						__parse_LS2C_RoomSetExpired(receiver, os, sessionID);
						return true;
					// LS2C_AddBuffExpired
					case (short)id.IDE_LS2C_AddBuffExpired:
						__parse_LS2C_AddBuffExpired(receiver, os, sessionID);
						return true;
					// LS2C_UserRoleLevelUp
					case (short)id.IDE_LS2C_UserRoleLevelUp:
						__parse_LS2C_UserRoleLevelUp(receiver, os, sessionID);
						return true;
					// LS2C_UserDogLevelUp
					case (short)id.IDE_LS2C_UserDogLevelUp:
						__parse_LS2C_UserDogLevelUp(receiver, os, sessionID);
						return true;
					// LS2C_HasContinousLoginAward
					case (short)id.IDE_LS2C_HasContinousLoginAward:
						__parse_LS2C_HasContinousLoginAward(receiver, os, sessionID);
						return true;
					// LS2C_VipChanged
					case (short)id.IDE_LS2C_VipChanged:
						__parse_LS2C_VipChanged(receiver, os, sessionID);
						return true;
					// LS2C_Reload4ReconnUseXcodeFail
					case (short)id.IDE_LS2C_Reload4ReconnUseXcodeFail:
						__parse_LS2C_Reload4ReconnUseXcodeFail(receiver, os, sessionID);
						return true;
					// LS2C_Reload4ReconnUseXcodeOK_Send1
					case (short)id.IDE_LS2C_Reload4ReconnUseXcodeOK_Send1:
						__parse_LS2C_Reload4ReconnUseXcodeOK_Send1(receiver, os, sessionID);
						return true;
					// LS2C_Reload4ReconnUseXcodeOK_Send2
					case (short)id.IDE_LS2C_Reload4ReconnUseXcodeOK_Send2:
						__parse_LS2C_Reload4ReconnUseXcodeOK_Send2(receiver, os, sessionID);
						return true;
					// LS2C_Reload4ReconnUseXcodeOK_Send5
					case (short)id.IDE_LS2C_Reload4ReconnUseXcodeOK_Send5:
						__parse_LS2C_Reload4ReconnUseXcodeOK_Send5(receiver, os, sessionID);
						return true;
					// LS2C_Reload4ReconnUseXcodeOK_Send6
					case (short)id.IDE_LS2C_Reload4ReconnUseXcodeOK_Send6:
						__parse_LS2C_Reload4ReconnUseXcodeOK_Send6(receiver, os, sessionID);
						return true;
					// LS2C_Reload4ReconnUseXcodeOK_Send7
					case (short)id.IDE_LS2C_Reload4ReconnUseXcodeOK_Send7:
						__parse_LS2C_Reload4ReconnUseXcodeOK_Send7(receiver, os, sessionID);
						return true;
					// LS2C_Reload4ReconnUseXcodeOK_SendOver
					case (short)id.IDE_LS2C_Reload4ReconnUseXcodeOK_SendOver:
						__parse_LS2C_Reload4ReconnUseXcodeOK_SendOver(receiver, os, sessionID);
						return true;
				}
			}
			// This line is reached only when no case matched. Ids used only by SendCallback below,
			// such as IDE_C2AS_UserLogin, have no case here.
			return false;
		}
}
}

namespace protocol.UserLoginProto.ClientCallback
{
	/// <summary>
	/// Static builders for outgoing messages. Each call creates its own InStream, so there is no
	/// shared buffer or state between calls.
	/// </summary>
	public class SendCallback
	{
// C2AS_UserRegAccount
public static byte[] C2AS_UserRegAccount(string loginName, string password, string email)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();
	
	// The command id is always written first as a short, which is where Parse on the receiving
	// side expects to find it.
	os.WriteShort((short)id.IDE_C2AS_UserRegAccount);
	// The strings are written in argument order, and the matching reader must use the same order.
	os.WriteString(loginName);
	os.WriteString(password);
	os.WriteString(email);
	
	// The returned bytes are the finished message: the command id followed by the arguments in the
	// order they were written.
	return os.GetByteStream();
}
// C2AS_UserChangePass
public static byte[] C2AS_UserChangePass(string oldpassword, string newpassword)
{
	// oldpassword is written before newpassword. AS2C_UserChangePassFail and AS2C_UserChangePassOK
	// read two strings back in that order.
	VirtualWorld.InStream os = new VirtualWorld.InStream();
	
	os.WriteShort((short)id.IDE_C2AS_UserChangePass);
	os.WriteString(oldpassword);
	os.WriteString(newpassword);
	
	return os.GetByteStream();
}
// C2AS_UserLogin
public static byte[] C2AS_UserLogin(string loginName, string password, string currMacCode, string platKey, byte loginMode)
{
	// These five fields are written in the same order that __parse_AS2C_UserLoginFail reads them
	// after its error record.
	VirtualWorld.InStream os = new VirtualWorld.InStream();
	
	os.WriteShort((short)id.IDE_C2AS_UserLogin);
	os.WriteString(loginName);
	os.WriteString(password);
	os.WriteString(currMacCode);
	os.WriteString(platKey);
	// loginMode takes one byte, so only values 0–255 can be sent.
	os.WriteByte(loginMode);
	
	return os.GetByteStream();
}
// C2AS_UserLoginWithMacCode
public static byte[] C2AS_UserLoginWithMacCode(string macCode)
{
	// The only field is macCode, as one string after the command id.
	VirtualWorld.InStream os = new VirtualWorld.InStream();
	
	os.WriteShort((short)id.IDE_C2AS_UserLoginWithMacCode);
	os.WriteString(macCode);
	
	return os.GetByteStream();
}
// C2AS_UserLogout
public static byte[] C2AS_UserLogout()
{
	// No payload is sent; the message is the command id alone.
	VirtualWorld.InStream os = new VirtualWorld.InStream();
	
	os.WriteShort((short)id.IDE_C2AS_UserLogout);
	
	return os.GetByteStream();
}
// C2LS_UserCreateRole
public static byte[] C2LS_UserCreateRole(PtUserRoleCreateInfo rolecreate)
{
	// The single PtUserRoleCreateInfo argument is serialised by METHODS and is read back by
	// PtUserRoleCreateInfo_Read in LS2C_UserCreateRoleFail.
	VirtualWorld.InStream os = new VirtualWorld.InStream();
	
	os.WriteShort((short)id.IDE_C2LS_UserCreateRole);
	METHODS.PtUserRoleCreateInfo_Write( os, rolecreate );
	
	return os.GetByteStream();
}
// C2LS_Reload4ReconnUseXcode
public static byte[] C2LS_Reload4ReconnUseXcode()
{
	// No payload is sent, only the command id.
	VirtualWorld.InStream os = new VirtualWorld.InStream();
	
	os.WriteShort((short)id.IDE_C2LS_Reload4ReconnUseXcode);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
