/*
 * Converts each stored-record struct to and from a stream, one Write/Read pair per struct. Write
 * pushes every field onto an InStream in a fixed order. Read builds a new instance and pulls the
 * same fields back from an OutStream in that same order. Structs that hold lists hand those lists
 * to the matching list methods of this partial class, after all their scalar fields. The streams
 * carry no field names or tags, so any change to one side of a pair must be made to the other side
 * in the same place with the same width.
 */
using System;
using VirtualWorld;

namespace protocol
{
    public partial class METHODS
    {
        // Stored-record structs (PtUser*Info): every field in declaration order, as in METHODS_GEN.cs.
        public static void PtUserAddBuffInfo_Write(InStream ins, PtUserAddBuffInfo v)
        {
            // Writes three ints, then the expiry string. PtUserAddBuffInfo_Read consumes exactly
            // this sequence.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.AddBuffType);
            ins.WriteInt(v.TargetDogID);
            ins.WriteString(v.ExpireTime);
        }

        public static void PtUserAddBuffInfo_Read(OutStream os, out PtUserAddBuffInfo v)
        {
            // The out parameter is always given a new instance before any field is read. The
            // caller therefore gets no state from a value it passed in.
            v = new PtUserAddBuffInfo();
            v.UserID = os.ReadInt();
            v.AddBuffType = os.ReadInt();
            v.TargetDogID = os.ReadInt();
            v.ExpireTime = os.ReadString();
        }

        /// <summary>
        /// Two ints, then EquipID as an int, then two strings. UniqueID is written as a string
        /// here, not an int, and the reader must match that.
        /// </summary>
        public static void PtUserDogEquipInfo_Write(InStream ins, PtUserDogEquipInfo v)
        {
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.UserDogID);
            ins.WriteInt(v.EquipID);
            ins.WriteString(v.UniqueID);
            ins.WriteString(v.ExpireTime);
        }

        public static void PtUserDogEquipInfo_Read(OutStream os, out PtUserDogEquipInfo v)
        {
            // If the fields were read in a different order, the ints would still fill their slots
            // without error but hold each other's values. For example, swapping UserID and
            // UserDogID would silently exchange the two ids.
            v = new PtUserDogEquipInfo();
            v.UserID = os.ReadInt();
            v.UserDogID = os.ReadInt();
            v.EquipID = os.ReadInt();
            v.UniqueID = os.ReadString();
            v.ExpireTime = os.ReadString();
        }

        /// <summary>
        /// Largest record in the file. Its fields mix int, short, byte and string widths, so the
        /// reader has to repeat the exact method for each field, not just the order. Most timed
        /// stats (Health, Food, Water, Clean, Intimacy) are a byte followed by the string of their
        /// last calculation time. Bones is a short with its calc-time string after it.
        /// </summary>
        public static void PtUserDogInfo_Write(InStream ins, PtUserDogInfo v)
        {
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.UserDogID);
            ins.WriteInt(v.DogItemID);
            ins.WriteInt(v.Generations);
            // NoFullBlood and the other flags and counters written with WriteByte must be read
            // with ReadByte. Reading one as an int would shift every later field and misparse the
            // rest of the record.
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
            ins.WriteInt(v.Maturity);
            ins.WriteByte(v.Health);
            ins.WriteString(v.LastHealthCalcTime);
            ins.WriteInt(v.Illness);
            ins.WriteString(v.GetIllnessTime);
            ins.WriteByte(v.Comfort);
            // BaseMaxBones and Bones are shorts, unlike the byte-sized stats around them.
            ins.WriteShort(v.BaseMaxBones);
            ins.WriteShort(v.Bones);
            ins.WriteString(v.LastBonesCalcTime);
            ins.WriteByte(v.Food);
            ins.WriteString(v.LastFoodCalcTime);
            ins.WriteByte(v.Water);
            ins.WriteString(v.LastWaterCalcTime);
            ins.WriteByte(v.Clean);
            ins.WriteString(v.LastCleanCalcTime);
            ins.WriteByte(v.Intimacy);
            ins.WriteString(v.LastIntimacyCalcTime);
            // Speed, Stamina and Agile are shorts, followed by four int counters.
            ins.WriteShort(v.Speed);
            ins.WriteShort(v.Stamina);
            ins.WriteShort(v.Agile);
            ins.WriteInt(v.Charm);
            ins.WriteInt(v.PraisedTimes);
            ins.WriteInt(v.DogScore);
            ins.WriteInt(v.PremierWinNum);
            ins.WriteByte(v.MarryState);
            // The mate is identified by two ints: the owner's user id, then that user's dog id.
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
            // The three nested lists come after all scalar fields, in the order equip, pattern,
            // motion. PtUserDogInfo_Read reads them back in that same order.
            PtUserDogEquipList_Write(ins, v.EquipList);
            PtUserDogPatternList_Write(ins, v.PatternList);
            PtUserDogMotionList_Write(ins, v.MotionList);
        }

        public static void PtUserDogInfo_Read(OutStream os, out PtUserDogInfo v)
        {
            // The read sequence mirrors PtUserDogInfo_Write field for field, including each short
            // and byte width.
            v = new PtUserDogInfo();
            v.UserID = os.ReadInt();
            v.UserDogID = os.ReadInt();
            v.DogItemID = os.ReadInt();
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
            v.Maturity = os.ReadInt();
            v.Health = os.ReadByte();
            v.LastHealthCalcTime = os.ReadString();
            v.Illness = os.ReadInt();
            v.GetIllnessTime = os.ReadString();
            v.Comfort = os.ReadByte();
            // Read as shorts to match WriteShort on the write side.
            v.BaseMaxBones = os.ReadShort();
            v.Bones = os.ReadShort();
            v.LastBonesCalcTime = os.ReadString();
            v.Food = os.ReadByte();
            v.LastFoodCalcTime = os.ReadString();
            v.Water = os.ReadByte();
            v.LastWaterCalcTime = os.ReadString();
            v.Clean = os.ReadByte();
            v.LastCleanCalcTime = os.ReadString();
            v.Intimacy = os.ReadByte();
            v.LastIntimacyCalcTime = os.ReadString();
            v.Speed = os.ReadShort();
            v.Stamina = os.ReadShort();
            v.Agile = os.ReadShort();
            v.Charm = os.ReadInt();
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
            PtUserDogEquipList_Read(os, out v.EquipList);
            PtUserDogPatternList_Read(os, out v.PatternList);
            PtUserDogMotionList_Read(os, out v.MotionList);
        }

        /// <summary>
        /// Unlike the other ids in these records, MotionID is a short, followed by a byte Level and
        /// an int SkillExp.
        /// </summary>
        public static void PtUserDogMotionInfo_Write(InStream ins, PtUserDogMotionInfo v)
        {
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.UserDogID);
            ins.WriteShort(v.MotionID);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.SkillExp);
            ins.WriteString(v.UpgradeTime);
        }

        public static void PtUserDogMotionInfo_Read(OutStream os, out PtUserDogMotionInfo v)
        {
            // Reads in the order MotionID short, Level byte, SkillExp int, matching the writer
            // above.
            v = new PtUserDogMotionInfo();
            v.UserID = os.ReadInt();
            v.UserDogID = os.ReadInt();
            v.MotionID = os.ReadShort();
            v.Level = os.ReadByte();
            v.SkillExp = os.ReadInt();
            v.UpgradeTime = os.ReadString();
        }

        /// <summary>
        /// PatternPos is a string, not a number. BornPattern is a single byte placed between
        /// PatternPos and the two time strings.
        /// </summary>
        public static void PtUserDogPatternInfo_Write(InStream ins, PtUserDogPatternInfo v)
        {
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.UserDogID);
            ins.WriteInt(v.PatternID);
            ins.WriteString(v.PatternPos);
            ins.WriteByte(v.BornPattern);
            ins.WriteString(v.ExpireTime);
            ins.WriteString(v.DrawTime);
        }

        public static void PtUserDogPatternInfo_Read(OutStream os, out PtUserDogPatternInfo v)
        {
            // Mirrors the writer's order, including the byte BornPattern between PatternPos and
            // ExpireTime.
            v = new PtUserDogPatternInfo();
            v.UserID = os.ReadInt();
            v.UserDogID = os.ReadInt();
            v.PatternID = os.ReadInt();
            v.PatternPos = os.ReadString();
            v.BornPattern = os.ReadByte();
            v.ExpireTime = os.ReadString();
            v.DrawTime = os.ReadString();
        }

        /// <summary>
        /// GameID is a short and GameMode a byte, placed between the two leading int ids and the
        /// int Score.
        /// </summary>
        public static void PtUserGameScoreInfo_Write(InStream ins, PtUserGameScoreInfo v)
        {
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.UserDogID);
            ins.WriteShort(v.GameID);
            ins.WriteByte(v.GameMode);
            ins.WriteInt(v.Score);
            ins.WriteString(v.RecTime);
            ins.WriteInt(v.UpdateTimes);
        }

        public static void PtUserGameScoreInfo_Read(OutStream os, out PtUserGameScoreInfo v)
        {
            // Same widths as the writer: GameID short, GameMode byte, Score int.
            v = new PtUserGameScoreInfo();
            v.UserID = os.ReadInt();
            v.UserDogID = os.ReadInt();
            v.GameID = os.ReadShort();
            v.GameMode = os.ReadByte();
            v.Score = os.ReadInt();
            v.RecTime = os.ReadString();
            v.UpdateTimes = os.ReadInt();
        }

        /// <summary>
        /// Two counter/time pairs: GatherNum with LastGatherTime, then HomeTakeNum with
        /// LastHomeTakeTime.
        /// </summary>
        public static void PtUserGatherInfo_Write(InStream ins, PtUserGatherInfo v)
        {
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.GatherItemID);
            ins.WriteInt(v.GatherNum);
            ins.WriteString(v.LastGatherTime);
            ins.WriteInt(v.HomeTakeNum);
            ins.WriteString(v.LastHomeTakeTime);
        }

        public static void PtUserGatherInfo_Read(OutStream os, out PtUserGatherInfo v)
        {
            v = new PtUserGatherInfo();
            v.UserID = os.ReadInt();
            v.GatherItemID = os.ReadInt();
            v.GatherNum = os.ReadInt();
            v.LastGatherTime = os.ReadString();
            v.HomeTakeNum = os.ReadInt();
            v.LastHomeTakeTime = os.ReadString();
        }

        /// <summary>
        /// The string UniqueID comes before the int Num.
        /// </summary>
        public static void PtUserGoodsInfo_Write(InStream ins, PtUserGoodsInfo v)
        {
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.GoodsID);
            ins.WriteString(v.UniqueID);
            ins.WriteInt(v.Num);
            ins.WriteString(v.ExpireTime);
        }

        public static void PtUserGoodsInfo_Read(OutStream os, out PtUserGoodsInfo v)
        {
            // Reads UniqueID as a string before Num, in the writer's order.
            v = new PtUserGoodsInfo();
            v.UserID = os.ReadInt();
            v.GoodsID = os.ReadInt();
            v.UniqueID = os.ReadString();
            v.Num = os.ReadInt();
            v.ExpireTime = os.ReadString();
        }

        /// <summary>
        /// Three identifying strings, then the first and last time strings, then six int counters.
        /// Together these make eleven fields after UserID.
        /// </summary>
        public static void PtUserOperActInfo_Write(InStream ins, PtUserOperActInfo v)
        {
            ins.WriteInt(v.UserID);
            ins.WriteString(v.OperClass);
            ins.WriteString(v.OperAct);
            ins.WriteString(v.OperData);
            ins.WriteString(v.FirstTime);
            ins.WriteString(v.LastTime);
            ins.WriteInt(v.LastStatNum);
            ins.WriteInt(v.DayStatNum);
            ins.WriteInt(v.WeekStatNum);
            ins.WriteInt(v.MonthStatNum);
            ins.WriteInt(v.YearStatNum);
            ins.WriteInt(v.TotalStatNum);
        }

        public static void PtUserOperActInfo_Read(OutStream os, out PtUserOperActInfo v)
        {
            // The six counters are read back in the same last, day, week, month, year, total
            // order. A swap would go unnoticed because all six are ints.
            v = new PtUserOperActInfo();
            v.UserID = os.ReadInt();
            v.OperClass = os.ReadString();
            v.OperAct = os.ReadString();
            v.OperData = os.ReadString();
            v.FirstTime = os.ReadString();
            v.LastTime = os.ReadString();
            v.LastStatNum = os.ReadInt();
            v.DayStatNum = os.ReadInt();
            v.WeekStatNum = os.ReadInt();
            v.MonthStatNum = os.ReadInt();
            v.YearStatNum = os.ReadInt();
            v.TotalStatNum = os.ReadInt();
        }

        /// <summary>
        /// RoomID and RoomTheme are shorts and BaseComfort a byte. The room's placed items follow
        /// as the nested RoomSet list.
        /// </summary>
        public static void PtUserRoomInfo_Write(InStream ins, PtUserRoomInfo v)
        {
            ins.WriteInt(v.UserID);
            ins.WriteShort(v.RoomID);
            ins.WriteString(v.RoomName);
            ins.WriteShort(v.RoomTheme);
            ins.WriteByte(v.BaseComfort);
            ins.WriteInt(v.BaseWorth);
            // The list is written after all scalar fields, so PtUserRoomInfo_Read reads it last as
            // well.
            PtUserRoomSetList_Write(ins, v.RoomSet);
        }

        public static void PtUserRoomInfo_Read(OutStream os, out PtUserRoomInfo v)
        {
            // Mirrors the writer, ending with the nested RoomSet list.
            v = new PtUserRoomInfo();
            v.UserID = os.ReadInt();
            v.RoomID = os.ReadShort();
            v.RoomName = os.ReadString();
            v.RoomTheme = os.ReadShort();
            v.BaseComfort = os.ReadByte();
            v.BaseWorth = os.ReadInt();
            PtUserRoomSetList_Read(os, out v.RoomSet);
        }

        /// <summary>
        /// RoomID is a short here too, so it has the same width as in PtUserRoomInfo. The position
        /// is three ints plus a byte PosForward, followed by the free-form string Data1.
        /// </summary>
        public static void PtUserRoomSetInfo_Write(InStream ins, PtUserRoomSetInfo v)
        {
            ins.WriteInt(v.UserID);
            ins.WriteShort(v.RoomID);
            ins.WriteInt(v.FurnitureID);
            ins.WriteString(v.UniqueID);
            ins.WriteString(v.ExpireTime);
            ins.WriteInt(v.PosX);
            ins.WriteInt(v.PosY);
            ins.WriteInt(v.PosZ);
            ins.WriteByte(v.PosForward);
            ins.WriteString(v.Data1);
        }

        public static void PtUserRoomSetInfo_Read(OutStream os, out PtUserRoomSetInfo v)
        {
            // Reads the three int coordinates in X, Y, Z order, then the byte PosForward.
            v = new PtUserRoomSetInfo();
            v.UserID = os.ReadInt();
            v.RoomID = os.ReadShort();
            v.FurnitureID = os.ReadInt();
            v.UniqueID = os.ReadString();
            v.ExpireTime = os.ReadString();
            v.PosX = os.ReadInt();
            v.PosY = os.ReadInt();
            v.PosZ = os.ReadInt();
            v.PosForward = os.ReadByte();
            v.Data1 = os.ReadString();
        }

        /// <summary>
        /// FightID is a short. The time string comes before the six int score and count fields.
        /// </summary>
        public static void PtUserStreetFightInfo_Write(InStream ins, PtUserStreetFightInfo v)
        {
            ins.WriteInt(v.UserID);
            ins.WriteShort(v.FightID);
            ins.WriteString(v.LastTime);
            ins.WriteInt(v.LastScore);
            ins.WriteInt(v.DayScore);
            ins.WriteInt(v.WeekScore);
            ins.WriteInt(v.MonthScore);
            ins.WriteInt(v.TotalScore);
            ins.WriteInt(v.TotalNum);
        }

        public static void PtUserStreetFightInfo_Read(OutStream os, out PtUserStreetFightInfo v)
        {
            // The score fields are read in last, day, week, month, total order, then TotalNum,
            // matching the writer.
            v = new PtUserStreetFightInfo();
            v.UserID = os.ReadInt();
            v.FightID = os.ReadShort();
            v.LastTime = os.ReadString();
            v.LastScore = os.ReadInt();
            v.DayScore = os.ReadInt();
            v.WeekScore = os.ReadInt();
            v.MonthScore = os.ReadInt();
            v.TotalScore = os.ReadInt();
            v.TotalNum = os.ReadInt();
        }

        /// <summary>
        /// CondID is a byte, narrower than the int TaskID before it.
        /// </summary>
        public static void PtUserTaskCondInfo_Write(InStream ins, PtUserTaskCondInfo v)
        {
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.TaskID);
            ins.WriteByte(v.CondID);
            ins.WriteString(v.DataWhenCreate);
        }

        public static void PtUserTaskCondInfo_Read(OutStream os, out PtUserTaskCondInfo v)
        {
            // Reads CondID with ReadByte to match the writer's WriteByte.
            v = new PtUserTaskCondInfo();
            v.UserID = os.ReadInt();
            v.TaskID = os.ReadInt();
            v.CondID = os.ReadByte();
            v.DataWhenCreate = os.ReadString();
        }

        /// <summary>
        /// State is a byte. The task's conditions follow the scalar fields as a nested list written
        /// by PtUserTaskCondList_Write.
        /// </summary>
        public static void PtUserTaskInfo_Write(InStream ins, PtUserTaskInfo v)
        {
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.TaskID);
            ins.WriteByte(v.State);
            ins.WriteString(v.AcceptTime);
            ins.WriteString(v.FinishTime);
            ins.WriteInt(v.FinishNum);
            PtUserTaskCondList_Write(ins, v.CondList);
        }

        public static void PtUserTaskInfo_Read(OutStream os, out PtUserTaskInfo v)
        {
            // Mirrors the writer and reads the condition list last.
            v = new PtUserTaskInfo();
            v.UserID = os.ReadInt();
            v.TaskID = os.ReadInt();
            v.State = os.ReadByte();
            v.AcceptTime = os.ReadString();
            v.FinishTime = os.ReadString();
            v.FinishNum = os.ReadInt();
            PtUserTaskCondList_Read(os, out v.CondList);
        }

    }
}
