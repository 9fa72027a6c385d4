/*
 * Serializes and deserializes server-side protocol records: lists of user message, mail, broadcast
 * comment, broadcast and baby dog records, two enumerations, server descriptors and per-user
 * server records. Every writer takes an InStream and appends fields with its Write calls, and
 * every reader takes an OutStream and pulls the same fields back with Read calls, so each _Read
 * must consume exactly the sequence its _Write produced. Lists are framed as a 16-bit count
 * followed by that many element records, each handled by the element's own _Write or _Read
 * routine. Enumerations travel as explicit 32-bit codes chosen by switch statements.
 */
using System;
using VirtualWorld;

namespace protocol
{
    public partial class METHODS
    {
        /// <summary>
        /// Writes a 16-bit element count followed by each element's record; for a list of 3 entries
        /// that is the short 3 and then three PtUserMessageInfo records back to back.
        /// </summary>
        public static void PtUserMessageList_Write(InStream ins, PtUserMessageList v)
        {
            // Count is an int narrowed to short, so a reader gets back the full list only when it
            // holds at most 32767 entries; an empty list writes just the count 0.
            ins.WriteShort((short)v.Count);
            // Elements go out in enumeration order, and the reader adds them in that same order,
            // so list order survives the round trip.
            foreach (PtUserMessageInfo e in v)
                PtUserMessageInfo_Write(ins, e);
        }

        /// <summary>
        /// Always assigns a fresh list, even when the count is zero, so a successful read never
        /// hands back null.
        /// </summary>
        public static void PtUserMessageList_Read(OutStream os, out PtUserMessageList v)
        {
            v = new PtUserMessageList();
            // The count must be read before any element because the writer puts it first; reading
            // in another order would misalign every later field.
            short count = os.ReadShort();
            // A zero or negative count skips the loop and leaves the list empty.
            for (short i = 0; i < count; i++)
            {
                PtUserMessageInfo e;
                // Each element record is consumed in full before the next, so the stream position
                // advances by one record per pass.
                PtUserMessageInfo_Read(os, out e);
                v.Add(e);
            }
        }
        /// <summary>
        /// Same count-then-elements framing as the message list, applied to PtUserMailInfo records.
        /// </summary>
        public static void PtUserMailList_Write(InStream ins, PtUserMailList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtUserMailInfo e in v)
                PtUserMailInfo_Write(ins, e);
        }

        /// <summary>
        /// Mirror of the mail writer: reads the short count, then that many PtUserMailInfo records,
        /// appended in stream order.
        /// </summary>
        public static void PtUserMailList_Read(OutStream os, out PtUserMailList v)
        {
            v = new PtUserMailList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtUserMailInfo e;
                PtUserMailInfo_Read(os, out e);
                v.Add(e);
            }
        }
        /// <summary>
        /// Count-then-elements framing for PtUserBroadCommentInfo records; the count is narrowed to
        /// short as in the other lists.
        /// </summary>
        public static void PtUserBroadCommentList_Write(InStream ins, PtUserBroadCommentList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtUserBroadCommentInfo e in v)
                PtUserBroadCommentInfo_Write(ins, e);
        }

        /// <summary>
        /// Reads the short count and then that many PtUserBroadCommentInfo records; a count of zero
        /// or below returns an empty list.
        /// </summary>
        public static void PtUserBroadCommentList_Read(OutStream os, out PtUserBroadCommentList v)
        {
            v = new PtUserBroadCommentList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtUserBroadCommentInfo e;
                PtUserBroadCommentInfo_Read(os, out e);
                v.Add(e);
            }
        }
        /// <summary>
        /// Count-then-elements framing for PtUserBroadInfo records.
        /// </summary>
        public static void PtUserBroadList_Write(InStream ins, PtUserBroadList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtUserBroadInfo e in v)
                PtUserBroadInfo_Write(ins, e);
        }

        /// <summary>
        /// Mirror of the writer above, rebuilding the list in stream order.
        /// </summary>
        public static void PtUserBroadList_Read(OutStream os, out PtUserBroadList v)
        {
            v = new PtUserBroadList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtUserBroadInfo e;
                PtUserBroadInfo_Read(os, out e);
                v.Add(e);
            }
        }
        /// <summary>
        /// Count-then-elements framing for PtUserBabyDogInfo records.
        /// </summary>
        public static void PtUserBabyDogList_Write(InStream ins, PtUserBabyDogList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtUserBabyDogInfo e in v)
                PtUserBabyDogInfo_Write(ins, e);
        }

        /// <summary>
        /// Mirror of the writer above; returns an empty list for a count of zero or below.
        /// </summary>
        public static void PtUserBabyDogList_Read(OutStream os, out PtUserBabyDogList v)
        {
            v = new PtUserBabyDogList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtUserBabyDogInfo e;
                PtUserBabyDogInfo_Read(os, out e);
                v.Add(e);
            }
        }
        /// <summary>
        /// Maps each member to a fixed 32-bit code taken from this switch rather than from a cast,
        /// so a member's wire code does not depend on how the enum is declared; for example EST_Map
        /// is sent as 6.
        /// </summary>
        public static void EnumServerType_Write(InStream ins, EnumServerType v)
        {
            // A value matched by none of the cases writes no bytes.
            switch (v)
            {
                case EnumServerType.EST_Unknown:
                    ins.WriteInt(0);
                    break;
                case EnumServerType.EST_Admin:
                    ins.WriteInt(1);
                    break;
                case EnumServerType.EST_Dbcache:
                    ins.WriteInt(2);
                    break;
                case EnumServerType.EST_Logic:
                    ins.WriteInt(3);
                    break;
                case EnumServerType.EST_Branch:
                    ins.WriteInt(4);
                    break;
                case EnumServerType.EST_Fight:
                    ins.WriteInt(5);
                    break;
                case EnumServerType.EST_Map:
                    ins.WriteInt(6);
                    break;
                case EnumServerType.EST_Rank:
                    ins.WriteInt(7);
                    break;
                case EnumServerType.EST_ProxyAlloc:
                    ins.WriteInt(8);
                    break;
                case EnumServerType.EST_Proxy:
                    ins.WriteInt(9);
                    break;
                case EnumServerType.EST_Upload:
                    ins.WriteInt(10);
                    break;
                case EnumServerType.EST_Gm:
                    ins.WriteInt(11);
                    break;
                case EnumServerType.EST_AppUpdate:
                    ins.WriteInt(12);
                    break;
            }
        }

        public static void EnumServerType_Read(OutStream os, out EnumServerType v)
        {
            // The code is read as the full 32-bit int the writer emitted; reading a narrower type
            // here would shift every field after it.
            int value = os.ReadInt();
            // Inverse of the writer's table: code 6 comes back as EST_Map and code 12 as
            // EST_AppUpdate.
            switch (value)
            {
                case 0:
                    v = EnumServerType.EST_Unknown;
                    break;
                case 1:
                    v = EnumServerType.EST_Admin;
                    break;
                case 2:
                    v = EnumServerType.EST_Dbcache;
                    break;
                case 3:
                    v = EnumServerType.EST_Logic;
                    break;
                case 4:
                    v = EnumServerType.EST_Branch;
                    break;
                case 5:
                    v = EnumServerType.EST_Fight;
                    break;
                case 6:
                    v = EnumServerType.EST_Map;
                    break;
                case 7:
                    v = EnumServerType.EST_Rank;
                    break;
                case 8:
                    v = EnumServerType.EST_ProxyAlloc;
                    break;
                case 9:
                    v = EnumServerType.EST_Proxy;
                    break;
                case 10:
                    v = EnumServerType.EST_Upload;
                    break;
                case 11:
                    v = EnumServerType.EST_Gm;
                    break;
                case 12:
                    v = EnumServerType.EST_AppUpdate;
                    break;
                default:
                    // Codes outside 0 to 12 abort the read with an exception; the throw also lets
                    // every other path assign the out parameter before returning.
                    throw new Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Same fixed-code scheme as the server type, using codes 0 through 8; for example
        /// ELR_DuplicateLogin is sent as 4.
        /// </summary>
        public static void EnumLogoutReason_Write(InStream ins, EnumLogoutReason v)
        {
            switch (v)
            {
                case EnumLogoutReason.ELR_Unknown:
                    ins.WriteInt(0);
                    break;
                case EnumLogoutReason.ELR_ServerClose:
                    ins.WriteInt(1);
                    break;
                case EnumLogoutReason.ELR_UserSelfLogout:
                    ins.WriteInt(2);
                    break;
                case EnumLogoutReason.ELR_UserDisconnect:
                    ins.WriteInt(3);
                    break;
                case EnumLogoutReason.ELR_DuplicateLogin:
                    ins.WriteInt(4);
                    break;
                case EnumLogoutReason.ELR_AgentNotify:
                    ins.WriteInt(5);
                    break;
                case EnumLogoutReason.ELR_AgentConnectClosed:
                    ins.WriteInt(6);
                    break;
                case EnumLogoutReason.ELR_SessionOutTime:
                    ins.WriteInt(7);
                    break;
                case EnumLogoutReason.ELR_GmOper:
                    ins.WriteInt(8);
                    break;
            }
        }

        public static void EnumLogoutReason_Read(OutStream os, out EnumLogoutReason v)
        {
            // Reads the 32-bit code written by the logout reason writer above.
            int value = os.ReadInt();
            switch (value)
            {
                case 0:
                    v = EnumLogoutReason.ELR_Unknown;
                    break;
                case 1:
                    v = EnumLogoutReason.ELR_ServerClose;
                    break;
                case 2:
                    v = EnumLogoutReason.ELR_UserSelfLogout;
                    break;
                case 3:
                    v = EnumLogoutReason.ELR_UserDisconnect;
                    break;
                case 4:
                    v = EnumLogoutReason.ELR_DuplicateLogin;
                    break;
                case 5:
                    v = EnumLogoutReason.ELR_AgentNotify;
                    break;
                case 6:
                    v = EnumLogoutReason.ELR_AgentConnectClosed;
                    break;
                case 7:
                    v = EnumLogoutReason.ELR_SessionOutTime;
                    break;
                case 8:
                    v = EnumLogoutReason.ELR_GmOper;
                    break;
                default:
                    // Any code outside 0 to 8 throws rather than returning a default reason.
                    throw new Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Writes twelve fields in fixed order: six strings for name, addresses, log settings and
        /// environment, three shorts for type and both ports, and three ints for connection limit,
        /// session ID and pressure. Fields must be added or moved in this writer and the reader
        /// below together.
        /// </summary>
        public static void PtServerInfo_Write(InStream ins, PtServerInfo v)
        {
            ins.WriteString(v.ServerName);
            ins.WriteShort(v.ServerType);
            ins.WriteString(v.Address);
            ins.WriteShort(v.Port);
            ins.WriteString(v.OutAddress);
            ins.WriteShort(v.OutPort);
            ins.WriteString(v.LogFile);
            ins.WriteString(v.LogName);
            ins.WriteInt(v.MaxUserConnect);
            ins.WriteInt(v.SessionID);
            ins.WriteInt(v.Pressure);
            ins.WriteString(v.Envirment);
        }
        /// <summary>
        /// Reads the twelve fields back in the writer's order; each string, short and int read must
        /// match the writer's call at the same position.
        /// </summary>
        public static void PtServerInfo_Read(OutStream os, out PtServerInfo v)
        {
            v = new PtServerInfo();
            v.ServerName = os.ReadString();
            v.ServerType = os.ReadShort();
            v.Address = os.ReadString();
            v.Port = os.ReadShort();
            v.OutAddress = os.ReadString();
            v.OutPort = os.ReadShort();
            v.LogFile = os.ReadString();
            v.LogName = os.ReadString();
            v.MaxUserConnect = os.ReadInt();
            v.SessionID = os.ReadInt();
            v.Pressure = os.ReadInt();
            v.Envirment = os.ReadString();
        }
        /// <summary>
        /// Writes the user ID, login name, machine code, a one-byte GM flag, login time, login IP
        /// and remark, then the nested AllocSvrList key-value list.
        /// </summary>
        public static void PtUserSvrInfo_Write(InStream ins, PtUserSvrInfo v)
        {
            ins.WriteInt(v.UserID);
            ins.WriteString(v.LoginName);
            ins.WriteString(v.MacCode);
            // IsGM takes a single byte on the wire, unlike the int and string fields around it.
            ins.WriteByte(v.IsGM);
            ins.WriteString(v.LoginTime);
            ins.WriteString(v.LoginIP);
            ins.WriteString(v.Remark);
            // The nested list is written last by its own routine, so its framing follows directly
            // after the remark string.
            PtKeyValueList_Write(ins, v.AllocSvrList);
        }
        public static void PtUserSvrInfo_Read(OutStream os, out PtUserSvrInfo v)
        {
            v = new PtUserSvrInfo();
            v.UserID = os.ReadInt();
            v.LoginName = os.ReadString();
            v.MacCode = os.ReadString();
            v.IsGM = os.ReadByte();
            v.LoginTime = os.ReadString();
            v.LoginIP = os.ReadString();
            v.Remark = os.ReadString();
            // Passing v.AllocSvrList as an out argument means AllocSvrList is a field, since C#
            // allows no property there; the key-value reader assigns it directly.
            PtKeyValueList_Read(os, out v.AllocSvrList);
        }
        /// <summary>
        /// Count-then-elements framing over PtServerInfo records, each written with the
        /// twelve-field layout above.
        /// </summary>
        public static void PtServerInfoList_Write(InStream ins, PtServerInfoList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtServerInfo e in v)
                PtServerInfo_Write(ins, e);
        }

        /// <summary>
        /// Reads the short count and that many PtServerInfo records; a zero or negative count gives
        /// an empty list.
        /// </summary>
        public static void PtServerInfoList_Read(OutStream os, out PtServerInfoList v)
        {
            v = new PtServerInfoList();
            short count = os.ReadShort();
            for (short i = 0; i < count; i++)
            {
                PtServerInfo e;
                PtServerInfo_Read(os, out e);
                v.Add(e);
            }
        }
    }
}
