/*
 * Converts game configuration rows and user role and dog records to and from a binary stream. Each
 * type has a static Write and Read pair on the partial METHODS class: Write puts fields onto an
 * InStream with typed primitive writers, and Read builds a new object and takes the same fields
 * back from an OutStream. Enums and nested lists go through their own Write/Read helpers at fixed
 * positions. No tags or lengths mark the fields, so Write and Read must list the same fields in
 * the same order with the same widths, or every later field is read from the wrong bytes.
 */
using System;
using VirtualWorld;

namespace protocol
{ 
	public partial class METHODS
	{
		/// <summary>
		/// Field order and widths here are the wire layout: short, two strings, byte, short, byte,
		/// int, byte. PtDogMotionInfo_Read must consume exactly this sequence.
		/// </summary>
		public static void PtDogMotionInfo_Write(InStream ins, PtDogMotionInfo v)
		{
			ins.WriteShort(v.MotionID);
			ins.WriteString(v.MotionName);
			ins.WriteString(v.Describe);
			ins.WriteByte(v.NeedDogLevel);
			ins.WriteShort(v.PreMotionID);
			ins.WriteByte(v.PreMotionLevel);
			ins.WriteInt(v.SkillUpLimit);
			ins.WriteByte(v.TrainNeedBones);
		}

		/// <summary>
		/// A new instance is built before any read so each value can be stored as soon as it is
		/// read. Assigning the out parameter first also meets the C# rule that it is set on every
		/// normal return. If a read throws partway, the caller gets no object back.
		/// </summary>
		public static void PtDogMotionInfo_Read(OutStream os, out PtDogMotionInfo v)
		{
			v = new PtDogMotionInfo();
			v.MotionID = os.ReadShort();
			v.MotionName = os.ReadString();
			v.Describe = os.ReadString();
			v.NeedDogLevel = os.ReadByte();
			v.PreMotionID = os.ReadShort();
			v.PreMotionLevel = os.ReadByte();
			v.SkillUpLimit = os.ReadInt();
			v.TrainNeedBones = os.ReadByte();
		}

		/// <summary>
		/// The motion ID is written as a short, as in PtDogMotionInfo. It is followed by a byte
		/// level and two ints.
		/// </summary>
		public static void PtDogMotionLevelInfo_Write(InStream ins, PtDogMotionLevelInfo v)
		{
			ins.WriteShort(v.MotionID);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.NeedMaturity);
			ins.WriteInt(v.Score);
		}

		/// <summary>
		/// Mirrors PtDogMotionLevelInfo_Write. Reordering either side swaps the meaning of
		/// NeedMaturity and Score, because both are ints and no error would be raised.
		/// </summary>
		public static void PtDogMotionLevelInfo_Read(OutStream os, out PtDogMotionLevelInfo v)
		{
			v = new PtDogMotionLevelInfo();
			v.MotionID = os.ReadShort();
			v.Level = os.ReadByte();
			v.NeedMaturity = os.ReadInt();
			v.Score = os.ReadInt();
		}

		/// <summary>
		/// The day count is a single byte. Three int award amounts follow, and the goods ID is sent
		/// as a string, not a number.
		/// </summary>
		public static void PtContinuousLoginAwardInfo_Write(InStream ins, PtContinuousLoginAwardInfo v)
		{
			ins.WriteByte(v.ContinuousDay);
			ins.WriteInt(v.AwardCash);
			ins.WriteInt(v.AwardGold);
			ins.WriteInt(v.AwardGem);
			ins.WriteString(v.AwardGoodsID);
		}

		/// <summary>
		/// Reads back the layout of PtContinuousLoginAwardInfo_Write: byte, three ints, string.
		/// </summary>
		public static void PtContinuousLoginAwardInfo_Read(OutStream os, out PtContinuousLoginAwardInfo v)
		{
			v = new PtContinuousLoginAwardInfo();
			v.ContinuousDay = os.ReadByte();
			v.AwardCash = os.ReadInt();
			v.AwardGold = os.ReadInt();
			v.AwardGem = os.ReadInt();
			v.AwardGoodsID = os.ReadString();
		}

		/// <summary>
		/// The event type is the second field and is encoded by EnumStreetEventType_Write. The
		/// reader must call the matching enum reader at the same position.
		/// </summary>
		public static void PtStreetEventInfo_Write(InStream ins, PtStreetEventInfo v)
		{
			ins.WriteInt(v.EventID);
			EnumStreetEventType_Write(ins, v.EventType);
			ins.WriteString(v.EventDesc);
			ins.WriteInt(v.AwardMaturity);
			ins.WriteInt(v.AwardGold);
			ins.WriteInt(v.AwardExp);
			ins.WriteInt(v.AwardGoodsID);
			ins.WriteInt(v.AwardGoodsRate);
			ins.WriteInt(v.InteractDropID);
			ins.WriteInt(v.InteractDropRateBase);
			ins.WriteInt(v.InteractDropRate);
			ins.WriteInt(v.AppearRate);
			// ConsumeBones is the only short in this record, and it closes the layout. Every other
			// numeric field is an int.
			ins.WriteShort(v.ConsumeBones);
		}

		/// <summary>
		/// Reads back the layout of PtStreetEventInfo_Write: int ID, enum, string description, ten
		/// ints, then a short.
		/// </summary>
		public static void PtStreetEventInfo_Read(OutStream os, out PtStreetEventInfo v)
		{
			v = new PtStreetEventInfo();
			v.EventID = os.ReadInt();
			// Passing v.EventType as an out argument needs it to be a field, since C# does not
			// allow a property as an out argument. Turning it into a property would stop this line
			// from compiling.
			EnumStreetEventType_Read(os, out v.EventType);
			v.EventDesc = os.ReadString();
			v.AwardMaturity = os.ReadInt();
			v.AwardGold = os.ReadInt();
			v.AwardExp = os.ReadInt();
			v.AwardGoodsID = os.ReadInt();
			v.AwardGoodsRate = os.ReadInt();
			v.InteractDropID = os.ReadInt();
			v.InteractDropRateBase = os.ReadInt();
			v.InteractDropRate = os.ReadInt();
			v.AppearRate = os.ReadInt();
			v.ConsumeBones = os.ReadShort();
		}

		/// <summary>
		/// Unlike most records here, this one starts with an enum rather than an ID. The drop ID
		/// and two occupy rates follow as ints.
		/// </summary>
		public static void PtInteractDropInfo_Write(InStream ins, PtInteractDropInfo v)
		{
			EnumDropInteractType_Write(ins, v.DropInteractType);
			ins.WriteInt(v.InteractDropID);
			ins.WriteInt(v.OccupyRateBase);
			ins.WriteInt(v.OccupyRate);
		}

		/// <summary>
		/// The enum is read first, to match PtInteractDropInfo_Write, and is stored straight into
		/// the DropInteractType field through out.
		/// </summary>
		public static void PtInteractDropInfo_Read(OutStream os, out PtInteractDropInfo v)
		{
			v = new PtInteractDropInfo();
			EnumDropInteractType_Read(os, out v.DropInteractType);
			v.InteractDropID = os.ReadInt();
			v.OccupyRateBase = os.ReadInt();
			v.OccupyRate = os.ReadInt();
		}

		/// <summary>
		/// All ten DropGoodsList strings are written every time, whatever DropGoodsTimes holds. The
		/// record size therefore does not depend on that byte, apart from the string contents.
		/// </summary>
		public static void PtInteractDropGoodsInfo_Write(InStream ins, PtInteractDropGoodsInfo v)
		{
			ins.WriteInt(v.InteractDropID);
			ins.WriteString(v.FixDropGoodsList);
			ins.WriteByte(v.DropGoodsTimes);
			ins.WriteString(v.DropGoodsList1);
			ins.WriteString(v.DropGoodsList2);
			ins.WriteString(v.DropGoodsList3);
			ins.WriteString(v.DropGoodsList4);
			ins.WriteString(v.DropGoodsList5);
			ins.WriteString(v.DropGoodsList6);
			ins.WriteString(v.DropGoodsList7);
			ins.WriteString(v.DropGoodsList8);
			ins.WriteString(v.DropGoodsList9);
			ins.WriteString(v.DropGoodsList10);
		}

		/// <summary>
		/// Reads all ten list strings without checking DropGoodsTimes, mirroring the writer.
		/// </summary>
		public static void PtInteractDropGoodsInfo_Read(OutStream os, out PtInteractDropGoodsInfo v)
		{
			v = new PtInteractDropGoodsInfo();
			v.InteractDropID = os.ReadInt();
			v.FixDropGoodsList = os.ReadString();
			v.DropGoodsTimes = os.ReadByte();
			v.DropGoodsList1 = os.ReadString();
			v.DropGoodsList2 = os.ReadString();
			v.DropGoodsList3 = os.ReadString();
			v.DropGoodsList4 = os.ReadString();
			v.DropGoodsList5 = os.ReadString();
			v.DropGoodsList6 = os.ReadString();
			v.DropGoodsList7 = os.ReadString();
			v.DropGoodsList8 = os.ReadString();
			v.DropGoodsList9 = os.ReadString();
			v.DropGoodsList10 = os.ReadString();
		}

		/// <summary>
		/// Four goods-ID and quantity pairs are interleaved, ID then count. ExchangeWay and
		/// CanUseCash are bytes that sit between the target ID and the first pair.
		/// </summary>
		public static void PtGoodsExchangeInfo_Write(InStream ins, PtGoodsExchangeInfo v)
		{
			ins.WriteInt(v.TargetGoodsID);
			ins.WriteByte(v.ExchangeWay);
			ins.WriteByte(v.CanUseCash);
			ins.WriteInt(v.UseGoodsID1);
			ins.WriteInt(v.UseGoodsNum1);
			ins.WriteInt(v.UseGoodsID2);
			ins.WriteInt(v.UseGoodsNum2);
			ins.WriteInt(v.UseGoodsID3);
			ins.WriteInt(v.UseGoodsNum3);
			ins.WriteInt(v.UseGoodsID4);
			ins.WriteInt(v.UseGoodsNum4);
		}

		/// <summary>
		/// Reads in the order of PtGoodsExchangeInfo_Write. Swapping an ID with its count would not
		/// fail, since both are ints.
		/// </summary>
		public static void PtGoodsExchangeInfo_Read(OutStream os, out PtGoodsExchangeInfo v)
		{
			v = new PtGoodsExchangeInfo();
			v.TargetGoodsID = os.ReadInt();
			v.ExchangeWay = os.ReadByte();
			v.CanUseCash = os.ReadByte();
			v.UseGoodsID1 = os.ReadInt();
			v.UseGoodsNum1 = os.ReadInt();
			v.UseGoodsID2 = os.ReadInt();
			v.UseGoodsNum2 = os.ReadInt();
			v.UseGoodsID3 = os.ReadInt();
			v.UseGoodsNum3 = os.ReadInt();
			v.UseGoodsID4 = os.ReadInt();
			v.UseGoodsNum4 = os.ReadInt();
		}

		/// <summary>
		/// Has the same byte layout as PtGoodsExchangeInfo_Write except for the first field's name,
		/// TargetDogID. The two records cannot be told apart on the wire, so the reader must know
		/// from context which one it expects.
		/// </summary>
		public static void PtDogExchangeInfo_Write(InStream ins, PtDogExchangeInfo v)
		{
			ins.WriteInt(v.TargetDogID);
			ins.WriteByte(v.ExchangeWay);
			ins.WriteByte(v.CanUseCash);
			ins.WriteInt(v.UseGoodsID1);
			ins.WriteInt(v.UseGoodsNum1);
			ins.WriteInt(v.UseGoodsID2);
			ins.WriteInt(v.UseGoodsNum2);
			ins.WriteInt(v.UseGoodsID3);
			ins.WriteInt(v.UseGoodsNum3);
			ins.WriteInt(v.UseGoodsID4);
			ins.WriteInt(v.UseGoodsNum4);
		}

		/// <summary>
		/// Mirrors PtDogExchangeInfo_Write field for field.
		/// </summary>
		public static void PtDogExchangeInfo_Read(OutStream os, out PtDogExchangeInfo v)
		{
			v = new PtDogExchangeInfo();
			v.TargetDogID = os.ReadInt();
			v.ExchangeWay = os.ReadByte();
			v.CanUseCash = os.ReadByte();
			v.UseGoodsID1 = os.ReadInt();
			v.UseGoodsNum1 = os.ReadInt();
			v.UseGoodsID2 = os.ReadInt();
			v.UseGoodsNum2 = os.ReadInt();
			v.UseGoodsID3 = os.ReadInt();
			v.UseGoodsNum3 = os.ReadInt();
			v.UseGoodsID4 = os.ReadInt();
			v.UseGoodsNum4 = os.ReadInt();
		}

		/// <summary>
		/// After a byte level and two ints, all seven NPC fields are written as strings. This
		/// includes NpcRoleLevel, NpcDogItemID and NpcDogLevel, so readers get them as text.
		/// </summary>
		public static void PtLbsPosLevelCfgInfo_Write(InStream ins, PtLbsPosLevelCfgInfo v)
		{
			ins.WriteByte(v.LbsPosLevel);
			ins.WriteInt(v.NeedReachExploreNum);
			ins.WriteInt(v.OccupyIncome);
			ins.WriteString(v.NpcRoleName);
			ins.WriteString(v.NpcRoleLevel);
			ins.WriteString(v.NpcDogItemID);
			ins.WriteString(v.NpcDogName);
			ins.WriteString(v.NpcDogLevel);
			ins.WriteString(v.NpcAppealSet);
			ins.WriteString(v.NpcMotionSet);
		}

		/// <summary>
		/// Reads back the byte, two ints and seven strings written by PtLbsPosLevelCfgInfo_Write.
		/// </summary>
		public static void PtLbsPosLevelCfgInfo_Read(OutStream os, out PtLbsPosLevelCfgInfo v)
		{
			v = new PtLbsPosLevelCfgInfo();
			v.LbsPosLevel = os.ReadByte();
			v.NeedReachExploreNum = os.ReadInt();
			v.OccupyIncome = os.ReadInt();
			v.NpcRoleName = os.ReadString();
			v.NpcRoleLevel = os.ReadString();
			v.NpcDogItemID = os.ReadString();
			v.NpcDogName = os.ReadString();
			v.NpcDogLevel = os.ReadString();
			v.NpcAppealSet = os.ReadString();
			v.NpcMotionSet = os.ReadString();
		}

		/// <summary>
		/// Continent, Country and City are strings placed between the int address ID and three
		/// trailing ints.
		/// </summary>
		public static void PtLbsAddrInfo_Write(InStream ins, PtLbsAddrInfo v)
		{
			ins.WriteInt(v.LbsAddrID);
			ins.WriteString(v.Continent);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteInt(v.InteractDropID);
			ins.WriteInt(v.OccupyRateBase);
			ins.WriteInt(v.OccupyRate);
		}

		/// <summary>
		/// Mirrors PtLbsAddrInfo_Write.
		/// </summary>
		public static void PtLbsAddrInfo_Read(OutStream os, out PtLbsAddrInfo v)
		{
			v = new PtLbsAddrInfo();
			v.LbsAddrID = os.ReadInt();
			v.Continent = os.ReadString();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.InteractDropID = os.ReadInt();
			v.OccupyRateBase = os.ReadInt();
			v.OccupyRate = os.ReadInt();
		}

		/// <summary>
		/// RelationShipFrom and RelationShipTo are ints that bound this level. ConsumeBones is a
		/// short, matching its width in PtStreetEventInfo.
		/// </summary>
		public static void PtDogRelationShipLevelCfgInfo_Write(InStream ins, PtDogRelationShipLevelCfgInfo v)
		{
			ins.WriteByte(v.RelationShipLevel);
			ins.WriteString(v.RelationShipName);
			ins.WriteInt(v.RelationShipFrom);
			ins.WriteInt(v.RelationShipTo);
			ins.WriteShort(v.ConsumeBones);
			ins.WriteInt(v.AwardMaturity);
			ins.WriteInt(v.AwardRoleExp);
		}

		/// <summary>
		/// Reads back in writer order: byte, string, two ints, short, two ints.
		/// </summary>
		public static void PtDogRelationShipLevelCfgInfo_Read(OutStream os, out PtDogRelationShipLevelCfgInfo v)
		{
			v = new PtDogRelationShipLevelCfgInfo();
			v.RelationShipLevel = os.ReadByte();
			v.RelationShipName = os.ReadString();
			v.RelationShipFrom = os.ReadInt();
			v.RelationShipTo = os.ReadInt();
			v.ConsumeBones = os.ReadShort();
			v.AwardMaturity = os.ReadInt();
			v.AwardRoleExp = os.ReadInt();
		}

		/// <summary>
		/// The gather type goes through EnumGatherItemType_Write as the third field.
		/// HomeTakeUnitTimes is the only byte and comes last.
		/// </summary>
		public static void PtGatherItemInfo_Write(InStream ins, PtGatherItemInfo v)
		{
			ins.WriteInt(v.GatherItemID);
			ins.WriteString(v.GatherItemName);
			EnumGatherItemType_Write(ins, v.GatherItemType);
			ins.WriteInt(v.ParkGatherAppearRate);
			ins.WriteInt(v.HomeTakeAwardGold);
			ins.WriteInt(v.HomeTakeAwardGoodsID);
			ins.WriteInt(v.HomeTakeAwardGoodsRate);
			ins.WriteInt(v.HomeTakeAppearRate);
			ins.WriteByte(v.HomeTakeUnitTimes);
		}

		/// <summary>
		/// The enum reader at the third position must match the writer's placement.
		/// </summary>
		public static void PtGatherItemInfo_Read(OutStream os, out PtGatherItemInfo v)
		{
			v = new PtGatherItemInfo();
			v.GatherItemID = os.ReadInt();
			v.GatherItemName = os.ReadString();
			EnumGatherItemType_Read(os, out v.GatherItemType);
			v.ParkGatherAppearRate = os.ReadInt();
			v.HomeTakeAwardGold = os.ReadInt();
			v.HomeTakeAwardGoodsID = os.ReadInt();
			v.HomeTakeAwardGoodsRate = os.ReadInt();
			v.HomeTakeAppearRate = os.ReadInt();
			v.HomeTakeUnitTimes = os.ReadByte();
		}

		/// <summary>
		/// GatherItems and CaptureTools are sent as plain strings, so any inner structure is left
		/// to whoever uses them.
		/// </summary>
		public static void PtParkRegionInfo_Write(InStream ins, PtParkRegionInfo v)
		{
			ins.WriteInt(v.RegionID);
			ins.WriteString(v.RegionName);
			ins.WriteString(v.GatherItems);
			ins.WriteString(v.CaptureTools);
		}

		/// <summary>
		/// Mirrors PtParkRegionInfo_Write: int, then three strings.
		/// </summary>
		public static void PtParkRegionInfo_Read(OutStream os, out PtParkRegionInfo v)
		{
			v = new PtParkRegionInfo();
			v.RegionID = os.ReadInt();
			v.RegionName = os.ReadString();
			v.GatherItems = os.ReadString();
			v.CaptureTools = os.ReadString();
		}

		/// <summary>
		/// Int ID, string name, int rate.
		/// </summary>
		public static void PtIllnessInfo_Write(InStream ins, PtIllnessInfo v)
		{
			ins.WriteInt(v.IllnessID);
			ins.WriteString(v.IllnessName);
			ins.WriteInt(v.GetRate);
		}

		/// <summary>
		/// Mirrors PtIllnessInfo_Write.
		/// </summary>
		public static void PtIllnessInfo_Read(OutStream os, out PtIllnessInfo v)
		{
			v = new PtIllnessInfo();
			v.IllnessID = os.ReadInt();
			v.IllnessName = os.ReadString();
			v.GetRate = os.ReadInt();
		}

		/// <summary>
		/// Five ints in the order GroupID, ID, DrawItemID, GiveNum, PrizeRate.
		/// PtLuckyDrawItemList_Write repeats this layout once per element.
		/// </summary>
		public static void PtLuckyDrawItemInfo_Write(InStream ins, PtLuckyDrawItemInfo v)
		{
			ins.WriteInt(v.GroupID);
			ins.WriteInt(v.ID);
			ins.WriteInt(v.DrawItemID);
			ins.WriteInt(v.GiveNum);
			ins.WriteInt(v.PrizeRate);
		}

		/// <summary>
		/// Mirrors PtLuckyDrawItemInfo_Write.
		/// </summary>
		public static void PtLuckyDrawItemInfo_Read(OutStream os, out PtLuckyDrawItemInfo v)
		{
			v = new PtLuckyDrawItemInfo();
			v.GroupID = os.ReadInt();
			v.ID = os.ReadInt();
			v.DrawItemID = os.ReadInt();
			v.GiveNum = os.ReadInt();
			v.PrizeRate = os.ReadInt();
		}

		/// <summary>
		/// The smallest record here: two ints, amount then price.
		/// </summary>
		public static void PtGoldMallInfo_Write(InStream ins, PtGoldMallInfo v)
		{
			ins.WriteInt(v.GoldNum);
			ins.WriteInt(v.CashPrice);
		}

		/// <summary>
		/// Mirrors PtGoldMallInfo_Write.
		/// </summary>
		public static void PtGoldMallInfo_Read(OutStream os, out PtGoldMallInfo v)
		{
			v = new PtGoldMallInfo();
			v.GoldNum = os.ReadInt();
			v.CashPrice = os.ReadInt();
		}

		/// <summary>
		/// Writes a short element count, then each element in enumeration order. The cast keeps
		/// counts up to 32767; in an unchecked context a larger Count wraps, for example 40000
		/// becomes -25536.
		/// </summary>
		public static void PtLuckyDrawItemList_Write(InStream ins, PtLuckyDrawItemList v)
		{
			ins.WriteShort((short)v.Count);
			foreach ( PtLuckyDrawItemInfo s0el1 in v)
			{
				PtLuckyDrawItemInfo_Write(ins, s0el1);
			}
		}

		/// <summary>
		/// Builds an empty list first, so a count of zero, or a negative count, returns an empty
		/// list rather than null.
		/// </summary>
		public static void PtLuckyDrawItemList_Read(OutStream os, out PtLuckyDrawItemList v)
		{
			v = new PtLuckyDrawItemList();
			short s1sz0 = os.ReadShort();
			// Reads exactly the number of elements given by the prefix. For a count of 3 it reads
			// three PtLuckyDrawItemInfo records and appends them in stream order, so the writer's
			// order is preserved.
			for (short s1idx0 = 0; s1idx0 < s1sz0; s1idx0++)
			{
				// The element goes through a local because the list cannot be passed as an out
				// target. Each element is a new object from PtLuckyDrawItemInfo_Read.
				PtLuckyDrawItemInfo s1el1;
				PtLuckyDrawItemInfo_Read(os, out s1el1);
				v.Add(s1el1);
			}
		}

		/// <summary>
		/// Each member maps to a fixed int from 0 to 6, written by WriteInt. The wire value comes
		/// from this switch, not from the enum's underlying number. A value that matches no case
		/// writes nothing.
		/// </summary>
		public static void EnumUserRankType_Write(InStream ins, EnumUserRankType v)
		{
			switch (v)
			{
			case EnumUserRankType.EURT_Unknown:
				ins.WriteInt(0);
				break;
			case EnumUserRankType.EURT_VisitedNum:
				ins.WriteInt(1);
				break;
			case EnumUserRankType.EURT_HouseValue:
				ins.WriteInt(2);
				break;
			case EnumUserRankType.EURT_UserLevel:
				ins.WriteInt(3);
				break;
			case EnumUserRankType.EURT_PraisedNum:
				ins.WriteInt(4);
				break;
			case EnumUserRankType.EURT_PremierWinNum:
				ins.WriteInt(5);
				break;
			case EnumUserRankType.EURT_Count:
				ins.WriteInt(6);
				break;
			}
		}

		/// <summary>
		/// Reverses EnumUserRankType_Write. For example, an int of 3 becomes EURT_UserLevel and 6
		/// becomes EURT_Count.
		/// </summary>
		public static void EnumUserRankType_Read(OutStream os, out EnumUserRankType v)
		{
			int tmpv = os.ReadInt();
			switch (tmpv)
			{
			case 0:
				v = EnumUserRankType.EURT_Unknown;
				break;
			case 1:
				v = EnumUserRankType.EURT_VisitedNum;
				break;
			case 2:
				v = EnumUserRankType.EURT_HouseValue;
				break;
			case 3:
				v = EnumUserRankType.EURT_UserLevel;
				break;
			case 4:
				v = EnumUserRankType.EURT_PraisedNum;
				break;
			case 5:
				v = EnumUserRankType.EURT_PremierWinNum;
				break;
			case 6:
				v = EnumUserRankType.EURT_Count;
				break;
			default:
				// Any other int, such as 7 or -1, throws instead of returning. This path also
				// means v needs no assignment here, since the method never returns normally.
				throw new Exception("unknown enumeration member!");
			}
		}

		/// <summary>
		/// RoomTheme and DogItemID are shorts in this record, while PtCntUserDogInfo and
		/// PtCntDogMallInfo write DogItemID as an int. The widths must follow this method, not the
		/// other types.
		/// </summary>
		public static void PtUserRoleCreateInfo_Write(InStream ins, PtUserRoleCreateInfo v)
		{
			ins.WriteString(v.RoleName);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Icon);
			ins.WriteString(v.Birthday);
			ins.WriteString(v.Blood);
			ins.WriteString(v.RoomName);
			ins.WriteShort(v.RoomTheme);
			ins.WriteShort(v.DogItemID);
			ins.WriteString(v.DogNickName);
			ins.WriteByte(v.DogGender);
		}

		/// <summary>
		/// Reads back the role and first-dog fields in the order of PtUserRoleCreateInfo_Write.
		/// </summary>
		public static void PtUserRoleCreateInfo_Read(OutStream os, out PtUserRoleCreateInfo v)
		{
			v = new PtUserRoleCreateInfo();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Icon = os.ReadString();
			v.Birthday = os.ReadString();
			v.Blood = os.ReadString();
			v.RoomName = os.ReadString();
			v.RoomTheme = os.ReadShort();
			v.DogItemID = os.ReadShort();
			v.DogNickName = os.ReadString();
			v.DogGender = os.ReadByte();
		}

		/// <summary>
		/// Gender is a byte and the other five fields are strings, Birthday included.
		/// </summary>
		public static void PtUserRoleModifyInfo_Write(InStream ins, PtUserRoleModifyInfo v)
		{
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteString(v.Blood);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Signature);
		}

		/// <summary>
		/// Mirrors PtUserRoleModifyInfo_Write.
		/// </summary>
		public static void PtUserRoleModifyInfo_Read(OutStream os, out PtUserRoleModifyInfo v)
		{
			v = new PtUserRoleModifyInfo();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.Blood = os.ReadString();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Signature = os.ReadString();
		}

		/// <summary>
		/// Prices come in current/old pairs for cash, then gold, then gem. Three byte flags close
		/// the record. ViewClass is a string placed before the goods ID.
		/// </summary>
		public static void PtCntGoodsMallInfo_Write(InStream ins, PtCntGoodsMallInfo v)
		{
			ins.WriteString(v.ViewClass);
			ins.WriteInt(v.GoodsID);
			ins.WriteByte(v.NeedMallLevel);
			ins.WriteInt(v.CurrCashPrice);
			ins.WriteInt(v.OldCashPrice);
			ins.WriteInt(v.CurrGoldPrice);
			ins.WriteInt(v.OldGoldPrice);
			ins.WriteInt(v.CurrGemPrice);
			ins.WriteInt(v.OldGemPrice);
			ins.WriteByte(v.IsDiscount);
			ins.WriteByte(v.IsHotSell);
			ins.WriteByte(v.IsNewSell);
		}

		/// <summary>
		/// Mirrors PtCntGoodsMallInfo_Write. Swapping a current price with an old one would go
		/// unnoticed, since all six prices are ints.
		/// </summary>
		public static void PtCntGoodsMallInfo_Read(OutStream os, out PtCntGoodsMallInfo v)
		{
			v = new PtCntGoodsMallInfo();
			v.ViewClass = os.ReadString();
			v.GoodsID = os.ReadInt();
			v.NeedMallLevel = os.ReadByte();
			v.CurrCashPrice = os.ReadInt();
			v.OldCashPrice = os.ReadInt();
			v.CurrGoldPrice = os.ReadInt();
			v.OldGoldPrice = os.ReadInt();
			v.CurrGemPrice = os.ReadInt();
			v.OldGemPrice = os.ReadInt();
			v.IsDiscount = os.ReadByte();
			v.IsHotSell = os.ReadByte();
			v.IsNewSell = os.ReadByte();
		}

		/// <summary>
		/// Only current prices are sent here: cash, gold, gem after the int dog item ID.
		/// </summary>
		public static void PtCntDogMallInfo_Write(InStream ins, PtCntDogMallInfo v)
		{
			ins.WriteInt(v.DogItemID);
			ins.WriteInt(v.CurrCashPrice);
			ins.WriteInt(v.CurrGoldPrice);
			ins.WriteInt(v.CurrGemPrice);
		}

		public static void PtCntDogMallInfo_Read(OutStream os, out PtCntDogMallInfo v)
		{
			v = new PtCntDogMallInfo();
			v.DogItemID = os.ReadInt();
			v.CurrCashPrice = os.ReadInt();
			v.CurrGoldPrice = os.ReadInt();
			v.CurrGemPrice = os.ReadInt();
		}

		/// <summary>
		/// Unlike the dog mall record, there is no gem price; the layout is ID, cash, gold.
		/// </summary>
		public static void PtCntPatternMallInfo_Write(InStream ins, PtCntPatternMallInfo v)
		{
			ins.WriteInt(v.PatternID);
			ins.WriteInt(v.CurrCashPrice);
			ins.WriteInt(v.CurrGoldPrice);
		}

		public static void PtCntPatternMallInfo_Read(OutStream os, out PtCntPatternMallInfo v)
		{
			v = new PtCntPatternMallInfo();
			v.PatternID = os.ReadInt();
			v.CurrCashPrice = os.ReadInt();
			v.CurrGoldPrice = os.ReadInt();
		}

		/// <summary>
		/// The equipment part enum is the last field, after the int ID and three strings.
		/// </summary>
		public static void PtCntUserDogEquipInfo_Write(InStream ins, PtCntUserDogEquipInfo v)
		{
			ins.WriteInt(v.EquipID);
			ins.WriteString(v.UniqueID);
			ins.WriteString(v.ExpireTime);
			ins.WriteString(v.C_EquipName);
			EnumEquipPart_Write(ins, v.C_EquipPart);
		}

		/// <summary>
		/// The enum is read last to match PtCntUserDogEquipInfo_Write, straight into the
		/// C_EquipPart field.
		/// </summary>
		public static void PtCntUserDogEquipInfo_Read(OutStream os, out PtCntUserDogEquipInfo v)
		{
			v = new PtCntUserDogEquipInfo();
			v.EquipID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.ExpireTime = os.ReadString();
			v.C_EquipName = os.ReadString();
			EnumEquipPart_Read(os, out v.C_EquipPart);
		}

		/// <summary>
		/// Two bytes, C_PatternType and BornPattern, are interleaved among the strings, so each
		/// must be read at the same position.
		/// </summary>
		public static void PtCntUserDogPatternInfo_Write(InStream ins, PtCntUserDogPatternInfo v)
		{
			ins.WriteInt(v.PatternID);
			ins.WriteString(v.C_PatternName);
			ins.WriteByte(v.C_PatternType);
			ins.WriteString(v.PatternPos);
			ins.WriteByte(v.BornPattern);
			ins.WriteString(v.ExpireTime);
			ins.WriteString(v.DrawTime);
		}

		/// <summary>
		/// Mirrors PtCntUserDogPatternInfo_Write.
		/// </summary>
		public static void PtCntUserDogPatternInfo_Read(OutStream os, out PtCntUserDogPatternInfo v)
		{
			v = new PtCntUserDogPatternInfo();
			v.PatternID = os.ReadInt();
			v.C_PatternName = os.ReadString();
			v.C_PatternType = os.ReadByte();
			v.PatternPos = os.ReadString();
			v.BornPattern = os.ReadByte();
			v.ExpireTime = os.ReadString();
			v.DrawTime = os.ReadString();
		}

		/// <summary>
		/// MotionID is a short, as in the config motion records. The level is a byte, and the two
		/// skill numbers are ints.
		/// </summary>
		public static void PtCntUserDogMotionInfo_Write(InStream ins, PtCntUserDogMotionInfo v)
		{
			ins.WriteShort(v.MotionID);
			ins.WriteString(v.C_MotionName);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.SkillExp);
			ins.WriteInt(v.C_SkillExpLimit);
			ins.WriteString(v.UpgradeTime);
		}

		/// <summary>
		/// Mirrors PtCntUserDogMotionInfo_Write.
		/// </summary>
		public static void PtCntUserDogMotionInfo_Read(OutStream os, out PtCntUserDogMotionInfo v)
		{
			v = new PtCntUserDogMotionInfo();
			v.MotionID = os.ReadShort();
			v.C_MotionName = os.ReadString();
			v.Level = os.ReadByte();
			v.SkillExp = os.ReadInt();
			v.C_SkillExpLimit = os.ReadInt();
			v.UpgradeTime = os.ReadString();
		}

		/// <summary>
		/// Writes the whole dog record in one pass. Fields prefixed C_ are on the wire too. Two
		/// enums sit in the middle, and the equipment, pattern and motion lists come last through
		/// their own list writers. Widths vary from field to field, so any change here must be made
		/// to PtCntUserDogInfo_Read as well.
		/// </summary>
		public static void PtCntUserDogInfo_Write(InStream ins, PtCntUserDogInfo v)
		{
			ins.WriteInt(v.UserDogID);
			ins.WriteInt(v.DogItemID);
			ins.WriteString(v.C_DogName);
			ins.WriteByte(v.C_Breed);
			ins.WriteString(v.C_Icon);
			ins.WriteByte(v.C_Quality);
			EnumPhysiqueType_Write(ins, v.C_Physique);
			ins.WriteInt(v.Generations);
			ins.WriteByte(v.NoFullBlood);
			ins.WriteString(v.GetTime);
			ins.WriteString(v.NickName);
			ins.WriteByte(v.Gender);
			ins.WriteByte(v.Traits1);
			ins.WriteByte(v.Traits2);
			ins.WriteByte(v.Traits3);
			ins.WriteByte(v.State);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.Exp);
			ins.WriteInt(v.C_UpgradeExp);
			ins.WriteInt(v.Maturity);
			ins.WriteInt(v.C_MaxMaturity);
			ins.WriteByte(v.C_Luck);
			ins.WriteByte(v.Health);
			EnumHealthType_Write(ins, v.C_HealthType);
			ins.WriteByte(v.C_RateForIllness);
			ins.WriteInt(v.Illness);
			ins.WriteString(v.GetIllnessTime);
			ins.WriteByte(v.C_Comfort);
			ins.WriteShort(v.C_MaxBones);
			ins.WriteShort(v.Bones);
			ins.WriteString(v.LastBonesCalcTime);
			ins.WriteByte(v.Food);
			ins.WriteByte(v.C_FoodDuceSpeed);
			ins.WriteByte(v.Water);
			ins.WriteByte(v.C_WaterDuceSpeed);
			ins.WriteByte(v.Clean);
			ins.WriteByte(v.C_CleanDuceSpeed);
			ins.WriteByte(v.Intimacy);
			ins.WriteByte(v.C_IntimacyDuceSpeed);
			ins.WriteShort(v.C_Speed);
			ins.WriteShort(v.C_Stamina);
			ins.WriteShort(v.C_Agile);
			ins.WriteInt(v.C_Charm);
			ins.WriteInt(v.PraisedTimes);
			ins.WriteInt(v.DogScore);
			ins.WriteInt(v.PremierWinNum);
			ins.WriteByte(v.MarryState);
			ins.WriteInt(v.MateUserID);
			ins.WriteInt(v.MateUserDogID);
			ins.WriteString(v.LastMarryTime);
			ins.WriteByte(v.MarryTimes);
			ins.WriteString(v.LastDivorceTime);
			ins.WriteString(v.LastFetationTime);
			ins.WriteByte(v.FetationTimes);
			ins.WriteByte(v.FetationHealth);
			ins.WriteString(v.LastParturitionTime);
			ins.WriteByte(v.ParturitionTimes);
			// Equipment, then patterns, then motions. This order must match the three list reads
			// in PtCntUserDogInfo_Read.
			PtCntUserDogEquipList_Write(ins, v.EquipList);
			PtCntUserDogPatternList_Write(ins, v.PatternList);
			PtCntUserDogMotionList_Write(ins, v.MotionList);
		}

		/// <summary>
		/// Rebuilds the dog record in the writer's order. The enum and list readers write straight
		/// into fields of v through out, which needs those members to be fields rather than
		/// properties.
		/// </summary>
		public static void PtCntUserDogInfo_Read(OutStream os, out PtCntUserDogInfo v)
		{
			v = new PtCntUserDogInfo();
			v.UserDogID = os.ReadInt();
			v.DogItemID = os.ReadInt();
			v.C_DogName = os.ReadString();
			v.C_Breed = os.ReadByte();
			v.C_Icon = os.ReadString();
			v.C_Quality = os.ReadByte();
			EnumPhysiqueType_Read(os, out v.C_Physique);
			v.Generations = os.ReadInt();
			v.NoFullBlood = os.ReadByte();
			v.GetTime = os.ReadString();
			v.NickName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Traits1 = os.ReadByte();
			v.Traits2 = os.ReadByte();
			v.Traits3 = os.ReadByte();
			v.State = os.ReadByte();
			v.Level = os.ReadByte();
			v.Exp = os.ReadInt();
			v.C_UpgradeExp = os.ReadInt();
			v.Maturity = os.ReadInt();
			v.C_MaxMaturity = os.ReadInt();
			v.C_Luck = os.ReadByte();
			v.Health = os.ReadByte();
			EnumHealthType_Read(os, out v.C_HealthType);
			v.C_RateForIllness = os.ReadByte();
			v.Illness = os.ReadInt();
			v.GetIllnessTime = os.ReadString();
			v.C_Comfort = os.ReadByte();
			v.C_MaxBones = os.ReadShort();
			v.Bones = os.ReadShort();
			v.LastBonesCalcTime = os.ReadString();
			v.Food = os.ReadByte();
			v.C_FoodDuceSpeed = os.ReadByte();
			v.Water = os.ReadByte();
			v.C_WaterDuceSpeed = os.ReadByte();
			v.Clean = os.ReadByte();
			v.C_CleanDuceSpeed = os.ReadByte();
			v.Intimacy = os.ReadByte();
			v.C_IntimacyDuceSpeed = os.ReadByte();
			v.C_Speed = os.ReadShort();
			v.C_Stamina = os.ReadShort();
			v.C_Agile = os.ReadShort();
			v.C_Charm = os.ReadInt();
			v.PraisedTimes = os.ReadInt();
			v.DogScore = os.ReadInt();
			v.PremierWinNum = os.ReadInt();
			v.MarryState = os.ReadByte();
			v.MateUserID = os.ReadInt();
			v.MateUserDogID = os.ReadInt();
			v.LastMarryTime = os.ReadString();
			v.MarryTimes = os.ReadByte();
			v.LastDivorceTime = os.ReadString();
			v.LastFetationTime = os.ReadString();
			v.FetationTimes = os.ReadByte();
			v.FetationHealth = os.ReadByte();
			v.LastParturitionTime = os.ReadString();
			v.ParturitionTimes = os.ReadByte();
			// Runs only after every scalar field has been consumed. The nested lists come last on
			// the wire, so they are read last.
			PtCntUserDogEquipList_Read(os, out v.EquipList);
			PtCntUserDogPatternList_Read(os, out v.PatternList);
			PtCntUserDogMotionList_Read(os, out v.MotionList);
		}
	}
}
