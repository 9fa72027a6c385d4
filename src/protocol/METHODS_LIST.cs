/*
 * Serialises lists of protocol records. Each _Write puts the list's Count as a short and then each
 * element through the matching element writer of METHODS. Each _Read reads that short and calls
 * the element reader that many times, appending to a new list. Message parsers such as
 * __parse_LS2C_CaptureSmallAnimalInHomeOK and __parse_LS2C_VisitFriendOK_Send3 call a _Read in the
 * middle of their field sequence. The list must therefore consume exactly what its _Write
 * produced, or the fields after it are read from the wrong place. The pairs share no state.
 */
using System;
using VirtualWorld;

namespace protocol
{
    public partial class METHODS
    {
        // Same list layout as METHODS.Server.cs: a short count, then the elements back to back.
        public static void PtCntDogMallList_Write(InStream ins, PtCntDogMallList v)
        {
            // Count is cast to short, so a list must hold at most 32767 elements to be read back
            // as written; the cast keeps the low 16 bits, which for 40000 gives -25536. A null v
            // throws NullReferenceException here, before anything is written.
            ins.WriteShort((short)v.Count);
            // Elements go out in enumeration order, one element writer call each, with no
            // separator or per-element length between them.
            foreach (PtCntDogMallInfo e in v)
                PtCntDogMallInfo_Write(ins, e);
        }

        public static void PtCntDogMallList_Read(OutStream os, out PtCntDogMallList v)
        {
            // v is assigned before the count is read, so the out parameter is set even when the
            // loop body never runs, and a caller that gets a normal return always holds a list,
            // not null.
            v = new PtCntDogMallList();
            // A count of 0 or below skips the loop and yields an empty list; a count of 3 makes
            // three PtCntDogMallInfo_Read calls.
            short count = os.ReadShort();
            // i and count are both short; count is at most 32767, so i never has to pass that
            // value and cannot wrap.
            for (short i = 0; i < count; i++)
            {
                PtCntDogMallInfo e;
                PtCntDogMallInfo_Read(os, out e);
                // Add appends in arrival order, so the list comes back in the order the writer
                // enumerated it.
                v.Add(e);
            }
        }

        /// <summary>
        /// The count must fit a short as above; everything about each entry is decided by
        /// PtCntGoodsMallInfo_Write, which this method only repeats per element.
        /// </summary>
        public static void PtCntGoodsMallList_Write(InStream ins, PtCntGoodsMallList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntGoodsMallInfo e in v)
                PtCntGoodsMallInfo_Write(ins, e);
        }

        /// <summary>
        /// Reads back what PtCntGoodsMallList_Write produced: the short count, then exactly that
        /// many PtCntGoodsMallInfo entries, and nothing beyond them.
        /// </summary>
        public static void PtCntGoodsMallList_Read(OutStream os, out PtCntGoodsMallList v)
        {
            v = new PtCntGoodsMallList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntGoodsMallInfo e;
                PtCntGoodsMallInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Writing an empty list puts out only the count 0, which the reader turns back into an
        /// empty PtCntLbsAddrExploreList rather than null.
        /// </summary>
        public static void PtCntLbsAddrExploreList_Write(InStream ins, PtCntLbsAddrExploreList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntLbsAddrExploreInfo e in v)
                PtCntLbsAddrExploreInfo_Write(ins, e);
        }

        /// <summary>
        /// If PtCntLbsAddrExploreInfo_Read throws partway, v, being an out parameter, already holds
        /// the entries added so far when the exception leaves this method.
        /// </summary>
        public static void PtCntLbsAddrExploreList_Read(OutStream os, out PtCntLbsAddrExploreList v)
        {
            v = new PtCntLbsAddrExploreList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntLbsAddrExploreInfo e;
                PtCntLbsAddrExploreInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Count is read once before the loop; the written count and the number of elements the
        /// foreach visits agree only if the list is not changed while it is being written.
        /// </summary>
        public static void PtCntMailAttachSendList_Write(InStream ins, PtCntMailAttachSendList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntMailAttachSendInfo e in v)
                PtCntMailAttachSendInfo_Write(ins, e);
        }

        public static void PtCntMailAttachSendList_Read(OutStream os, out PtCntMailAttachSendList v)
        {
            v = new PtCntMailAttachSendList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntMailAttachSendInfo e;
                PtCntMailAttachSendInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Two elements A and B are written as count 2, then A, then B; PtCntPatternMallList_Read
        /// rebuilds them as a two-entry list with A first.
        /// </summary>
        public static void PtCntPatternMallList_Write(InStream ins, PtCntPatternMallList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntPatternMallInfo e in v)
                PtCntPatternMallInfo_Write(ins, e);
        }

        public static void PtCntPatternMallList_Read(OutStream os, out PtCntPatternMallList v)
        {
            v = new PtCntPatternMallList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntPatternMallInfo e;
                PtCntPatternMallInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Changing the fields of PtCntStreetDogInfo changes these bytes too, since each element is
        /// written by that type's own writer with nothing wrapped around it.
        /// </summary>
        public static void PtCntStreetDogList_Write(InStream ins, PtCntStreetDogList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntStreetDogInfo e in v)
                PtCntStreetDogInfo_Write(ins, e);
        }

        /// <summary>
        /// Mirror of the writer above. If the two element helpers disagree on fields, the count
        /// still matches, but the entries and everything after them are read from the wrong place.
        /// </summary>
        public static void PtCntStreetDogList_Read(OutStream os, out PtCntStreetDogList v)
        {
            v = new PtCntStreetDogList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntStreetDogInfo e;
                PtCntStreetDogInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// The count has to come before the elements because the reader needs it to know how many
        /// PtCntStreetEventInfo_Read calls to make; there is no end marker.
        /// </summary>
        public static void PtCntStreetEventList_Write(InStream ins, PtCntStreetEventList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntStreetEventInfo e in v)
                PtCntStreetEventInfo_Write(ins, e);
        }

        public static void PtCntStreetEventList_Read(OutStream os, out PtCntStreetEventList v)
        {
            v = new PtCntStreetEventList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntStreetEventInfo e;
                PtCntStreetEventInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtCntStreetLodgerList_Write(InStream ins, PtCntStreetLodgerList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntStreetLodgerInfo e in v)
                PtCntStreetLodgerInfo_Write(ins, e);
        }

        /// <summary>
        /// The loop variable is a short like the count, so the read covers the whole 0 to 32767
        /// range that the writer's cast allows for non-negative counts.
        /// </summary>
        public static void PtCntStreetLodgerList_Read(OutStream os, out PtCntStreetLodgerList v)
        {
            v = new PtCntStreetLodgerList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntStreetLodgerInfo e;
                PtCntStreetLodgerInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// PtCntUserAddBuffList and PtGmUserAddBuffList share this layout but use different element
        /// helpers, so each list must be read with its own _Read.
        /// </summary>
        public static void PtCntUserAddBuffList_Write(InStream ins, PtCntUserAddBuffList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserAddBuffInfo e in v)
                PtCntUserAddBuffInfo_Write(ins, e);
        }

        public static void PtCntUserAddBuffList_Read(OutStream os, out PtCntUserAddBuffList v)
        {
            v = new PtCntUserAddBuffList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserAddBuffInfo e;
                PtCntUserAddBuffInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtCntUserAttentToList_Write(InStream ins, PtCntUserAttentToList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserAttentToInfo e in v)
                PtCntUserAttentToInfo_Write(ins, e);
        }

        /// <summary>
        /// Returns a fresh PtCntUserAttentToList on every call; nothing is cached or reused between
        /// reads.
        /// </summary>
        public static void PtCntUserAttentToList_Read(OutStream os, out PtCntUserAttentToList v)
        {
            v = new PtCntUserAttentToList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserAttentToInfo e;
                PtCntUserAttentToInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// This method itself only reads Count and enumerates v; it never adds, removes or replaces
        /// entries.
        /// </summary>
        public static void PtCntUserBroadCommentList_Write(InStream ins, PtCntUserBroadCommentList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserBroadCommentInfo e in v)
                PtCntUserBroadCommentInfo_Write(ins, e);
        }

        public static void PtCntUserBroadCommentList_Read(OutStream os, out PtCntUserBroadCommentList v)
        {
            v = new PtCntUserBroadCommentList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserBroadCommentInfo e;
                PtCntUserBroadCommentInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtCntUserBroadList_Write(InStream ins, PtCntUserBroadList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserBroadInfo e in v)
                PtCntUserBroadInfo_Write(ins, e);
        }

        /// <summary>
        /// Parallel to the comment list above, but the element helpers differ, so the two _Read
        /// methods are not interchangeable even though their loops look alike.
        /// </summary>
        public static void PtCntUserBroadList_Read(OutStream os, out PtCntUserBroadList v)
        {
            v = new PtCntUserBroadList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserBroadInfo e;
                PtCntUserBroadInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Count 0 writes just the count; count 1 writes the count and makes one
        /// PtCntUserDogEquipInfo_Write call.
        /// </summary>
        public static void PtCntUserDogEquipList_Write(InStream ins, PtCntUserDogEquipList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserDogEquipInfo e in v)
                PtCntUserDogEquipInfo_Write(ins, e);
        }

        public static void PtCntUserDogEquipList_Read(OutStream os, out PtCntUserDogEquipList v)
        {
            v = new PtCntUserDogEquipList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserDogEquipInfo e;
                PtCntUserDogEquipInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtCntUserDogList_Write(InStream ins, PtCntUserDogList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserDogInfo e in v)
                PtCntUserDogInfo_Write(ins, e);
        }

        /// <summary>
        /// Called by __parse_LS2C_VisitFriendOK_Send3 and __parse_LS2C_RequestSomeUserDataOK_Send3
        /// right after their orderid byte; it is the last field those parsers read.
        /// </summary>
        public static void PtCntUserDogList_Read(OutStream os, out PtCntUserDogList v)
        {
            v = new PtCntUserDogList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserDogInfo e;
                PtCntUserDogInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Each element is handed to PtCntUserDogMotionInfo_Write as enumerated; a null element is
        /// passed on as is, with no check in this method.
        /// </summary>
        public static void PtCntUserDogMotionList_Write(InStream ins, PtCntUserDogMotionList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserDogMotionInfo e in v)
                PtCntUserDogMotionInfo_Write(ins, e);
        }

        public static void PtCntUserDogMotionList_Read(OutStream os, out PtCntUserDogMotionList v)
        {
            v = new PtCntUserDogMotionList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserDogMotionInfo e;
                PtCntUserDogMotionInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtCntUserDogPatternList_Write(InStream ins, PtCntUserDogPatternList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserDogPatternInfo e in v)
                PtCntUserDogPatternInfo_Write(ins, e);
        }

        /// <summary>
        /// e is declared inside the loop and assigned by the helper on every iteration before Add
        /// stores it.
        /// </summary>
        public static void PtCntUserDogPatternList_Read(OutStream os, out PtCntUserDogPatternList v)
        {
            v = new PtCntUserDogPatternList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserDogPatternInfo e;
                PtCntUserDogPatternInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Count and elements go to the same ins in sequence, so calling this between two other
        /// writes places the whole list at that point of the message.
        /// </summary>
        public static void PtCntUserFansList_Write(InStream ins, PtCntUserFansList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserFansInfo e in v)
                PtCntUserFansInfo_Write(ins, e);
        }

        public static void PtCntUserFansList_Read(OutStream os, out PtCntUserFansList v)
        {
            v = new PtCntUserFansList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserFansInfo e;
                PtCntUserFansInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtCntUserFriendList_Write(InStream ins, PtCntUserFriendList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserFriendInfo e in v)
                PtCntUserFriendInfo_Write(ins, e);
        }

        /// <summary>
        /// The count read here is the value PtCntUserFriendList_Write cast from Count; for 150
        /// friends it is 150, and the loop runs 150 times.
        /// </summary>
        public static void PtCntUserFriendList_Read(OutStream os, out PtCntUserFriendList v)
        {
            v = new PtCntUserFriendList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserFriendInfo e;
                PtCntUserFriendInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Logs are bound by the same short count: up to 32767 entries round-trip unchanged.
        /// </summary>
        public static void PtCntUserGameLogList_Write(InStream ins, PtCntUserGameLogList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserGameLogInfo e in v)
                PtCntUserGameLogInfo_Write(ins, e);
        }

        public static void PtCntUserGameLogList_Read(OutStream os, out PtCntUserGameLogList v)
        {
            v = new PtCntUserGameLogList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserGameLogInfo e;
                PtCntUserGameLogInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtCntUserGatherList_Write(InStream ins, PtCntUserGatherList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserGatherInfo e in v)
                PtCntUserGatherInfo_Write(ins, e);
        }

        /// <summary>
        /// Entry order is kept: the first PtCntUserGatherInfo read becomes index 0 of the result.
        /// </summary>
        public static void PtCntUserGatherList_Read(OutStream os, out PtCntUserGatherList v)
        {
            v = new PtCntUserGatherList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserGatherInfo e;
                PtCntUserGatherInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// This is the layout that __parse_LS2C_CaptureSmallAnimalInHomeOK reads for its drop list
        /// through PtCntUserGoodsList_Read below.
        /// </summary>
        public static void PtCntUserGoodsList_Write(InStream ins, PtCntUserGoodsList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserGoodsInfo e in v)
                PtCntUserGoodsInfo_Write(ins, e);
        }

        /// <summary>
        /// An empty drop list arrives as count 0 and reaches On_LS2C_CaptureSmallAnimalInHomeOK as
        /// an empty list, so receivers need no null check for it.
        /// </summary>
        public static void PtCntUserGoodsList_Read(OutStream os, out PtCntUserGoodsList v)
        {
            v = new PtCntUserGoodsList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserGoodsInfo e;
                PtCntUserGoodsInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Not the same as PtCntMailAttachSendList_Write: it has the same count-then-elements shape
        /// but a different element helper.
        /// </summary>
        public static void PtCntUserMailAttachList_Write(InStream ins, PtCntUserMailAttachList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserMailAttachInfo e in v)
                PtCntUserMailAttachInfo_Write(ins, e);
        }

        public static void PtCntUserMailAttachList_Read(OutStream os, out PtCntUserMailAttachList v)
        {
            v = new PtCntUserMailAttachList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserMailAttachInfo e;
                PtCntUserMailAttachInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtCntUserMailList_Write(InStream ins, PtCntUserMailList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserMailInfo e in v)
                PtCntUserMailInfo_Write(ins, e);
        }

        /// <summary>
        /// A count of 2 gives two PtCntUserMailInfo_Read calls and a two-element list; entries are
        /// never merged or de-duplicated, so duplicates in the stream stay duplicates.
        /// </summary>
        public static void PtCntUserMailList_Read(OutStream os, out PtCntUserMailList v)
        {
            v = new PtCntUserMailList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserMailInfo e;
                PtCntUserMailInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Each room is written whole by PtCntUserRoomInfo_Write before the next one starts;
        /// elements never interleave.
        /// </summary>
        public static void PtCntUserRoomList_Write(InStream ins, PtCntUserRoomList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserRoomInfo e in v)
                PtCntUserRoomInfo_Write(ins, e);
        }

        public static void PtCntUserRoomList_Read(OutStream os, out PtCntUserRoomList v)
        {
            v = new PtCntUserRoomList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserRoomInfo e;
                PtCntUserRoomInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtCntUserRoomSetList_Write(InStream ins, PtCntUserRoomSetList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserRoomSetInfo e in v)
                PtCntUserRoomSetInfo_Write(ins, e);
        }

        /// <summary>
        /// Does not look up or merge with any existing room sets; the caller gets only what this
        /// stream contained.
        /// </summary>
        public static void PtCntUserRoomSetList_Read(OutStream os, out PtCntUserRoomSetList v)
        {
            v = new PtCntUserRoomSetList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserRoomSetInfo e;
                PtCntUserRoomSetInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Task conditions and tasks below are separate lists with their own counts; writing one
        /// says nothing about the other.
        /// </summary>
        public static void PtCntUserTaskCondList_Write(InStream ins, PtCntUserTaskCondList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserTaskCondInfo e in v)
                PtCntUserTaskCondInfo_Write(ins, e);
        }

        public static void PtCntUserTaskCondList_Read(OutStream os, out PtCntUserTaskCondList v)
        {
            v = new PtCntUserTaskCondList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserTaskCondInfo e;
                PtCntUserTaskCondInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtCntUserTaskList_Write(InStream ins, PtCntUserTaskList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserTaskInfo e in v)
                PtCntUserTaskInfo_Write(ins, e);
        }

        /// <summary>
        /// Any exception from the stream or from PtCntUserTaskInfo_Read propagates, because this
        /// method catches nothing.
        /// </summary>
        public static void PtCntUserTaskList_Read(OutStream os, out PtCntUserTaskList v)
        {
            v = new PtCntUserTaskList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserTaskInfo e;
                PtCntUserTaskInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Log entries go out in list order, so a list kept newest-first stays newest-first after a
        /// round trip.
        /// </summary>
        public static void PtCntUserVisitedLogList_Write(InStream ins, PtCntUserVisitedLogList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserVisitedLogInfo e in v)
                PtCntUserVisitedLogInfo_Write(ins, e);
        }

        public static void PtCntUserVisitedLogList_Read(OutStream os, out PtCntUserVisitedLogList v)
        {
            v = new PtCntUserVisitedLogList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtCntUserVisitedLogInfo e;
                PtCntUserVisitedLogInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// The list is written as it stands; its count fixes how many PtDogPropChangeInfo records
        /// the reader adds.
        /// </summary>
        public static void PtDogPropChangeList_Write(InStream ins, PtDogPropChangeList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtDogPropChangeInfo e in v)
                PtDogPropChangeInfo_Write(ins, e);
        }

        public static void PtDogPropChangeList_Read(OutStream os, out PtDogPropChangeList v)
        {
            v = new PtDogPropChangeList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtDogPropChangeInfo e;
                PtDogPropChangeInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtGameRankList_Write(InStream ins, PtGameRankList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtGameRankInfo e in v)
                PtGameRankInfo_Write(ins, e);
        }

        /// <summary>
        /// Rank entries keep their stream order, which is the only ordering information carried; no
        /// sort happens here.
        /// </summary>
        public static void PtGameRankList_Read(OutStream os, out PtGameRankList v)
        {
            v = new PtGameRankList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtGameRankInfo e;
                PtGameRankInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Same shape as PtCntUserAddBuffList_Write, but the bytes must be read back with
        /// PtGmUserAddBuffList_Read, since the element helpers differ.
        /// </summary>
        public static void PtGmUserAddBuffList_Write(InStream ins, PtGmUserAddBuffList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtGmUserAddBuffInfo e in v)
                PtGmUserAddBuffInfo_Write(ins, e);
        }

        public static void PtGmUserAddBuffList_Read(OutStream os, out PtGmUserAddBuffList v)
        {
            v = new PtGmUserAddBuffList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtGmUserAddBuffInfo e;
                PtGmUserAddBuffInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtGmUserDogEquipList_Write(InStream ins, PtGmUserDogEquipList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtGmUserDogEquipInfo e in v)
                PtGmUserDogEquipInfo_Write(ins, e);
        }

        /// <summary>
        /// Same count rules as the PtCnt lists: zero or a negative short gives an empty list,
        /// otherwise exactly count PtGmUserDogEquipInfo entries.
        /// </summary>
        public static void PtGmUserDogEquipList_Read(OutStream os, out PtGmUserDogEquipList v)
        {
            v = new PtGmUserDogEquipList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtGmUserDogEquipInfo e;
                PtGmUserDogEquipInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// v.Count is read before any element is written, so a null v throws before the stream is
        /// touched.
        /// </summary>
        public static void PtGmUserDogList_Write(InStream ins, PtGmUserDogList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtGmUserDogInfo e in v)
                PtGmUserDogInfo_Write(ins, e);
        }

        public static void PtGmUserDogList_Read(OutStream os, out PtGmUserDogList v)
        {
            v = new PtGmUserDogList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtGmUserDogInfo e;
                PtGmUserDogInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtGmUserDogMotionList_Write(InStream ins, PtGmUserDogMotionList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtGmUserDogMotionInfo e in v)
                PtGmUserDogMotionInfo_Write(ins, e);
        }

        /// <summary>
        /// i starts at 0 and stops at count, so a count of 1 gives exactly one
        /// PtGmUserDogMotionInfo_Read call.
        /// </summary>
        public static void PtGmUserDogMotionList_Read(OutStream os, out PtGmUserDogMotionList v)
        {
            v = new PtGmUserDogMotionList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtGmUserDogMotionInfo e;
                PtGmUserDogMotionInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Writes nothing but the count and the entries; no type tag marks this as a Gm pattern
        /// list, so the reader must be chosen by the message layout.
        /// </summary>
        public static void PtGmUserDogPatternList_Write(InStream ins, PtGmUserDogPatternList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtGmUserDogPatternInfo e in v)
                PtGmUserDogPatternInfo_Write(ins, e);
        }

        public static void PtGmUserDogPatternList_Read(OutStream os, out PtGmUserDogPatternList v)
        {
            v = new PtGmUserDogPatternList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtGmUserDogPatternInfo e;
                PtGmUserDogPatternInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtGmUserGoodsList_Write(InStream ins, PtGmUserGoodsList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtGmUserGoodsInfo e in v)
                PtGmUserGoodsInfo_Write(ins, e);
        }

        /// <summary>
        /// Separate from PtCntUserGoodsList_Read even though both hold goods: the element readers
        /// differ, so each message must call the one matching its writer.
        /// </summary>
        public static void PtGmUserGoodsList_Read(OutStream os, out PtGmUserGoodsList v)
        {
            v = new PtGmUserGoodsList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtGmUserGoodsInfo e;
                PtGmUserGoodsInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// The room count is limited to the short range, 32767, as for every list in this class.
        /// </summary>
        public static void PtGmUserRoomList_Write(InStream ins, PtGmUserRoomList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtGmUserRoomInfo e in v)
                PtGmUserRoomInfo_Write(ins, e);
        }

        public static void PtGmUserRoomList_Read(OutStream os, out PtGmUserRoomList v)
        {
            v = new PtGmUserRoomList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtGmUserRoomInfo e;
                PtGmUserRoomInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtGmUserRoomSetList_Write(InStream ins, PtGmUserRoomSetList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtGmUserRoomSetInfo e in v)
                PtGmUserRoomSetInfo_Write(ins, e);
        }

        /// <summary>
        /// The list is created and assigned first, so even a count of 0 leaves the caller with a
        /// usable PtGmUserRoomSetList.
        /// </summary>
        public static void PtGmUserRoomSetList_Read(OutStream os, out PtGmUserRoomSetList v)
        {
            v = new PtGmUserRoomSetList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtGmUserRoomSetInfo e;
                PtGmUserRoomSetInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Conditions are written in enumeration order with their count up front, and
        /// PtGmUserTaskCondList_Read below relies on both.
        /// </summary>
        public static void PtGmUserTaskCondList_Write(InStream ins, PtGmUserTaskCondList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtGmUserTaskCondInfo e in v)
                PtGmUserTaskCondInfo_Write(ins, e);
        }

        public static void PtGmUserTaskCondList_Read(OutStream os, out PtGmUserTaskCondList v)
        {
            v = new PtGmUserTaskCondList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtGmUserTaskCondInfo e;
                PtGmUserTaskCondInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Same layout as PtCntUserTaskList_Write, but paired only with PtGmUserTaskList_Read.
        /// </summary>
        public static void PtGmUserTaskList_Write(InStream ins, PtGmUserTaskList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtGmUserTaskInfo e in v)
                PtGmUserTaskInfo_Write(ins, e);
        }

        public static void PtGmUserTaskList_Read(OutStream os, out PtGmUserTaskList v)
        {
            v = new PtGmUserTaskList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtGmUserTaskInfo e;
                PtGmUserTaskInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Writes v as it is at call time: the count comes from Count and the entries from one
        /// enumeration pass.
        /// </summary>
        public static void PtOnlineUserList_Write(InStream ins, PtOnlineUserList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtOnlineUserInfo e in v)
                PtOnlineUserInfo_Write(ins, e);
        }

        /// <summary>
        /// Count 0 is the normal empty case and returns an empty PtOnlineUserList.
        /// </summary>
        public static void PtOnlineUserList_Read(OutStream os, out PtOnlineUserList v)
        {
            v = new PtOnlineUserList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtOnlineUserInfo e;
                PtOnlineUserInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Each change record is written by PtRoomSetChangeInfo_Write; the order of changes in v is
        /// the order in which the reader adds them.
        /// </summary>
        public static void PtRoomSetChangeList_Write(InStream ins, PtRoomSetChangeList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtRoomSetChangeInfo e in v)
                PtRoomSetChangeInfo_Write(ins, e);
        }

        public static void PtRoomSetChangeList_Read(OutStream os, out PtRoomSetChangeList v)
        {
            v = new PtRoomSetChangeList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtRoomSetChangeInfo e;
                PtRoomSetChangeInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtSearchedUserList_Write(InStream ins, PtSearchedUserList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtSearchedUserInfo e in v)
                PtSearchedUserInfo_Write(ins, e);
        }

        /// <summary>
        /// Search results come back in the order written: count 2, then entries A and B, gives a
        /// list holding A then B.
        /// </summary>
        public static void PtSearchedUserList_Read(OutStream os, out PtSearchedUserList v)
        {
            v = new PtSearchedUserList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtSearchedUserInfo e;
                PtSearchedUserInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Count first, then entries; nothing is written after the last entry, so the next field of
        /// the message starts right after it.
        /// </summary>
        public static void PtStreetFightRankList_Write(InStream ins, PtStreetFightRankList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtStreetFightRankInfo e in v)
                PtStreetFightRankInfo_Write(ins, e);
        }

        public static void PtStreetFightRankList_Read(OutStream os, out PtStreetFightRankList v)
        {
            v = new PtStreetFightRankList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtStreetFightRankInfo e;
                PtStreetFightRankInfo_Read(os, out e);
                v.Add(e);
            }
        }

        public static void PtUserRankList_Write(InStream ins, PtUserRankList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtUserRankInfo e in v)
                PtUserRankInfo_Write(ins, e);
        }

        /// <summary>
        /// Reads exactly count entries and nothing more, so whatever the message reads next comes
        /// straight after the last PtUserRankInfo.
        /// </summary>
        public static void PtUserRankList_Read(OutStream os, out PtUserRankList v)
        {
            v = new PtUserRankList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtUserRankInfo e;
                PtUserRankInfo_Read(os, out e);
                v.Add(e);
            }
        }

        /// <summary>
        /// Like every pair here, this writer is only correct when paired with PtVisitUserList_Read,
        /// which reverses these two steps.
        /// </summary>
        public static void PtVisitUserList_Write(InStream ins, PtVisitUserList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtVisitUserInfo e in v)
                PtVisitUserInfo_Write(ins, e);
        }

        /// <summary>
        /// A count of 5 gives five PtVisitUserInfo_Read calls appended in order; if the third call
        /// throws, v already holds the first two entries.
        /// </summary>
        public static void PtVisitUserList_Read(OutStream os, out PtVisitUserList v)
        {
            v = new PtVisitUserList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtVisitUserInfo e;
                PtVisitUserInfo_Read(os, out e);
                v.Add(e);
            }
        }

    }
}
