/*
 * Converts user-related records to and from a binary stream. Each _Write method pushes a record's
 * fields onto an InStream, and the matching _Read method pulls them back from an OutStream in the
 * same order and with the same primitive widths. Records carry no field tags or lengths, so this
 * shared order is the only thing that lines a reader up with a writer; a reader that skips, adds
 * or reorders one field shifts every later value. Composite records hand off to enum helpers and
 * list helpers, and every list helper here frames its items as a 16-bit count followed by the
 * items back to back. Each _Read method allocates a fresh object and fills it through its out
 * parameter.
 */
using System;
using VirtualWorld;
namespace protocol{
public partial class METHODS{
/// <summary>
/// Decodes a full role snapshot: 37 scalar fields, then one enum, then nine nested lists, each of
/// which consumes its own count and items from the same stream. The stream must be positioned at
/// the start of this record. The method returns with the stream just past the last list, ready for
/// whatever the sender wrote next.
/// </summary>
public static void PtUserRoleInfo_Read(OutStream os, out PtUserRoleInfo v)
{
	// C# requires an out parameter to be assigned before the method returns, so the object is
	// created first and each field is then filled in place.
	v = new PtUserRoleInfo();
	v.UserID = os.ReadInt();
	v.HouseNo = os.ReadInt();
	v.RoleName = os.ReadString();
	v.Gender = os.ReadByte();
	v.Birthday = os.ReadString();
	v.Blood = os.ReadString();
	v.Country = os.ReadString();
	v.City = os.ReadString();
	v.Icon = os.ReadString();
	v.Signature = os.ReadString();
	v.CreateTime = os.ReadString();
	v.UsedInviteCode = os.ReadString();
	v.MemberExpireTime = os.ReadString();
	v.Gold = os.ReadInt();
	v.Gem = os.ReadInt();
	v.Level = os.ReadByte();
	v.Exp = os.ReadInt();
	v.HouseWorth = os.ReadInt();
	v.VisitedToday = os.ReadInt();
	v.LastVisitedTime = os.ReadString();
	v.VisitedTotal = os.ReadInt();
	v.HousePraisedTimes = os.ReadInt();
	v.HouseScore = os.ReadInt();
	v.HouseID = os.ReadInt();
	v.HouseUniqueID = os.ReadString();
	v.HouseExpireTime = os.ReadString();
	v.UnlockGoods = os.ReadString();
	v.UnlockDogs = os.ReadString();
	v.UnlockPatterns = os.ReadString();
	v.OpenedDogShowNum = os.ReadByte();
	// LbsX and LbsY are read as doubles, unlike the integer counters around them, so the writer
	// must use the matching double width at these two positions.
	v.LbsX = os.ReadDouble();
	v.LbsY = os.ReadDouble();
	v.FriendNum = os.ReadInt();
	v.MaxRelationShip = os.ReadInt();
	v.AttentToNum = os.ReadInt();
	v.FansNum = os.ReadInt();
	v.ChargedCash = os.ReadInt();
	// ActState is decoded by its own enum helper, which decides how many bytes the enum takes. It
	// sits between ChargedCash and CurrUserDogID and must stay there to match the sender.
	EnumRoleActState_Read(os,out v.ActState);
	v.CurrUserDogID = os.ReadInt();
	v.VisitedUserID = os.ReadInt();
	v.IsReturnVisit = os.ReadByte();
	// From here on each field is a nested list. For example, a bag of two goods is read as the
	// count 2 followed by two full PtUserGoodsInfo records, and only after that does DogList
	// begin.
	PtUserGoodsList_Read(os,out v.GoodsBag);
	PtUserDogList_Read(os,out v.DogList);
	PtUserRoomList_Read(os,out v.RoomList);
	PtUserAddBuffList_Read(os,out v.AddBuffList);
	PtUserOperActList_Read(os,out v.OperActList);
	PtUserTaskList_Read(os,out v.TaskList);
	PtUserGatherList_Read(os,out v.GatherList);
	PtUserGameScoreList_Read(os,out v.GameScoreList);
	PtUserStreetFightList_Read(os,out v.StreetFightList);
}
/// <summary>
/// Serialises login and account data as 23 fields in a fixed order: an int id, many strings, and a
/// mix of byte, short, int and long values. PtUserInfo_Read must consume exactly this sequence.
/// </summary>
public static void PtUserInfo_Write(InStream ins,PtUserInfo v)
{
	ins.WriteInt(v.UserID);
	ins.WriteString(v.LoginName);
	ins.WriteString(v.Password);
	ins.WriteString(v.MacCode);
	ins.WriteString(v.PlatKey);
	ins.WriteByte(v.RegFrom);
	ins.WriteString(v.RegTime);
	ins.WriteString(v.EMail);
	ins.WriteString(v.IdentityCard);
	ins.WriteInt(v.Cash);
	// OnlineSeconds is the only long in this record, while OnlineSecondsToday is an int. Changing
	// either width on one side alone would misalign every field after it.
	ins.WriteLong(v.OnlineSeconds);
	ins.WriteInt(v.OnlineSecondsToday);
	ins.WriteString(v.LastOstRecTime);
	ins.WriteByte(v.State);
	ins.WriteString(v.StateSetTime);
	// StateHoldDays is the only short in this record.
	ins.WriteShort(v.StateHoldDays);
	ins.WriteByte(v.GagState);
	ins.WriteString(v.GagSetTime);
	ins.WriteByte(v.GagHoldMinutes);
	ins.WriteByte(v.IsGM);
	ins.WriteString(v.LoginTime);
	ins.WriteString(v.LogoutTime);
	ins.WriteString(v.LoginIP);
}
/// <summary>
/// Mirrors PtUserInfo_Write: the same 23 fields, in the same order, each read with the width it was
/// written with.
/// </summary>
public static void PtUserInfo_Read(OutStream os, out PtUserInfo v)
{
	v = new PtUserInfo();
	v.UserID = os.ReadInt();
	v.LoginName = os.ReadString();
	v.Password = os.ReadString();
	v.MacCode = os.ReadString();
	v.PlatKey = os.ReadString();
	v.RegFrom = os.ReadByte();
	v.RegTime = os.ReadString();
	v.EMail = os.ReadString();
	v.IdentityCard = os.ReadString();
	v.Cash = os.ReadInt();
	v.OnlineSeconds = os.ReadLong();
	v.OnlineSecondsToday = os.ReadInt();
	v.LastOstRecTime = os.ReadString();
	v.State = os.ReadByte();
	v.StateSetTime = os.ReadString();
	v.StateHoldDays = os.ReadShort();
	v.GagState = os.ReadByte();
	v.GagSetTime = os.ReadString();
	v.GagHoldMinutes = os.ReadByte();
	v.IsGM = os.ReadByte();
	v.LoginTime = os.ReadString();
	v.LogoutTime = os.ReadString();
	v.LoginIP = os.ReadString();
}
/// <summary>
/// Writes one visit-log entry: the two user ids and the visit time, then a profile snapshot (name,
/// house number, gender, birthday, country, city, icon, level, DogItemIdSet). The attent-to and
/// fans records repeat this snapshot in the same order, and the friend record repeats it with IsVip
/// and MemberExpireTime inserted after the name.
/// </summary>
public static void PtUserVisitedLogInfo_Write(InStream ins,PtUserVisitedLogInfo v)
{
	ins.WriteInt(v.UserID);
	ins.WriteInt(v.VisitUserID);
	ins.WriteString(v.VisitTime);
	ins.WriteString(v.RoleName);
	ins.WriteInt(v.HouseNo);
	ins.WriteByte(v.Gender);
	ins.WriteString(v.Birthday);
	ins.WriteString(v.Country);
	ins.WriteString(v.City);
	ins.WriteString(v.Icon);
	ins.WriteByte(v.Level);
	ins.WriteString(v.DogItemIdSet);
}
/// <summary>
/// Reads the twelve fields in the order PtUserVisitedLogInfo_Write writes them.
/// </summary>
public static void PtUserVisitedLogInfo_Read(OutStream os, out PtUserVisitedLogInfo v)
{
	v = new PtUserVisitedLogInfo();
	v.UserID = os.ReadInt();
	v.VisitUserID = os.ReadInt();
	v.VisitTime = os.ReadString();
	v.RoleName = os.ReadString();
	v.HouseNo = os.ReadInt();
	v.Gender = os.ReadByte();
	v.Birthday = os.ReadString();
	v.Country = os.ReadString();
	v.City = os.ReadString();
	v.Icon = os.ReadString();
	v.Level = os.ReadByte();
	v.DogItemIdSet = os.ReadString();
}
/// <summary>
/// Writes a game-log entry. LogType and LogContext go through enum helpers, so their encoded size
/// is set there and not here.
/// </summary>
public static void PtUserGameLogInfo_Write(InStream ins,PtUserGameLogInfo v)
{
	ins.WriteInt(v.UserID);
	EnumGameLogType_Write(ins,v.LogType);
	ins.WriteInt(v.RelatedUserID);
	ins.WriteString(v.RelatedRoleName);
	ins.WriteByte(v.RelatedGender);
	ins.WriteString(v.RelatedIcon);
	ins.WriteByte(v.RelatedLevel);
	ins.WriteString(v.LogTime);
	EnumGameLogContext_Write(ins,v.LogContext);
	ins.WriteString(v.LogParam);
	// CommentID is a short in this record, whereas PtUserBroadCommentInfo carries its CommentID as
	// an int.
	ins.WriteShort(v.CommentID);
	ins.WriteString(v.CommentMsg);
	ins.WriteByte(v.FriendAudited);
}
/// <summary>
/// Mirrors PtUserGameLogInfo_Write and calls the matching enum _Read helpers at the same two
/// positions.
/// </summary>
public static void PtUserGameLogInfo_Read(OutStream os, out PtUserGameLogInfo v)
{
	v = new PtUserGameLogInfo();
	v.UserID = os.ReadInt();
	EnumGameLogType_Read(os,out v.LogType);
	v.RelatedUserID = os.ReadInt();
	v.RelatedRoleName = os.ReadString();
	v.RelatedGender = os.ReadByte();
	v.RelatedIcon = os.ReadString();
	v.RelatedLevel = os.ReadByte();
	v.LogTime = os.ReadString();
	EnumGameLogContext_Read(os,out v.LogContext);
	v.LogParam = os.ReadString();
	v.CommentID = os.ReadShort();
	v.CommentMsg = os.ReadString();
	v.FriendAudited = os.ReadByte();
}
/// <summary>
/// Writes one friendship record: the pair of user ids, when and how the link was added, the
/// relationship counters, then the friend's profile snapshot. RelationShipToMe comes last, after
/// the profile, rather than next to RelationShip.
/// </summary>
public static void PtUserFriendInfo_Write(InStream ins,PtUserFriendInfo v)
{
	ins.WriteInt(v.UserID);
	ins.WriteInt(v.FriendUserID);
	ins.WriteString(v.AddTime);
	ins.WriteString(v.AddSource);
	ins.WriteInt(v.RelationShip);
	// The daily counter is written as one byte, just before the time string of the last
	// interaction that raised it.
	ins.WriteByte(v.TodayInteractiveAddRelationShipTimes);
	ins.WriteString(v.LastInteractiveAddRelationShipTime);
	ins.WriteString(v.RoleName);
	ins.WriteByte(v.IsVip);
	ins.WriteString(v.MemberExpireTime);
	ins.WriteInt(v.HouseNo);
	ins.WriteByte(v.Gender);
	ins.WriteString(v.Birthday);
	ins.WriteString(v.Country);
	ins.WriteString(v.City);
	ins.WriteString(v.Icon);
	ins.WriteByte(v.Level);
	ins.WriteString(v.DogItemIdSet);
	ins.WriteInt(v.RelationShipToMe);
}
/// <summary>
/// Reads the 19 friend fields in write order. RelationShipToMe is the final int and must be
/// consumed so that the next record in a friend list starts at the right byte.
/// </summary>
public static void PtUserFriendInfo_Read(OutStream os, out PtUserFriendInfo v)
{
	v = new PtUserFriendInfo();
	v.UserID = os.ReadInt();
	v.FriendUserID = os.ReadInt();
	v.AddTime = os.ReadString();
	v.AddSource = os.ReadString();
	v.RelationShip = os.ReadInt();
	v.TodayInteractiveAddRelationShipTimes = os.ReadByte();
	v.LastInteractiveAddRelationShipTime = os.ReadString();
	v.RoleName = os.ReadString();
	v.IsVip = os.ReadByte();
	v.MemberExpireTime = os.ReadString();
	v.HouseNo = os.ReadInt();
	v.Gender = os.ReadByte();
	v.Birthday = os.ReadString();
	v.Country = os.ReadString();
	v.City = os.ReadString();
	v.Icon = os.ReadString();
	v.Level = os.ReadByte();
	v.DogItemIdSet = os.ReadString();
	v.RelationShipToMe = os.ReadInt();
}
/// <summary>
/// Writes a follow record: the follower and followed ids, the add time and Explain string, then the
/// shared profile snapshot.
/// </summary>
public static void PtUserAttentToInfo_Write(InStream ins,PtUserAttentToInfo v)
{
	ins.WriteInt(v.UserID);
	ins.WriteInt(v.AttentToUserID);
	ins.WriteString(v.AddTime);
	ins.WriteString(v.Explain);
	ins.WriteString(v.RoleName);
	ins.WriteInt(v.HouseNo);
	ins.WriteByte(v.Gender);
	ins.WriteString(v.Birthday);
	ins.WriteString(v.Country);
	ins.WriteString(v.City);
	ins.WriteString(v.Icon);
	ins.WriteByte(v.Level);
	ins.WriteString(v.DogItemIdSet);
}
/// <summary>
/// Reads the fields in the same order as PtUserAttentToInfo_Write.
/// </summary>
public static void PtUserAttentToInfo_Read(OutStream os, out PtUserAttentToInfo v)
{
	v = new PtUserAttentToInfo();
	v.UserID = os.ReadInt();
	v.AttentToUserID = os.ReadInt();
	v.AddTime = os.ReadString();
	v.Explain = os.ReadString();
	v.RoleName = os.ReadString();
	v.HouseNo = os.ReadInt();
	v.Gender = os.ReadByte();
	v.Birthday = os.ReadString();
	v.Country = os.ReadString();
	v.City = os.ReadString();
	v.Icon = os.ReadString();
	v.Level = os.ReadByte();
	v.DogItemIdSet = os.ReadString();
}
/// <summary>
/// Uses the attent-to layout without the Explain string, with FansUserID in place of
/// AttentToUserID.
/// </summary>
public static void PtUserFansInfo_Write(InStream ins,PtUserFansInfo v)
{
	ins.WriteInt(v.UserID);
	ins.WriteInt(v.FansUserID);
	ins.WriteString(v.AddTime);
	ins.WriteString(v.RoleName);
	ins.WriteInt(v.HouseNo);
	ins.WriteByte(v.Gender);
	ins.WriteString(v.Birthday);
	ins.WriteString(v.Country);
	ins.WriteString(v.City);
	ins.WriteString(v.Icon);
	ins.WriteByte(v.Level);
	ins.WriteString(v.DogItemIdSet);
}
/// <summary>
/// Mirrors PtUserFansInfo_Write field for field.
/// </summary>
public static void PtUserFansInfo_Read(OutStream os, out PtUserFansInfo v)
{
	v = new PtUserFansInfo();
	v.UserID = os.ReadInt();
	v.FansUserID = os.ReadInt();
	v.AddTime = os.ReadString();
	v.RoleName = os.ReadString();
	v.HouseNo = os.ReadInt();
	v.Gender = os.ReadByte();
	v.Birthday = os.ReadString();
	v.Country = os.ReadString();
	v.City = os.ReadString();
	v.Icon = os.ReadString();
	v.Level = os.ReadByte();
	v.DogItemIdSet = os.ReadString();
}
/// <summary>
/// Writes a short message. MessageID comes first and is a long, unlike the int user ids after it.
/// The read and held states are each a byte flag followed by a time string.
/// </summary>
public static void PtUserMessageInfo_Write(InStream ins,PtUserMessageInfo v)
{
	ins.WriteLong(v.MessageID);
	ins.WriteInt(v.UserID);
	ins.WriteInt(v.SendUserID);
	ins.WriteString(v.SendRoleName);
	ins.WriteByte(v.SendGender);
	ins.WriteString(v.SendIcon);
	ins.WriteString(v.Context);
	ins.WriteString(v.SendTime);
	ins.WriteByte(v.IsReaded);
	ins.WriteString(v.ReadTime);
	ins.WriteByte(v.IsHolded);
	ins.WriteString(v.HoldTime);
}
/// <summary>
/// Mirrors PtUserMessageInfo_Write, starting with the long MessageID.
/// </summary>
public static void PtUserMessageInfo_Read(OutStream os, out PtUserMessageInfo v)
{
	v = new PtUserMessageInfo();
	v.MessageID = os.ReadLong();
	v.UserID = os.ReadInt();
	v.SendUserID = os.ReadInt();
	v.SendRoleName = os.ReadString();
	v.SendGender = os.ReadByte();
	v.SendIcon = os.ReadString();
	v.Context = os.ReadString();
	v.SendTime = os.ReadString();
	v.IsReaded = os.ReadByte();
	v.ReadTime = os.ReadString();
	v.IsHolded = os.ReadByte();
	v.HoldTime = os.ReadString();
}
/// <summary>
/// Writes a mail record that has the same sender block as a message, plus Title and an attachment
/// pair. HasAttach and Attach are both written unconditionally, whatever the flag holds.
/// </summary>
public static void PtUserMailInfo_Write(InStream ins,PtUserMailInfo v)
{
	ins.WriteLong(v.MailID);
	ins.WriteInt(v.UserID);
	ins.WriteInt(v.SendUserID);
	ins.WriteString(v.SendRoleName);
	ins.WriteByte(v.SendGender);
	ins.WriteString(v.SendIcon);
	ins.WriteString(v.Title);
	ins.WriteString(v.Context);
	ins.WriteByte(v.HasAttach);
	ins.WriteString(v.Attach);
	ins.WriteString(v.SendTime);
	ins.WriteByte(v.IsReaded);
	ins.WriteString(v.ReadTime);
	ins.WriteByte(v.IsHolded);
	ins.WriteString(v.HoldTime);
}
/// <summary>
/// HasAttach is read as plain data. Attach is read next whatever its value, so both sides always
/// carry the string.
/// </summary>
public static void PtUserMailInfo_Read(OutStream os, out PtUserMailInfo v)
{
	v = new PtUserMailInfo();
	v.MailID = os.ReadLong();
	v.UserID = os.ReadInt();
	v.SendUserID = os.ReadInt();
	v.SendRoleName = os.ReadString();
	v.SendGender = os.ReadByte();
	v.SendIcon = os.ReadString();
	v.Title = os.ReadString();
	v.Context = os.ReadString();
	v.HasAttach = os.ReadByte();
	v.Attach = os.ReadString();
	v.SendTime = os.ReadString();
	v.IsReaded = os.ReadByte();
	v.ReadTime = os.ReadString();
	v.IsHolded = os.ReadByte();
	v.HoldTime = os.ReadString();
}
/// <summary>
/// Writes a comment on a broadcast. The long BroadID ties it to its broadcast, and the sender block
/// adds a VIP flag, membership expiry and level to the fields a message sender has.
/// </summary>
public static void PtUserBroadCommentInfo_Write(InStream ins,PtUserBroadCommentInfo v)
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
	ins.WriteString(v.StateChangeTime);
}
/// <summary>
/// Mirrors PtUserBroadCommentInfo_Write, with CommentID read as an int.
/// </summary>
public static void PtUserBroadCommentInfo_Read(OutStream os, out PtUserBroadCommentInfo v)
{
	v = new PtUserBroadCommentInfo();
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
	v.StateChangeTime = os.ReadString();
}
/// <summary>
/// Writes a broadcast post: header fields, State and SetTop each paired with a time string, and
/// finally the post's comments as a nested list.
/// </summary>
public static void PtUserBroadInfo_Write(InStream ins,PtUserBroadInfo v)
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
	// The comment list is written last, so a reader reaches data after this broadcast only once
	// every comment has been read.
	PtUserBroadCommentList_Write(ins,v.CommentList);
}
/// <summary>
/// Mirrors PtUserBroadInfo_Write, including the nested comment list at the end.
/// </summary>
public static void PtUserBroadInfo_Read(OutStream os, out PtUserBroadInfo v)
{
	v = new PtUserBroadInfo();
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
	// The list helper consumes the comment count and then each comment record.
	PtUserBroadCommentList_Read(os,out v.CommentList);
}
/// <summary>
/// Writes a baby-dog record: a long id, the owner and parent-dog ids, the mate's details, lineage
/// fields, the baby's own name, gender and pattern, then State and who took it.
/// </summary>
public static void PtUserBabyDogInfo_Write(InStream ins,PtUserBabyDogInfo v)
{
	ins.WriteLong(v.BabyDogID);
	ins.WriteInt(v.UserID);
	ins.WriteInt(v.UserDogID);
	ins.WriteInt(v.MateUserID);
	ins.WriteString(v.MateRoleName);
	ins.WriteInt(v.MateUserDogID);
	ins.WriteString(v.MateDogNickName);
	ins.WriteByte(v.MateDogGender);
	ins.WriteInt(v.DogItemID);
	ins.WriteInt(v.Generations);
	ins.WriteByte(v.NoFullBlood);
	ins.WriteString(v.BirthTime);
	ins.WriteString(v.NickName);
	ins.WriteByte(v.Gender);
	ins.WriteString(v.ExchangeCode);
	ins.WriteByte(v.HoldDays);
	ins.WriteInt(v.PatternID);
	ins.WriteString(v.PatternPos);
	ins.WriteByte(v.State);
	ins.WriteString(v.StateChangeTime);
	ins.WriteInt(v.TakeUserID);
	ins.WriteInt(v.TakeUserDogID);
}
/// <summary>
/// Reads the 22 baby-dog fields in write order, starting with the long BabyDogID.
/// </summary>
public static void PtUserBabyDogInfo_Read(OutStream os, out PtUserBabyDogInfo v)
{
	v = new PtUserBabyDogInfo();
	v.BabyDogID = os.ReadLong();
	v.UserID = os.ReadInt();
	v.UserDogID = os.ReadInt();
	v.MateUserID = os.ReadInt();
	v.MateRoleName = os.ReadString();
	v.MateUserDogID = os.ReadInt();
	v.MateDogNickName = os.ReadString();
	v.MateDogGender = os.ReadByte();
	v.DogItemID = os.ReadInt();
	v.Generations = os.ReadInt();
	v.NoFullBlood = os.ReadByte();
	v.BirthTime = os.ReadString();
	v.NickName = os.ReadString();
	v.Gender = os.ReadByte();
	v.ExchangeCode = os.ReadString();
	v.HoldDays = os.ReadByte();
	v.PatternID = os.ReadInt();
	v.PatternPos = os.ReadString();
	v.State = os.ReadByte();
	v.StateChangeTime = os.ReadString();
	v.TakeUserID = os.ReadInt();
	v.TakeUserDogID = os.ReadInt();
}
/// <summary>
/// Writes a list as a short count followed by each PtUserDogEquipInfo in enumeration order. Every
/// list writer below uses this same framing.
/// </summary>
public static void PtUserDogEquipList_Write(InStream ins,PtUserDogEquipList v)
{
	// The count is cast to short, so only counts from 0 to 32767 keep their value on the wire. The
	// reader relies on this count alone to know where the list ends.
	ins.WriteShort((short)(v.Count));
	foreach(PtUserDogEquipInfo i in v)
	{
		PtUserDogEquipInfo_Write(ins,i);
	}
}
/// <summary>
/// Reads the count, then that many items, appending each in stream order. With n = 3 the loop runs
/// for i = 0, 1, 2 and reads three records; with n = 0 or less it reads nothing and returns an
/// empty list.
/// </summary>
public static void PtUserDogEquipList_Read(OutStream os, out PtUserDogEquipList v)
{
	v = new PtUserDogEquipList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserDogEquipInfo item;
		PtUserDogEquipInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Uses the same count-then-items framing for pattern records.
/// </summary>
public static void PtUserDogPatternList_Write(InStream ins,PtUserDogPatternList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserDogPatternInfo i in v)
	{
		PtUserDogPatternInfo_Write(ins,i);
	}
}
public static void PtUserDogPatternList_Read(OutStream os, out PtUserDogPatternList v)
{
	v = new PtUserDogPatternList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserDogPatternInfo item;
		PtUserDogPatternInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Uses the same framing for motion records.
/// </summary>
public static void PtUserDogMotionList_Write(InStream ins,PtUserDogMotionList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserDogMotionInfo i in v)
	{
		PtUserDogMotionInfo_Write(ins,i);
	}
}
public static void PtUserDogMotionList_Read(OutStream os, out PtUserDogMotionList v)
{
	v = new PtUserDogMotionList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserDogMotionInfo item;
		PtUserDogMotionInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Frames dog records; PtUserRoleInfo_Read reads its DogList through the matching reader.
/// </summary>
public static void PtUserDogList_Write(InStream ins,PtUserDogList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserDogInfo i in v)
	{
		PtUserDogInfo_Write(ins,i);
	}
}
public static void PtUserDogList_Read(OutStream os, out PtUserDogList v)
{
	v = new PtUserDogList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserDogInfo item;
		PtUserDogInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Frames goods records; GoodsBag in PtUserRoleInfo_Read is the first nested list decoded this way.
/// </summary>
public static void PtUserGoodsList_Write(InStream ins,PtUserGoodsList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserGoodsInfo i in v)
	{
		PtUserGoodsInfo_Write(ins,i);
	}
}
public static void PtUserGoodsList_Read(OutStream os, out PtUserGoodsList v)
{
	v = new PtUserGoodsList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserGoodsInfo item;
		PtUserGoodsInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Frames room-set records with the short count.
/// </summary>
public static void PtUserRoomSetList_Write(InStream ins,PtUserRoomSetList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserRoomSetInfo i in v)
	{
		PtUserRoomSetInfo_Write(ins,i);
	}
}
public static void PtUserRoomSetList_Read(OutStream os, out PtUserRoomSetList v)
{
	v = new PtUserRoomSetList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserRoomSetInfo item;
		PtUserRoomSetInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Frames room records; the reader below fills RoomList in PtUserRoleInfo_Read.
/// </summary>
public static void PtUserRoomList_Write(InStream ins,PtUserRoomList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserRoomInfo i in v)
	{
		PtUserRoomInfo_Write(ins,i);
	}
}
public static void PtUserRoomList_Read(OutStream os, out PtUserRoomList v)
{
	v = new PtUserRoomList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserRoomInfo item;
		PtUserRoomInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Frames buff records; the reader below fills AddBuffList.
/// </summary>
public static void PtUserAddBuffList_Write(InStream ins,PtUserAddBuffList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserAddBuffInfo i in v)
	{
		PtUserAddBuffInfo_Write(ins,i);
	}
}
public static void PtUserAddBuffList_Read(OutStream os, out PtUserAddBuffList v)
{
	v = new PtUserAddBuffList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserAddBuffInfo item;
		PtUserAddBuffInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Frames operation-activity records; the reader below fills OperActList.
/// </summary>
public static void PtUserOperActList_Write(InStream ins,PtUserOperActList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserOperActInfo i in v)
	{
		PtUserOperActInfo_Write(ins,i);
	}
}
public static void PtUserOperActList_Read(OutStream os, out PtUserOperActList v)
{
	v = new PtUserOperActList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserOperActInfo item;
		PtUserOperActInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Frames task-condition records with the short count.
/// </summary>
public static void PtUserTaskCondList_Write(InStream ins,PtUserTaskCondList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserTaskCondInfo i in v)
	{
		PtUserTaskCondInfo_Write(ins,i);
	}
}
public static void PtUserTaskCondList_Read(OutStream os, out PtUserTaskCondList v)
{
	v = new PtUserTaskCondList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserTaskCondInfo item;
		PtUserTaskCondInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Frames task records; the reader below fills TaskList.
/// </summary>
public static void PtUserTaskList_Write(InStream ins,PtUserTaskList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserTaskInfo i in v)
	{
		PtUserTaskInfo_Write(ins,i);
	}
}
public static void PtUserTaskList_Read(OutStream os, out PtUserTaskList v)
{
	v = new PtUserTaskList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserTaskInfo item;
		PtUserTaskInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Frames gather records; the reader below fills GatherList.
/// </summary>
public static void PtUserGatherList_Write(InStream ins,PtUserGatherList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserGatherInfo i in v)
	{
		PtUserGatherInfo_Write(ins,i);
	}
}
public static void PtUserGatherList_Read(OutStream os, out PtUserGatherList v)
{
	v = new PtUserGatherList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserGatherInfo item;
		PtUserGatherInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Frames game-score records; the reader below fills GameScoreList.
/// </summary>
public static void PtUserGameScoreList_Write(InStream ins,PtUserGameScoreList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserGameScoreInfo i in v)
	{
		PtUserGameScoreInfo_Write(ins,i);
	}
}
public static void PtUserGameScoreList_Read(OutStream os, out PtUserGameScoreList v)
{
	v = new PtUserGameScoreList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserGameScoreInfo item;
		PtUserGameScoreInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Frames street-fight records; its reader is the last call in PtUserRoleInfo_Read.
/// </summary>
public static void PtUserStreetFightList_Write(InStream ins,PtUserStreetFightList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserStreetFightInfo i in v)
	{
		PtUserStreetFightInfo_Write(ins,i);
	}
}
public static void PtUserStreetFightList_Read(OutStream os, out PtUserStreetFightList v)
{
	v = new PtUserStreetFightList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserStreetFightInfo item;
		PtUserStreetFightInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Frames visit-log entries, each written by PtUserVisitedLogInfo_Write.
/// </summary>
public static void PtUserVisitedLogList_Write(InStream ins,PtUserVisitedLogList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserVisitedLogInfo i in v)
	{
		PtUserVisitedLogInfo_Write(ins,i);
	}
}
public static void PtUserVisitedLogList_Read(OutStream os, out PtUserVisitedLogList v)
{
	v = new PtUserVisitedLogList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserVisitedLogInfo item;
		PtUserVisitedLogInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Frames game-log entries, each written by PtUserGameLogInfo_Write.
/// </summary>
public static void PtUserGameLogList_Write(InStream ins,PtUserGameLogList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserGameLogInfo i in v)
	{
		PtUserGameLogInfo_Write(ins,i);
	}
}
public static void PtUserGameLogList_Read(OutStream os, out PtUserGameLogList v)
{
	v = new PtUserGameLogList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserGameLogInfo item;
		PtUserGameLogInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Frames friend records; each item ends with RelationShipToMe.
/// </summary>
public static void PtUserFriendList_Write(InStream ins,PtUserFriendList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserFriendInfo i in v)
	{
		PtUserFriendInfo_Write(ins,i);
	}
}
public static void PtUserFriendList_Read(OutStream os, out PtUserFriendList v)
{
	v = new PtUserFriendList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserFriendInfo item;
		PtUserFriendInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Frames follow records, each written by PtUserAttentToInfo_Write.
/// </summary>
public static void PtUserAttentToList_Write(InStream ins,PtUserAttentToList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserAttentToInfo i in v)
	{
		PtUserAttentToInfo_Write(ins,i);
	}
}
public static void PtUserAttentToList_Read(OutStream os, out PtUserAttentToList v)
{
	v = new PtUserAttentToList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserAttentToInfo item;
		PtUserAttentToInfo_Read(os, out item);
		v.Add(item);
	}
}
/// <summary>
/// Frames fans records, each written by PtUserFansInfo_Write.
/// </summary>
public static void PtUserFansList_Write(InStream ins,PtUserFansList v)
{
	ins.WriteShort((short)(v.Count));
	foreach(PtUserFansInfo i in v)
	{
		PtUserFansInfo_Write(ins,i);
	}
}
/// <summary>
/// An empty fans list is just the count 0 on the wire and is read back as a new, empty
/// PtUserFansList.
/// </summary>
public static void PtUserFansList_Read(OutStream os, out PtUserFansList v)
{
	v = new PtUserFansList();
	short n = os.ReadShort();
	for(short i=0;i<n;i++)
	{
		PtUserFansInfo item;
		PtUserFansInfo_Read(os, out item);
		v.Add(item);
	}
}
}
}
