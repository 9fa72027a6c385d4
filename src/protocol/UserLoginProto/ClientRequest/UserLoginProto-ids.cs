/*
 * Declares the message codes and handler shape for login, registration, password change, role
 * creation, entering the game and reconnect reload. ClientRequest.id names each server-to-client
 * code. IReceiveRequest has one handler per such code, named as the member with IDE_ replaced by
 * On_. ClientCallback.id names the codes the client sends. Every code is copied from a METHODS
 * constant, so the numbers themselves are defined there. Every handler takes the sessionID of its
 * connection as its last parameter.
 */
namespace protocol.UserLoginProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Every member is typed short, so each METHODS constant used must be a compile-time
		/// constant that fits in a short (-32768 to 32767), or the enum does not compile.
		/// </summary>
		IDE_AS2C_UserRegAccountFail = METHODS.ID_AS2C_UserRegAccountFail,
		IDE_AS2C_UserRegAccountOK = METHODS.ID_AS2C_UserRegAccountOK,
		IDE_AS2C_UserChangePassFail = METHODS.ID_AS2C_UserChangePassFail,
		IDE_AS2C_UserChangePassOK = METHODS.ID_AS2C_UserChangePassOK,
		IDE_AS2C_UserLoginFail = METHODS.ID_AS2C_UserLoginFail,
		IDE_AS2C_UserLoginOK = METHODS.ID_AS2C_UserLoginOK,
		IDE_AS2C_UserLoginWithMacCodeFail = METHODS.ID_AS2C_UserLoginWithMacCodeFail,
		IDE_AS2C_UserLoginWithMacCodeOK = METHODS.ID_AS2C_UserLoginWithMacCodeOK,
		IDE_LS2C_UserEnterGameFail = METHODS.ID_LS2C_UserEnterGameFail,
		IDE_AS2C_UserNeedCreateRole = METHODS.ID_AS2C_UserNeedCreateRole,
		/// <summary>
		/// A successful game entry arrives as numbered parts plus SendOver. Going by the handlers,
		/// part 1 carries the role, 2 the goods list, 5 the gather list, 6 the dog list, 7 the
		/// add-buff list, and SendOver the account and role id.
		/// </summary>
		IDE_LS2C_UserEnterGameOK_Send1 = METHODS.ID_LS2C_UserEnterGameOK_Send1,
		IDE_LS2C_UserEnterGameOK_Send2 = METHODS.ID_LS2C_UserEnterGameOK_Send2,
		IDE_LS2C_UserEnterGameOK_Send5 = METHODS.ID_LS2C_UserEnterGameOK_Send5,
		IDE_LS2C_UserEnterGameOK_Send6 = METHODS.ID_LS2C_UserEnterGameOK_Send6,
		IDE_LS2C_UserEnterGameOK_Send7 = METHODS.ID_LS2C_UserEnterGameOK_Send7,
		IDE_LS2C_UserEnterGameOK_SendOver = METHODS.ID_LS2C_UserEnterGameOK_SendOver,
		IDE_S2C_WillDisconnect = METHODS.ID_S2C_WillDisconnect,
		IDE_LS2C_UserCreateRoleFail = METHODS.ID_LS2C_UserCreateRoleFail,
		/// <summary>
		/// Role creation uses only parts 1, 2 and 6, with the same payload types as the enter-game
		/// parts of those numbers.
		/// </summary>
		IDE_LS2C_UserCreateRoleOK_Send1 = METHODS.ID_LS2C_UserCreateRoleOK_Send1,
		IDE_LS2C_UserCreateRoleOK_Send2 = METHODS.ID_LS2C_UserCreateRoleOK_Send2,
		IDE_LS2C_UserCreateRoleOK_Send6 = METHODS.ID_LS2C_UserCreateRoleOK_Send6,
		IDE_LS2C_UserCreateRoleOK_SendOver = METHODS.ID_LS2C_UserCreateRoleOK_SendOver,
		IDE_LS2C_UserHasExpiredGoods = METHODS.ID_LS2C_UserHasExpiredGoods,
		IDE_LS2C_UserGoodsExpired = METHODS.ID_LS2C_UserGoodsExpired,
		IDE_LS2C_DogEquipExpired = METHODS.ID_LS2C_DogEquipExpired,
		IDE_LS2C_DogPatternExpired = METHODS.ID_LS2C_DogPatternExpired,
		IDE_LS2C_HouseExpired = METHODS.ID_LS2C_HouseExpired,
		IDE_LS2C_RoomSetExpired = METHODS.ID_LS2C_RoomSetExpired,
		IDE_LS2C_AddBuffExpired = METHODS.ID_LS2C_AddBuffExpired,
		IDE_LS2C_UserRoleLevelUp = METHODS.ID_LS2C_UserRoleLevelUp,
		IDE_LS2C_UserDogLevelUp = METHODS.ID_LS2C_UserDogLevelUp,
		IDE_LS2C_HasContinousLoginAward = METHODS.ID_LS2C_HasContinousLoginAward,
		IDE_LS2C_VipChanged = METHODS.ID_LS2C_VipChanged,
		IDE_LS2C_Reload4ReconnUseXcodeFail = METHODS.ID_LS2C_Reload4ReconnUseXcodeFail,
		/// <summary>
		/// Reconnect reload uses the same part numbers and payload types as game entry, but its
		/// SendOver handler gets no role id.
		/// </summary>
		IDE_LS2C_Reload4ReconnUseXcodeOK_Send1 = METHODS.ID_LS2C_Reload4ReconnUseXcodeOK_Send1,
		IDE_LS2C_Reload4ReconnUseXcodeOK_Send2 = METHODS.ID_LS2C_Reload4ReconnUseXcodeOK_Send2,
		IDE_LS2C_Reload4ReconnUseXcodeOK_Send5 = METHODS.ID_LS2C_Reload4ReconnUseXcodeOK_Send5,
		IDE_LS2C_Reload4ReconnUseXcodeOK_Send6 = METHODS.ID_LS2C_Reload4ReconnUseXcodeOK_Send6,
		IDE_LS2C_Reload4ReconnUseXcodeOK_Send7 = METHODS.ID_LS2C_Reload4ReconnUseXcodeOK_Send7,
		IDE_LS2C_Reload4ReconnUseXcodeOK_SendOver = METHODS.ID_LS2C_Reload4ReconnUseXcodeOK_SendOver,
	}

	/// <summary>
	/// Each handler's parameters are the message's payload followed by sessionID. Every Fail
	/// handler takes a PtKeyValueInfo error first.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_AS2C_UserRegAccountFail(PtKeyValueInfo errorInfo, string loginName, string password, string email, int sessionID);
		void On_AS2C_UserRegAccountOK(int account, string loginName, int sessionID);
		void On_AS2C_UserChangePassFail(PtKeyValueInfo errorInfo, string password, string newpassword, int sessionID);
		void On_AS2C_UserChangePassOK(string password, string newpassword, int sessionID);
		/// <summary>
		/// On failure the login handler also gets back loginName, password, currMacCode, platKey
		/// and loginMode. The OK handler gets only the user info and currMacCode.
		/// </summary>
		void On_AS2C_UserLoginFail(PtKeyValueInfo errorInfo, string loginName, string password, string currMacCode, string platKey, byte loginMode, int sessionID);
		void On_AS2C_UserLoginOK(PtCntUserInfo userinfo, string currMacCode, int sessionID);
		void On_AS2C_UserLoginWithMacCodeFail(PtKeyValueInfo errorInfo, string macCode, int sessionID);
		void On_AS2C_UserLoginWithMacCodeOK(PtCntUserInfo userinfo, string macCode, int sessionID);
		void On_LS2C_UserEnterGameFail(PtKeyValueInfo errorInfo, int sessionID);
		void On_AS2C_UserNeedCreateRole(int sessionID);
		void On_LS2C_UserEnterGameOK_Send1(int account, PtCntUserRoleInfo role, int sessionID);
		void On_LS2C_UserEnterGameOK_Send2(int account, byte type, PtCntUserGoodsList goodslist, int sessionID);
		void On_LS2C_UserEnterGameOK_Send5(int account, byte type, PtCntUserGatherList gatherlist, int sessionID);
		void On_LS2C_UserEnterGameOK_Send6(int account, byte type, PtCntUserDogList doglist, int sessionID);
		void On_LS2C_UserEnterGameOK_Send7(int account, byte type, PtCntUserAddBuffList buflist, int sessionID);
		void On_LS2C_UserEnterGameOK_SendOver(int account, int roleid, int sessionID);
		void On_S2C_WillDisconnect(byte reason, string description, int sessionID);
		void On_LS2C_UserCreateRoleFail(PtKeyValueInfo errorinfo, PtUserRoleCreateInfo rolecreate, int sessionID);
		void On_LS2C_UserCreateRoleOK_Send1(int account, PtCntUserRoleInfo role, int sessionID);
		void On_LS2C_UserCreateRoleOK_Send2(int account, byte type, PtCntUserGoodsList goodslist, int sessionID);
		void On_LS2C_UserCreateRoleOK_Send6(int account, byte type, PtCntUserDogList doglist, int sessionID);
		void On_LS2C_UserCreateRoleOK_SendOver(int account, int roleid, int sessionID);
		/// <summary>
		/// This handler carries nothing beyond sessionID. The per-item expiry handlers below carry
		/// the goods id and, where present, the name or id of what expired.
		/// </summary>
		void On_LS2C_UserHasExpiredGoods(int sessionID);
		void On_LS2C_UserGoodsExpired(PtCntUserGoodsInfo goodsinfo, int sessionID);
		void On_LS2C_DogEquipExpired(int goodsid, int equipid, string equipname, int sessionID);
		void On_LS2C_DogPatternExpired(int goodsid, int patternid, string patternname, int sessionID);
		void On_LS2C_HouseExpired(int goodsid, string housename, int sessionID);
		void On_LS2C_RoomSetExpired(short roomtype, int goodsid, string roomsetname, int sessionID);
		void On_LS2C_AddBuffExpired(int goodsid, int buffid, int sessionID);
		/// <summary>
		/// Levels are bytes, so old and new levels lie in 0 to 255, while exp and vitality are int.
		/// </summary>
		void On_LS2C_UserRoleLevelUp(byte oldlevel, byte newlevel, int exp, int vitality, int sessionID);
		void On_LS2C_UserDogLevelUp(int goodsid, byte oldlevel, byte newlevel, int exp, int vitality, int sessionID);
		void On_LS2C_HasContinousLoginAward(int currday, int currweek, int userrolemoney, int userroletohost, int userhostmoney, int sessionID);
		void On_LS2C_VipChanged(byte viptype, int sessionID);
		void On_LS2C_Reload4ReconnUseXcodeFail(PtKeyValueInfo errorinfo, int sessionID);
		void On_LS2C_Reload4ReconnUseXcodeOK_Send1(int account, PtCntUserRoleInfo role, int sessionID);
		void On_LS2C_Reload4ReconnUseXcodeOK_Send2(int account, byte type, PtCntUserGoodsList goodslist, int sessionID);
		void On_LS2C_Reload4ReconnUseXcodeOK_Send5(int account, byte type, PtCntUserGatherList gatherlist, int sessionID);
		void On_LS2C_Reload4ReconnUseXcodeOK_Send6(int account, byte type, PtCntUserDogList doglist, int sessionID);
		void On_LS2C_Reload4ReconnUseXcodeOK_Send7(int account, byte type, PtCntUserAddBuffList buflist, int sessionID);
		void On_LS2C_Reload4ReconnUseXcodeOK_SendOver(int account, int sessionID);
	}
}

namespace protocol.UserLoginProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Five of these codes are named C2AS and two C2LS, matching the AS2C and LS2C prefixes of
		/// the reply codes. The same short-range rule as the server codes applies.
		/// </summary>
		IDE_C2AS_UserRegAccount = METHODS.ID_C2AS_UserRegAccount,
		IDE_C2AS_UserChangePass = METHODS.ID_C2AS_UserChangePass,
		IDE_C2AS_UserLogin = METHODS.ID_C2AS_UserLogin,
		IDE_C2AS_UserLoginWithMacCode = METHODS.ID_C2AS_UserLoginWithMacCode,
		IDE_C2AS_UserLogout = METHODS.ID_C2AS_UserLogout,
		IDE_C2LS_UserCreateRole = METHODS.ID_C2LS_UserCreateRole,
		IDE_C2LS_Reload4ReconnUseXcode = METHODS.ID_C2LS_Reload4ReconnUseXcode,
	}

}// end namespace protocol
