/*
 * Converts the protocol's record types to and from the VirtualWorld stream classes, with one
 * static Write/Read pair for each record. Each Write pushes the record's fields into an InStream
 * in a fixed order, using typed calls such as WriteInt, WriteString, WriteByte, WriteShort,
 * WriteLong and WriteDouble. The matching Read pulls the same values back from an OutStream, in
 * the same order, into a newly constructed instance. Enum fields and nested collections go through
 * companion helpers such as EnumGoodsClass_Write or PtCntUserRoomSetList_Read, so the role record
 * recurses through goods, dogs, rooms, buffs and gathers. No shown call writes a field name, so
 * each pair's order and value types are the whole contract between writer and reader.
 */
namespace protocol
{
	public partial class METHODS
	{

		/// <summary>
		/// The sequence is int, string, int, string, string, enum helper, int, byte.
		/// PtCntUserGoodsInfo_Read consumes exactly this sequence, so adding, removing or
		/// reordering a field here without the same change there shifts every later value on the
		/// reading side.
		/// </summary>
		public static void PtCntUserGoodsInfo_Write(VirtualWorld.InStream ins, PtCntUserGoodsInfo v)
		{
			ins.WriteInt(v.GoodsID);
			ins.WriteString(v.UniqueID);
			ins.WriteInt(v.Num);
			ins.WriteString(v.ExpireTime);
			ins.WriteString(v.C_GoodsName);
			EnumGoodsClass_Write(ins, v.C_GoodsClass);
			ins.WriteInt(v.C_SortOrder);
			ins.WriteByte(v.C_HasExpired);
		}

		/// <summary>
		/// The instance is allocated before any read so the out parameter is assigned. Each value
		/// is then stored in the order it was written, and the enum helper fills C_GoodsClass
		/// directly through out, which the language allows only because that member is a field, not
		/// a property.
		/// </summary>
		public static void PtCntUserGoodsInfo_Read(VirtualWorld.OutStream os, out PtCntUserGoodsInfo v)
		{
			v = new PtCntUserGoodsInfo();
			v.GoodsID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.Num = os.ReadInt();
			v.ExpireTime = os.ReadString();
			v.C_GoodsName = os.ReadString();
			EnumGoodsClass_Read(os, out v.C_GoodsClass);
			v.C_SortOrder = os.ReadInt();
			v.C_HasExpired = os.ReadByte();
		}


		/// <summary>
		/// Furniture placement order is easy to mistake. The name string comes before both enum
		/// helpers, and UniqueID and ExpireTime follow the enums rather than sitting next to
		/// FurnitureID. The position is three ints followed by a single byte for PosForward.
		/// </summary>
		public static void PtCntUserRoomSetInfo_Write(VirtualWorld.InStream ins, PtCntUserRoomSetInfo v)
		{
			ins.WriteInt(v.FurnitureID);
			ins.WriteString(v.C_FurnitureName);
			EnumGoodsClass_Write(ins, v.C_GoodsClass);
			EnumFurnitureType_Write(ins, v.C_FurnitureType);
			ins.WriteString(v.UniqueID);
			ins.WriteString(v.ExpireTime);
			ins.WriteInt(v.PosX);
			ins.WriteInt(v.PosY);
			ins.WriteInt(v.PosZ);
			ins.WriteByte(v.PosForward);
			ins.WriteString(v.Data1);
			ins.WriteString(v.C_NextFurnitureDropTime);
			ins.WriteByte(v.C_HasBeenStolen);
		}

		/// <summary>
		/// Mirrors the writer step for step, including the two enum helpers between C_FurnitureName
		/// and UniqueID and the byte-sized PosForward after PosZ.
		/// </summary>
		public static void PtCntUserRoomSetInfo_Read(VirtualWorld.OutStream os, out PtCntUserRoomSetInfo v)
		{
			v = new PtCntUserRoomSetInfo();
			v.FurnitureID = os.ReadInt();
			v.C_FurnitureName = os.ReadString();
			EnumGoodsClass_Read(os, out v.C_GoodsClass);
			EnumFurnitureType_Read(os, out v.C_FurnitureType);
			v.UniqueID = os.ReadString();
			v.ExpireTime = os.ReadString();
			v.PosX = os.ReadInt();
			v.PosY = os.ReadInt();
			v.PosZ = os.ReadInt();
			v.PosForward = os.ReadByte();
			v.Data1 = os.ReadString();
			v.C_NextFurnitureDropTime = os.ReadString();
			v.C_HasBeenStolen = os.ReadByte();
		}


		/// <summary>
		/// The scalar header goes out first (short, string, short, byte, byte, int, int), and the
		/// furniture list comes last. A reader must therefore consume all seven header values
		/// before it can reach any placed item.
		/// </summary>
		public static void PtCntUserRoomInfo_Write(VirtualWorld.InStream ins, PtCntUserRoomInfo v)
		{
			// RoomID and RoomTheme are written as shorts and read back with ReadShort. Changing
			// either side alone to an int call would misalign everything after it.
			ins.WriteShort(v.RoomID);
			ins.WriteString(v.RoomName);
			ins.WriteShort(v.RoomTheme);
			// BaseComfort and C_Comfort are bytes, while BaseWorth and C_RoomWorth, which follow,
			// are ints. The width of each value is fixed by the call used, not by its neighbours.
			ins.WriteByte(v.BaseComfort);
			ins.WriteByte(v.C_Comfort);
			ins.WriteInt(v.BaseWorth);
			ins.WriteInt(v.C_RoomWorth);
			PtCntUserRoomSetList_Write(ins, v.RoomSet);
		}

		public static void PtCntUserRoomInfo_Read(VirtualWorld.OutStream os, out PtCntUserRoomInfo v)
		{
			v = new PtCntUserRoomInfo();
			v.RoomID = os.ReadShort();
			v.RoomName = os.ReadString();
			v.RoomTheme = os.ReadShort();
			v.BaseComfort = os.ReadByte();
			v.C_Comfort = os.ReadByte();
			v.BaseWorth = os.ReadInt();
			v.C_RoomWorth = os.ReadInt();
			// The furniture list is read last through its own helper, into the RoomSet field by
			// out, matching the writer's final call.
			PtCntUserRoomSetList_Read(os, out v.RoomSet);
		}


		/// <summary>
		/// For example, a buff with AddBuffType 3, TargetDogID 12 and ExpireTime "t" goes out as
		/// WriteInt(3), WriteInt(12), WriteString("t"). The reader below rebuilds the same three
		/// values in that order.
		/// </summary>
		public static void PtCntUserAddBuffInfo_Write(VirtualWorld.InStream ins, PtCntUserAddBuffInfo v)
		{
			ins.WriteInt(v.AddBuffType);
			ins.WriteInt(v.TargetDogID);
			ins.WriteString(v.ExpireTime);
		}

		public static void PtCntUserAddBuffInfo_Read(VirtualWorld.OutStream os, out PtCntUserAddBuffInfo v)
		{
			v = new PtCntUserAddBuffInfo();
			v.AddBuffType = os.ReadInt();
			v.TargetDogID = os.ReadInt();
			v.ExpireTime = os.ReadString();
		}


		/// <summary>
		/// CondID is a single byte and the record ends with the C_IsReach byte. The two strings in
		/// between keep DataWhenCreate ahead of C_DataCurrent on both sides.
		/// </summary>
		public static void PtCntUserTaskCondInfo_Write(VirtualWorld.InStream ins, PtCntUserTaskCondInfo v)
		{
			ins.WriteByte(v.CondID);
			ins.WriteString(v.DataWhenCreate);
			ins.WriteString(v.C_DataCurrent);
			ins.WriteByte(v.C_IsReach);
		}

		public static void PtCntUserTaskCondInfo_Read(VirtualWorld.OutStream os, out PtCntUserTaskCondInfo v)
		{
			v = new PtCntUserTaskCondInfo();
			v.CondID = os.ReadByte();
			v.DataWhenCreate = os.ReadString();
			v.C_DataCurrent = os.ReadString();
			v.C_IsReach = os.ReadByte();
		}


		/// <summary>
		/// The condition list is written after TaskID and State, so condition records nest inside
		/// the task record. A task's bytes end only where its list helper stops writing.
		/// </summary>
		public static void PtCntUserTaskInfo_Write(VirtualWorld.InStream ins, PtCntUserTaskInfo v)
		{
			ins.WriteInt(v.TaskID);
			ins.WriteByte(v.State);
			PtCntUserTaskCondList_Write(ins, v.CondList);
		}

		/// <summary>
		/// Reads TaskID as an int and State as a byte, then hands the stream to the condition list
		/// reader, which fills CondList through out.
		/// </summary>
		public static void PtCntUserTaskInfo_Read(VirtualWorld.OutStream os, out PtCntUserTaskInfo v)
		{
			v = new PtCntUserTaskInfo();
			v.TaskID = os.ReadInt();
			v.State = os.ReadByte();
			PtCntUserTaskCondList_Read(os, out v.CondList);
		}


		/// <summary>
		/// The order is int, int, string, int, string: two counters come before the first time
		/// string, then the home-take counter and its time string follow.
		/// </summary>
		public static void PtCntUserGatherInfo_Write(VirtualWorld.InStream ins, PtCntUserGatherInfo v)
		{
			ins.WriteInt(v.GatherItemID);
			ins.WriteInt(v.GatherNum);
			ins.WriteString(v.LastGatherTime);
			ins.WriteInt(v.HomeTakeNum);
			ins.WriteString(v.LastHomeTakeTime);
		}

		public static void PtCntUserGatherInfo_Read(VirtualWorld.OutStream os, out PtCntUserGatherInfo v)
		{
			v = new PtCntUserGatherInfo();
			v.GatherItemID = os.ReadInt();
			v.GatherNum = os.ReadInt();
			v.LastGatherTime = os.ReadString();
			v.HomeTakeNum = os.ReadInt();
			v.LastHomeTakeTime = os.ReadString();
		}


		/// <summary>
		/// The largest record has forty single values, with ActState among them written through its
		/// enum helper, followed by five nested lists. The read method follows the same sequence,
		/// so inserting a field anywhere before the lists moves the start of every list.
		/// </summary>
		public static void PtCntUserRoleInfo_Write(VirtualWorld.InStream ins, PtCntUserRoleInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.HouseNo);
			ins.WriteString(v.RoleName);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteInt(v.C_Age);
			ins.WriteString(v.Blood);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Icon);
			ins.WriteString(v.Signature);
			ins.WriteString(v.CreateTime);
			ins.WriteString(v.C_MyInviteCode);
			ins.WriteString(v.UsedInviteCode);
			ins.WriteString(v.MemberExpireTime);
			// Gold and Gem are consecutive ints, and Level after them is a single byte. The reader
			// uses ReadInt, ReadInt, ReadByte at the same point.
			ins.WriteInt(v.Gold);
			ins.WriteInt(v.Gem);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.Exp);
			ins.WriteInt(v.C_UpgradeExp);
			ins.WriteInt(v.C_VisitedToday);
			ins.WriteInt(v.VisitedTotal);
			ins.WriteInt(v.HousePraisedTimes);
			ins.WriteString(v.C_LastHousePraisedByMeTime);
			ins.WriteInt(v.HouseScore);
			ins.WriteInt(v.HouseID);
			ins.WriteString(v.HouseUniqueID);
			ins.WriteString(v.HouseExpireTime);
			ins.WriteString(v.UnlockGoods);
			ins.WriteString(v.UnlockDogs);
			ins.WriteString(v.UnlockPatterns);
			// Three byte fields in a row, OpenedDogShowNum, C_DogLimit and C_IsVip, must stay in
			// this order, since the reader cannot tell them apart by type.
			ins.WriteByte(v.OpenedDogShowNum);
			ins.WriteByte(v.C_DogLimit);
			ins.WriteByte(v.C_IsVip);
			// LbsX and LbsY are the only floating-point values in this record. They must stay
			// paired with ReadDouble on the reading side.
			ins.WriteDouble(v.LbsX);
			ins.WriteDouble(v.LbsY);
			// The act state sits mid-record, between the coordinates and CurrUserDogID, so the
			// enum helper must write exactly what EnumRoleActState_Read consumes, or the rest of
			// the record misaligns.
			EnumRoleActState_Write(ins, v.ActState);
			ins.WriteInt(v.CurrUserDogID);
			ins.WriteInt(v.VisitedUserID);
			ins.WriteByte(v.IsReturnVisit);
			// The lists follow every scalar field in the fixed order goods, dogs, rooms, buffs,
			// gathers. Each list is consumed fully before the next begins.
			PtCntUserGoodsList_Write(ins, v.GoodsBag);
			PtCntUserDogList_Write(ins, v.DogList);
			PtCntUserRoomList_Write(ins, v.RoomList);
			PtCntUserAddBuffList_Write(ins, v.AddBuffList);
			PtCntUserGatherList_Write(ins, v.GatherList);
		}

		/// <summary>
		/// Allocates the role, then reads the forty single values in the writer's order. The five
		/// lists arrive last through their helpers.
		/// </summary>
		public static void PtCntUserRoleInfo_Read(VirtualWorld.OutStream os, out PtCntUserRoleInfo v)
		{
			v = new PtCntUserRoleInfo();
			v.UserID = os.ReadInt();
			v.HouseNo = os.ReadInt();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.C_Age = os.ReadInt();
			v.Blood = os.ReadString();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Signature = os.ReadString();
			v.CreateTime = os.ReadString();
			v.C_MyInviteCode = os.ReadString();
			v.UsedInviteCode = os.ReadString();
			v.MemberExpireTime = os.ReadString();
			v.Gold = os.ReadInt();
			v.Gem = os.ReadInt();
			v.Level = os.ReadByte();
			v.Exp = os.ReadInt();
			v.C_UpgradeExp = os.ReadInt();
			v.C_VisitedToday = os.ReadInt();
			v.VisitedTotal = os.ReadInt();
			v.HousePraisedTimes = os.ReadInt();
			v.C_LastHousePraisedByMeTime = os.ReadString();
			v.HouseScore = os.ReadInt();
			v.HouseID = os.ReadInt();
			v.HouseUniqueID = os.ReadString();
			v.HouseExpireTime = os.ReadString();
			v.UnlockGoods = os.ReadString();
			v.UnlockDogs = os.ReadString();
			v.UnlockPatterns = os.ReadString();
			v.OpenedDogShowNum = os.ReadByte();
			v.C_DogLimit = os.ReadByte();
			v.C_IsVip = os.ReadByte();
			v.LbsX = os.ReadDouble();
			v.LbsY = os.ReadDouble();
			// The enum is read through its helper straight into ActState, between LbsY and
			// CurrUserDogID, as it was written.
			EnumRoleActState_Read(os, out v.ActState);
			v.CurrUserDogID = os.ReadInt();
			v.VisitedUserID = os.ReadInt();
			v.IsReturnVisit = os.ReadByte();
			// The list readers run in the same goods, dogs, rooms, buffs, gathers order as the
			// writer. Swapping any two of them would parse one list's data as another's.
			PtCntUserGoodsList_Read(os, out v.GoodsBag);
			PtCntUserDogList_Read(os, out v.DogList);
			PtCntUserRoomList_Read(os, out v.RoomList);
			PtCntUserAddBuffList_Read(os, out v.AddBuffList);
			PtCntUserGatherList_Read(os, out v.GatherList);
		}


		/// <summary>
		/// An int UserID, five strings from LoginName to IdentityCard, and an int Cash at the end.
		/// There are no enums or lists in this record.
		/// </summary>
		public static void PtCntUserInfo_Write(VirtualWorld.InStream ins, PtCntUserInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteString(v.LoginName);
			ins.WriteString(v.PlatKey);
			ins.WriteString(v.RegTime);
			ins.WriteString(v.EMail);
			ins.WriteString(v.IdentityCard);
			ins.WriteInt(v.Cash);
		}

		public static void PtCntUserInfo_Read(VirtualWorld.OutStream os, out PtCntUserInfo v)
		{
			v = new PtCntUserInfo();
			v.UserID = os.ReadInt();
			v.LoginName = os.ReadString();
			v.PlatKey = os.ReadString();
			v.RegTime = os.ReadString();
			v.EMail = os.ReadString();
			v.IdentityCard = os.ReadString();
			v.Cash = os.ReadInt();
		}


		/// <summary>
		/// Unlike the role and online-user records, RoleName here comes before HouseNo. Copying
		/// field order between these look-alike records would misalign the stream.
		/// </summary>
		public static void PtCntUserVisitedLogInfo_Write(VirtualWorld.InStream ins, PtCntUserVisitedLogInfo v)
		{
			ins.WriteInt(v.VisitUserID);
			ins.WriteString(v.VisitTime);
			ins.WriteString(v.RoleName);
			ins.WriteInt(v.HouseNo);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteInt(v.C_Age);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
			ins.WriteString(v.DogItemIdSet);
		}

		/// <summary>
		/// Reads VisitTime straight after the visitor ID, then the profile fields. It ends with
		/// Level as a byte and DogItemIdSet as a string.
		/// </summary>
		public static void PtCntUserVisitedLogInfo_Read(VirtualWorld.OutStream os, out PtCntUserVisitedLogInfo v)
		{
			v = new PtCntUserVisitedLogInfo();
			v.VisitUserID = os.ReadInt();
			v.VisitTime = os.ReadString();
			v.RoleName = os.ReadString();
			v.HouseNo = os.ReadInt();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.C_Age = os.ReadInt();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.DogItemIdSet = os.ReadString();
		}


		/// <summary>
		/// The record starts with an enum helper and has a second enum, LogContext, after LogTime.
		/// CommentID in between is a short, not an int.
		/// </summary>
		public static void PtCntUserGameLogInfo_Write(VirtualWorld.InStream ins, PtCntUserGameLogInfo v)
		{
			EnumGameLogType_Write(ins, v.LogType);
			ins.WriteInt(v.RelatedUserID);
			ins.WriteString(v.RelatedRoleName);
			ins.WriteByte(v.RelatedGender);
			ins.WriteString(v.RelatedIcon);
			ins.WriteByte(v.RelatedLevel);
			ins.WriteString(v.LogTime);
			EnumGameLogContext_Write(ins, v.LogContext);
			ins.WriteString(v.LogParam);
			ins.WriteShort(v.CommentID);
			ins.WriteString(v.CommentMsg);
			ins.WriteByte(v.FriendAudited);
		}

		/// <summary>
		/// Both enum helpers read straight into their fields through out, at the same positions the
		/// writer used.
		/// </summary>
		public static void PtCntUserGameLogInfo_Read(VirtualWorld.OutStream os, out PtCntUserGameLogInfo v)
		{
			v = new PtCntUserGameLogInfo();
			EnumGameLogType_Read(os, out v.LogType);
			v.RelatedUserID = os.ReadInt();
			v.RelatedRoleName = os.ReadString();
			v.RelatedGender = os.ReadByte();
			v.RelatedIcon = os.ReadString();
			v.RelatedLevel = os.ReadByte();
			v.LogTime = os.ReadString();
			EnumGameLogContext_Read(os, out v.LogContext);
			v.LogParam = os.ReadString();
			v.CommentID = os.ReadShort();
			v.CommentMsg = os.ReadString();
			v.FriendAudited = os.ReadByte();
		}


		/// <summary>
		/// Relationship data appears twice. The outgoing side is an int, byte and string after
		/// AddSource, and the ToMe side is the same int, byte, string group near the end.
		/// C_IsOnline is the final byte.
		/// </summary>
		public static void PtCntUserFriendInfo_Write(VirtualWorld.InStream ins, PtCntUserFriendInfo v)
		{
			ins.WriteInt(v.FriendUserID);
			ins.WriteString(v.AddTime);
			ins.WriteString(v.AddSource);
			ins.WriteInt(v.RelationShip);
			ins.WriteByte(v.C_TodayInteractiveAddRelationShipTimes);
			ins.WriteByte(v.C_RelationShipLevel);
			ins.WriteString(v.C_RelationShipName);
			ins.WriteString(v.RoleName);
			// IsVip is a byte written just before MemberExpireTime, ahead of the shared profile
			// fields that begin with HouseNo.
			ins.WriteByte(v.IsVip);
			ins.WriteString(v.MemberExpireTime);
			ins.WriteInt(v.HouseNo);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteInt(v.C_Age);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
			ins.WriteString(v.DogItemIdSet);
			ins.WriteInt(v.RelationShipToMe);
			ins.WriteByte(v.C_RelationShipToMeLevel);
			ins.WriteString(v.C_RelationShipToMeName);
			ins.WriteByte(v.C_IsOnline);
		}

		/// <summary>
		/// Reads the two relationship groups at their separate positions, so RelationShip and
		/// RelationShipToMe cannot be merged or moved on one side only.
		/// </summary>
		public static void PtCntUserFriendInfo_Read(VirtualWorld.OutStream os, out PtCntUserFriendInfo v)
		{
			v = new PtCntUserFriendInfo();
			v.FriendUserID = os.ReadInt();
			v.AddTime = os.ReadString();
			v.AddSource = os.ReadString();
			v.RelationShip = os.ReadInt();
			v.C_TodayInteractiveAddRelationShipTimes = os.ReadByte();
			v.C_RelationShipLevel = os.ReadByte();
			v.C_RelationShipName = os.ReadString();
			v.RoleName = os.ReadString();
			v.IsVip = os.ReadByte();
			v.MemberExpireTime = os.ReadString();
			v.HouseNo = os.ReadInt();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.C_Age = os.ReadInt();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.DogItemIdSet = os.ReadString();
			v.RelationShipToMe = os.ReadInt();
			v.C_RelationShipToMeLevel = os.ReadByte();
			v.C_RelationShipToMeName = os.ReadString();
			v.C_IsOnline = os.ReadByte();
		}


		/// <summary>
		/// Matches the fans record except for the extra Explain string right after AddTime. The
		/// reader must consume that string before RoleName.
		/// </summary>
		public static void PtCntUserAttentToInfo_Write(VirtualWorld.InStream ins, PtCntUserAttentToInfo v)
		{
			ins.WriteInt(v.AttentToUserID);
			ins.WriteString(v.AddTime);
			ins.WriteString(v.Explain);
			ins.WriteString(v.RoleName);
			ins.WriteInt(v.HouseNo);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteInt(v.C_Age);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
			ins.WriteString(v.DogItemIdSet);
			ins.WriteByte(v.C_IsOnline);
		}

		public static void PtCntUserAttentToInfo_Read(VirtualWorld.OutStream os, out PtCntUserAttentToInfo v)
		{
			v = new PtCntUserAttentToInfo();
			v.AttentToUserID = os.ReadInt();
			v.AddTime = os.ReadString();
			v.Explain = os.ReadString();
			v.RoleName = os.ReadString();
			v.HouseNo = os.ReadInt();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.C_Age = os.ReadInt();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.DogItemIdSet = os.ReadString();
			v.C_IsOnline = os.ReadByte();
		}


		/// <summary>
		/// After AddTime the profile block is RoleName, HouseNo, gender byte, Birthday, C_Age,
		/// Country, City, Icon, Level byte and DogItemIdSet, with the online byte last.
		/// </summary>
		public static void PtCntUserFansInfo_Write(VirtualWorld.InStream ins, PtCntUserFansInfo v)
		{
			ins.WriteInt(v.FansUserID);
			ins.WriteString(v.AddTime);
			ins.WriteString(v.RoleName);
			ins.WriteInt(v.HouseNo);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteInt(v.C_Age);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
			ins.WriteString(v.DogItemIdSet);
			ins.WriteByte(v.C_IsOnline);
		}

		public static void PtCntUserFansInfo_Read(VirtualWorld.OutStream os, out PtCntUserFansInfo v)
		{
			v = new PtCntUserFansInfo();
			v.FansUserID = os.ReadInt();
			v.AddTime = os.ReadString();
			v.RoleName = os.ReadString();
			v.HouseNo = os.ReadInt();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.C_Age = os.ReadInt();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.DogItemIdSet = os.ReadString();
			v.C_IsOnline = os.ReadByte();
		}


		/// <summary>
		/// MessageID is written with WriteLong and read with ReadLong. The record closes with two
		/// byte flags, IsReaded then IsHolded.
		/// </summary>
		public static void PtCntUserMessageInfo_Write(VirtualWorld.InStream ins, PtCntUserMessageInfo v)
		{
			ins.WriteLong(v.MessageID);
			ins.WriteInt(v.SendUserID);
			ins.WriteString(v.SendRoleName);
			ins.WriteByte(v.SendGender);
			ins.WriteString(v.SendIcon);
			ins.WriteString(v.Context);
			ins.WriteString(v.SendTime);
			ins.WriteByte(v.IsReaded);
			ins.WriteByte(v.IsHolded);
		}

		public static void PtCntUserMessageInfo_Read(VirtualWorld.OutStream os, out PtCntUserMessageInfo v)
		{
			v = new PtCntUserMessageInfo();
			v.MessageID = os.ReadLong();
			v.SendUserID = os.ReadInt();
			v.SendRoleName = os.ReadString();
			v.SendGender = os.ReadByte();
			v.SendIcon = os.ReadString();
			v.Context = os.ReadString();
			v.SendTime = os.ReadString();
			v.IsReaded = os.ReadByte();
			v.IsHolded = os.ReadByte();
		}


		/// <summary>
		/// AttachID is a single byte ahead of the goods fields. The trailing IsTaked byte follows
		/// ExpireTime.
		/// </summary>
		public static void PtCntUserMailAttachInfo_Write(VirtualWorld.InStream ins, PtCntUserMailAttachInfo v)
		{
			ins.WriteByte(v.AttachID);
			ins.WriteInt(v.GoodsID);
			ins.WriteString(v.UniqueID);
			ins.WriteInt(v.Num);
			ins.WriteString(v.ExpireTime);
			ins.WriteByte(v.IsTaked);
		}

		public static void PtCntUserMailAttachInfo_Read(VirtualWorld.OutStream os, out PtCntUserMailAttachInfo v)
		{
			v = new PtCntUserMailAttachInfo();
			v.AttachID = os.ReadByte();
			v.GoodsID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.Num = os.ReadInt();
			v.ExpireTime = os.ReadString();
			v.IsTaked = os.ReadByte();
		}


		/// <summary>
		/// The attachment list is written whatever HasAttach holds, so the reader always reads a
		/// list after the IsHolded byte.
		/// </summary>
		public static void PtCntUserMailInfo_Write(VirtualWorld.InStream ins, PtCntUserMailInfo v)
		{
			ins.WriteLong(v.MailID);
			ins.WriteInt(v.SendUserID);
			ins.WriteString(v.SendRoleName);
			ins.WriteByte(v.SendGender);
			ins.WriteString(v.SendIcon);
			ins.WriteString(v.Title);
			ins.WriteString(v.Context);
			ins.WriteByte(v.HasAttach);
			ins.WriteString(v.SendTime);
			ins.WriteByte(v.IsReaded);
			ins.WriteByte(v.IsHolded);
			PtCntUserMailAttachList_Write(ins, v.AttachList);
		}

		/// <summary>
		/// The MailID long is read first, and the list is read last through its helper into
		/// AttachList.
		/// </summary>
		public static void PtCntUserMailInfo_Read(VirtualWorld.OutStream os, out PtCntUserMailInfo v)
		{
			v = new PtCntUserMailInfo();
			v.MailID = os.ReadLong();
			v.SendUserID = os.ReadInt();
			v.SendRoleName = os.ReadString();
			v.SendGender = os.ReadByte();
			v.SendIcon = os.ReadString();
			v.Title = os.ReadString();
			v.Context = os.ReadString();
			v.HasAttach = os.ReadByte();
			v.SendTime = os.ReadString();
			v.IsReaded = os.ReadByte();
			v.IsHolded = os.ReadByte();
			PtCntUserMailAttachList_Read(os, out v.AttachList);
		}


		/// <summary>
		/// Only three values are written: GoodsID as an int, UniqueID as a string and Num as an
		/// int. This record has no AttachID, ExpireTime or IsTaked.
		/// </summary>
		public static void PtCntMailAttachSendInfo_Write(VirtualWorld.InStream ins, PtCntMailAttachSendInfo v)
		{
			ins.WriteInt(v.GoodsID);
			ins.WriteString(v.UniqueID);
			ins.WriteInt(v.Num);
		}

		public static void PtCntMailAttachSendInfo_Read(VirtualWorld.OutStream os, out PtCntMailAttachSendInfo v)
		{
			v = new PtCntMailAttachSendInfo();
			v.GoodsID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.Num = os.ReadInt();
		}


		/// <summary>
		/// A long BroadID is followed by an int CommentID, then the sender block with its VIP byte
		/// and expiry string. State is the closing byte.
		/// </summary>
		public static void PtCntUserBroadCommentInfo_Write(VirtualWorld.InStream ins, PtCntUserBroadCommentInfo v)
		{
			ins.WriteLong(v.BroadID);
			ins.WriteInt(v.CommentID);
			ins.WriteInt(v.SendUserID);
			ins.WriteString(v.SendRoleName);
			ins.WriteByte(v.SendIsVip);
			ins.WriteString(v.SendMemberExpireTime);
			ins.WriteByte(v.SendGender);
			ins.WriteString(v.SendIcon);
			ins.WriteByte(v.SendLevel);
			ins.WriteString(v.CommentContext);
			ins.WriteString(v.SendTime);
			ins.WriteByte(v.State);
		}

		public static void PtCntUserBroadCommentInfo_Read(VirtualWorld.OutStream os, out PtCntUserBroadCommentInfo v)
		{
			v = new PtCntUserBroadCommentInfo();
			v.BroadID = os.ReadLong();
			v.CommentID = os.ReadInt();
			v.SendUserID = os.ReadInt();
			v.SendRoleName = os.ReadString();
			v.SendIsVip = os.ReadByte();
			v.SendMemberExpireTime = os.ReadString();
			v.SendGender = os.ReadByte();
			v.SendIcon = os.ReadString();
			v.SendLevel = os.ReadByte();
			v.CommentContext = os.ReadString();
			v.SendTime = os.ReadString();
			v.State = os.ReadByte();
		}


		/// <summary>
		/// LangType, a string, comes right after the long BroadID. The record ends with SetTop,
		/// SetTopTime and the int C_CommentCount, which the reader takes in that order.
		/// </summary>
		public static void PtCntUserBroadInfo_Write(VirtualWorld.InStream ins, PtCntUserBroadInfo v)
		{
			ins.WriteLong(v.BroadID);
			ins.WriteString(v.LangType);
			ins.WriteInt(v.SendUserID);
			ins.WriteString(v.SendRoleName);
			ins.WriteByte(v.SendIsVip);
			ins.WriteString(v.SendMemberExpireTime);
			ins.WriteByte(v.SendGender);
			ins.WriteString(v.SendIcon);
			ins.WriteByte(v.SendLevel);
			ins.WriteString(v.BroadContext);
			ins.WriteString(v.SendTime);
			ins.WriteByte(v.State);
			ins.WriteString(v.StateChangeTime);
			ins.WriteByte(v.SetTop);
			ins.WriteString(v.SetTopTime);
			ins.WriteInt(v.C_CommentCount);
		}

		/// <summary>
		/// Mirrors the writer, including StateChangeTime between the State byte and the SetTop
		/// byte.
		/// </summary>
		public static void PtCntUserBroadInfo_Read(VirtualWorld.OutStream os, out PtCntUserBroadInfo v)
		{
			v = new PtCntUserBroadInfo();
			v.BroadID = os.ReadLong();
			v.LangType = os.ReadString();
			v.SendUserID = os.ReadInt();
			v.SendRoleName = os.ReadString();
			v.SendIsVip = os.ReadByte();
			v.SendMemberExpireTime = os.ReadString();
			v.SendGender = os.ReadByte();
			v.SendIcon = os.ReadString();
			v.SendLevel = os.ReadByte();
			v.BroadContext = os.ReadString();
			v.SendTime = os.ReadString();
			v.State = os.ReadByte();
			v.StateChangeTime = os.ReadString();
			v.SetTop = os.ReadByte();
			v.SetTopTime = os.ReadString();
			v.C_CommentCount = os.ReadInt();
		}


		/// <summary>
		/// RoleName comes before HouseNo, as in the visit log. The two coordinate doubles sit
		/// between Level and DogItemIdSet.
		/// </summary>
		public static void PtSearchedUserInfo_Write(VirtualWorld.InStream ins, PtSearchedUserInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteString(v.RoleName);
			ins.WriteInt(v.HouseNo);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteInt(v.C_Age);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
			ins.WriteDouble(v.LbsX);
			ins.WriteDouble(v.LbsY);
			ins.WriteString(v.DogItemIdSet);
			ins.WriteByte(v.C_IsOnline);
		}

		public static void PtSearchedUserInfo_Read(VirtualWorld.OutStream os, out PtSearchedUserInfo v)
		{
			v = new PtSearchedUserInfo();
			v.UserID = os.ReadInt();
			v.RoleName = os.ReadString();
			v.HouseNo = os.ReadInt();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.C_Age = os.ReadInt();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.LbsX = os.ReadDouble();
			v.LbsY = os.ReadDouble();
			v.DogItemIdSet = os.ReadString();
			v.C_IsOnline = os.ReadByte();
		}


		/// <summary>
		/// Here HouseNo follows UserID directly, unlike the searched-user record. Reading with the
		/// other record's order would treat an int as a string.
		/// </summary>
		public static void PtOnlineUserInfo_Write(VirtualWorld.InStream ins, PtOnlineUserInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.HouseNo);
			ins.WriteString(v.RoleName);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteInt(v.C_Age);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
			ins.WriteString(v.DogItemIdSet);
		}

		public static void PtOnlineUserInfo_Read(VirtualWorld.OutStream os, out PtOnlineUserInfo v)
		{
			v = new PtOnlineUserInfo();
			v.UserID = os.ReadInt();
			v.HouseNo = os.ReadInt();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.C_Age = os.ReadInt();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.DogItemIdSet = os.ReadString();
		}


		/// <summary>
		/// Uses the online-user layout without DogItemIdSet, followed by the dog fields: two ints,
		/// the nickname string and a gender byte.
		/// </summary>
		public static void PtVisitUserInfo_Write(VirtualWorld.InStream ins, PtVisitUserInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.HouseNo);
			ins.WriteString(v.RoleName);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteInt(v.C_Age);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.UserDogID);
			ins.WriteInt(v.DogItemID);
			ins.WriteString(v.C_DogNickName);
			ins.WriteByte(v.C_DogGender);
		}

		public static void PtVisitUserInfo_Read(VirtualWorld.OutStream os, out PtVisitUserInfo v)
		{
			v = new PtVisitUserInfo();
			v.UserID = os.ReadInt();
			v.HouseNo = os.ReadInt();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.C_Age = os.ReadInt();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.UserDogID = os.ReadInt();
			v.DogItemID = os.ReadInt();
			v.C_DogNickName = os.ReadString();
			v.C_DogGender = os.ReadByte();
		}


		/// <summary>
		/// RankIdx comes first and Score last, both ints. Birthday and C_Age are absent, so Country
		/// follows the gender byte directly.
		/// </summary>
		public static void PtGameRankInfo_Write(VirtualWorld.InStream ins, PtGameRankInfo v)
		{
			ins.WriteInt(v.RankIdx);
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.HouseNo);
			ins.WriteString(v.RoleName);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.Score);
		}

		/// <summary>
		/// Reads RankIdx, UserID and HouseNo as ints before RoleName, matching the writer's order.
		/// </summary>
		public static void PtGameRankInfo_Read(VirtualWorld.OutStream os, out PtGameRankInfo v)
		{
			v = new PtGameRankInfo();
			v.RankIdx = os.ReadInt();
			v.UserID = os.ReadInt();
			v.HouseNo = os.ReadInt();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.Score = os.ReadInt();
		}



	}
}
