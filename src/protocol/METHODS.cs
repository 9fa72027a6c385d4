/*
 * Defines a flat table of public Int16 constants, each giving one named message id a fixed number;
 * `using System` supplies the Int16 name. Constants sharing a name stem form a group: a request
 * whose prefix starts with C2 is usually followed by Fail and OK entries whose prefix mirrors it
 * and ends in 2C, alongside 2C-only ids that have no request. Values are neither sorted nor evenly
 * spaced, so a request and its replies can be related only by name, not by arithmetic on the
 * numbers. Being const, each value is copied into every compiled caller, so a changed number
 * reaches other assemblies only once they are rebuilt.
 */
using System;

namespace protocol
{
  public partial class METHODS
  {
    /// <summary>
    /// The tightest layout a group can have: request 2266, Fail 2267 and OK 2268 are consecutive.
    /// Many later groups do not keep this spacing, so no code should compute a reply id as request
    /// plus one or plus two; it should name the reply constant directly.
    /// </summary>
    public const Int16 ID_C2LS_SetInviteCode      = 2266;
    public const Int16 ID_LS2C_SetInviteCodeFail   = 2267;
    public const Int16 ID_LS2C_SetInviteCodeOK   = 2268;
    /// <summary>
    /// Takes 2269, the next number after the invite-code OK, yet has its own stem and no C2
    /// constant sharing that stem, so only its position and number place it next to the
    /// SetInviteCode group.
    /// </summary>
    public const Int16 ID_LS2C_NotifyRecvInviteAward   = 2269;
    /// <summary>
    /// A lone C2 id: no Fail or OK constant with this stem follows it. Its value 1199 also shows
    /// that declaration order is not numeric order, since it comes after 2269 and before 1307.
    /// </summary>
    public const Int16 ID_C2LS_UpdateLbsPos      = 1199;
    public const Int16 ID_C2LS_ChangeRoleName      = 1307;
    public const Int16 ID_LS2C_ChangeRoleNameFail   = 1308;
    public const Int16 ID_LS2C_ChangeRoleNameOK   = 1309;
    public const Int16 ID_C2LS_ModifyRoleInfo      = 1389;
    public const Int16 ID_LS2C_ModifyRoleInfoFail   = 1390;
    public const Int16 ID_LS2C_ModifyRoleInfoOK   = 1391;
    /// <summary>
    /// Breaks the plus-one pattern: request 2663, Fail 2664, but OK 2668, five above the request.
    /// No constant in this class takes 2665, 2666 or 2667, so the group's three ids are not a
    /// contiguous block.
    /// </summary>
    public const Int16 ID_C2LS_BindGameAccount      = 2663;
    public const Int16 ID_LS2C_BindGameAccountFail   = 2664;
    public const Int16 ID_LS2C_BindGameAccountOK   = 2668;
    public const Int16 ID_C2LS_ChangeDogName      = 1310;
    public const Int16 ID_LS2C_ChangeDogNameFail   = 1311;
    public const Int16 ID_LS2C_ChangeDogNameOK   = 1312;
    /// <summary>
    /// Request 1721, Fail 1722, OK 1725, a request-to-OK gap of four. The house score and praise
    /// groups below use a gap of three instead (1652 to 1655 and 1657 to 1660), so the offset has
    /// to be read per group.
    /// </summary>
    public const Int16 ID_C2LS_GiveComment      = 1721;
    public const Int16 ID_LS2C_GiveCommentFail   = 1722;
    public const Int16 ID_LS2C_GiveCommentOK   = 1725;
    public const Int16 ID_C2LS_GiveHouseScore      = 1652;
    public const Int16 ID_LS2C_GiveHouseScoreFail   = 1653;
    public const Int16 ID_LS2C_GiveHouseScoreOK   = 1655;
    /// <summary>
    /// A 2C-only id numbered one above GiveHouseScoreOK (1655 to 1656). Its stem starts with My, so
    /// no C2 constant pairs with it; the same shape repeats for MyHousePraisedTimesChanged at 1661
    /// after PraiseHouseOK at 1660.
    /// </summary>
    public const Int16 ID_LS2C_MyHouseScoreChanged   = 1656;
    public const Int16 ID_C2LS_PraiseHouse      = 1657;
    public const Int16 ID_LS2C_PraiseHouseFail   = 1658;
    public const Int16 ID_LS2C_PraiseHouseOK   = 1660;
    public const Int16 ID_LS2C_MyHousePraisedTimesChanged   = 1661;
    /// <summary>
    /// The dog score, praise and interactive groups repeat the house layout: request n, Fail n+1,
    /// OK n+3, then a My…Changed id at n+4 where one exists (1232, 1233, 1235, 1236 and 1237, 1238,
    /// 1240, 1241). DogInteractive keeps the same offsets (1242, 1243, 1245) without an n+4 id, and
    /// n+2 (1234, 1239, 1244) is taken by no constant here.
    /// </summary>
    public const Int16 ID_C2LS_GiveDogScore      = 1232;
    public const Int16 ID_LS2C_GiveDogScoreFail   = 1233;
    public const Int16 ID_LS2C_GiveDogScoreOK   = 1235;
    public const Int16 ID_LS2C_MyDogScoreChanged   = 1236;
    public const Int16 ID_C2LS_PraiseDog      = 1237;
    public const Int16 ID_LS2C_PraiseDogFail   = 1238;
    public const Int16 ID_LS2C_PraiseDogOK   = 1240;
    public const Int16 ID_LS2C_MyDogPraisedTimesChanged   = 1241;
    public const Int16 ID_C2LS_DogInteractive      = 1242;
    public const Int16 ID_LS2C_DogInteractiveFail   = 1243;
    public const Int16 ID_LS2C_DogInteractiveOK   = 1245;
    /// <summary>
    /// Consecutive 2292, 2293, 2294, which sit between GmDataStat_OnlineTimesPerDayFail 2291 and
    /// GmDataStat_TOnlineTimesNumPerDay 2295 declared far below. A number chosen for a new constant
    /// therefore has to be checked against the whole class, not just against the lines around it.
    /// </summary>
    public const Int16 ID_C2LS_TieAndUntieDog      = 2292;
    public const Int16 ID_LS2C_TieAndUntieDogFail   = 2293;
    public const Int16 ID_LS2C_TieAndUntieDogOK   = 2294;
    /// <summary>
    /// A request with no Fail or OK constant sharing its stem; 2158 is the only member of the
    /// CallDog group.
    /// </summary>
    public const Int16 ID_C2LS_CallDog      = 2158;
    public const Int16 ID_C2LS_CaressUpgradeDogProp      = 1342;
    public const Int16 ID_LS2C_CaressUpgradeDogPropFail   = 1343;
    public const Int16 ID_LS2C_CaressUpgradeDogPropOK   = 1344;
    /// <summary>
    /// Request 1275, Fail 1276, OK 1280, a request-to-OK gap of five. UseDogUpgradeGoods starts
    /// right after at 1281 with the same gap (1281, 1282, 1286), and UseDogCareGoods repeats it at
    /// 1290, 1291, 1295.
    /// </summary>
    public const Int16 ID_C2LS_UseDogRestoreGoods      = 1275;
    public const Int16 ID_LS2C_UseDogRestoreGoodsFail   = 1276;
    public const Int16 ID_LS2C_UseDogRestoreGoodsOK   = 1280;
    public const Int16 ID_C2LS_TreatDogIllness      = 2232;
    public const Int16 ID_LS2C_TreatDogIllnessFail   = 2233;
    public const Int16 ID_LS2C_TreatDogIllnessOK   = 2237;
    /// <summary>
    /// Both ids here are 2C-only. NotifyDogGetIllness is 2212, twenty below the TreatDogIllness
    /// request at 2232, and NotifyMaturityFullAward is 2242, so an id's value does not tell which
    /// group it is declared beside.
    /// </summary>
    public const Int16 ID_LS2C_NotifyDogGetIllness   = 2212;
    public const Int16 ID_LS2C_NotifyMaturityFullAward   = 2242;
    public const Int16 ID_C2LS_UseDogUpgradeGoods      = 1281;
    public const Int16 ID_LS2C_UseDogUpgradeGoodsFail   = 1282;
    public const Int16 ID_LS2C_UseDogUpgradeGoodsOK   = 1286;
    /// <summary>
    /// Another 2C-only id, 1838, declared among the dog-goods groups while its number falls between
    /// HasOneAttentToMe 1837 and GmStrEncrypt 1839, both declared much further down.
    /// </summary>
    public const Int16 ID_LS2C_HasOneTakeCareMyDog      = 1838;
    public const Int16 ID_C2LS_UseRoleUpgradeGoods      = 2089;
    public const Int16 ID_LS2C_UseRoleUpgradeGoodsFail   = 2090;
    public const Int16 ID_LS2C_UseRoleUpgradeGoodsOK   = 2091;
    /// <summary>
    /// The two buff-goods groups fill six numbers in a row, 2504 to 2509: dog request, Fail, OK,
    /// then role request, Fail, OK, each in steps of one.
    /// </summary>
    public const Int16 ID_C2LS_UseDogBuffGoods      = 2504;
    public const Int16 ID_LS2C_UseDogBuffGoodsFail   = 2505;
    public const Int16 ID_LS2C_UseDogBuffGoodsOK   = 2506;
    public const Int16 ID_C2LS_UseRoleBuffGoods      = 2507;
    public const Int16 ID_LS2C_UseRoleBuffGoodsFail   = 2508;
    public const Int16 ID_LS2C_UseRoleBuffGoodsOK   = 2509;
    public const Int16 ID_C2LS_UseDogCareGoods      = 1290;
    public const Int16 ID_LS2C_UseDogCareGoodsFail   = 1291;
    public const Int16 ID_LS2C_UseDogCareGoodsOK   = 1295;
    /// <summary>
    /// DogWearUp and DogWearDown run consecutively from 1317 to 1322. The room groups below
    /// continue that run from RoomSetUp at 1323 through RoomChangeFloorOK at 1340, in blocks of
    /// three.
    /// </summary>
    public const Int16 ID_C2LS_DogWearUp      = 1317;
    public const Int16 ID_LS2C_DogWearUpFail   = 1318;
    public const Int16 ID_LS2C_DogWearUpOK   = 1319;
    public const Int16 ID_C2LS_DogWearDown      = 1320;
    public const Int16 ID_LS2C_DogWearDownFail   = 1321;
    public const Int16 ID_LS2C_DogWearDownOK   = 1322;
    /// <summary>
    /// Consecutive 2567 to 2569; DogPatternExpired, declared near the end, takes 2566 directly
    /// beneath this block.
    /// </summary>
    public const Int16 ID_C2LS_DogDrawPattern      = 2567;
    public const Int16 ID_LS2C_DogDrawPatternFail   = 2568;
    public const Int16 ID_LS2C_DogDrawPatternOK   = 2569;
    /// <summary>
    /// Declared before RoomSetUp but numbered after the whole 1323 to 1340 room run, at 1347 to
    /// 1349. Between them, 1341 is UserDogLevelUp and 1342 to 1344 is CaressUpgradeDogProp,
    /// declared elsewhere.
    /// </summary>
    public const Int16 ID_C2LS_RoomSetSaveAll      = 1347;
    public const Int16 ID_LS2C_RoomSetSaveAllFail   = 1348;
    public const Int16 ID_LS2C_RoomSetSaveAllOK   = 1349;
    public const Int16 ID_C2LS_RoomSetUp      = 1323;
    public const Int16 ID_LS2C_RoomSetUpFail   = 1324;
    public const Int16 ID_LS2C_RoomSetUpOK   = 1325;
    public const Int16 ID_C2LS_RoomSetMove      = 1326;
    public const Int16 ID_LS2C_RoomSetMoveFail   = 1327;
    public const Int16 ID_LS2C_RoomSetMoveOK   = 1328;
    public const Int16 ID_C2LS_RoomSetDown      = 1329;
    public const Int16 ID_LS2C_RoomSetDownFail   = 1330;
    public const Int16 ID_LS2C_RoomSetDownOK   = 1331;
    public const Int16 ID_C2LS_RoomChangeWallpaper      = 1332;
    public const Int16 ID_LS2C_RoomChangeWallpaperFail   = 1333;
    public const Int16 ID_LS2C_RoomChangeWallpaperOK   = 1334;
    public const Int16 ID_C2LS_RoomChangeCarpet      = 1335;
    public const Int16 ID_LS2C_RoomChangeCarpetFail   = 1336;
    public const Int16 ID_LS2C_RoomChangeCarpetOK   = 1337;
    public const Int16 ID_C2LS_RoomChangeFloor      = 1338;
    public const Int16 ID_LS2C_RoomChangeFloorFail   = 1339;
    public const Int16 ID_LS2C_RoomChangeFloorOK   = 1340;
    /// <summary>
    /// ChangeHouse takes 1701 to 1703, and HouseExpired, declared near the end, takes 1700, one
    /// below the request.
    /// </summary>
    public const Int16 ID_C2LS_ChangeHouse      = 1701;
    public const Int16 ID_LS2C_ChangeHouseFail   = 1702;
    public const Int16 ID_LS2C_ChangeHouseOK   = 1703;
    public const Int16 ID_C2LS_DogMotionLevelUp      = 1997;
    public const Int16 ID_LS2C_DogMotionLevelUpFail   = 1998;
    public const Int16 ID_LS2C_DogMotionLevelUpOK   = 1999;
    public const Int16 ID_C2LS_DogMotionTrain      = 2178;
    public const Int16 ID_LS2C_DogMotionTrainFail   = 2179;
    public const Int16 ID_LS2C_DogMotionTrainOK   = 2180;
    public const Int16 ID_C2LS_AwardForFullStateDog      = 1894;
    public const Int16 ID_LS2C_AwardForFullStateDogFail   = 1895;
    public const Int16 ID_LS2C_AwardForFullStateDogOK   = 1896;
    public const Int16 ID_C2LS_FurnitureInteract      = 1977;
    public const Int16 ID_LS2C_FurnitureInteractFail   = 1978;
    public const Int16 ID_LS2C_FurnitureInteractOK   = 1979;
    public const Int16 ID_C2LS_FurnitureDrop      = 1983;
    public const Int16 ID_LS2C_FurnitureDropFail   = 1984;
    public const Int16 ID_LS2C_FurnitureDropOK   = 1985;
    /// <summary>
    /// Furniture groups use varying gaps: FurnitureInteract and FurnitureDrop are plain triples
    /// (1977 to 1979, 1983 to 1985), while StealFurnitureDrop puts its OK at 1991, five above the
    /// request 1986.
    /// </summary>
    public const Int16 ID_C2LS_StealFurnitureDrop      = 1986;
    public const Int16 ID_LS2C_StealFurnitureDropFail   = 1987;
    public const Int16 ID_LS2C_StealFurnitureDropOK   = 1991;
    /// <summary>
    /// 2683 to 2685 are the largest values in the class; the smallest is 1004. Every value must
    /// stay within Int16, at most 32767, since a const Int16 initialized from a larger literal does
    /// not compile.
    /// </summary>
    public const Int16 ID_C2LS_ShakeDogDrop      = 2683;
    public const Int16 ID_LS2C_ShakeDogDropFail   = 2684;
    public const Int16 ID_LS2C_ShakeDogDropOK   = 2685;
    public const Int16 ID_C2LS_PickDropedGold      = 1994;
    public const Int16 ID_LS2C_PickDropedGoldFail   = 1995;
    public const Int16 ID_LS2C_PickDropedGoldOK   = 1996;
    /// <summary>
    /// Three C2 ids in a row (2243, 2244, 2513) with no Fail or OK constants after any of them.
    /// </summary>
    public const Int16 ID_C2LS_SharePhoto      = 2243;
    public const Int16 ID_C2LS_GiveAppScore      = 2244;
    public const Int16 ID_C2LS_MessageInvite      = 2513;
    public const Int16 ID_C2LS_SetIosNotifyPush      = 2480;
    public const Int16 ID_LS2C_SetIosNotifyPushFail   = 2481;
    public const Int16 ID_LS2C_SetIosNotifyPushOK   = 2482;
    /// <summary>
    /// Groups with the RS tag often list OK before Fail and number them that way, here request
    /// 1915, OK 1916, Fail 1917. SendUserBroad just below goes the other way (Fail 1921, OK 1923),
    /// so the order varies even within one tag.
    /// </summary>
    public const Int16 ID_C2RS_GetUserBroadList      = 1915;
    public const Int16 ID_RS2C_GetUserBroadListOK    = 1916;
    public const Int16 ID_RS2C_GetUserBroadListFail   = 1917;
    public const Int16 ID_C2RS_SendUserBroad      = 1920;
    public const Int16 ID_RS2C_SendUserBroadFail    = 1921;
    public const Int16 ID_RS2C_SendUserBroadOK    = 1923;
    /// <summary>
    /// A run of 2C-only ids with no request. Their values are not monotonic in declaration order:
    /// 1924, 1929, 2365, 2433, 2399, 2401.
    /// </summary>
    public const Int16 ID_RS2C_HasOneSendUserBroad    = 1924;
    public const Int16 ID_RS2C_HasOneDelUserBroad    = 1929;
    public const Int16 ID_RS2C_HasOneShieldUserBroad    = 2365;
    public const Int16 ID_RS2C_HasOneUnShieldUserBroad    = 2433;
    public const Int16 ID_RS2C_HasOneSetTopUserBroad    = 2399;
    public const Int16 ID_RS2C_HasOneUnsetTopUserBroad    = 2401;
    /// <summary>
    /// The 2C-only HasOneCommentUserBroad (1931) is numbered right after this request (1930), while
    /// its Fail and OK sit at 1940 and 1942, declared before it.
    /// </summary>
    public const Int16 ID_C2RS_CommentUserBroad      = 1930;
    public const Int16 ID_RS2C_CommentUserBroadFail    = 1940;
    public const Int16 ID_RS2C_CommentUserBroadOK    = 1942;
    public const Int16 ID_RS2C_HasOneCommentUserBroad    = 1931;
    public const Int16 ID_RS2C_HasOneDelUserBroadComment    = 1936;
    public const Int16 ID_RS2C_HasOneShieldUserBroadComment    = 2379;
    public const Int16 ID_RS2C_HasOneUnShieldUserBroadComment    = 2435;
    public const Int16 ID_C2RS_GetUserBroadComment      = 1943;
    public const Int16 ID_RS2C_GetUserBroadCommentOK    = 1944;
    public const Int16 ID_RS2C_GetUserBroadCommentFail   = 1945;
    /// <summary>
    /// Three contiguous blocks of four from 1617 to 1628: WorldChat, PrivateChat and
    /// PrivateChatByRoleName each go request, OK, Fail, then a HaveOne id.
    /// </summary>
    public const Int16 ID_C2RS_WorldChat      = 1617;
    public const Int16 ID_RS2C_WorldChatOK    = 1618;
    public const Int16 ID_RS2C_WorldChatFail   = 1619;
    public const Int16 ID_RS2C_HaveOneWorldChat    = 1620;
    public const Int16 ID_C2RS_PrivateChat      = 1621;
    public const Int16 ID_RS2C_PrivateChatOK    = 1622;
    public const Int16 ID_RS2C_PrivateChatFail   = 1623;
    public const Int16 ID_RS2C_HaveOnePrivateChat    = 1624;
    public const Int16 ID_C2RS_PrivateChatByRoleName      = 1625;
    public const Int16 ID_RS2C_PrivateChatByRoleNameOK    = 1626;
    public const Int16 ID_RS2C_PrivateChatByRoleNameFail    = 1627;
    public const Int16 ID_RS2C_HaveOnePrivateChatByRoleName    = 1628;
    /// <summary>
    /// The C2S and S2C prefixes carry no extra letters between the direction part and the stem; the
    /// values 2548 to 2550 still follow the request, OK, Fail order.
    /// </summary>
    public const Int16 ID_C2S_LookServerForVersion      = 2548;
    public const Int16 ID_S2C_LookServerForVersionOK    = 2549;
    public const Int16 ID_S2C_LookServerForVersionFail    = 2550;
    /// <summary>
    /// Friend list request is 1464 with OK at 1468 and Fail at 1469, four and five above it.
    /// AuditFriendApply below is a plain triple (1742 to 1744), and NotifyAddFriend takes 1747.
    /// </summary>
    public const Int16 ID_C2BS_GetMyFriendList      = 1464;
    public const Int16 ID_BS2C_GetMyFriendListOK      = 1468;
    public const Int16 ID_BS2C_GetMyFriendListFail      = 1469;
    public const Int16 ID_C2BS_ApplyFriend      = 1734;
    public const Int16 ID_BS2C_ApplyFriendFail    = 1735;
    public const Int16 ID_BS2C_ApplyFriendOK     = 1738;
    public const Int16 ID_C2BS_AuditFriendApply      = 1742;
    public const Int16 ID_BS2C_AuditFriendApplyFail    = 1743;
    public const Int16 ID_BS2C_AuditFriendApplyOK    = 1744;
    public const Int16 ID_BS2C_NotifyAddFriend      = 1747;
    /// <summary>
    /// Fail 1471 and OK 1475 share the AddFriend stem, but no C2 constant here has that stem; their
    /// values also lie well below NotifyAddFriend at 1747.
    /// </summary>
    public const Int16 ID_BS2C_AddFriendFail      = 1471;
    public const Int16 ID_BS2C_AddFriendOK      = 1475;
    public const Int16 ID_C2BS_DelFriend      = 1476;
    public const Int16 ID_BS2C_DelFriendFail      = 1477;
    public const Int16 ID_BS2C_DelFriendOK     = 1481;
    /// <summary>
    /// NotifyPassiveDelFriend is 2171, far from the DelFriend group at 1476 to 1481 declared just
    /// above it.
    /// </summary>
    public const Int16 ID_BS2C_NotifyPassiveDelFriend      = 2171;
    public const Int16 ID_BS2C_HaveFriendLogin      = 1644;
    public const Int16 ID_BS2C_HaveFriendLogout      = 1645;
    public const Int16 ID_BS2C_FriendRelationShipChanged      = 1484;
    public const Int16 ID_BS2C_FriendRelationShipToMeChanged      = 2174;
    public const Int16 ID_C2BS_GetMyAttentToList      = 1486;
    public const Int16 ID_BS2C_GetMyAttentToListOK      = 1490;
    public const Int16 ID_BS2C_GetMyAttentToListFail      = 1491;
    public const Int16 ID_C2BS_AddAttentTo      = 1498;
    public const Int16 ID_BS2C_AddAttentToFail      = 1499;
    public const Int16 ID_BS2C_AddAttentToOK      = 1503;
    public const Int16 ID_BS2C_HasOneAttentToMe      = 1837;
    public const Int16 ID_C2BS_DelAttentTo      = 1504;
    public const Int16 ID_BS2C_DelAttentToFail      = 1505;
    public const Int16 ID_BS2C_DelAttentToOK     = 1509;
    /// <summary>
    /// Declared after the DelAttentTo group but numbered before AddAttentTo: GetMyFansList uses
    /// 1492, 1496, 1497, while AddAttentTo starts at 1498.
    /// </summary>
    public const Int16 ID_C2BS_GetMyFansList      = 1492;
    public const Int16 ID_BS2C_GetMyFansListOK     = 1496;
    public const Int16 ID_BS2C_GetMyFansListFail   = 1497;
    /// <summary>
    /// A request followed by a 2C id one above it (2516, 2517); neither has Fail or OK constants.
    /// </summary>
    public const Int16 ID_C2LS_InviteVisit      = 2516;
    public const Int16 ID_LS2C_OneInviteYouToVisit      = 2517;
    /// <summary>
    /// Request 2522, Fail 2524, OK 2525; 2523 is taken by no constant in this class.
    /// </summary>
    public const Int16 ID_C2LS_GetVisitListInHouse      = 2522;
    public const Int16 ID_LS2C_GetVisitListInHouseFail   = 2524;
    public const Int16 ID_LS2C_GetVisitListInHouseOK   = 2525;
    public const Int16 ID_C2LS_RoomBonusGoods      = 2539;
    public const Int16 ID_LS2C_RoomBonusGoodsFail   = 2540;
    public const Int16 ID_LS2C_RoomBonusGoodsOK   = 2544;
    public const Int16 ID_LS2C_RoomOwnerBonusGoods      = 2551;
    /// <summary>
    /// Request 2576, Fail 2577, OK 2581, then HaveOneChatInRoom at 2582, one above the OK.
    /// </summary>
    public const Int16 ID_C2LS_ChatInRoom      = 2576;
    public const Int16 ID_LS2C_ChatInRoomFail   = 2577;
    public const Int16 ID_LS2C_ChatInRoomOK   = 2581;
    public const Int16 ID_LS2C_HaveOneChatInRoom      = 2582;
    public const Int16 ID_C2BS_GetMyGameLogList      = 1683;
    public const Int16 ID_BS2C_GetMyGameLogListOK      = 1684;
    public const Int16 ID_BS2C_GetMyGameLogListFail      = 1685;
    public const Int16 ID_C2BS_GetMyMakeProposalGameLog      = 2675;
    public const Int16 ID_BS2C_GetMyMakeProposalGameLogOK      = 2676;
    public const Int16 ID_BS2C_GetMyMakeProposalGameLogFail      = 2677;
    public const Int16 ID_BS2C_HasAddOneGameLog      = 1688;
    public const Int16 ID_C2LS_CollectSmallAnimalInPark      = 2195;
    public const Int16 ID_LS2C_CollectSmallAnimalInParkFail   = 2196;
    public const Int16 ID_LS2C_CollectSmallAnimalInParkOK   = 2197;
    public const Int16 ID_C2LS_GetSmallAnimalAppearInHome      = 2198;
    public const Int16 ID_LS2C_GetSmallAnimalAppearInHomeFail   = 2199;
    public const Int16 ID_LS2C_GetSmallAnimalAppearInHomeOK   = 2203;
    public const Int16 ID_C2LS_CaptureSmallAnimalInHome      = 2204;
    public const Int16 ID_LS2C_CaptureSmallAnimalInHomeFail   = 2205;
    public const Int16 ID_LS2C_CaptureSmallAnimalInHomeOK   = 2206;
    /// <summary>
    /// Gm groups with the GS tag start out as consecutive request, OK, Fail triples, here 1839,
    /// 1840, 1841.
    /// </summary>
    public const Int16 ID_C2GS_GmStrEncrypt      = 1839;
    public const Int16 ID_GS2C_GmStrEncryptOK    = 1840;
    public const Int16 ID_GS2C_GmStrEncryptFail    = 1841;
    public const Int16 ID_C2GS_GmGetUseridByLoginName      = 1758;
    public const Int16 ID_GS2C_GmGetUseridByLoginNameOK    = 1759;
    public const Int16 ID_GS2C_GmGetUseridByLoginNameFail    = 1760;
    public const Int16 ID_C2GS_GmGetUseridByRoleName      = 2355;
    public const Int16 ID_GS2C_GmGetUseridByRoleNameOK    = 2356;
    public const Int16 ID_GS2C_GmGetUseridByRoleNameFail    = 2357;
    public const Int16 ID_C2GS_GmGetUserInfo      = 1761;
    public const Int16 ID_GS2C_GmGetUserInfoOK    = 1762;
    public const Int16 ID_GS2C_GmGetUserInfoFail    = 1763;
    public const Int16 ID_C2GS_GmGetUserRoleInfo      = 1764;
    public const Int16 ID_GS2C_GmGetUserRoleInfoOK    = 1765;
    public const Int16 ID_GS2C_GmGetUserRoleInfoFail    = 1766;
    public const Int16 ID_C2GS_GmGetUserGoodsList      = 1767;
    public const Int16 ID_GS2C_GmGetUserGoodsListOK    = 1768;
    public const Int16 ID_GS2C_GmGetUserGoodsListFail    = 1769;
    public const Int16 ID_C2GS_GmGetUserDogList      = 1770;
    public const Int16 ID_GS2C_GmGetUserDogListOK    = 1771;
    public const Int16 ID_GS2C_GmGetUserDogListFail    = 1772;
    public const Int16 ID_C2GS_GmGetUserRoomList      = 1773;
    public const Int16 ID_GS2C_GmGetUserRoomListOK    = 1774;
    public const Int16 ID_GS2C_GmGetUserRoomListFail    = 1775;
    public const Int16 ID_C2GS_GmGetUserAddBuffList      = 1784;
    public const Int16 ID_GS2C_GmGetUserAddBuffListOK    = 1785;
    public const Int16 ID_GS2C_GmGetUserAddBuffListFail    = 1786;
    public const Int16 ID_C2GS_GmGetUserOperActList      = 2270;
    public const Int16 ID_GS2C_GmGetUserOperActListOK    = 2271;
    public const Int16 ID_GS2C_GmGetUserOperActListFail    = 2272;
    public const Int16 ID_C2GS_GmGetUserTaskList      = 2152;
    public const Int16 ID_GS2C_GmGetUserTaskListOK    = 2153;
    public const Int16 ID_GS2C_GmGetUserTaskListFail    = 2154;
    public const Int16 ID_C2GS_GmGetUserGatherList      = 2185;
    public const Int16 ID_GS2C_GmGetUserGatherListOK    = 2186;
    public const Int16 ID_GS2C_GmGetUserGatherListFail    = 2187;
    public const Int16 ID_C2GS_GmGetUserGameScoreList      = 2495;
    public const Int16 ID_GS2C_GmGetUserGameScoreListOK    = 2496;
    public const Int16 ID_GS2C_GmGetUserGameScoreListFail    = 2497;
    public const Int16 ID_C2GS_GmGetUserStreetFightList      = 2498;
    public const Int16 ID_GS2C_GmGetUserStreetFightListOK    = 2499;
    public const Int16 ID_GS2C_GmGetUserStreetFightListFail    = 2500;
    /// <summary>
    /// KickOffPlayer takes 1787 to 1789 and GmBlockUser starts at 1791; 1790 is WillDisconnect,
    /// declared near the end with the S2C prefix.
    /// </summary>
    public const Int16 ID_C2GS_GmKickOffPlayer      = 1787;
    public const Int16 ID_GS2C_GmKickOffPlayerOK    = 1788;
    public const Int16 ID_GS2C_GmKickOffPlayerFail   = 1789;
    public const Int16 ID_C2GS_GmBlockUser      = 1791;
    public const Int16 ID_GS2C_GmBlockUserOK    = 1792;
    public const Int16 ID_GS2C_GmBlockUserFail    = 1793;
    public const Int16 ID_C2GS_GmGagUser      = 1796;
    public const Int16 ID_GS2C_GmGagUserOK    = 1797;
    public const Int16 ID_GS2C_GmGagUserFail    = 1798;
    public const Int16 ID_C2GS_GmAddUserCash      = 1809;
    public const Int16 ID_GS2C_GmAddUserCashOK    = 1810;
    public const Int16 ID_GS2C_GmAddUserCashFail    = 1811;
    public const Int16 ID_C2GS_GmAddUserGold      = 1812;
    public const Int16 ID_GS2C_GmAddUserGoldOK    = 1813;
    public const Int16 ID_GS2C_GmAddUserGoldFail    = 1814;
    public const Int16 ID_C2GS_GmPresentGoods      = 2349;
    public const Int16 ID_GS2C_GmPresentGoodsOK    = 2350;
    public const Int16 ID_GS2C_GmPresentGoodsFail    = 2351;
    public const Int16 ID_C2GS_GmSendMail      = 2358;
    public const Int16 ID_GS2C_GmSendMailOK    = 2359;
    public const Int16 ID_GS2C_GmSendMailFail    = 2360;
    /// <summary>
    /// From here the Gm broadcast groups list and number Fail before OK (2414, 2415 Fail, 2416 OK),
    /// the reverse of the earlier Gm triples.
    /// </summary>
    public const Int16 ID_C2GS_GmGetUserBroadList      = 2414;
    public const Int16 ID_GS2C_GmGetUserBroadListFail    = 2415;
    public const Int16 ID_GS2C_GmGetUserBroadListOK   = 2416;
    public const Int16 ID_C2GS_GmGetUserBroadComment      = 2420;
    public const Int16 ID_GS2C_GmGetUserBroadCommentFail    = 2421;
    public const Int16 ID_GS2C_GmGetUserBroadCommentOK    = 2422;
    public const Int16 ID_C2GS_GmSendUserBroad      = 2426;
    public const Int16 ID_GS2C_GmSendUserBroadFail    = 2427;
    public const Int16 ID_GS2C_GmSendUserBroadOK   = 2428;
    public const Int16 ID_C2GS_GmDelUserBroad      = 2366;
    public const Int16 ID_GS2C_GmDelUserBroadFail    = 2367;
    public const Int16 ID_GS2C_GmDelUserBroadOK    = 2368;
    public const Int16 ID_C2GS_GmShieldUserBroad      = 2372;
    public const Int16 ID_GS2C_GmShieldUserBroadFail    = 2373;
    public const Int16 ID_GS2C_GmShieldUserBroadOK    = 2374;
    public const Int16 ID_C2GS_GmUnShieldUserBroad      = 2436;
    public const Int16 ID_GS2C_GmUnShieldUserBroadFail    = 2437;
    public const Int16 ID_GS2C_GmUnShieldUserBroadOK    = 2438;
    public const Int16 ID_C2GS_GmDelUserBroadComment      = 2392;
    public const Int16 ID_GS2C_GmDelUserBroadCommentFail    = 2393;
    public const Int16 ID_GS2C_GmDelUserBroadCommentOK    = 2394;
    public const Int16 ID_C2GS_GmShieldUserBroadComment     = 2395;
    public const Int16 ID_GS2C_GmShieldUserBroadCommentFail   = 2396;
    public const Int16 ID_GS2C_GmShieldUserBroadCommentOK    = 2397;
    public const Int16 ID_C2GS_GmUnShieldUserBroadComment     = 2442;
    public const Int16 ID_GS2C_GmUnShieldUserBroadCommentFail    = 2443;
    public const Int16 ID_GS2C_GmUnShieldUserBroadCommentOK    = 2444;
    public const Int16 ID_C2GS_GmSetTopUserBroad      = 2402;
    public const Int16 ID_GS2C_GmSetTopUserBroadFail    = 2403;
    public const Int16 ID_GS2C_GmSetTopUserBroadOK    = 2404;
    public const Int16 ID_C2GS_GmUnsetTopUserBroad      = 2408;
    public const Int16 ID_GS2C_GmUnsetTopUserBroadFail    = 2409;
    public const Int16 ID_GS2C_GmUnsetTopUserBroadOK    = 2410;
    public const Int16 ID_C2GS_GmLoadPushNotify      = 2486;
    public const Int16 ID_GS2C_GmLoadPushNotifyFail    = 2487;
    public const Int16 ID_GS2C_GmLoadPushNotifyOK    = 2488;
    public const Int16 ID_C2GS_GmSendPushNotify      = 2492;
    public const Int16 ID_GS2C_GmSendPushNotifyFail    = 2493;
    public const Int16 ID_GS2C_GmSendPushNotifyOK    = 2494;
    /// <summary>
    /// This group's second reply is named Result rather than OK; the three values 1818, 1819, 1820
    /// are still consecutive.
    /// </summary>
    public const Int16 ID_C2GS_GmReloadAppItem      = 1818;
    public const Int16 ID_GS2C_GmReloadAppItemFail    = 1819;
    public const Int16 ID_GS2C_GmReloadAppItemResult    = 1820;
    public const Int16 ID_C2GS_GmDataStat_RegNum      = 2274;
    public const Int16 ID_GS2C_GmDataStat_RegNumOK    = 2275;
    public const Int16 ID_GS2C_GmDataStat_RegNumFail    = 2276;
    public const Int16 ID_C2GS_GmDataStat_TotalRegNum      = 2277;
    public const Int16 ID_GS2C_GmDataStat_TotalRegNumOK    = 2278;
    public const Int16 ID_GS2C_GmDataStat_TotalRegNumFail    = 2279;
    public const Int16 ID_C2GS_GmDataStat_ActiveNum      = 2280;
    public const Int16 ID_GS2C_GmDataStat_ActiveNumOK    = 2281;
    public const Int16 ID_GS2C_GmDataStat_ActiveNumFail    = 2282;
    public const Int16 ID_C2GS_GmDataStat_TotalActiveNum      = 2283;
    public const Int16 ID_GS2C_GmDataStat_TotalActiveNumOK    = 2284;
    public const Int16 ID_GS2C_GmDataStat_TotalActiveNumFail    = 2285;
    public const Int16 ID_C2GS_GmDataStat_OwnDogUserNum      = 2301;
    public const Int16 ID_GS2C_GmDataStat_OwnDogUserNumOK    = 2302;
    public const Int16 ID_GS2C_GmDataStat_OwnDogUserNumFail    = 2303;
    public const Int16 ID_C2GS_GmDataStat_OwnDogUserNumByDogType      = 2307;
    public const Int16 ID_GS2C_GmDataStat_OwnDogUserNumByDogTypeOK    = 2308;
    public const Int16 ID_GS2C_GmDataStat_OwnDogUserNumByDogTypeFail    = 2309;
    public const Int16 ID_C2GS_GmDataStat_OwnDogTypeUserNum      = 2310;
    public const Int16 ID_GS2C_GmDataStat_OwnDogTypeUserNumOK    = 2311;
    public const Int16 ID_GS2C_GmDataStat_OwnDogTypeUserNumFail    = 2312;
    public const Int16 ID_C2GS_GmDataStat_OwnFriendUserNum      = 2313;
    public const Int16 ID_GS2C_GmDataStat_OwnFriendUserNumOK    = 2314;
    public const Int16 ID_GS2C_GmDataStat_OwnFriendUserNumFail    = 2315;
    /// <summary>
    /// GmDataStat groups are not declared in numeric order: OnlinePerHour (2286) comes after
    /// OwnFriendUserNum (2313), and later groups such as ActiveUserNum (2532) and OfflineWeekNum
    /// (2557) sit far above the 2274 to 2321 run.
    /// </summary>
    public const Int16 ID_C2GS_GmDataStat_OnlinePerHour      = 2286;
    public const Int16 ID_GS2C_GmDataStat_OnlinePerHourOK    = 2287;
    public const Int16 ID_GS2C_GmDataStat_OnlinePerHourFail    = 2288;
    public const Int16 ID_C2GS_GmDataStat_OnlineTimesPerDay      = 2289;
    public const Int16 ID_GS2C_GmDataStat_OnlineTimesPerDayOK    = 2290;
    public const Int16 ID_GS2C_GmDataStat_OnlineTimesPerDayFail    = 2291;
    public const Int16 ID_C2GS_GmDataStat_TOnlineTimesNumPerDay      = 2295;
    public const Int16 ID_GS2C_GmDataStat_TOnlineTimesNumPerDayOK    = 2296;
    public const Int16 ID_GS2C_GmDataStat_TOnlineTimesNumPerDayFail    = 2297;
    public const Int16 ID_C2GS_GmDataStat_LoginTimesNumPerDay     = 2298;
    public const Int16 ID_GS2C_GmDataStat_LoginTimesNumPerDayOK    = 2299;
    public const Int16 ID_GS2C_GmDataStat_LoginTimesNumPerDayFail    = 2300;
    public const Int16 ID_C2GS_GmDataStat_IpLoginNum      = 2304;
    public const Int16 ID_GS2C_GmDataStat_IpLoginNumOK    = 2305;
    public const Int16 ID_GS2C_GmDataStat_IpLoginNumFail    = 2306;
    public const Int16 ID_C2GS_GmDataStat_LoginTimePointUserNum      = 2319;
    public const Int16 ID_GS2C_GmDataStat_LoginTimePointUserNumOK    = 2320;
    public const Int16 ID_GS2C_GmDataStat_LoginTimePointUserNumFail    = 2321;
    public const Int16 ID_C2GS_GmDataStat_ActiveUserNum      = 2532;
    public const Int16 ID_GS2C_GmDataStat_ActiveUserNumOK    = 2533;
    public const Int16 ID_GS2C_GmDataStat_ActiveUserNumFail    = 2534;
    public const Int16 ID_C2GS_GmDataStat_OfflineWeekNum      = 2557;
    public const Int16 ID_GS2C_GmDataStat_OfflineWeekNumOK    = 2558;
    public const Int16 ID_GS2C_GmDataStat_OfflineWeekNumFail    = 2559;
    /// <summary>
    /// Rank and trend groups interleave their numbers: declared as BuyRank 2322, BuyTrend 2331,
    /// UseRank 2325, UseTrend 2334, so each pair's Rank block and Trend block are nine apart.
    /// </summary>
    public const Int16 ID_C2GS_GmDataStat_GoodsBuyRank      = 2322;
    public const Int16 ID_GS2C_GmDataStat_GoodsBuyRankOK    = 2323;
    public const Int16 ID_GS2C_GmDataStat_GoodsBuyRankFail    = 2324;
    public const Int16 ID_C2GS_GmDataStat_GoodsBuyTrend      = 2331;
    public const Int16 ID_GS2C_GmDataStat_GoodsBuyTrendOK    = 2332;
    public const Int16 ID_GS2C_GmDataStat_GoodsBuyTrendFail    = 2333;
    public const Int16 ID_C2GS_GmDataStat_GoodsUseRank      = 2325;
    public const Int16 ID_GS2C_GmDataStat_GoodsUseRankOK    = 2326;
    public const Int16 ID_GS2C_GmDataStat_GoodsUseRankFail    = 2327;
    public const Int16 ID_C2GS_GmDataStat_GoodsUseTrend      = 2334;
    public const Int16 ID_GS2C_GmDataStat_GoodsUseTrendOK    = 2335;
    public const Int16 ID_GS2C_GmDataStat_GoodsUseTrendFail    = 2336;
    public const Int16 ID_C2GS_GmDataStat_OwnAppealUserNumByEquipPart      = 2337;
    public const Int16 ID_GS2C_GmDataStat_OwnAppealUserNumByEquipPartOK    = 2338;
    public const Int16 ID_GS2C_GmDataStat_OwnAppealUserNumByEquipPartFail    = 2339;
    public const Int16 ID_C2GS_GmDataStat_OwnFurnitureUserNumByClass      = 2340;
    public const Int16 ID_GS2C_GmDataStat_OwnFurnitureUserNumByClassOK    = 2341;
    public const Int16 ID_GS2C_GmDataStat_OwnFurnitureUserNumByClassFail    = 2342;
    public const Int16 ID_C2GS_GmDataStat_UserLevelDistribute      = 2526;
    public const Int16 ID_GS2C_GmDataStat_UserLevelDistributeOK    = 2527;
    public const Int16 ID_GS2C_GmDataStat_UserLevelDistributeFail    = 2528;
    public const Int16 ID_C2GS_GmDataStat_GoldDayChange      = 2545;
    public const Int16 ID_GS2C_GmDataStat_GoldDayChangeOK    = 2546;
    public const Int16 ID_GS2C_GmDataStat_GoldDayChangeFail    = 2547;
    public const Int16 ID_C2GS_GmDataStat_TaskFinishInfo      = 2573;
    public const Int16 ID_GS2C_GmDataStat_TaskFinishInfoOK    = 2574;
    public const Int16 ID_GS2C_GmDataStat_TaskFinishInfoFail    = 2575;
    public const Int16 ID_C2LS_GoHome      = 1630;
    public const Int16 ID_LS2C_GoHomeFail    = 1631;
    public const Int16 ID_LS2C_GoHomeOK    = 1632;
    public const Int16 ID_C2LS_WalkDog      = 1633;
    public const Int16 ID_LS2C_WalkDogFail    = 1634;
    public const Int16 ID_LS2C_WalkDogOK    = 1635;
    public const Int16 ID_C2LS_GoPark      = 2030;
    public const Int16 ID_LS2C_GoParkFail    = 2031;
    public const Int16 ID_LS2C_GoParkOK    = 2032;
    /// <summary>
    /// EndVisitFriend (1711 to 1713) is numbered just before VisitFriend (1714).
    /// </summary>
    public const Int16 ID_C2LS_EndVisitFriend      = 1711;
    public const Int16 ID_LS2C_EndVisitFriendFail    = 1712;
    public const Int16 ID_LS2C_EndVisitFriendOK    = 1713;
    public const Int16 ID_C2LS_VisitFriend      = 1714;
    public const Int16 ID_LS2C_VisitFriendFail    = 1715;
    /// <summary>
    /// The OK reply is split into named parts with suffixes Send1, Send3 and SendOver, yet their
    /// values 1716, 1717, 1718 are consecutive; the skipped suffix number is not mirrored by a
    /// skipped value.
    /// </summary>
    public const Int16 ID_LS2C_VisitFriendOK_Send1   = 1716;
    public const Int16 ID_LS2C_VisitFriendOK_Send3   = 1717;
    public const Int16 ID_LS2C_VisitFriendOK_SendOver   = 1718;
    public const Int16 ID_C2LS_RequestSomeUserData      = 1226;
    public const Int16 ID_LS2C_RequestSomeUserDataFail    = 1227;
    /// <summary>
    /// Same suffixes as VisitFriend, but values 1228, 1229 and 1231, so here 1230 is left untaken
    /// while the suffixes still jump from 1 to 3.
    /// </summary>
    public const Int16 ID_LS2C_RequestSomeUserDataOK_Send1   = 1228;
    public const Int16 ID_LS2C_RequestSomeUserDataOK_Send3   = 1229;
    public const Int16 ID_LS2C_RequestSomeUserDataOK_SendOver   = 1231;
    /// <summary>
    /// HasUnreadMail (1581) is numbered one below the mail list request (1582). SendMail further on
    /// takes 1585, 1586 and 1590, with HasReceiveOneMail at 1591.
    /// </summary>
    public const Int16 ID_BS2C_HasUnreadMail     = 1581;
    public const Int16 ID_C2BS_GetMyMailList     = 1582;
    public const Int16 ID_BS2C_GetMyMailListOK   = 1583;
    public const Int16 ID_BS2C_GetMyMailListFail   = 1584;
    /// <summary>
    /// DelMail is request 1593, Fail 1594, OK 1596; ReadMail at 1597 is a C2 id with no replies.
    /// </summary>
    public const Int16 ID_C2BS_DelMail         = 1593;
    public const Int16 ID_BS2C_DelMailFail   = 1594;
    public const Int16 ID_BS2C_DelMailOK   = 1596;
    public const Int16 ID_C2BS_ReadMail      = 1597;
    public const Int16 ID_C2BS_SendMail      = 1585;
    public const Int16 ID_BS2C_SendMailFail    = 1586;
    public const Int16 ID_BS2C_SendMailOK    = 1590;
    public const Int16 ID_BS2C_HasReceiveOneMail    = 1591;
    /// <summary>
    /// RecvMailAttach (2112, 2113, 2118) and RecvMailAllAttach (2119, 2120, 2125) share the same
    /// request-to-OK gap of six.
    /// </summary>
    public const Int16 ID_C2BS_RecvMailAttach      = 2112;
    public const Int16 ID_BS2C_RecvMailAttachFail    = 2113;
    public const Int16 ID_BS2C_RecvMailAttachOK    = 2118;
    public const Int16 ID_C2BS_RecvMailAllAttach      = 2119;
    public const Int16 ID_BS2C_RecvMailAllAttachFail    = 2120;
    public const Int16 ID_BS2C_RecvMailAllAttachOK    = 2125;
    /// <summary>
    /// A single Result reply instead of a Fail and OK pair; OpenGoodsMall (1255, 1256) and
    /// OpenPatternMall (2637, 2638) follow the same request-and-Result shape.
    /// </summary>
    public const Int16 ID_C2LS_OpenDogMall      = 2635;
    public const Int16 ID_LS2C_OpenDogMallResult    = 2636;
    public const Int16 ID_C2LS_BuyDog      = 1246;
    public const Int16 ID_LS2C_BuyDogFail    = 1247;
    public const Int16 ID_LS2C_BuyDogOK    = 1248;
    public const Int16 ID_C2LS_OpenDogChest      = 1251;
    public const Int16 ID_LS2C_OpenDogChestFail    = 1252;
    public const Int16 ID_LS2C_OpenDogChestOK    = 1253;
    public const Int16 ID_C2LS_OpenGoodsMall      = 1255;
    public const Int16 ID_LS2C_OpenGoodsMallResult    = 1256;
    public const Int16 ID_C2LS_BuyGoods      = 1257;
    public const Int16 ID_LS2C_BuyGoodsFail    = 1258;
    public const Int16 ID_LS2C_BuyGoodsOK    = 1259;
    /// <summary>
    /// Request 2213, then Fail at 2216 and OK at 2217, three and four above it.
    /// </summary>
    public const Int16 ID_C2LS_BuyDogBones      = 2213;
    public const Int16 ID_LS2C_BuyDogBonesFail    = 2216;
    public const Int16 ID_LS2C_BuyDogBonesOK    = 2217;
    public const Int16 ID_C2LS_OpenChest      = 1260;
    public const Int16 ID_LS2C_OpenChestFail    = 1261;
    public const Int16 ID_LS2C_OpenChestOK    = 1262;
    public const Int16 ID_C2LS_OpenGoodsSet      = 2175;
    public const Int16 ID_LS2C_OpenGoodsSetFail    = 2176;
    public const Int16 ID_LS2C_OpenGoodsSetOK    = 2177;
    public const Int16 ID_C2LS_GoodsExchange      = 1960;
    public const Int16 ID_LS2C_GoodsExchangeFail    = 1961;
    public const Int16 ID_LS2C_GoodsExchangeOK    = 1962;
    public const Int16 ID_C2LS_DogExchange      = 2245;
    public const Int16 ID_LS2C_DogExchangeFail    = 2246;
    public const Int16 ID_LS2C_DogExchangeOK    = 2247;
    /// <summary>
    /// This group lists and numbers OK (1705) before Fail (1706), unlike most groups declared
    /// around it.
    /// </summary>
    public const Int16 ID_C2LS_GetGoodsExpiredLogList      = 1704;
    public const Int16 ID_LS2C_GetGoodsExpiredLogListOK    = 1705;
    public const Int16 ID_LS2C_GetGoodsExpiredLogListFail    = 1706;
    /// <summary>
    /// RecoveryGoods is declared before RenewGoods although its numbers (1755 to 1757) follow
    /// RenewGoods (1752 to 1754).
    /// </summary>
    public const Int16 ID_C2LS_RecoveryGoods      = 1755;
    public const Int16 ID_LS2C_RecoveryGoodsFail    = 1756;
    public const Int16 ID_LS2C_RecoveryGoodsOK    = 1757;
    public const Int16 ID_C2LS_RenewGoods      = 1752;
    public const Int16 ID_LS2C_RenewGoodsFail    = 1753;
    public const Int16 ID_LS2C_RenewGoodsOK    = 1754;
    /// <summary>
    /// The four renew groups are contiguous triples covering 2251 to 2262 without gaps.
    /// </summary>
    public const Int16 ID_C2LS_RenewEquipForDog      = 2251;
    public const Int16 ID_LS2C_RenewEquipForDogFail    = 2252;
    public const Int16 ID_LS2C_RenewEquipForDogOK    = 2253;
    public const Int16 ID_C2LS_RenewAllEquipForDog      = 2254;
    public const Int16 ID_LS2C_RenewAllEquipForDogFail    = 2255;
    public const Int16 ID_LS2C_RenewAllEquipForDogOK    = 2256;
    public const Int16 ID_C2LS_RenewFurnitureForRoom      = 2257;
    public const Int16 ID_LS2C_RenewFurnitureForRoomFail    = 2258;
    public const Int16 ID_LS2C_RenewFurnitureForRoomOK    = 2259;
    public const Int16 ID_C2LS_RenewAllFurnitureForRoom      = 2260;
    public const Int16 ID_LS2C_RenewAllFurnitureForRoomFail    = 2261;
    public const Int16 ID_LS2C_RenewAllFurnitureForRoomOK    = 2262;
    public const Int16 ID_C2LS_ExchangeActiveCard      = 1831;
    public const Int16 ID_LS2C_ExchangeActiveCardFail    = 1832;
    public const Int16 ID_LS2C_ExchangeActiveCardOK    = 1833;
    public const Int16 ID_C2LS_BuyCashOnApple      = 1903;
    public const Int16 ID_LS2C_BuyCashOnAppleFail    = 1904;
    public const Int16 ID_LS2C_BuyCashOnAppleOK    = 1908;
    public const Int16 ID_C2LS_UnlockGoods      = 2226;
    public const Int16 ID_LS2C_UnlockGoodsFail    = 2227;
    public const Int16 ID_LS2C_UnlockGoodsOK    = 2228;
    public const Int16 ID_C2LS_UnlockDogs      = 2229;
    public const Int16 ID_LS2C_UnlockDogsFail    = 2230;
    public const Int16 ID_LS2C_UnlockDogsOK    = 2231;
    public const Int16 ID_C2LS_OpenPatternMall      = 2637;
    public const Int16 ID_LS2C_OpenPatternMallResult    = 2638;
    public const Int16 ID_C2LS_UnlockPatterns      = 2594;
    public const Int16 ID_LS2C_UnlockPatternsFail    = 2595;
    public const Int16 ID_LS2C_UnlockPatternsOK    = 2596;
    public const Int16 ID_C2LS_OpenDogShowNum      = 2239;
    public const Int16 ID_LS2C_OpenDogShowNumFail    = 2240;
    public const Int16 ID_LS2C_OpenDogShowNumOK    = 2241;
    public const Int16 ID_C2LS_ActiveMember      = 2510;
    public const Int16 ID_LS2C_ActiveMemberFail    = 2511;
    public const Int16 ID_LS2C_ActiveMemberOK    = 2512;
    public const Int16 ID_C2LS_UseVrcamera      = 2536;
    public const Int16 ID_LS2C_UseVrcameraFail    = 2537;
    public const Int16 ID_LS2C_UseVrcameraOK    = 2538;
    public const Int16 ID_C2LS_UseARCard      = 2597;
    public const Int16 ID_LS2C_UseARCardFail    = 2598;
    public const Int16 ID_LS2C_UseARCardOK    = 2599;
    public const Int16 ID_C2LS_CashBuyGold      = 2570;
    public const Int16 ID_LS2C_CashBuyGoldFail    = 2571;
    public const Int16 ID_LS2C_CashBuyGoldOK    = 2572;
    public const Int16 ID_C2LS_GetLuckyDrawItemList      = 2678;
    public const Int16 ID_LS2C_GetLuckyDrawItemListResult    = 2679;
    /// <summary>
    /// Request 2589 and Fail 2590, but OK at 2600; between them UnlockPatterns takes 2594 to 2596
    /// and UseARCard takes 2597 to 2599.
    /// </summary>
    public const Int16 ID_C2LS_DogMakeProposal      = 2589;
    public const Int16 ID_LS2C_DogMakeProposalFail    = 2590;
    public const Int16 ID_LS2C_DogMakeProposalOK    = 2600;
    public const Int16 ID_C2LS_AuditMakeProposal      = 2601;
    public const Int16 ID_LS2C_AuditMakeProposalFail    = 2602;
    public const Int16 ID_LS2C_AuditMakeProposalOK    = 2603;
    public const Int16 ID_LS2C_NotifyDogMarried      = 2611;
    public const Int16 ID_C2LS_GetMateInfo      = 2680;
    public const Int16 ID_LS2C_GetMateInfoFail    = 2681;
    public const Int16 ID_LS2C_GetMateInfoOK    = 2682;
    /// <summary>
    /// NotifyDogBreakMarriage (2621) is declared between this group's Fail (2617) and OK (2622),
    /// numbered one below the OK. DogCopulation repeats that layout: 2623, 2624, the Notify id at
    /// 2628, OK at 2629.
    /// </summary>
    public const Int16 ID_C2LS_DogBreakMarriage      = 2616;
    public const Int16 ID_LS2C_DogBreakMarriageFail    = 2617;
    public const Int16 ID_LS2C_NotifyDogBreakMarriage      = 2621;
    public const Int16 ID_LS2C_DogBreakMarriageOK    = 2622;
    public const Int16 ID_C2LS_DogCopulation      = 2623;
    public const Int16 ID_LS2C_DogCopulationFail    = 2624;
    public const Int16 ID_LS2C_NotifyDogCopulation      = 2628;
    public const Int16 ID_LS2C_DogCopulationOK    = 2629;
    public const Int16 ID_LS2C_NotifyDogAbortion      = 2630;
    public const Int16 ID_LS2C_NotifyDogChildBirth      = 2634;
    /// <summary>
    /// Groups with the MS tag start with a 2C-only id at 2640, followed by GetBabyDog with a single
    /// Result reply (2641, 2642).
    /// </summary>
    public const Int16 ID_MS2C_NotifyBabyDogMiss      = 2640;
    public const Int16 ID_C2MS_GetBabyDog      = 2641;
    public const Int16 ID_MS2C_GetBabyDogResult    = 2642;
    /// <summary>
    /// TakeInBabyDog (2643, 2644, 2648) and ExchangeBabyDog (2649, 2650, 2654) both have OK five
    /// above the request.
    /// </summary>
    public const Int16 ID_C2MS_TakeInBabyDog      = 2643;
    public const Int16 ID_MS2C_TakeInBabyDogFail    = 2644;
    public const Int16 ID_MS2C_TakeInBabyDogOK    = 2648;
    public const Int16 ID_C2MS_ExchangeBabyDog      = 2649;
    public const Int16 ID_MS2C_ExchangeBabyDogFail    = 2650;
    public const Int16 ID_MS2C_ExchangeBabyDogOK    = 2654;
    /// <summary>
    /// HasUnreadMessage (1515) is numbered one below the message list request (1516); SendMessage
    /// takes 1519, 1520 and 1524 with HasReceiveOneMessage at 1525.
    /// </summary>
    public const Int16 ID_BS2C_HasUnreadMessage   = 1515;
    public const Int16 ID_C2BS_GetMyMessageList   = 1516;
    public const Int16 ID_BS2C_GetMyMessageListOK   = 1517;
    public const Int16 ID_BS2C_GetMyMessageListFail   = 1518;
    public const Int16 ID_C2BS_SendMessage      = 1519;
    public const Int16 ID_BS2C_SendMessageFail    = 1520;
    public const Int16 ID_BS2C_SendMessageOK   = 1524;
    public const Int16 ID_BS2C_HasReceiveOneMessage   = 1525;
    public const Int16 ID_C2BS_DelMessage    = 1527;
    public const Int16 ID_BS2C_DelMessageFail   = 1528;
    public const Int16 ID_BS2C_DelMessageOK   = 1530;
    public const Int16 ID_C2BS_ReadMessage      = 1531;
    /// <summary>
    /// Request 1031, Fail 1032, OK 1036; the UploadPhoto group with the US tag continues at 1037.
    /// </summary>
    public const Int16 ID_C2LS_ApplyUploadPhoto      = 1031;
    public const Int16 ID_LS2C_ApplyUploadPhotoFail   = 1032;
    public const Int16 ID_LS2C_ApplyUploadPhotoOK   = 1036;
    public const Int16 ID_C2US_UploadPhoto      = 1037;
    public const Int16 ID_US2C_UploadPhotoOK    = 1038;
    public const Int16 ID_US2C_UploadPhotoFail    = 1039;
    /// <summary>
    /// Fail is declared before OK but numbered after it: OK 1351, Fail 1352.
    /// </summary>
    public const Int16 ID_C2US_DownloadPhoto      = 1350;
    public const Int16 ID_US2C_DownloadPhotoFail    = 1352;
    public const Int16 ID_US2C_DownloadPhotoOK      = 1351;
    public const Int16 ID_C2US_GenWebUploadPhotoVerifyCode      = 2514;
    public const Int16 ID_US2C_GenWebUploadPhotoVerifyCodeResult    = 2515;
    public const Int16 ID_C2LS_WebUploadPhoto      = 2529;
    public const Int16 ID_LS2C_WebUploadPhotoFail    = 2530;
    public const Int16 ID_LS2C_WebUploadPhotoOK    = 2531;
    /// <summary>
    /// AskPremier takes 2002, 2003 and 2007, and two FS2C ids sit between them at 2005 and 2006.
    /// PremierOver's request, Fail and OK carry C2FS, FS2C and LS2C prefixes respectively, so
    /// grouping by prefix would split one stem across tags.
    /// </summary>
    public const Int16 ID_C2LS_AskPremier      = 2002;
    public const Int16 ID_LS2C_AskPremierFail    = 2003;
    public const Int16 ID_LS2C_AskPremierOK    = 2007;
    public const Int16 ID_FS2C_PremierStartNextRoundFail    = 2005;
    public const Int16 ID_FS2C_PremierStartNextRoundOK    = 2006;
    public const Int16 ID_C2FS_PremierOver      = 2263;
    public const Int16 ID_FS2C_PremierOverFail   = 2264;
    public const Int16 ID_LS2C_PremierOverOK   = 2265;
    /// <summary>
    /// The rank groups with the RS tag are consecutive triples in request, OK, Fail order, such as
    /// 1541 to 1543 and 2463 to 2465.
    /// </summary>
    public const Int16 ID_C2RS_GetGameRank      = 1541;
    public const Int16 ID_RS2C_GetGameRankOK    = 1542;
    public const Int16 ID_RS2C_GetGameRankFail    = 1543;
    public const Int16 ID_C2RS_GetMyGameRankNo      = 2463;
    public const Int16 ID_RS2C_GetMyGameRankNoOK    = 2464;
    public const Int16 ID_RS2C_GetMyGameRankNoFail    = 2465;
    public const Int16 ID_C2RS_GetUserRank      = 1881;
    public const Int16 ID_RS2C_GetUserRankOK    = 1882;
    public const Int16 ID_RS2C_GetUserRankFail    = 1883;
    public const Int16 ID_C2RS_GetMyUserRankNo      = 2024;
    public const Int16 ID_RS2C_GetMyUserRankNoOK    = 2025;
    public const Int16 ID_RS2C_GetMyUserRankNoFail    = 2026;
    public const Int16 ID_C2RS_GetStreetFightRank      = 2470;
    public const Int16 ID_RS2C_GetStreetFightRankOK    = 2471;
    public const Int16 ID_RS2C_GetStreetFightRankFail    = 2472;
    public const Int16 ID_C2RS_GetMyStreetFightRankNo      = 2473;
    public const Int16 ID_RS2C_GetMyStreetFightRankNoOK    = 2474;
    public const Int16 ID_RS2C_GetMyStreetFightRankNoFail    = 2475;
    /// <summary>
    /// Request 1548, OK 1552, Fail 1553. The two online list requests just below have an OK
    /// constant and no Fail.
    /// </summary>
    public const Int16 ID_C2RS_SearchPlayer      = 1548;
    public const Int16 ID_RS2C_SearchPlayerOK    = 1552;
    public const Int16 ID_RS2C_SearchPlayerFail    = 1553;
    public const Int16 ID_C2RS_GetOnlinePlayerList      = 1554;
    public const Int16 ID_RS2C_GetOnlinePlayerListOK    = 1555;
    public const Int16 ID_C2RS_GetOnlineNonfriendsList      = 2207;
    public const Int16 ID_RS2C_GetOnlineNonfriendsListOK    = 2208;
    /// <summary>
    /// Request 1556, Fail 1557, OK 1561, an OK five above the request.
    /// </summary>
    public const Int16 ID_C2RS_LbsSearch      = 1556;
    public const Int16 ID_RS2C_LbsSearchFail   = 1557;
    public const Int16 ID_RS2C_LbsSearchOK   = 1561;
    /// <summary>
    /// 1004 to 1007 are the smallest values in the class; CommunitToServer and CommunitToClient,
    /// then ActivePingCnt and ActivePingCntTimeOut, run in that order.
    /// </summary>
    public const Int16 ID_C2PS_CommunitToServer     = 1004;
    public const Int16 ID_PS2C_CommunitToClient   = 1005;
    public const Int16 ID_C2PS_ActivePingCnt   = 1006;
    public const Int16 ID_PS2C_ActivePingCntTimeOut = 1007;
    /// <summary>
    /// The 2C id SendReconnXcode (1950) is numbered one below the ReconnUseXcode request (1951),
    /// whose OK and Fail follow at 1954 and 1955.
    /// </summary>
    public const Int16 ID_PS2C_SendReconnXcode      = 1950;
    public const Int16 ID_C2PS_ReconnUseXcode      = 1951;
    public const Int16 ID_PS2C_ReconnUseXcodeOK    = 1954;
    public const Int16 ID_PS2C_ReconnUseXcodeFail    = 1955;
    /// <summary>
    /// PAS is a three-letter tag; AllocEntryPS has a single Result reply, and NotifyGameZoneInfo
    /// (2503) is a 2C-only id under the same tag.
    /// </summary>
    public const Int16 ID_C2PAS_AllocEntryPS      = 1603;
    public const Int16 ID_PAS2C_AllocEntryPSResult    = 1604;
    public const Int16 ID_PAS2C_NotifyGameZoneInfo      = 2503;
    public const Int16 ID_C2MS_GetStreetLodgerList      = 1638;
    public const Int16 ID_MS2C_GetStreetLodgerListFail   = 1639;
    public const Int16 ID_MS2C_GetStreetLodgerListOK    = 1640;
    public const Int16 ID_C2MS_GetSomeStreetDog      = 1665;
    public const Int16 ID_MS2C_GetSomeStreetDogResult    = 1666;
    /// <summary>
    /// The three street groups fill 1885 to 1893 as contiguous request, Fail, OK triples.
    /// </summary>
    public const Int16 ID_C2LS_RefreshStreetEvent      = 1885;
    public const Int16 ID_LS2C_RefreshStreetEventFail   = 1886;
    public const Int16 ID_LS2C_RefreshStreetEventOK   = 1887;
    public const Int16 ID_C2LS_TriggerStreetEvent      = 1888;
    public const Int16 ID_LS2C_TriggerStreetEventFail   = 1889;
    public const Int16 ID_LS2C_TriggerStreetEventOK   = 1890;
    public const Int16 ID_C2LS_AwardForDogInteractOnStreet      = 1891;
    public const Int16 ID_LS2C_AwardForDogInteractOnStreetFail   = 1892;
    public const Int16 ID_LS2C_AwardForDogInteractOnStreetOK   = 1893;
    public const Int16 ID_C2MS_GetLbsAddrExploredNumList      = 2328;
    public const Int16 ID_MS2C_GetLbsAddrExploredNumListFail    = 2329;
    public const Int16 ID_MS2C_GetLbsAddrExploredNumListOK   = 2330;
    public const Int16 ID_C2MS_GetLbsAddrExploreList      = 2126;
    public const Int16 ID_MS2C_GetLbsAddrExploreListFail   = 2127;
    public const Int16 ID_MS2C_GetLbsAddrExploreListOK   = 2128;
    public const Int16 ID_C2MS_GetMyLbsAddrExploreList      = 2129;
    public const Int16 ID_MS2C_GetMyLbsAddrExploreListFail   = 2130;
    public const Int16 ID_MS2C_GetMyLbsAddrExploreListOK   = 2131;
    public const Int16 ID_C2MS_GetLbsAddrLordInfo      = 2138;
    public const Int16 ID_MS2C_GetLbsAddrLordInfoFail   = 2139;
    public const Int16 ID_MS2C_GetLbsAddrLordInfoOK   = 2143;
    /// <summary>
    /// This group uses the LS tag although the surrounding LbsAddr groups use MS; its values 2167
    /// to 2169 fall between those groups' numbers.
    /// </summary>
    public const Int16 ID_C2LS_GetLeftLbsAddrExploreTimes      = 2167;
    public const Int16 ID_LS2C_GetLeftLbsAddrExploreTimesFail   = 2168;
    public const Int16 ID_LS2C_GetLeftLbsAddrExploreTimesOK   = 2169;
    public const Int16 ID_C2MS_LbsAddrExplore      = 2144;
    public const Int16 ID_MS2C_LbsAddrExploreFail   = 2145;
    public const Int16 ID_MS2C_LbsAddrExploreOK   = 2149;
    /// <summary>
    /// Request 2458, Fail 2459, OK 2460, plus StreetFightOverOK at 2462, an OK-named id with no
    /// request sharing its stem.
    /// </summary>
    public const Int16 ID_C2LS_AskStreetFight      = 2458;
    public const Int16 ID_LS2C_AskStreetFightFail   = 2459;
    public const Int16 ID_LS2C_AskStreetFightOK   = 2460;
    public const Int16 ID_LS2C_StreetFightOverOK   = 2462;
    public const Int16 ID_C2LS_LuckyDraw      = 2477;
    public const Int16 ID_LS2C_LuckyDrawFail   = 2478;
    public const Int16 ID_LS2C_LuckyDrawOK   = 2479;
    /// <summary>
    /// Two 2C-only ids, 2159 and 2225, declared beside the task groups but far apart in number.
    /// </summary>
    public const Int16 ID_LS2C_HasOneTaskFinished      = 2159;
    public const Int16 ID_LS2C_HasOneTaskAppear      = 2225;
    public const Int16 ID_C2LS_GetTaskList      = 2160;
    public const Int16 ID_LS2C_GetTaskListFail    = 2161;
    public const Int16 ID_LS2C_GetTaskListOK    = 2162;
    public const Int16 ID_C2LS_DirectFinishTask      = 2163;
    public const Int16 ID_LS2C_DirectFinishTaskFail    = 2164;
    public const Int16 ID_LS2C_DirectFinishTaskOK   = 2165;
    public const Int16 ID_C2LS_TakeTaskAward      = 2248;
    public const Int16 ID_LS2C_TakeTaskAwardFail    = 2249;
    public const Int16 ID_LS2C_TakeTaskAwardOK    = 2250;
    public const Int16 ID_C2LS_GetGameScore      = 2218;
    public const Int16 ID_LS2C_GetGameScoreFail    = 2219;
    public const Int16 ID_LS2C_GetGameScoreOK    = 2220;
    /// <summary>
    /// The game groups run as contiguous triples from 2448 to 2456 (JumpRope, ThrowCookie,
    /// HeadBall); GuessCookie and PushBall continue the same pattern at 2655 to 2660.
    /// </summary>
    public const Int16 ID_C2LS_PlayJumpRopeGame      = 2448;
    public const Int16 ID_LS2C_PlayJumpRopeGameFail    = 2449;
    public const Int16 ID_LS2C_PlayJumpRopeGameOK    = 2450;
    public const Int16 ID_C2LS_PlayThrowCookieGame      = 2451;
    public const Int16 ID_LS2C_PlayThrowCookieGameFail    = 2452;
    public const Int16 ID_LS2C_PlayThrowCookieGameOK    = 2453;
    public const Int16 ID_C2LS_PlayHeadBallGame      = 2454;
    public const Int16 ID_LS2C_PlayHeadBallGameFail    = 2455;
    public const Int16 ID_LS2C_PlayHeadBallGameOK    = 2456;
    public const Int16 ID_C2LS_PlayGuessCookieGame   = 2655;
    public const Int16 ID_LS2C_PlayGuessCookieGameFail    = 2656;
    public const Int16 ID_LS2C_PlayGuessCookieGameOK    = 2657;
    public const Int16 ID_C2LS_PlayPushBallGame      = 2658;
    public const Int16 ID_LS2C_PlayPushBallGameFail    = 2659;
    public const Int16 ID_LS2C_PlayPushBallGameOK       = 2660;

    /// <summary>
    /// These names end in 2C as well as starting with LS2C and have no C2 request; their values are
    /// scattered, from 1189 up to 2554.
    /// </summary>
    public const Int16 ID_LS2C_UpdateUserInfo2C            = 1189;
    public const Int16 ID_LS2C_UpdateUserCash2C             = 1249;
    public const Int16 ID_LS2C_UpdateUserRole2C            = 1190;
    public const Int16 ID_LS2C_UpdateUserMoney2C           = 1254;
    public const Int16 ID_LS2C_UpdateUserDog2C             = 1191;
    public const Int16 ID_LS2C_UpdateUserDog4RoleLevelUp2C     = 2318;
    public const Int16 ID_LS2C_UpdateUserDogEquip2C         = 1192;
    public const Int16 ID_LS2C_UpdateUserDogPattern2C     = 2554;
    public const Int16 ID_LS2C_UpdateUserDogMotion2C       = 2001;
    public const Int16 ID_LS2C_UpdateUserGoods2C           = 1193;
    public const Int16 ID_LS2C_ReceiveUserGoods2C          = 1194;
    public const Int16 ID_LS2C_ConsumeUserGoods2C            = 1195;
    public const Int16 ID_LS2C_UpdateUserRoom2C         = 1196;
    public const Int16 ID_LS2C_UpdateUserRoomSet2C          = 1197;
    public const Int16 ID_LS2C_UpdateUserGather2C          = 2182;
    /// <summary>
    /// Account groups with the AS tag put OK five above the request (1172 to 1177, 2583 to 2588,
    /// 2669 to 2674), with Fail one above it.
    /// </summary>
    public const Int16 ID_C2AS_UserRegAccount      = 1172;
    public const Int16 ID_AS2C_UserRegAccountFail   = 1173;
    public const Int16 ID_AS2C_UserRegAccountOK    = 1177;
    public const Int16 ID_C2AS_UserChangePass      = 2583;
    public const Int16 ID_AS2C_UserChangePassFail   = 2584;
    public const Int16 ID_AS2C_UserChangePassOK    = 2588;
    public const Int16 ID_C2AS_UserLogin      = 1107;
    public const Int16 ID_AS2C_UserLoginFail   = 1108;
    public const Int16 ID_AS2C_UserLoginOK    = 1112;
    public const Int16 ID_C2AS_UserLoginWithMacCode      = 2669;
    public const Int16 ID_AS2C_UserLoginWithMacCodeFail   = 2670;
    public const Int16 ID_AS2C_UserLoginWithMacCodeOK    = 2674;
    /// <summary>
    /// The entering-game replies carry the LS tag among AS entries. The OK is split into parts
    /// whose values do not follow their suffixes: Send1 1151, Send2 1152, Send5 2189, Send6 1153,
    /// Send7 1185, SendOver 1155, and no Send3 or Send4 appears.
    /// </summary>
    public const Int16 ID_LS2C_UserEnterGameFail   = 1115;
    public const Int16 ID_AS2C_UserNeedCreateRole    = 1145;
    public const Int16 ID_LS2C_UserEnterGameOK_Send1   = 1151;
    public const Int16 ID_LS2C_UserEnterGameOK_Send2   = 1152;
    public const Int16 ID_LS2C_UserEnterGameOK_Send5   = 2189;
    public const Int16 ID_LS2C_UserEnterGameOK_Send6   = 1153;
    public const Int16 ID_LS2C_UserEnterGameOK_Send7   = 1185;
    public const Int16 ID_LS2C_UserEnterGameOK_SendOver   = 1155;
    public const Int16 ID_S2C_WillDisconnect     = 1790;
    /// <summary>
    /// A C2 id with no Fail or OK constant sharing its stem.
    /// </summary>
    public const Int16 ID_C2AS_UserLogout      = 1127;
    public const Int16 ID_C2LS_UserCreateRole      = 1156;
    public const Int16 ID_LS2C_UserCreateRoleFail   = 1157;
    /// <summary>
    /// Role-creation parts use only suffixes Send1, Send2, Send6 and SendOver, on consecutive
    /// values 1168 to 1171.
    /// </summary>
    public const Int16 ID_LS2C_UserCreateRoleOK_Send1   = 1168;
    public const Int16 ID_LS2C_UserCreateRoleOK_Send2   = 1169;
    public const Int16 ID_LS2C_UserCreateRoleOK_Send6   = 1170;
    public const Int16 ID_LS2C_UserCreateRoleOK_SendOver   = 1171;
    /// <summary>
    /// 2C-only expiry ids; values range widely, from 1180 for DogEquipExpired to 2566 for
    /// DogPatternExpired.
    /// </summary>
    public const Int16 ID_LS2C_UserHasExpiredGoods   = 1296;
    public const Int16 ID_LS2C_UserGoodsExpired   = 1297;
    public const Int16 ID_LS2C_DogEquipExpired        = 1180;
    public const Int16 ID_LS2C_DogPatternExpired = 2566;
    public const Int16 ID_LS2C_HouseExpired      = 1700;
    public const Int16 ID_LS2C_RoomSetExpired        = 1181;
    public const Int16 ID_LS2C_AddBuffExpired        = 1188;
    public const Int16 ID_LS2C_UserRoleLevelUp        = 1316;
    public const Int16 ID_LS2C_UserDogLevelUp        = 1341;
    public const Int16 ID_LS2C_HasContinousLoginAward        = 1842;
    public const Int16 ID_LS2C_VipChanged        = 2502;
    /// <summary>
    /// Fail (2099) is declared first but is the largest value in the group. The OK parts take 2094,
    /// 2095, 2191, 2096, 2097 and 2098 for Send1, Send2, Send5, Send6, Send7 and SendOver, and 2093
    /// is taken by no constant here.
    /// </summary>
    public const Int16 ID_C2LS_Reload4ReconnUseXcode     = 2092;
    public const Int16 ID_LS2C_Reload4ReconnUseXcodeFail   = 2099;
    public const Int16 ID_LS2C_Reload4ReconnUseXcodeOK_Send1 = 2094;
    public const Int16 ID_LS2C_Reload4ReconnUseXcodeOK_Send2 = 2095;
    public const Int16 ID_LS2C_Reload4ReconnUseXcodeOK_Send5 = 2191;
    public const Int16 ID_LS2C_Reload4ReconnUseXcodeOK_Send6 = 2096;
    public const Int16 ID_LS2C_Reload4ReconnUseXcodeOK_Send7 = 2097;
    public const Int16 ID_LS2C_Reload4ReconnUseXcodeOK_SendOver = 2098;
    /// <summary>
    /// Request 1673, OK 1674, Fail 1675, then the 2C-only HasAddOneVisitedLog at 1678, three above
    /// the Fail.
    /// </summary>
    public const Int16 ID_C2BS_GetMyVisitedLogList      = 1673;
    public const Int16 ID_BS2C_GetMyVisitedLogListOK      = 1674;
    public const Int16 ID_BS2C_GetMyVisitedLogListFail      = 1675;
    public const Int16 ID_BS2C_HasAddOneVisitedLog      = 1678;
  }
}
