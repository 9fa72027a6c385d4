/*
 * Encodes and decodes a set of game records to and from the VirtualWorld streams, with one static
 * _Write and one _Read for each record type in the shared METHODS class. Each _Write pushes a
 * record's fields onto a VirtualWorld.InStream in a fixed order. The matching _Read pulls them
 * from a VirtualWorld.OutStream in that same order into a newly created object. These methods
 * write no field names, tags or counts, so the order and width of each field (byte, short, int,
 * long, string) make up the whole format. Nested records, enums and lists go through their own
 * _Write/_Read helpers, which must consume exactly what they produced.
 */
namespace protocol
{
    // 用于读/写各种自定义类型的函数放这里
    public partial class METHODS
    {
        // struct: 多多街城民等级排行榜信息 -- PtUserRankInfo
        public static void PtUserRankInfo_Write(VirtualWorld.InStream ins, PtUserRankInfo v)
        {
            // Writes four ints, two bytes and four strings in this order: RankNo, UserID, HouseNo,
            // RoleName, Gender, Country, City, Icon, Level, RankInt. PtUserRankInfo_Read expects
            // exactly this sequence, so adding, removing or reordering a field here must be
            // mirrored there.
            ins.WriteInt(v.RankNo);
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.HouseNo);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Country);
            ins.WriteString(v.City);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.RankInt);
        }

        /// <summary>
        /// Rebuilds a PtUserRankInfo by reading the stream in the order PtUserRankInfo_Write wrote
        /// it. Each call consumes the next value, so reading one field at the wrong width shifts
        /// every field after it.
        /// </summary>
        public static void PtUserRankInfo_Read(VirtualWorld.OutStream os, out PtUserRankInfo v)
        {
            // The out parameter gets a new object before any read, so each assignment below has a
            // target and nothing from an earlier value is kept.
            v = new PtUserRankInfo();
            v.RankNo = os.ReadInt();
            v.UserID = os.ReadInt();
            v.HouseNo = os.ReadInt();
            v.RoleName = os.ReadString();
            v.Gender = os.ReadByte();
            v.Country = os.ReadString();
            v.City = os.ReadString();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            v.RankInt = os.ReadInt();
        }

        // struct: 街斗排行榜信息 -- PtStreetFightRankInfo
        public static void PtStreetFightRankInfo_Write(VirtualWorld.InStream ins, PtStreetFightRankInfo v)
        {
            // Same layout as the city-rank record, except for a leading RankType byte and a
            // closing Score int in place of RankInt, for eleven values in all. Because of the
            // leading byte, this record cannot be read with PtUserRankInfo_Read even though the
            // middle fields match.
            ins.WriteByte(v.RankType);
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
        /// Reads the eleven values back in write order, starting with the RankType byte. Reading
        /// that first field with anything but ReadByte would misalign RankIdx and every later
        /// field.
        /// </summary>
        public static void PtStreetFightRankInfo_Read(VirtualWorld.OutStream os, out PtStreetFightRankInfo v)
        {
            v = new PtStreetFightRankInfo();
            v.RankType = os.ReadByte();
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

        // struct: 多多街王犬属性改变信息 -- PtDogPropChangeInfo
        public static void PtDogPropChangeInfo_Write(VirtualWorld.InStream ins, PtDogPropChangeInfo v)
        {
            // The property kind goes through EnumDogProp_Write rather than a direct stream call,
            // so that helper decides its width on the stream. AddedVal follows as an int.
            EnumDogProp_Write(ins, v.DogProp);
            ins.WriteInt(v.AddedVal);
        }

        public static void PtDogPropChangeInfo_Read(VirtualWorld.OutStream os, out PtDogPropChangeInfo v)
        {
            v = new PtDogPropChangeInfo();
            // EnumDogProp_Read fills v.DogProp in place through out. It must consume exactly what
            // EnumDogProp_Write produced, or AddedVal is read from the wrong position.
            EnumDogProp_Read(os, out v.DogProp);
            v.AddedVal = os.ReadInt();
        }

        // struct: 街王属性改变信息 -- PtRolePropChangeInfo
        public static void PtRolePropChangeInfo_Write(VirtualWorld.InStream ins, PtRolePropChangeInfo v)
        {
            // Mirrors the dog-property record, but uses the EnumRoleProp helper for the first
            // field and then writes AddedVal as an int.
            EnumRoleProp_Write(ins, v.RoleProp);
            ins.WriteInt(v.AddedVal);
        }

        public static void PtRolePropChangeInfo_Read(VirtualWorld.OutStream os, out PtRolePropChangeInfo v)
        {
            v = new PtRolePropChangeInfo();
            EnumRoleProp_Read(os, out v.RoleProp);
            v.AddedVal = os.ReadInt();
        }

        // struct: 街景设置改变信息 -- PtRoomSetChangeInfo
        public static void PtRoomSetChangeInfo_Write(VirtualWorld.InStream ins, PtRoomSetChangeInfo v)
        {
            // Writes the furnitureid int, then the furnitureuniqueid string, then three int
            // coordinates, then a single byte for posforward, so the facing value is limited to
            // what one byte carries.
            ins.WriteInt(v.furnitureid);
            ins.WriteString(v.furnitureuniqueid);
            ins.WriteInt(v.posx);
            ins.WriteInt(v.posy);
            ins.WriteInt(v.posz);
            ins.WriteByte(v.posforward);
        }

        /// <summary>
        /// Reads the six values back in write order: int id, string unique id, three int
        /// coordinates, then the facing byte.
        /// </summary>
        public static void PtRoomSetChangeInfo_Read(VirtualWorld.OutStream os, out PtRoomSetChangeInfo v)
        {
            v = new PtRoomSetChangeInfo();
            v.furnitureid = os.ReadInt();
            v.furnitureuniqueid = os.ReadString();
            v.posx = os.ReadInt();
            v.posy = os.ReadInt();
            v.posz = os.ReadInt();
            v.posforward = os.ReadByte();
        }

        // struct: 多多街随机到的路人信息 -- PtCntStreetLodgerInfo
        public static void PtCntStreetLodgerInfo_Write(VirtualWorld.InStream ins, PtCntStreetLodgerInfo v)
        {
            // Writes thirteen values. Unlike the rank records, RoleName sits between UserID and
            // HouseNo, so a layout copied from a neighbouring record cannot assume the shared
            // fields appear in the same order. Birthday and DogItemIdSet travel as plain strings.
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
            ins.WriteInt(v.HouseID);
            ins.WriteString(v.DogItemIdSet);
            ins.WriteByte(v.C_IsOnline);
        }

        /// <summary>
        /// Reads the thirteen values in write order. The closing C_IsOnline byte is the last thing
        /// this record consumes, so whatever follows on the stream starts right after it.
        /// </summary>
        public static void PtCntStreetLodgerInfo_Read(VirtualWorld.OutStream os, out PtCntStreetLodgerInfo v)
        {
            v = new PtCntStreetLodgerInfo();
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
            v.HouseID = os.ReadInt();
            v.DogItemIdSet = os.ReadString();
            v.C_IsOnline = os.ReadByte();
        }

        // struct: 街犬基本及装备到的信息 -- PtCntStreetDogInfo
        public static void PtCntStreetDogInfo_Write(VirtualWorld.InStream ins, PtCntStreetDogInfo v)
        {
            // Writes eighteen single values for the owner and the dog, then the equip list, then
            // the pattern list. MotionCount is a byte, while PraisedTimes, DogScore and
            // C_DogEquipWorth are ints.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.HouseNo);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.C_HouseWorth);
            ins.WriteInt(v.UserDogID);
            ins.WriteInt(v.DogItemID);
            ins.WriteString(v.GetTime);
            ins.WriteString(v.C_DogNickName);
            ins.WriteByte(v.C_DogGender);
            ins.WriteByte(v.C_DogLevel);
            ins.WriteByte(v.MarryState);
            ins.WriteInt(v.PraisedTimes);
            ins.WriteInt(v.DogScore);
            ins.WriteByte(v.MotionCount);
            ins.WriteInt(v.C_DogEquipWorth);
            // Each list is written by its own helper, so the pattern list can only be reached
            // after the whole equip list has been read.
            PtCntUserDogEquipList_Write(ins, v.EquipList);
            PtCntUserDogPatternList_Write(ins, v.PatternList);
        }

        /// <summary>
        /// Reads the eighteen single values and then both lists, in the same order as the write.
        /// Because the lists vary in size, nothing after them could be located without decoding
        /// them in full.
        /// </summary>
        public static void PtCntStreetDogInfo_Read(VirtualWorld.OutStream os, out PtCntStreetDogInfo v)
        {
            v = new PtCntStreetDogInfo();
            v.UserID = os.ReadInt();
            v.HouseNo = os.ReadInt();
            v.RoleName = os.ReadString();
            v.Gender = os.ReadByte();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            v.C_HouseWorth = os.ReadInt();
            v.UserDogID = os.ReadInt();
            v.DogItemID = os.ReadInt();
            v.GetTime = os.ReadString();
            v.C_DogNickName = os.ReadString();
            v.C_DogGender = os.ReadByte();
            v.C_DogLevel = os.ReadByte();
            v.MarryState = os.ReadByte();
            v.PraisedTimes = os.ReadInt();
            v.DogScore = os.ReadInt();
            v.MotionCount = os.ReadByte();
            v.C_DogEquipWorth = os.ReadInt();
            // Passing out v.EquipList and out v.PatternList lets the list helpers assign the lists
            // directly on the new object.
            PtCntUserDogEquipList_Read(os, out v.EquipList);
            PtCntUserDogPatternList_Read(os, out v.PatternList);
        }

        // struct: 街景事件信息 -- PtCntStreetEventInfo
        public static void PtCntStreetEventInfo_Write(VirtualWorld.InStream ins, PtCntStreetEventInfo v)
        {
            // HouseNo and EventID are ints and the event type goes through
            // EnumStreetEventType_Write. ConsumeBones travels through WriteShort, so reading it
            // with ReadInt, or widening it on only one side, would break this record and
            // everything after it.
            ins.WriteInt(v.HouseNo);
            ins.WriteInt(v.EventID);
            EnumStreetEventType_Write(ins, v.EventType);
            ins.WriteShort(v.ConsumeBones);
        }

        /// <summary>
        /// Reads the two ints, then the event type through its enum helper, then ConsumeBones with
        /// ReadShort, mirroring the write.
        /// </summary>
        public static void PtCntStreetEventInfo_Read(VirtualWorld.OutStream os, out PtCntStreetEventInfo v)
        {
            v = new PtCntStreetEventInfo();
            v.HouseNo = os.ReadInt();
            v.EventID = os.ReadInt();
            EnumStreetEventType_Read(os, out v.EventType);
            v.ConsumeBones = os.ReadShort();
        }

        // struct: 街斗赛信息 -- PtPremierInfo
        public static void PtPremierInfo_Write(VirtualWorld.InStream ins, PtPremierInfo v)
        {
            // The record opens with a long PremierID and then two role/dog pairs, source first and
            // destination second. Both pairs use the same helpers, so swapping their order on one
            // side would still decode without error but would exchange the two participants.
            ins.WriteLong(v.PremierID);
            PtCntUserRoleInfo_Write(ins, v.SrcUserRole);
            PtCntUserDogInfo_Write(ins, v.SrcUserDog);
            PtCntUserRoleInfo_Write(ins, v.DstUserRole);
            PtCntUserDogInfo_Write(ins, v.DstUserDog);
            // After the participants come three strings, the State byte, two more strings and the
            // Result byte.
            ins.WriteString(v.PremierFor);
            ins.WriteString(v.ParamStr);
            ins.WriteString(v.LaunchTime);
            ins.WriteByte(v.State);
            ins.WriteString(v.StartTime);
            ins.WriteString(v.EndTime);
            ins.WriteByte(v.Result);
        }

        /// <summary>
        /// Decodes the long id, the source role and dog, the destination role and dog, and then the
        /// trailing strings and bytes, in exactly the order PtPremierInfo_Write used.
        /// </summary>
        public static void PtPremierInfo_Read(VirtualWorld.OutStream os, out PtPremierInfo v)
        {
            v = new PtPremierInfo();
            v.PremierID = os.ReadLong();
            // Each nested helper must consume exactly one full role or dog record. A mismatch
            // inside PtCntUserRoleInfo_Read would shift SrcUserDog and every field after it.
            PtCntUserRoleInfo_Read(os, out v.SrcUserRole);
            PtCntUserDogInfo_Read(os, out v.SrcUserDog);
            PtCntUserRoleInfo_Read(os, out v.DstUserRole);
            PtCntUserDogInfo_Read(os, out v.DstUserDog);
            v.PremierFor = os.ReadString();
            v.ParamStr = os.ReadString();
            v.LaunchTime = os.ReadString();
            v.State = os.ReadByte();
            v.StartTime = os.ReadString();
            v.EndTime = os.ReadString();
            v.Result = os.ReadByte();
        }

        // struct: 据点玩家简要资料 -- PtCntLbsPosUserInfo
        public static void PtCntLbsPosUserInfo_Write(VirtualWorld.InStream ins, PtCntLbsPosUserInfo v)
        {
            // Writes ten values with Level before Gender, the reverse of the rank and lodger
            // records, which write Gender first.
            ins.WriteInt(v.UserID);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.Level);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Icon);
            ins.WriteInt(v.FollowUserDogID);
            ins.WriteString(v.DogNickName);
            ins.WriteInt(v.DogItemID);
            ins.WriteByte(v.DogLevel);
            ins.WriteString(v.OperTime);
        }

        /// <summary>
        /// Reads Level and then Gender, matching the write. Copying the Gender-first order from the
        /// neighbouring records would swap the two bytes without any error.
        /// </summary>
        public static void PtCntLbsPosUserInfo_Read(VirtualWorld.OutStream os, out PtCntLbsPosUserInfo v)
        {
            v = new PtCntLbsPosUserInfo();
            v.UserID = os.ReadInt();
            v.RoleName = os.ReadString();
            v.Level = os.ReadByte();
            v.Gender = os.ReadByte();
            v.Icon = os.ReadString();
            v.FollowUserDogID = os.ReadInt();
            v.DogNickName = os.ReadString();
            v.DogItemID = os.ReadInt();
            v.DogLevel = os.ReadByte();
            v.OperTime = os.ReadString();
        }

        // struct: 据点探索信息 -- PtCntLbsAddrExploreInfo
        public static void PtCntLbsAddrExploreInfo_Write(VirtualWorld.InStream ins, PtCntLbsAddrExploreInfo v)
        {
            // Writes the LbsAddrID int, three location strings and the ExploredNum int. LordUser
            // is then written in full through PtCntLbsPosUserInfo_Write in the middle of this
            // record, and LastTakeIncomeTime comes after it.
            ins.WriteInt(v.LbsAddrID);
            ins.WriteString(v.C_Continent);
            ins.WriteString(v.C_Country);
            ins.WriteString(v.C_City);
            ins.WriteInt(v.ExploredNum);
            ins.WriteByte(v.C_LbsPosLevel);
            PtCntLbsPosUserInfo_Write(ins, v.LordUser);
            ins.WriteString(v.LastTakeIncomeTime);
        }

        /// <summary>
        /// Because LordUser is embedded, LastTakeIncomeTime is reached only after
        /// PtCntLbsPosUserInfo_Read has read all ten fields of the nested user record.
        /// </summary>
        public static void PtCntLbsAddrExploreInfo_Read(VirtualWorld.OutStream os, out PtCntLbsAddrExploreInfo v)
        {
            v = new PtCntLbsAddrExploreInfo();
            v.LbsAddrID = os.ReadInt();
            v.C_Continent = os.ReadString();
            v.C_Country = os.ReadString();
            v.C_City = os.ReadString();
            v.ExploredNum = os.ReadInt();
            v.C_LbsPosLevel = os.ReadByte();
            PtCntLbsPosUserInfo_Read(os, out v.LordUser);
            v.LastTakeIncomeTime = os.ReadString();
        }

        // struct: 推送信息 -- PtPushNotifyInfo
        public static void PtPushNotifyInfo_Write(VirtualWorld.InStream ins, PtPushNotifyInfo v)
        {
            // ID is the only long here. GmID and PushNum are ints, ClientType is one byte, and the
            // other six fields are strings, all written in the order shown.
            ins.WriteLong(v.ID);
            ins.WriteInt(v.GmID);
            ins.WriteString(v.PushTime);
            ins.WriteString(v.NotifyMsg);
            ins.WriteString(v.CmdOper);
            ins.WriteString(v.ExpireTime);
            ins.WriteByte(v.ClientType);
            ins.WriteString(v.LangType);
            ins.WriteString(v.FilterCond);
            ins.WriteInt(v.PushNum);
        }

        /// <summary>
        /// ReadLong must match the WriteLong used for ID. Any narrower read would misalign GmID and
        /// all later fields.
        /// </summary>
        public static void PtPushNotifyInfo_Read(VirtualWorld.OutStream os, out PtPushNotifyInfo v)
        {
            v = new PtPushNotifyInfo();
            v.ID = os.ReadLong();
            v.GmID = os.ReadInt();
            v.PushTime = os.ReadString();
            v.NotifyMsg = os.ReadString();
            v.CmdOper = os.ReadString();
            v.ExpireTime = os.ReadString();
            v.ClientType = os.ReadByte();
            v.LangType = os.ReadString();
            v.FilterCond = os.ReadString();
            v.PushNum = os.ReadInt();
        }

        // struct: 城民犬载具信息 -- PtGmUserDogEquipInfo
        public static void PtGmUserDogEquipInfo_Write(VirtualWorld.InStream ins, PtGmUserDogEquipInfo v)
        {
            // Two ints identify the owner and the dog, then come EquipID, the UniqueID, ExpireTime
            // and C_EquipName strings, and finally the equip part through EnumEquipPart_Write,
            // which closes the record.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.UserDogID);
            ins.WriteInt(v.EquipID);
            ins.WriteString(v.UniqueID);
            ins.WriteString(v.ExpireTime);
            ins.WriteString(v.C_EquipName);
            EnumEquipPart_Write(ins, v.C_EquipPart);
        }

        /// <summary>
        /// Reads the seven values in write order, ending with the enum helper that fills
        /// C_EquipPart.
        /// </summary>
        public static void PtGmUserDogEquipInfo_Read(VirtualWorld.OutStream os, out PtGmUserDogEquipInfo v)
        {
            v = new PtGmUserDogEquipInfo();
            v.UserID = os.ReadInt();
            v.UserDogID = os.ReadInt();
            v.EquipID = os.ReadInt();
            v.UniqueID = os.ReadString();
            v.ExpireTime = os.ReadString();
            v.C_EquipName = os.ReadString();
            EnumEquipPart_Read(os, out v.C_EquipPart);
        }

        // struct: 城民犬花纹信息 -- PtGmUserDogPatternInfo
        public static void PtGmUserDogPatternInfo_Write(VirtualWorld.InStream ins, PtGmUserDogPatternInfo v)
        {
            // Writes nine values: three int ids, the name string, a type byte, the PatternPos
            // string, the BornPattern byte and two time strings.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.UserDogID);
            ins.WriteInt(v.PatternID);
            ins.WriteString(v.C_PatternName);
            ins.WriteByte(v.C_PatternType);
            ins.WriteString(v.PatternPos);
            ins.WriteByte(v.BornPattern);
            ins.WriteString(v.ExpireTime);
            ins.WriteString(v.DrawTime);
        }

        /// <summary>
        /// Reads the nine values back. C_PatternType and BornPattern are the only byte fields, in
        /// the fifth and seventh positions.
        /// </summary>
        public static void PtGmUserDogPatternInfo_Read(VirtualWorld.OutStream os, out PtGmUserDogPatternInfo v)
        {
            v = new PtGmUserDogPatternInfo();
            v.UserID = os.ReadInt();
            v.UserDogID = os.ReadInt();
            v.PatternID = os.ReadInt();
            v.C_PatternName = os.ReadString();
            v.C_PatternType = os.ReadByte();
            v.PatternPos = os.ReadString();
            v.BornPattern = os.ReadByte();
            v.ExpireTime = os.ReadString();
            v.DrawTime = os.ReadString();
        }

        // struct: 城民犬技能信息 -- PtGmUserDogMotionInfo
        public static void PtGmUserDogMotionInfo_Write(VirtualWorld.InStream ins, PtGmUserDogMotionInfo v)
        {
            // MotionID is a short, unlike the int ids before it. Level is a byte, and SkillExp and
            // C_SkillExpLimit are ints.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.UserDogID);
            ins.WriteShort(v.MotionID);
            ins.WriteString(v.C_MotionName);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.SkillExp);
            ins.WriteInt(v.C_SkillExpLimit);
            ins.WriteString(v.UpgradeTime);
        }

        /// <summary>
        /// Reads MotionID with ReadShort to match WriteShort, then the other seven values in write
        /// order.
        /// </summary>
        public static void PtGmUserDogMotionInfo_Read(VirtualWorld.OutStream os, out PtGmUserDogMotionInfo v)
        {
            v = new PtGmUserDogMotionInfo();
            v.UserID = os.ReadInt();
            v.UserDogID = os.ReadInt();
            v.MotionID = os.ReadShort();
            v.C_MotionName = os.ReadString();
            v.Level = os.ReadByte();
            v.SkillExp = os.ReadInt();
            v.C_SkillExpLimit = os.ReadInt();
            v.UpgradeTime = os.ReadString();
        }

        // struct: 城民犬信息 -- PtGmUserDogInfo
        public static void PtGmUserDogInfo_Write(VirtualWorld.InStream ins, PtGmUserDogInfo v)
        {
            // Writes seventy-one single values, two of them through enum helpers (C_Physique and
            // C_HealthType), and then the equip, pattern and motion lists in that order.
            ins.WriteInt(v.UserID);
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
            ins.WriteString(v.StateChangeTime);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.Exp);
            ins.WriteInt(v.C_UpgradeExp);
            ins.WriteInt(v.Maturity);
            ins.WriteInt(v.C_MaxMaturity);
            ins.WriteByte(v.C_Luck);
            ins.WriteByte(v.Health);
            EnumHealthType_Write(ins, v.C_HealthType);
            ins.WriteByte(v.C_RateForIllness);
            ins.WriteString(v.LastHealthCalcTime);
            ins.WriteInt(v.Illness);
            ins.WriteString(v.GetIllnessTime);
            ins.WriteByte(v.Comfort);
            ins.WriteByte(v.C_Comfort);
            // The bones group uses shorts (BaseMaxBones, C_MaxBones, Bones), followed by its
            // calc-time string.
            ins.WriteShort(v.BaseMaxBones);
            ins.WriteShort(v.C_MaxBones);
            ins.WriteShort(v.Bones);
            ins.WriteString(v.LastBonesCalcTime);
            // Food, Water, Clean and Intimacy each follow a byte, byte, string pattern: the
            // current value, its C_ speed, then its last calc time. That grouping must be kept
            // identical in PtGmUserDogInfo_Read.
            ins.WriteByte(v.Food);
            ins.WriteByte(v.C_FoodDuceSpeed);
            ins.WriteString(v.LastFoodCalcTime);
            ins.WriteByte(v.Water);
            ins.WriteByte(v.C_WaterDuceSpeed);
            ins.WriteString(v.LastWaterCalcTime);
            ins.WriteByte(v.Clean);
            ins.WriteByte(v.C_CleanDuceSpeed);
            ins.WriteString(v.LastCleanCalcTime);
            ins.WriteByte(v.Intimacy);
            ins.WriteByte(v.C_IntimacyDuceSpeed);
            ins.WriteString(v.LastIntimacyCalcTime);
            // Speed, Stamina and Agile are shorts, each paired with a C_ value, while Charm and
            // C_Charm switch to ints. Widening any of these means changing both the write call and
            // the read call.
            ins.WriteShort(v.Speed);
            ins.WriteShort(v.C_Speed);
            ins.WriteShort(v.Stamina);
            ins.WriteShort(v.C_Stamina);
            ins.WriteShort(v.Agile);
            ins.WriteShort(v.C_Agile);
            ins.WriteInt(v.Charm);
            ins.WriteInt(v.C_Charm);
            ins.WriteInt(v.PraisedTimes);
            ins.WriteInt(v.DogScore);
            ins.WriteInt(v.PremierWinNum);
            // The marriage and breeding fields mix bytes, ints and time strings. MateUserID and
            // MateUserDogID are ints between the MarryState byte and the LastMarryTime string.
            ins.WriteByte(v.MarryState);
            ins.WriteInt(v.MateUserID);
            ins.WriteInt(v.MateUserDogID);
            ins.WriteString(v.LastMarryTime);
            ins.WriteByte(v.MarryTimes);
            ins.WriteString(v.LastDivorceTime);
            ins.WriteString(v.LastFetationTime);
            ins.WriteByte(v.FetationTimes);
            ins.WriteByte(v.FetationHealth);
            ins.WriteString(v.LastFetationHealthCalcTime);
            ins.WriteString(v.LastParturitionTime);
            ins.WriteByte(v.ParturitionTimes);
            // The three lists come last, so every fixed-width and string field above has been read
            // before any list helper runs.
            PtGmUserDogEquipList_Write(ins, v.EquipList);
            PtGmUserDogPatternList_Write(ins, v.PatternList);
            PtGmUserDogMotionList_Write(ins, v.MotionList);
        }

        /// <summary>
        /// Reads in the same sequence as PtGmUserDogInfo_Write: seventy-one single values, then the
        /// equip, pattern and motion lists. With this many fields, one mismatched read type or one
        /// dropped line shifts everything after it, including the lists.
        /// </summary>
        public static void PtGmUserDogInfo_Read(VirtualWorld.OutStream os, out PtGmUserDogInfo v)
        {
            v = new PtGmUserDogInfo();
            v.UserID = os.ReadInt();
            v.UserDogID = os.ReadInt();
            v.DogItemID = os.ReadInt();
            v.C_DogName = os.ReadString();
            v.C_Breed = os.ReadByte();
            v.C_Icon = os.ReadString();
            v.C_Quality = os.ReadByte();
            // C_Physique is filled in place by EnumPhysiqueType_Read, between the C_Quality byte
            // and the Generations int.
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
            v.StateChangeTime = os.ReadString();
            v.Level = os.ReadByte();
            v.Exp = os.ReadInt();
            v.C_UpgradeExp = os.ReadInt();
            v.Maturity = os.ReadInt();
            v.C_MaxMaturity = os.ReadInt();
            v.C_Luck = os.ReadByte();
            v.Health = os.ReadByte();
            // C_HealthType is read through its enum helper right after the Health byte, where the
            // writer placed it.
            EnumHealthType_Read(os, out v.C_HealthType);
            v.C_RateForIllness = os.ReadByte();
            v.LastHealthCalcTime = os.ReadString();
            v.Illness = os.ReadInt();
            v.GetIllnessTime = os.ReadString();
            v.Comfort = os.ReadByte();
            v.C_Comfort = os.ReadByte();
            v.BaseMaxBones = os.ReadShort();
            v.C_MaxBones = os.ReadShort();
            v.Bones = os.ReadShort();
            v.LastBonesCalcTime = os.ReadString();
            v.Food = os.ReadByte();
            v.C_FoodDuceSpeed = os.ReadByte();
            v.LastFoodCalcTime = os.ReadString();
            v.Water = os.ReadByte();
            v.C_WaterDuceSpeed = os.ReadByte();
            v.LastWaterCalcTime = os.ReadString();
            v.Clean = os.ReadByte();
            v.C_CleanDuceSpeed = os.ReadByte();
            v.LastCleanCalcTime = os.ReadString();
            v.Intimacy = os.ReadByte();
            v.C_IntimacyDuceSpeed = os.ReadByte();
            v.LastIntimacyCalcTime = os.ReadString();
            v.Speed = os.ReadShort();
            v.C_Speed = os.ReadShort();
            v.Stamina = os.ReadShort();
            v.C_Stamina = os.ReadShort();
            v.Agile = os.ReadShort();
            v.C_Agile = os.ReadShort();
            v.Charm = os.ReadInt();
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
            v.LastFetationHealthCalcTime = os.ReadString();
            v.LastParturitionTime = os.ReadString();
            v.ParturitionTimes = os.ReadByte();
            // The list helpers run last, in equip, pattern, motion order, and each must consume
            // its whole list before the next begins.
            PtGmUserDogEquipList_Read(os, out v.EquipList);
            PtGmUserDogPatternList_Read(os, out v.PatternList);
            PtGmUserDogMotionList_Read(os, out v.MotionList);
        }

        // struct: 城民物品信息 -- PtGmUserGoodsInfo
        public static void PtGmUserGoodsInfo_Write(VirtualWorld.InStream ins, PtGmUserGoodsInfo v)
        {
            // Writes nine values: UserID, GoodsID, the UniqueID string, Num, two strings, the
            // goods class enum, an int sort order and the C_HasExpired byte.
            ins.WriteInt(v.UserID);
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
        /// Reads in write order. C_GoodsClass goes through EnumGoodsClass_Read, the same helper the
        /// room-set record uses, so a change to that helper affects both records.
        /// </summary>
        public static void PtGmUserGoodsInfo_Read(VirtualWorld.OutStream os, out PtGmUserGoodsInfo v)
        {
            v = new PtGmUserGoodsInfo();
            v.UserID = os.ReadInt();
            v.GoodsID = os.ReadInt();
            v.UniqueID = os.ReadString();
            v.Num = os.ReadInt();
            v.ExpireTime = os.ReadString();
            v.C_GoodsName = os.ReadString();
            EnumGoodsClass_Read(os, out v.C_GoodsClass);
            v.C_SortOrder = os.ReadInt();
            v.C_HasExpired = os.ReadByte();
        }

        // struct: 城民场景设置 -- PtGmUserRoomSetInfo
        public static void PtGmUserRoomSetInfo_Write(VirtualWorld.InStream ins, PtGmUserRoomSetInfo v)
        {
            // RoomID is a short while FurnitureID is an int. The goods-class and furniture-type
            // enum helpers follow the name string and must stay in that order. The coordinates and
            // facing use the same int, int, int, byte shape as the street room-set change record.
            ins.WriteInt(v.UserID);
            ins.WriteShort(v.RoomID);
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
        /// Reads fifteen values in write order, with C_HasBeenStolen as the closing byte.
        /// </summary>
        public static void PtGmUserRoomSetInfo_Read(VirtualWorld.OutStream os, out PtGmUserRoomSetInfo v)
        {
            v = new PtGmUserRoomSetInfo();
            v.UserID = os.ReadInt();
            v.RoomID = os.ReadShort();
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

        // struct: 城民房间信息 -- PtGmUserRoomInfo
        public static void PtGmUserRoomInfo_Write(VirtualWorld.InStream ins, PtGmUserRoomInfo v)
        {
            // Writes the room's own fields first (int, short, string, short, two bytes, two ints),
            // then the furniture list through PtGmUserRoomSetList_Write. RoomTheme is a short,
            // like RoomID.
            ins.WriteInt(v.UserID);
            ins.WriteShort(v.RoomID);
            ins.WriteString(v.RoomName);
            ins.WriteShort(v.RoomTheme);
            ins.WriteByte(v.BaseComfort);
            ins.WriteByte(v.C_Comfort);
            ins.WriteInt(v.BaseWorth);
            ins.WriteInt(v.C_RoomWorth);
            PtGmUserRoomSetList_Write(ins, v.RoomSet);
        }

        /// <summary>
        /// Reads the eight single values, then passes the rest of the record to
        /// PtGmUserRoomSetList_Read, which fills v.RoomSet.
        /// </summary>
        public static void PtGmUserRoomInfo_Read(VirtualWorld.OutStream os, out PtGmUserRoomInfo v)
        {
            v = new PtGmUserRoomInfo();
            v.UserID = os.ReadInt();
            v.RoomID = os.ReadShort();
            v.RoomName = os.ReadString();
            v.RoomTheme = os.ReadShort();
            v.BaseComfort = os.ReadByte();
            v.C_Comfort = os.ReadByte();
            v.BaseWorth = os.ReadInt();
            v.C_RoomWorth = os.ReadInt();
            PtGmUserRoomSetList_Read(os, out v.RoomSet);
        }

        // struct: 城民添加buff信息 -- PtGmUserAddBuffInfo
        public static void PtGmUserAddBuffInfo_Write(VirtualWorld.InStream ins, PtGmUserAddBuffInfo v)
        {
            // Writes three ints (UserID, AddBuffType, TargetDogID) and then the ExpireTime string.
            // AddBuffType travels as a plain int, not through an enum helper.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.AddBuffType);
            ins.WriteInt(v.TargetDogID);
            ins.WriteString(v.ExpireTime);
        }

        /// <summary>
        /// Reads the three ints and then the expire string, in write order.
        /// </summary>
        public static void PtGmUserAddBuffInfo_Read(VirtualWorld.OutStream os, out PtGmUserAddBuffInfo v)
        {
            v = new PtGmUserAddBuffInfo();
            v.UserID = os.ReadInt();
            v.AddBuffType = os.ReadInt();
            v.TargetDogID = os.ReadInt();
            v.ExpireTime = os.ReadString();
        }

        // struct: 城民任务条件信息 -- PtGmUserTaskCondInfo
        public static void PtGmUserTaskCondInfo_Write(VirtualWorld.InStream ins, PtGmUserTaskCondInfo v)
        {
            // CondID is a single byte between the TaskID int and two strings, and C_IsReach closes
            // the record as a byte.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.TaskID);
            ins.WriteByte(v.CondID);
            ins.WriteString(v.DataWhenCreate);
            ins.WriteString(v.C_DataCurrent);
            ins.WriteByte(v.C_IsReach);
        }

        /// <summary>
        /// Reads the six values back in write order, with the two byte reads at the third and sixth
        /// positions.
        /// </summary>
        public static void PtGmUserTaskCondInfo_Read(VirtualWorld.OutStream os, out PtGmUserTaskCondInfo v)
        {
            v = new PtGmUserTaskCondInfo();
            v.UserID = os.ReadInt();
            v.TaskID = os.ReadInt();
            v.CondID = os.ReadByte();
            v.DataWhenCreate = os.ReadString();
            v.C_DataCurrent = os.ReadString();
            v.C_IsReach = os.ReadByte();
        }

        // struct: 城民任务信息 -- PtGmUserTaskInfo
        public static void PtGmUserTaskInfo_Write(VirtualWorld.InStream ins, PtGmUserTaskInfo v)
        {
            // Writes the task fields first (two ints, the State byte, two time strings and the
            // FinishNum int), then the condition list through PtGmUserTaskCondList_Write.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.TaskID);
            ins.WriteByte(v.State);
            ins.WriteString(v.AcceptTime);
            ins.WriteString(v.FinishTime);
            ins.WriteInt(v.FinishNum);
            PtGmUserTaskCondList_Write(ins, v.CondList);
        }

        /// <summary>
        /// Reads the six task values and then the condition list, so CondList is filled only after
        /// FinishNum has been consumed.
        /// </summary>
        public static void PtGmUserTaskInfo_Read(VirtualWorld.OutStream os, out PtGmUserTaskInfo v)
        {
            v = new PtGmUserTaskInfo();
            v.UserID = os.ReadInt();
            v.TaskID = os.ReadInt();
            v.State = os.ReadByte();
            v.AcceptTime = os.ReadString();
            v.FinishTime = os.ReadString();
            v.FinishNum = os.ReadInt();
            PtGmUserTaskCondList_Read(os, out v.CondList);
        }

    }
}
