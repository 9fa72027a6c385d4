/*
 * Converts the protocol's basic value types to and from a binary stream: string and int key-value
 * pairs, lists prefixed by a short count, and enumerations sent as fixed integer codes. Each type
 * has a static _Write method that takes a VirtualWorld.InStream and a matching _Read method that
 * takes a VirtualWorld.OutStream and hands back a new value through an out parameter. Each reader
 * consumes fields in exactly the order its writer produced them. These methods add no field tags
 * of their own, and the only framing they write themselves is the list counts, so a change to any
 * writer needs the same change in its reader. The list helpers call the pair helpers once per
 * element, and every enum reader throws on a code that no branch maps.
 */
using System;
namespace protocol
{
    public partial class METHODS
    {
        /// <summary>
        /// Every method in this part of the class is static and takes its stream as an argument, so
        /// no instance is needed to call them; the constructor sets nothing.
        /// </summary>
        public METHODS()
        {
        }
        /// <summary>
        /// Writes Key and then Value as two consecutive strings, with no separator or count of its
        /// own; PtKeyValueInfo_Read reads them back in the same order, so swapping these two calls
        /// on one side only would exchange key and value at the receiving end.
        /// </summary>
        public static void PtKeyValueInfo_Write(VirtualWorld.InStream ins, PtKeyValueInfo v)
        {
            ins.WriteString(v.Key); ins.WriteString(v.Value); 
        }
        /// <summary>
        /// Assigns a fresh PtKeyValueInfo before reading anything, so the out parameter is set even
        /// if the caller's variable was never initialised; the two ReadString calls then fill Key
        /// and Value in the order the writer sent them.
        /// </summary>
        public static void PtKeyValueInfo_Read(VirtualWorld.OutStream os, out PtKeyValueInfo v)
        {
            v = new PtKeyValueInfo();
            v.Key = os.ReadString(); v.Value = os.ReadString(); 
        }
        /// <summary>
        /// Same layout as the string pair but with two ints: a pair with Key 3 and Value 40 becomes
        /// WriteInt(3) followed by WriteInt(40).
        /// </summary>
        public static void PtIntKeyValueInfo_Write(VirtualWorld.InStream ins, PtIntKeyValueInfo v)
        {
            ins.WriteInt(v.Key); ins.WriteInt(v.Value); 
        }
        /// <summary>
        /// Mirrors PtIntKeyValueInfo_Write, reading the first int into Key and the second into
        /// Value.
        /// </summary>
        public static void PtIntKeyValueInfo_Read(VirtualWorld.OutStream os, out PtIntKeyValueInfo v)
        {
            v = new PtIntKeyValueInfo();
            v.Key = os.ReadInt(); v.Value = os.ReadInt(); 
        }
		
        /// <summary>
        /// All list writers share one layout: a short element count followed by each element in
        /// enumeration order. A byte list holding 7 and 9 produces WriteShort(2), WriteByte(7),
        /// WriteByte(9). The count is cast to short, so the format carries counts only up to 32767.
        /// </summary>
        public static void PtByteList_Write(VirtualWorld.InStream ins, PtByteList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (byte m in v)
            {
				ins.WriteByte((byte)m);
            }
        }
        /// <summary>
        /// Reads the short count first and then exactly that many bytes, appending them in stream
        /// order so the list keeps the writer's order.
        /// </summary>
        public static void PtByteList_Read(VirtualWorld.OutStream os, out PtByteList v)
        {
            v = new PtByteList();
            short n = os.ReadShort();
            // A count of zero or a negative count makes this loop run no times, so the method
            // returns an empty list and reads nothing more from the stream.
            for(short i=0;i<n;++i)
            {
				byte m = os.ReadByte();
				v.Add(m);
            }
        }
        /// <summary>
        /// Short count, then one WriteInt per element: a list holding 5 and -2 produces
        /// WriteShort(2), WriteInt(5), WriteInt(-2).
        /// </summary>
        public static void PtIntList_Write(VirtualWorld.InStream ins, PtIntList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (int m in v)
            {
				ins.WriteInt((int)m);
            }
        }
        /// <summary>
        /// Reads the count, then that many ints, appending each so the order matches the writer's;
        /// a count of zero or less yields an empty list.
        /// </summary>
        public static void PtIntList_Read(VirtualWorld.OutStream os, out PtIntList v)
        {
            v = new PtIntList();
            short n = os.ReadShort();
            for(short i=0;i<n;++i)
            {
				int m = os.ReadInt();
				v.Add(m);
            }
        }
        /// <summary>
        /// The list adds only the short count; each element goes through WriteString, so whatever
        /// per-string layout WriteString uses is repeated once per element after the count.
        /// </summary>
        public static void PtStringList_Write(VirtualWorld.InStream ins, PtStringList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (string m in v)
            {
				ins.WriteString((string)m);
            }
        }
        /// <summary>
        /// Reads the count and then calls ReadString that many times, so each element must have
        /// been written with WriteString for the reads to stay aligned.
        /// </summary>
        public static void PtStringList_Read(VirtualWorld.OutStream os, out PtStringList v)
        {
            v = new PtStringList();
            short n = os.ReadShort();
            for(short i=0;i<n;++i)
            {
				string m = os.ReadString();
				v.Add(m);
            }
        }
        /// <summary>
        /// Delegates each element to PtKeyValueInfo_Write, so a list of two pairs goes out as count
        /// 2, key1, value1, key2, value2; a change to the pair layout changes this list's layout
        /// with it.
        /// </summary>
        public static void PtKeyValueList_Write(VirtualWorld.InStream ins, PtKeyValueList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtKeyValueInfo m in v)
            {
				 PtKeyValueInfo_Write(ins, (PtKeyValueInfo)m);
            }
        }
        /// <summary>
        /// Reads the short count and then that many pairs via PtKeyValueInfo_Read, so it stays in
        /// step with PtKeyValueList_Write as long as both use the same pair helpers.
        /// </summary>
        public static void PtKeyValueList_Read(VirtualWorld.OutStream os, out PtKeyValueList v)
        {
            v = new PtKeyValueList();
            short n = os.ReadShort();
            for(short i=0;i<n;++i)
            {
				// Declared inside the loop and filled by PtKeyValueInfo_Read, which creates a new
				// value for every element before it is added.
				PtKeyValueInfo m;
				PtKeyValueInfo_Read(os, out m);
				v.Add(m);
            }
        }
        /// <summary>
        /// Same pattern as the string pair list: a short count, then two ints per element through
        /// PtIntKeyValueInfo_Write.
        /// </summary>
        public static void PtIntKeyValueList_Write(VirtualWorld.InStream ins, PtIntKeyValueList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtIntKeyValueInfo m in v)
            {
				 PtIntKeyValueInfo_Write(ins, (PtIntKeyValueInfo)m);
            }
        }
        /// <summary>
        /// Reads the count, then that many int pairs through PtIntKeyValueInfo_Read; a count of
        /// zero or less gives an empty list.
        /// </summary>
        public static void PtIntKeyValueList_Read(VirtualWorld.OutStream os, out PtIntKeyValueList v)
        {
            v = new PtIntKeyValueList();
            short n = os.ReadShort();
            for(short i=0;i<n;++i)
            {
				PtIntKeyValueInfo m;
				PtIntKeyValueInfo_Read(os, out m);
				v.Add(m);
            }
        }
		
        /// <summary>
        /// Enumerations go on the wire as an int chosen by explicit comparison, not by casting the
        /// enum, so the codes written here do not depend on the underlying values of the C#
        /// members. Unknown is 0 and Cash, Gold and Gem are 1 to 3.
        /// </summary>
        public static void EnumMoneyType_Write(VirtualWorld.InStream ins, EnumMoneyType v)
        {
            if (v == EnumMoneyType.EMT_Unknown) { ins.WriteInt(0); return; }
            if (v == EnumMoneyType.EMT_Cash) { ins.WriteInt(1); return; }
            if (v == EnumMoneyType.EMT_Gold) { ins.WriteInt(2); return; }
            if (v == EnumMoneyType.EMT_Gem) { ins.WriteInt(3); return; }
        }
        /// <summary>
        /// Maps the int back to a member with the same table as the writer: 2 gives EMT_Gold, while
        /// any code outside 0 to 3, such as 4, falls through to the throw.
        /// </summary>
        public static void EnumMoneyType_Read(VirtualWorld.OutStream os, out EnumMoneyType v)
        {
			int type = os.ReadInt();
            if (type == 0) { v = EnumMoneyType.EMT_Unknown; return; }
            if (type == 1) { v = EnumMoneyType.EMT_Cash; return; }
            if (type == 2) { v = EnumMoneyType.EMT_Gold; return; }
            if (type == 3) { v = EnumMoneyType.EMT_Gem; return; }
            // Reached only when no branch matched; v is left unassigned on this path, which C#
            // allows because the method exits by exception. The exception is a plain
            // System.Exception, so callers cannot catch a narrower type for this case.
            throw new Exception("unknown enumeration member!");
        }
        /// <summary>
        /// The codes here are not contiguous: 0 to 15, then 61 to 65, 67 to 69, 73, 74 and 101. A
        /// reader must list exactly the same pairs, because any code missing on the reading side
        /// makes it throw.
        /// </summary>
        public static void EnumUserGoodsInOutMode_Write(VirtualWorld.InStream ins, EnumUserGoodsInOutMode v)
        {
            if (v == EnumUserGoodsInOutMode.EUGIOM_Unknown) { ins.WriteInt(0); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_MallBuy) { ins.WriteInt(1); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_TradeGet) { ins.WriteInt(2); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_SysPresent) { ins.WriteInt(3); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_PlayerPresent) { ins.WriteInt(4); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_TaskGet) { ins.WriteInt(5); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_DropDown) { ins.WriteInt(6); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_EquipDown) { ins.WriteInt(7); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_RoomUnset) { ins.WriteInt(8); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_ChestOpen) { ins.WriteInt(9); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_SysBack) { ins.WriteInt(10); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_ActiveCard) { ins.WriteInt(11); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_EventGet) { ins.WriteInt(12); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_ExchangeIn) { ins.WriteInt(13); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_MailAttachRecv) { ins.WriteInt(14); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_LuckyDraw) { ins.WriteInt(15); return; }
            // The codes jump from 15 to 61 here; nothing in this table uses 16 to 60.
            if (v == EnumUserGoodsInOutMode.EUGIOM_GoodsUse) { ins.WriteInt(61); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_TradeOut) { ins.WriteInt(62); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_GoodsBack) { ins.WriteInt(63); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_PresentPlayer) { ins.WriteInt(64); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_TaskOut) { ins.WriteInt(65); return; }
            // 66 is skipped: TaskOut is 65 and EquipUp is 67.
            if (v == EnumUserGoodsInOutMode.EUGIOM_EquipUp) { ins.WriteInt(67); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_RoomSet) { ins.WriteInt(68); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_SysAdjust) { ins.WriteInt(69); return; }
            // 70 to 72 are skipped between SysAdjust at 69 and ExchangeOut at 73.
            if (v == EnumUserGoodsInOutMode.EUGIOM_ExchangeOut) { ins.WriteInt(73); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_MailAttachSend) { ins.WriteInt(74); return; }
            if (v == EnumUserGoodsInOutMode.EUGIOM_Renew) { ins.WriteInt(101); return; }
        }
        /// <summary>
        /// Must list exactly the pairs its writer uses: EquipUp written as 67 comes back as
        /// EUGIOM_EquipUp, while reading 66, 70 or 100 reaches the throw.
        /// </summary>
        public static void EnumUserGoodsInOutMode_Read(VirtualWorld.OutStream os, out EnumUserGoodsInOutMode v)
        {
			int type = os.ReadInt();
            if (type == 0) { v = EnumUserGoodsInOutMode.EUGIOM_Unknown; return; }
            if (type == 1) { v = EnumUserGoodsInOutMode.EUGIOM_MallBuy; return; }
            if (type == 2) { v = EnumUserGoodsInOutMode.EUGIOM_TradeGet; return; }
            if (type == 3) { v = EnumUserGoodsInOutMode.EUGIOM_SysPresent; return; }
            if (type == 4) { v = EnumUserGoodsInOutMode.EUGIOM_PlayerPresent; return; }
            if (type == 5) { v = EnumUserGoodsInOutMode.EUGIOM_TaskGet; return; }
            if (type == 6) { v = EnumUserGoodsInOutMode.EUGIOM_DropDown; return; }
            if (type == 7) { v = EnumUserGoodsInOutMode.EUGIOM_EquipDown; return; }
            if (type == 8) { v = EnumUserGoodsInOutMode.EUGIOM_RoomUnset; return; }
            if (type == 9) { v = EnumUserGoodsInOutMode.EUGIOM_ChestOpen; return; }
            if (type == 10) { v = EnumUserGoodsInOutMode.EUGIOM_SysBack; return; }
            if (type == 11) { v = EnumUserGoodsInOutMode.EUGIOM_ActiveCard; return; }
            if (type == 12) { v = EnumUserGoodsInOutMode.EUGIOM_EventGet; return; }
            if (type == 13) { v = EnumUserGoodsInOutMode.EUGIOM_ExchangeIn; return; }
            if (type == 14) { v = EnumUserGoodsInOutMode.EUGIOM_MailAttachRecv; return; }
            if (type == 15) { v = EnumUserGoodsInOutMode.EUGIOM_LuckyDraw; return; }
            if (type == 61) { v = EnumUserGoodsInOutMode.EUGIOM_GoodsUse; return; }
            if (type == 62) { v = EnumUserGoodsInOutMode.EUGIOM_TradeOut; return; }
            if (type == 63) { v = EnumUserGoodsInOutMode.EUGIOM_GoodsBack; return; }
            if (type == 64) { v = EnumUserGoodsInOutMode.EUGIOM_PresentPlayer; return; }
            if (type == 65) { v = EnumUserGoodsInOutMode.EUGIOM_TaskOut; return; }
            if (type == 67) { v = EnumUserGoodsInOutMode.EUGIOM_EquipUp; return; }
            if (type == 68) { v = EnumUserGoodsInOutMode.EUGIOM_RoomSet; return; }
            if (type == 69) { v = EnumUserGoodsInOutMode.EUGIOM_SysAdjust; return; }
            if (type == 73) { v = EnumUserGoodsInOutMode.EUGIOM_ExchangeOut; return; }
            if (type == 74) { v = EnumUserGoodsInOutMode.EUGIOM_MailAttachSend; return; }
            // Renew is the highest code at 101; anything above it, or any unlisted value below,
            // throws.
            if (type == 101) { v = EnumUserGoodsInOutMode.EUGIOM_Renew; return; }
            throw new Exception("unknown enumeration member!");
        }
        /// <summary>
        /// Codes run 0 to 9, then 11 and 12, 21, 31 to 35, 41, 51, 59, 60, 91, 93, 98 and 99, so
        /// the table has gaps of varying size between these groups.
        /// </summary>
        public static void EnumGoodsClass_Write(VirtualWorld.InStream ins, EnumGoodsClass v)
        {
            if (v == EnumGoodsClass.EGC_Unknown) { ins.WriteInt(0); return; }
            if (v == EnumGoodsClass.EGC_DogRestore) { ins.WriteInt(1); return; }
            if (v == EnumGoodsClass.EGC_DogUpgrade) { ins.WriteInt(2); return; }
            if (v == EnumGoodsClass.EGC_DogBuffer) { ins.WriteInt(3); return; }
            if (v == EnumGoodsClass.EGC_DogCare) { ins.WriteInt(4); return; }
            if (v == EnumGoodsClass.EGC_DogTraningFood) { ins.WriteInt(5); return; }
            if (v == EnumGoodsClass.EGC_DogMedic) { ins.WriteInt(6); return; }
            if (v == EnumGoodsClass.EGC_RoomBonus) { ins.WriteInt(7); return; }
            if (v == EnumGoodsClass.EGC_RoleUpgrade) { ins.WriteInt(8); return; }
            if (v == EnumGoodsClass.EGC_RoleBuffer) { ins.WriteInt(9); return; }
            // 10 is skipped: RoleBuffer is 9 and Toy is 11.
            if (v == EnumGoodsClass.EGC_Toy) { ins.WriteInt(11); return; }
            if (v == EnumGoodsClass.EGC_Vehicle) { ins.WriteInt(12); return; }
            if (v == EnumGoodsClass.EGC_Apparel) { ins.WriteInt(21); return; }
            if (v == EnumGoodsClass.EGC_Furniture) { ins.WriteInt(31); return; }
            if (v == EnumGoodsClass.EGC_Wallpaper) { ins.WriteInt(32); return; }
            if (v == EnumGoodsClass.EGC_Carpet) { ins.WriteInt(33); return; }
            if (v == EnumGoodsClass.EGC_Floor) { ins.WriteInt(34); return; }
            if (v == EnumGoodsClass.EGC_House) { ins.WriteInt(35); return; }
            if (v == EnumGoodsClass.EGC_Camera) { ins.WriteInt(41); return; }
            if (v == EnumGoodsClass.EGC_Collect) { ins.WriteInt(51); return; }
            if (v == EnumGoodsClass.EGC_GatherTool) { ins.WriteInt(59); return; }
            if (v == EnumGoodsClass.EGC_MemberCard) { ins.WriteInt(60); return; }
            if (v == EnumGoodsClass.EGC_Chest) { ins.WriteInt(91); return; }
            if (v == EnumGoodsClass.EGC_DogChest) { ins.WriteInt(93); return; }
            if (v == EnumGoodsClass.EGC_GoodsSet) { ins.WriteInt(98); return; }
            if (v == EnumGoodsClass.EGC_Others) { ins.WriteInt(99); return; }
        }
        /// <summary>
        /// Decodes with the same table as EnumGoodsClass_Write: 93 gives EGC_DogChest, while 10, 92
        /// or 97 reach the throw.
        /// </summary>
        public static void EnumGoodsClass_Read(VirtualWorld.OutStream os, out EnumGoodsClass v)
        {
			int type = os.ReadInt();
            if (type == 0) { v = EnumGoodsClass.EGC_Unknown; return; }
            if (type == 1) { v = EnumGoodsClass.EGC_DogRestore; return; }
            if (type == 2) { v = EnumGoodsClass.EGC_DogUpgrade; return; }
            if (type == 3) { v = EnumGoodsClass.EGC_DogBuffer; return; }
            if (type == 4) { v = EnumGoodsClass.EGC_DogCare; return; }
            if (type == 5) { v = EnumGoodsClass.EGC_DogTraningFood; return; }
            if (type == 6) { v = EnumGoodsClass.EGC_DogMedic; return; }
            if (type == 7) { v = EnumGoodsClass.EGC_RoomBonus; return; }
            if (type == 8) { v = EnumGoodsClass.EGC_RoleUpgrade; return; }
            if (type == 9) { v = EnumGoodsClass.EGC_RoleBuffer; return; }
            if (type == 11) { v = EnumGoodsClass.EGC_Toy; return; }
            if (type == 12) { v = EnumGoodsClass.EGC_Vehicle; return; }
            if (type == 21) { v = EnumGoodsClass.EGC_Apparel; return; }
            if (type == 31) { v = EnumGoodsClass.EGC_Furniture; return; }
            if (type == 32) { v = EnumGoodsClass.EGC_Wallpaper; return; }
            if (type == 33) { v = EnumGoodsClass.EGC_Carpet; return; }
            if (type == 34) { v = EnumGoodsClass.EGC_Floor; return; }
            if (type == 35) { v = EnumGoodsClass.EGC_House; return; }
            if (type == 41) { v = EnumGoodsClass.EGC_Camera; return; }
            if (type == 51) { v = EnumGoodsClass.EGC_Collect; return; }
            if (type == 59) { v = EnumGoodsClass.EGC_GatherTool; return; }
            if (type == 60) { v = EnumGoodsClass.EGC_MemberCard; return; }
            if (type == 91) { v = EnumGoodsClass.EGC_Chest; return; }
            if (type == 93) { v = EnumGoodsClass.EGC_DogChest; return; }
            if (type == 98) { v = EnumGoodsClass.EGC_GoodsSet; return; }
            if (type == 99) { v = EnumGoodsClass.EGC_Others; return; }
            throw new Exception("unknown enumeration member!");
        }
        /// <summary>
        /// Contiguous codes 0 to 4, with Unknown at 0.
        /// </summary>
        public static void EnumFurnitureType_Write(VirtualWorld.InStream ins, EnumFurnitureType v)
        {
            if (v == EnumFurnitureType.EFT_Unknown) { ins.WriteInt(0); return; }
            if (v == EnumFurnitureType.EFT_Table) { ins.WriteInt(1); return; }
            if (v == EnumFurnitureType.EFT_Furnish) { ins.WriteInt(2); return; }
            if (v == EnumFurnitureType.EFT_DogHouse) { ins.WriteInt(3); return; }
            if (v == EnumFurnitureType.EFT_PotPlant) { ins.WriteInt(4); return; }
        }
        /// <summary>
        /// Any int outside 0 to 4 reaches the throw.
        /// </summary>
        public static void EnumFurnitureType_Read(VirtualWorld.OutStream os, out EnumFurnitureType v)
        {
			int type = os.ReadInt();
            if (type == 0) { v = EnumFurnitureType.EFT_Unknown; return; }
            if (type == 1) { v = EnumFurnitureType.EFT_Table; return; }
            if (type == 2) { v = EnumFurnitureType.EFT_Furnish; return; }
            if (type == 3) { v = EnumFurnitureType.EFT_DogHouse; return; }
            if (type == 4) { v = EnumFurnitureType.EFT_PotPlant; return; }
            throw new Exception("unknown enumeration member!");
        }
        /// <summary>
        /// Contiguous codes 0 to 6 in the order listed, with Unknown at 0.
        /// </summary>
        public static void EnumEquipPart_Write(VirtualWorld.InStream ins, EnumEquipPart v)
        {
            if (v == EnumEquipPart.EEP_Unknown) { ins.WriteInt(0); return; }
            if (v == EnumEquipPart.EEP_Head) { ins.WriteInt(1); return; }
            if (v == EnumEquipPart.EEP_Eye) { ins.WriteInt(2); return; }
            if (v == EnumEquipPart.EEP_Neck) { ins.WriteInt(3); return; }
            if (v == EnumEquipPart.EEP_Body) { ins.WriteInt(4); return; }
            if (v == EnumEquipPart.EEP_Tail) { ins.WriteInt(5); return; }
            if (v == EnumEquipPart.EEP_Foot) { ins.WriteInt(6); return; }
        }
        /// <summary>
        /// Decodes 0 to 6 with the same table; 7 or any negative int throws.
        /// </summary>
        public static void EnumEquipPart_Read(VirtualWorld.OutStream os, out EnumEquipPart v)
        {
			int type = os.ReadInt();
            if (type == 0) { v = EnumEquipPart.EEP_Unknown; return; }
            if (type == 1) { v = EnumEquipPart.EEP_Head; return; }
            if (type == 2) { v = EnumEquipPart.EEP_Eye; return; }
            if (type == 3) { v = EnumEquipPart.EEP_Neck; return; }
            if (type == 4) { v = EnumEquipPart.EEP_Body; return; }
            if (type == 5) { v = EnumEquipPart.EEP_Tail; return; }
            if (type == 6) { v = EnumEquipPart.EEP_Foot; return; }
            throw new Exception("unknown enumeration member!");
        }
        /// <summary>
        /// Codes are 0, 1, 2 and 5, then the runs 11 to 14, 21 to 24 and 31 to 34. These branches
        /// have no return, so every comparison is still evaluated after one of them has written its
        /// code.
        /// </summary>
        public static void EnumDogProp_Write(VirtualWorld.InStream ins, EnumDogProp v)
        {
            if (v == EnumDogProp.EDP_Unknown) { ins.WriteInt(0); }
            if (v == EnumDogProp.EDP_DogLevel) { ins.WriteInt(1); }
            if (v == EnumDogProp.EDP_DogExp) { ins.WriteInt(2); }
            if (v == EnumDogProp.EDP_Maturity) { ins.WriteInt(5); }
            if (v == EnumDogProp.EDP_Health) { ins.WriteInt(11); }
            if (v == EnumDogProp.EDP_Comfort) { ins.WriteInt(12); }
            if (v == EnumDogProp.EDP_Bones) { ins.WriteInt(13); }
            if (v == EnumDogProp.EDP_FetationHealth) { ins.WriteInt(14); }
            if (v == EnumDogProp.EDP_Food) { ins.WriteInt(21); }
            if (v == EnumDogProp.EDP_Water) { ins.WriteInt(22); }
            if (v == EnumDogProp.EDP_Clean) { ins.WriteInt(23); }
            if (v == EnumDogProp.EDP_Intimacy) { ins.WriteInt(24); }
            if (v == EnumDogProp.EDP_Speed) { ins.WriteInt(31); }
            if (v == EnumDogProp.EDP_Stamina) { ins.WriteInt(32); }
            if (v == EnumDogProp.EDP_Agile) { ins.WriteInt(33); }
            if (v == EnumDogProp.EDP_Charm) { ins.WriteInt(34); }
        }
        /// <summary>
        /// Gaps such as 3, 4, 6 to 10, 15 to 20 and 25 to 30 are not mapped, so reading 3 throws;
        /// 14 gives EDP_FetationHealth.
        /// </summary>
        public static void EnumDogProp_Read(VirtualWorld.OutStream os, out EnumDogProp v)
        {
			int type = os.ReadInt();
            if (type == 0) { v = EnumDogProp.EDP_Unknown; return; }
            if (type == 1) { v = EnumDogProp.EDP_DogLevel; return; }
            if (type == 2) { v = EnumDogProp.EDP_DogExp; return; }
            if (type == 5) { v = EnumDogProp.EDP_Maturity; return; }
            if (type == 11) { v = EnumDogProp.EDP_Health; return; }
            if (type == 12) { v = EnumDogProp.EDP_Comfort; return; }
            if (type == 13) { v = EnumDogProp.EDP_Bones; return; }
            if (type == 14) { v = EnumDogProp.EDP_FetationHealth; return; }
            if (type == 21) { v = EnumDogProp.EDP_Food; return; }
            if (type == 22) { v = EnumDogProp.EDP_Water; return; }
            if (type == 23) { v = EnumDogProp.EDP_Clean; return; }
            if (type == 24) { v = EnumDogProp.EDP_Intimacy; return; }
            if (type == 31) { v = EnumDogProp.EDP_Speed; return; }
            if (type == 32) { v = EnumDogProp.EDP_Stamina; return; }
            if (type == 33) { v = EnumDogProp.EDP_Agile; return; }
            if (type == 34) { v = EnumDogProp.EDP_Charm; return; }
            throw new Exception("unknown enumeration member!");
        }
        /// <summary>
        /// Three codes, 0 to 2, with Unknown at 0.
        /// </summary>
        public static void EnumRoleProp_Write(VirtualWorld.InStream ins, EnumRoleProp v)
        {
            if (v == EnumRoleProp.ERP_Unknown) { ins.WriteInt(0); return; }
            if (v == EnumRoleProp.ERP_RoleLevel) { ins.WriteInt(1); return; }
            if (v == EnumRoleProp.ERP_RoleExp) { ins.WriteInt(2); return; }
        }
        /// <summary>
        /// Any int other than 0, 1 or 2 throws.
        /// </summary>
        public static void EnumRoleProp_Read(VirtualWorld.OutStream os, out EnumRoleProp v)
        {
			int type = os.ReadInt();
            if (type == 0) { v = EnumRoleProp.ERP_Unknown; return; }
            if (type == 1) { v = EnumRoleProp.ERP_RoleLevel; return; }
            if (type == 2) { v = EnumRoleProp.ERP_RoleExp; return; }
            throw new Exception("unknown enumeration member!");
        }
        /// <summary>
        /// Contiguous codes 0 to 4, rising from Unknown through Small, Middle and Big to Huge.
        /// </summary>
        public static void EnumPhysiqueType_Write(VirtualWorld.InStream ins, EnumPhysiqueType v)
        {
            if (v == EnumPhysiqueType.EPT_Unknown) { ins.WriteInt(0); return; }
            if (v == EnumPhysiqueType.EPT_Small) { ins.WriteInt(1); return; }
            if (v == EnumPhysiqueType.EPT_Middle) { ins.WriteInt(2); return; }
            if (v == EnumPhysiqueType.EPT_Big) { ins.WriteInt(3); return; }
            if (v == EnumPhysiqueType.EPT_Huge) { ins.WriteInt(4); return; }
        }
        /// <summary>
        /// Decodes 0 to 4; anything else throws.
        /// </summary>
        public static void EnumPhysiqueType_Read(VirtualWorld.OutStream os, out EnumPhysiqueType v)
        {
			int type = os.ReadInt();
            if (type == 0) { v = EnumPhysiqueType.EPT_Unknown; return; }
            if (type == 1) { v = EnumPhysiqueType.EPT_Small; return; }
            if (type == 2) { v = EnumPhysiqueType.EPT_Middle; return; }
            if (type == 3) { v = EnumPhysiqueType.EPT_Big; return; }
            if (type == 4) { v = EnumPhysiqueType.EPT_Huge; return; }
            throw new Exception("unknown enumeration member!");
        }
        /// <summary>
        /// Codes rise in the order listed, from Unknown at 0 and Dying at 1 up to Vigorous at 5.
        /// </summary>
        public static void EnumHealthType_Write(VirtualWorld.InStream ins, EnumHealthType v)
        {
            if (v == EnumHealthType.EHT_Unknown) { ins.WriteInt(0); return; }
            if (v == EnumHealthType.EHT_Dying) { ins.WriteInt(1); return; }
            if (v == EnumHealthType.EHT_Bad) { ins.WriteInt(2); return; }
            if (v == EnumHealthType.EHT_Normal) { ins.WriteInt(3); return; }
            if (v == EnumHealthType.EHT_Good) { ins.WriteInt(4); return; }
            if (v == EnumHealthType.EHT_Vigorous) { ins.WriteInt(5); return; }
        }
        /// <summary>
        /// Decodes 0 to 5 with the writer's table; 6 throws.
        /// </summary>
        public static void EnumHealthType_Read(VirtualWorld.OutStream os, out EnumHealthType v)
        {
			int type = os.ReadInt();
            if (type == 0) { v = EnumHealthType.EHT_Unknown; return; }
            if (type == 1) { v = EnumHealthType.EHT_Dying; return; }
            if (type == 2) { v = EnumHealthType.EHT_Bad; return; }
            if (type == 3) { v = EnumHealthType.EHT_Normal; return; }
            if (type == 4) { v = EnumHealthType.EHT_Good; return; }
            if (type == 5) { v = EnumHealthType.EHT_Vigorous; return; }
            throw new Exception("unknown enumeration member!");
        }
        /// <summary>
        /// Three codes, 0 to 2, with Unknown at 0.
        /// </summary>
        public static void EnumAddBuffType_Write(VirtualWorld.InStream ins, EnumAddBuffType v)
        {
            if (v == EnumAddBuffType.EABT_Unknown) { ins.WriteInt(0); return; }
            if (v == EnumAddBuffType.EABT_AutoFeed) { ins.WriteInt(1); return; }
            if (v == EnumAddBuffType.EABT_AutoTakeMoney) { ins.WriteInt(2); return; }
        }
        /// <summary>
        /// Any int other than 0, 1 or 2 throws.
        /// </summary>
        public static void EnumAddBuffType_Read(VirtualWorld.OutStream os, out EnumAddBuffType v)
        {
			int type = os.ReadInt();
            if (type == 0) { v = EnumAddBuffType.EABT_Unknown; return; }
            if (type == 1) { v = EnumAddBuffType.EABT_AutoFeed; return; }
            if (type == 2) { v = EnumAddBuffType.EABT_AutoTakeMoney; return; }
            throw new Exception("unknown enumeration member!");
        }
        /// <summary>
        /// This table has no Unknown member: 0 is InHome, so a zero int decodes as ERAS_InHome.
        /// OutDoor sits apart at 99.
        /// </summary>
        public static void EnumRoleActState_Write(VirtualWorld.InStream ins, EnumRoleActState v)
        {
            if (v == EnumRoleActState.ERAS_InHome) { ins.WriteInt(0); return; }
            if (v == EnumRoleActState.ERAS_WalkDog) { ins.WriteInt(1); return; }
            if (v == EnumRoleActState.ERAS_Visit) { ins.WriteInt(2); return; }
            if (v == EnumRoleActState.ERAS_InPark) { ins.WriteInt(3); return; }
            if (v == EnumRoleActState.ERAS_OutDoor) { ins.WriteInt(99); return; }
        }
        /// <summary>
        /// 0 to 3 and 99 are mapped; any code from 4 to 98 reaches the throw.
        /// </summary>
        public static void EnumRoleActState_Read(VirtualWorld.OutStream os, out EnumRoleActState v)
        {
			int type = os.ReadInt();
            if (type == 0) { v = EnumRoleActState.ERAS_InHome; return; }
            if (type == 1) { v = EnumRoleActState.ERAS_WalkDog; return; }
            if (type == 2) { v = EnumRoleActState.ERAS_Visit; return; }
            if (type == 3) { v = EnumRoleActState.ERAS_InPark; return; }
            if (type == 99) { v = EnumRoleActState.ERAS_OutDoor; return; }
            throw new Exception("unknown enumeration member!");
        }
        /// <summary>
        /// Codes 0 to 7 in the order listed; EGLT_Count takes 7 and is written like any other
        /// member.
        /// </summary>
        public static void EnumGameLogType_Write(VirtualWorld.InStream ins, EnumGameLogType v)
        {
            if (v == EnumGameLogType.EGLT_Unknown) { ins.WriteInt(0); return; }
            if (v == EnumGameLogType.EGLT_CommentMe) { ins.WriteInt(1); return; }
            if (v == EnumGameLogType.EGLT_Event) { ins.WriteInt(2); return; }
            if (v == EnumGameLogType.EGLT_SelfRec) { ins.WriteInt(3); return; }
            if (v == EnumGameLogType.EGLT_Expense) { ins.WriteInt(4); return; }
            if (v == EnumGameLogType.EGLT_FriendApply) { ins.WriteInt(5); return; }
            if (v == EnumGameLogType.EGLT_RelationShip) { ins.WriteInt(6); return; }
            if (v == EnumGameLogType.EGLT_Count) { ins.WriteInt(7); return; }
        }
        /// <summary>
        /// Decodes 0 to 7, including 7 as EGLT_Count; 8 or any negative int throws.
        /// </summary>
        public static void EnumGameLogType_Read(VirtualWorld.OutStream os, out EnumGameLogType v)
        {
			int type = os.ReadInt();
            if (type == 0) { v = EnumGameLogType.EGLT_Unknown; return; }
            if (type == 1) { v = EnumGameLogType.EGLT_CommentMe; return; }
            if (type == 2) { v = EnumGameLogType.EGLT_Event; return; }
            if (type == 3) { v = EnumGameLogType.EGLT_SelfRec; return; }
            if (type == 4) { v = EnumGameLogType.EGLT_Expense; return; }
            if (type == 5) { v = EnumGameLogType.EGLT_FriendApply; return; }
            if (type == 6) { v = EnumGameLogType.EGLT_RelationShip; return; }
            if (type == 7) { v = EnumGameLogType.EGLT_Count; return; }
            throw new Exception("unknown enumeration member!");
        }
    }
}
