// Stand-in for the game's servers: the accounts and roles they keep, in memory only. It answers
// each request with its OK reply built from the request's own values and from what it keeps for
// the role (dogs, goods, room set, friends, mail, chat, tasks); there are no game rules beyond that
// bookkeeping, prices and awards read from the game's data files. A wrong password, an unknown
// account, a price the role cannot pay, or a dog, goods or user it does not have gets the failure reply.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using protocol;

namespace GameServer
{
    public class Account
    {
        public int UserID;
        public string LoginName;
        public string Password;
        public string EMail;
        public string MacCode;
        public string RegTime;
        public string Xcode;
        public bool HasRole;
        // Diamonds: a paid store purchase (none is paid here but one a test lets through) or a task award brings them.
        public int Cash;
        public PtCntUserRoleInfo Role;
        public List<int> Friends = new List<int>();
        public List<int> Applications = new List<int>();
        public PtCntUserMailList Mails = new PtCntUserMailList();
        public PtCntUserTaskList Tasks = new PtCntUserTaskList();
        public PtCntUserGameLogList GameLogs = new PtCntUserGameLogList();
        // Relationship to each friend, raised by the dogs' interactions.
        public Dictionary<int, int> RelationShip = new Dictionary<int, int>();
        public string PushToken = string.Empty;
        // The days logged in in a row, and the last day counted.
        public int LoginDays;
        public DateTime LastLoginDay;
        public Connection Link;

        public PtCntUserInfo Info()
        {
            PtCntUserInfo info = (PtCntUserInfo)Wire.Default(typeof(PtCntUserInfo), null);
            info.UserID = UserID;
            info.LoginName = LoginName;
            info.RegTime = RegTime;
            info.EMail = EMail;
            info.Cash = Cash;
            return info;
        }
    }

    public partial class World
    {
        // Requests that have no reply.
        private static readonly string[] s_oneWay = { "C2LS_CallDog", "C2LS_GiveAppScore", "C2LS_MessageInvite", "C2LS_SharePhoto", "C2LS_InviteVisit", "C2BS_ReadMail" };

        private readonly object m_lock = new object();
        private readonly Dictionary<string, Account> m_byName = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Account> m_byMac = new Dictionary<string, Account>();
        private readonly Dictionary<int, Account> m_byId = new Dictionary<int, Account>();
        private readonly PtCntUserBroadList m_broads = new PtCntUserBroadList();
        private readonly PtCntUserBroadCommentList m_comments = new PtCntUserBroadCommentList();
        private int m_nextUserId = 10001;
        private int m_nextDogId = 1;
        private int m_nextUnique = 1;
        private long m_nextLongId = 1;
        // The ids of the fights asked on the street (the others are premiers between friends).
        private readonly List<long> m_streetFights = new List<long>();
        private readonly Random m_random = new Random();
        // The one receipt a test let through (AcceptNextPurchaseForTest); null when none.
        private string m_paidReceipt;

        public bool HasAccount(string loginName)
        {
            lock (m_lock)
                return loginName != null && m_byName.ContainsKey(loginName);
        }

        // The iOS push token the role's device registered ("" once it is switched off).
        public string PushToken(string loginName)
        {
            lock (m_lock)
                return m_byName[loginName].PushToken;
        }

        // For tests only (as IAPInterface.AcceptNextPurchaseForTest): the next C2LS_BuyCashOnApple
        // with this receipt is paid. No start or setting calls it.
        public void AcceptNextPurchaseForTest(string receipt)
        {
            lock (m_lock)
                m_paidReceipt = receipt;
        }

        public void Closed(Connection c)
        {
            lock (m_lock)
            {
                if (c.Account != null && c.Account.Link == c)
                    c.Account.Link = null;
                c.Account = null;
            }
        }

        public void Handle(Connection c, byte[] body)
        {
            lock (m_lock)
            {
                string name;
                short id;
                Dictionary<string, object> req;
                try
                {
                    req = Wire.ReadRequest(body, out name, out id);
                }
                catch (Exception e)
                {
                    Server.Log("unreadable message " + BitConverter.ToInt16(body, 0) + ": " + e.Message);
                    return;
                }
                if (name == null)
                {
                    Server.Log("unknown message id " + id);
                    return;
                }
                try
                {
                    Dispatch(c, name, req);
                }
                catch (Exception e)
                {
                    Server.Log(name + ": " + e);
                }
            }
        }

        private void Dispatch(Connection c, string name, Dictionary<string, object> req)
        {
            Account acc = c.Account;
            switch (name)
            {
                case "C2AS_UserRegAccount":
                    Register(c, req);
                    return;
                case "C2AS_UserLogin":
                    Login(c, req, "AS2C_UserLogin", (string)req["loginName"], (string)req["password"]);
                    return;
                case "C2AS_UserLoginWithMacCode":
                    Login(c, req, "AS2C_UserLoginWithMacCode", null, null);
                    return;
                case "C2PS_ReconnUseXcode":
                    Reconnect(c, req);
                    return;
                case "C2PS_CommunitToServer":
                    Send(c, "PS2C_CommunitToClient", Wire.Now());
                    return;
            }
            if (acc == null)
            {
                Server.Log(name + " before logging in");
                return;
            }
            switch (name)
            {
                case "C2AS_UserChangePass":
                    req["password"] = req["oldpassword"];
                    if (acc.Password != (string)req["oldpassword"])
                    {
                        Fail(c, acc, "AS2C_UserChangePassFail", "Wrong password", req);
                        return;
                    }
                    acc.Password = (string)req["newpassword"];
                    break;
                case "C2AS_UserLogout":
                    acc.Link = null;
                    c.Account = null;
                    return;
                case "C2LS_UserCreateRole":
                    if (acc.HasRole)
                    {
                        Fail(c, acc, "LS2C_UserCreateRoleFail", "The role exists already", req);
                        return;
                    }
                    CreateRole(acc, (PtUserRoleCreateInfo)req["rolecreate"]);
                    break;
                case "C2LS_Reload4ReconnUseXcode":
                    SendParts(c, acc, "LS2C_Reload4ReconnUseXcodeOK", req);
                    return;
                case "C2LS_OpenDogMall":
                    // Also before the role is created: the kennel lists the dogs to choose from.
                    KeepMoney(c, acc, name, req);
                    break;
                default:
                    if (!acc.HasRole)
                    {
                        Server.Log(name + " before the role is created");
                        return;
                    }
                    if (!Keep(c, acc, name, req))
                        Reply(c, acc, name, req);
                    // Done, not refused (Fail): the role's tasks that the request does are finished.
                    if (!req.ContainsKey("errinfo"))
                        FinishTasks(acc, name, req);
                    return;
            }
            Reply(c, acc, name, req);
        }

        //=================================Accounts================================

        private Account NewAccount(string loginName, string password, string email, string mac)
        {
            Account acc = new Account();
            acc.UserID = m_nextUserId++;
            acc.LoginName = loginName;
            acc.Password = password;
            acc.EMail = email;
            acc.MacCode = mac;
            acc.RegTime = Wire.Now();
            m_byId[acc.UserID] = acc;
            if (!string.IsNullOrEmpty(loginName))
                m_byName[loginName] = acc;
            if (!string.IsNullOrEmpty(mac))
                m_byMac[mac] = acc;
            return acc;
        }

        private void Register(Connection c, Dictionary<string, object> req)
        {
            string loginName = (string)req["loginName"];
            if (string.IsNullOrEmpty(loginName) || m_byName.ContainsKey(loginName))
            {
                Fail(c, null, "AS2C_UserRegAccountFail", "The account exists already", req);
                return;
            }
            Account acc = NewAccount(loginName, (string)req["password"], (string)req["email"], null);
            Server.Log("registered " + loginName + " as " + acc.UserID);
            Send(c, "AS2C_UserRegAccountOK", acc.UserID, loginName);
        }

        // Account and password, or (loginName null) the device code of a guest, whose account is
        // made on its first login.
        private void Login(Connection c, Dictionary<string, object> req, string reply, string loginName, string password)
        {
            Account acc;
            if (loginName == null)
            {
                string mac = (string)req["macCode"];
                if (string.IsNullOrEmpty(mac))
                {
                    Fail(c, null, reply + "Fail", "No device code", req);
                    return;
                }
                if (!m_byMac.TryGetValue(mac, out acc))
                    acc = NewAccount(null, null, null, mac);
            }
            else
            {
                if (!m_byName.TryGetValue(loginName, out acc))
                {
                    // Key 1 of the client's server texts: the account does not exist.
                    Fail(c, null, reply + "Fail", "1", req);
                    return;
                }
                if (acc.Password != password)
                {
                    Fail(c, null, reply + "Fail", "Wrong password", req);
                    return;
                }
                acc.MacCode = (string)req["currMacCode"];
            }
            if (acc.Link != null && acc.Link != c)
                acc.Link.Account = null;
            acc.Link = c;
            c.Account = acc;
            acc.Xcode = Guid.NewGuid().ToString("N");
            Server.Log("login " + acc.UserID + (acc.HasRole ? "" : " (no role yet)"));
            Send(c, reply + "OK", acc.Info(), loginName == null ? (string)req["macCode"] : acc.MacCode ?? string.Empty);
            Send(c, "PS2C_CommunitToClient", Wire.Now());
            Send(c, "PS2C_SendReconnXcode", acc.Xcode);
            if (acc.HasRole)
            {
                // The first login of a day counts the days logged in in a row and pushes the award day.
                if (acc.LastLoginDay != DateTime.Today)
                {
                    acc.LoginDays = acc.LastLoginDay == DateTime.Today.AddDays(-1) ? acc.LoginDays + 1 : 1;
                    acc.LastLoginDay = DateTime.Today;
                    // The day's award (past day 5, day 5's, as UIHouse.DailyRewardWindow shows it) is paid
                    // here, the client asking for none; the message carries the role's gold and gem and
                    // the account's diamonds after it.
                    XmlElement award = Config("PtContinuousLoginAwardInfo", "ContinuousDay", Math.Min(acc.LoginDays, 5));
                    acc.Role.Gem += Number(award, "AwardGem");
                    PayGoldAndCash(acc, -Number(award, "AwardGold"), -Number(award, "AwardCash"));
                    string[] awardGoods = (award == null ? "" : award.GetAttribute("AwardGoodsID")).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    // Day 5's row is a pool, of which the client's draw lands on slot 0, its gold
                    // (GameData.TheRandomAwardID is never set, UIHouse.Practice.cs): the pool's goods are not paid.
                    if (acc.LoginDays >= 5 && Number(award, "AwardGold") > 0)
                        awardGoods = new string[0];
                    foreach (string goodsId in awardGoods)
                        Give(acc, int.Parse(goodsId), 1);
                    Send(c, "LS2C_HasContinousLoginAward", acc.LoginDays, (acc.LoginDays - 1) / 7 + 1, acc.Role.Gold, acc.Role.Gem, acc.Cash);
                }
                SendParts(c, acc, "LS2C_UserEnterGameOK", req);
            }
            else
                Send(c, "AS2C_UserNeedCreateRole");
        }

        private void Reconnect(Connection c, Dictionary<string, object> req)
        {
            string xcode = (string)req["xcode"];
            foreach (Account acc in m_byId.Values)
            {
                if (acc.Xcode != null && acc.Xcode == xcode)
                {
                    acc.Link = c;
                    c.Account = acc;
                    Send(c, "PS2C_ReconnUseXcodeOK", xcode);
                    return;
                }
            }
            Fail(c, null, "PS2C_ReconnUseXcodeFail", "Reconnect refused", req);
        }

        //=================================Role================================

        private string Unique()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + (m_nextUnique++);
        }

        private void CreateRole(Account acc, PtUserRoleCreateInfo info)
        {
            PtCntUserRoleInfo role = (PtCntUserRoleInfo)Wire.Fill(typeof(PtCntUserRoleInfo), info);
            role.UserID = acc.UserID;
            role.HouseNo = acc.UserID;
            role.CreateTime = Wire.Now();
            // Not a member: membership ends when the role begins.
            role.MemberExpireTime = role.CreateTime;
            role.Gold = 1000;
            role.Level = 1;
            role.C_UpgradeExp = Number(Config("PtRoleLevelNeedExpInfo", "Level", 1), "NeedExp");
            role.HouseID = 35001;
            role.HouseUniqueID = Unique();
            role.UnlockDogs = info.DogItemID.ToString();
            role.OpenedDogShowNum = 1;
            role.C_MyInviteCode = acc.UserID.ToString();
            role.C_DogLimit = 3;
            PtCntUserRoomInfo room = (PtCntUserRoomInfo)Wire.Default(typeof(PtCntUserRoomInfo), null);
            room.RoomID = 1;
            room.RoomName = info.RoomName;
            room.RoomTheme = info.RoomTheme;
            role.RoomList.Add(room);
            role.GoodsBag.Add(NewGoods(1001, 5));
            role.GoodsBag.Add(NewGoods(1002, 5));
            acc.Role = role;
            acc.HasRole = true;
            PtCntUserDogInfo dog = NewDog(info.DogItemID, info.DogNickName, info.DogGender);
            acc.Role.DogList.Add(dog);
            acc.Role.CurrUserDogID = dog.UserDogID;
            HandOutTasks(acc, 0);
            Server.Log("role " + acc.UserID + " created with dog " + dog.UserDogID);
        }

        private PtCntUserDogInfo NewDog(int dogItemId, string nickName, byte gender)
        {
            PtCntUserDogInfo dog = (PtCntUserDogInfo)Wire.Default(typeof(PtCntUserDogInfo), null);
            dog.UserDogID = m_nextDogId++;
            dog.DogItemID = dogItemId;
            XmlElement breed = Config("PtDogInfo", "DogItemID", dogItemId);
            if (breed != null)
                dog.C_DogName = breed.GetAttribute("DogName");
            dog.NickName = nickName;
            dog.Gender = gender;
            dog.GetTime = Wire.Now();
            dog.State = 0;
            dog.Level = 1;
            dog.C_UpgradeExp = 100;
            dog.C_MaxMaturity = 100;
            dog.Health = (byte)Number(breed, "InitHealth");
            dog.C_FoodDuceSpeed = (byte)Number(breed, "FoodDuceSpeed");
            dog.C_WaterDuceSpeed = (byte)Number(breed, "WaterDuceSpeed");
            dog.C_CleanDuceSpeed = (byte)Number(breed, "CleanDuceSpeed");
            dog.C_IntimacyDuceSpeed = (byte)Number(breed, "IntimacyDuceSpeed");
            dog.C_Breed = (byte)Number(breed, "Breed");
            dog.C_Quality = (byte)Number(breed, "Quality");
            dog.C_Physique = (EnumPhysiqueType)Number(breed, "Physique");
            dog.C_Speed = (short)Number(breed, "InitSpeed");
            dog.C_Stamina = (short)Number(breed, "InitStamina");
            dog.C_Agile = (short)Number(breed, "InitAgile");
            dog.C_Charm = Number(breed, "InitCharm");
            // A new dog comes hungry, thirsty and unwashed: the care jobs have something to do.
            dog.Food = dog.Water = dog.Clean = 50;
            dog.Intimacy = 50;
            dog.C_MaxBones = (short)Number(breed, "InitMaxBones");
            dog.Bones = 10;
            return dog;
        }

        private PtCntUserGoodsInfo NewGoods(int goodsId, int num)
        {
            PtCntUserGoodsInfo goods = (PtCntUserGoodsInfo)Wire.Default(typeof(PtCntUserGoodsInfo), null);
            goods.GoodsID = goodsId;
            goods.UniqueID = Unique();
            goods.Num = num;
            XmlElement info = Config("PtGoodsInfo", "GoodsID", goodsId);
            if (info != null)
            {
                goods.C_GoodsClass = (EnumGoodsClass)int.Parse(info.GetAttribute("GoodsClass"));
                goods.C_GoodsName = info.GetAttribute("GoodsName");
            }
            return goods;
        }

        // The data files the client reads too (src/Resources/DogConfigs), each loaded once.
        private static readonly Dictionary<string, List<XmlElement>> s_configs = new Dictionary<string, List<XmlElement>>();

        // The entries of a data file, in file order.
        private static List<XmlElement> Entries(string file)
        {
            List<XmlElement> entries;
            if (!s_configs.TryGetValue(file, out entries))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(AppContext.BaseDirectory, "Resources/DogConfigs/" + file + ".xml"));
                entries = new List<XmlElement>();
                foreach (XmlNode n in doc.DocumentElement.ChildNodes)
                    if (n is XmlElement)
                        entries.Add((XmlElement)n);
                s_configs[file] = entries;
            }
            return entries;
        }

        // An entry of a data file, by its id.
        private static XmlElement Config(string file, string idName, int id)
        {
            string key = id.ToString();
            foreach (XmlElement e in Entries(file))
                if (e.GetAttribute(idName) == key)
                    return e;
            return null;
        }

        // Adds to one of the dog's values by field name; the 0-100 values (bytes) stop at 100.
        private static PtCntUserDogInfo AddToDog(PtCntUserDogInfo dog, string field, int add)
        {
            FieldInfo f = typeof(PtCntUserDogInfo).GetField(field);
            if (f == null || add == 0)
                return dog;
            object boxed = dog;
            int v = Convert.ToInt32(f.GetValue(boxed)) + add;
            f.SetValue(boxed, Convert.ChangeType(f.FieldType == typeof(byte) ? Math.Min(Math.Max(v, 0), 100) : v, f.FieldType));
            return (PtCntUserDogInfo)boxed;
        }

        // Pays gold and diamonds (a negative figure gives them) and tells the client the money
        // left; false, taking nothing, when the role has too little of either.
        private bool PayGoldAndCash(Account acc, int gold, int cash)
        {
            if (acc.Role.Gold < gold || acc.Cash < cash)
                return false;
            acc.Role.Gold -= gold;
            acc.Cash -= cash;
            Push(acc, "LS2C_UpdateUserMoney2C", acc.Role.Gold, acc.Role.Gem);
            if (cash != 0)
                Push(acc, "LS2C_UpdateUserCash2C", acc.Cash);
            return true;
        }

        // Exp raises the role a level each time it reaches the level's NeedExp (PtRoleLevelNeedExpInfo),
        // the rest carried over; the client is told (and refills its dogs' bones, which are refilled here too,
        // each refilled dog's bones pushed).
        private void AddRoleExp(Account acc, int exp)
        {
            byte old = acc.Role.Level;
            int need;
            for (acc.Role.Exp += exp; (need = Number(Config("PtRoleLevelNeedExpInfo", "Level", acc.Role.Level), "NeedExp")) > 0 && acc.Role.Exp >= need; acc.Role.Level++)
                acc.Role.Exp -= need;
            acc.Role.C_UpgradeExp = need;
            if (acc.Role.Level == old)
                return;
            for (int i = 0; i < acc.Role.DogList.Count; i++)
            {
                PtCntUserDogInfo dog = (PtCntUserDogInfo)acc.Role.DogList[i];
                if (dog.State == 0)
                {
                    dog.Bones = dog.C_MaxBones;
                    Push(acc, "LS2C_UpdateUserDog4RoleLevelUp2C", dog.UserDogID, dog.Bones);
                }
                acc.Role.DogList[i] = dog;
            }
            Push(acc, "LS2C_UserRoleLevelUp", old, acc.Role.Level, acc.Role.Exp, 0);
        }

        // One of the goods (by unique id) is used up; the client is told what is left.
        private bool Consume(Account acc, object uniqueId)
        {
            int i = Find(acc.Role.GoodsBag, "UniqueID", uniqueId);
            if (i < 0)
                return false;
            TakeFromStack(acc, i, 1);
            return true;
        }

        // Takes num from the goods at i of the bag (the stack goes when nothing is left) and tells
        // the client what was used and what is left.
        private void TakeFromStack(Account acc, int i, int num)
        {
            PtCntUserGoodsInfo left = (PtCntUserGoodsInfo)acc.Role.GoodsBag[i];
            PtCntUserGoodsInfo used = left;
            used.Num = num;
            left.Num = Math.Max(left.Num - num, 0);
            if (left.Num > 0)
                acc.Role.GoodsBag[i] = left;
            else
                acc.Role.GoodsBag.RemoveAt(i);
            Push(acc, "LS2C_ConsumeUserGoods2C", used, left);
        }

        // A care, restore, upgrade or medical goods used on the dog (the role's own, or the visited
        // role's, e.g. UIHouse.DoInteractTakeCare's care kit): the bag loses one, the dog gains the
        // goods' "prop=percent=value" (Data03) for the part of its Data06 seconds it was used, and
        // the maturity and exp the client counted; medicine ends the illness.
        private bool UseOnDog(Account acc, Dictionary<string, object> req, object dogId)
        {
            Account owner = Target(acc, req);
            int d = Find(owner.Role.DogList, "UserDogID", dogId);
            if (d < 0 || !Consume(acc, req["uniqueid"]))
                return false;
            PtCntUserDogInfo dog = (PtCntUserDogInfo)owner.Role.DogList[d];
            XmlElement info = Config("PtGoodsInfo", "GoodsID", (int)req["goodsid"]);
            object seconds;
            int full, used = req.TryGetValue("acttimelen", out seconds) ? (int)seconds : 0, value;
            EnumDogProp prop;
            if (Effect(info, out prop, out value))
                dog = AddToDog(dog, prop.ToString().Substring(4),
                    int.TryParse(info.GetAttribute("Data06"), out full) && full > 0 ? value * Math.Min(used, full) / full : value);
            object add;
            if (req.TryGetValue("addmaturity", out add))
                dog = AddToDog(dog, "Maturity", (int)add);
            if (req.TryGetValue("addexp", out add))
                dog = AddToDog(dog, "Exp", (int)add);
            if (info != null && info.GetAttribute("GoodsClass") == ((int)EnumGoodsClass.EGC_DogMedic).ToString())
                dog.Illness = 0;
            owner.Role.DogList[d] = dog;
            Push(owner, "LS2C_UpdateUserDog2C", dog);
            return true;
        }

        // The goods' effect on a dog, "prop=percent=value" (Data03); false when it has none.
        private static bool Effect(XmlElement goods, out EnumDogProp prop, out int value)
        {
            string[] effect = goods == null ? new string[0] : goods.GetAttribute("Data03").Split('=');
            prop = effect.Length == 3 ? (EnumDogProp)int.Parse(effect[0]) : default(EnumDogProp);
            value = effect.Length == 3 ? int.Parse(effect[2]) : 0;
            return effect.Length == 3;
        }

        // The first motion the owner's dog knows (a blank one when it knows none).
        private static PtCntUserDogMotionInfo FirstMotion(Account owner, object userDogId)
        {
            int i = Find(owner.Role.DogList, "UserDogID", userDogId);
            PtCntUserDogInfo dog = i < 0 ? (PtCntUserDogInfo)Wire.Default(typeof(PtCntUserDogInfo), null) : (PtCntUserDogInfo)owner.Role.DogList[i];
            return dog.MotionList.Count > 0 ? (PtCntUserDogMotionInfo)dog.MotionList[0] : (PtCntUserDogMotionInfo)Wire.Default(typeof(PtCntUserDogMotionInfo), null);
        }

        // The role as its first part carries it: the lists that come in later parts are empty,
        // the rooms (no part of their own) are in.
        private static PtCntUserRoleInfo RoleHead(Account acc)
        {
            PtCntUserRoleInfo role = acc.Role;
            role.GoodsBag = new PtCntUserGoodsList();
            role.DogList = new PtCntUserDogList();
            role.AddBuffList = new PtCntUserAddBuffList();
            role.GatherList = new PtCntUserGatherList();
            return role;
        }

        private static int Find(IList list, string field, object value)
        {
            for (int i = 0; i < list.Count; i++)
                if (object.Equals(list[i].GetType().GetField(field).GetValue(list[i]), value))
                    return i;
            return -1;
        }

        private Account Other(int userId)
        {
            Account a;
            return m_byId.TryGetValue(userId, out a) && a.HasRole ? a : null;
        }

        //=================================Bookkeeping================================

        // Keeps what the request changes; values the reply needs go into req under the reply's
        // field names. Returns true when the request is fully answered here.
        private bool Keep(Connection c, Account acc, string name, Dictionary<string, object> req)
        {
            int i;
            if (UnknownDog(c, acc, name, req))
                return true;
            switch (name)
            {
                case "C2LS_ChangeDogName":
                    i = Find(acc.Role.DogList, "UserDogID", req["userdogid"]);
                    if (i >= 0)
                    {
                        PtCntUserDogInfo dog = (PtCntUserDogInfo)acc.Role.DogList[i];
                        dog.NickName = (string)req["nickname"];
                        acc.Role.DogList[i] = dog;
                    }
                    break;
                case "C2LS_ChangeRoleName":
                    acc.Role.RoleName = (string)req["rolename"];
                    break;
                case "C2LS_ModifyRoleInfo":
                    object role = acc.Role;
                    foreach (FieldInfo f in typeof(PtUserRoleModifyInfo).GetFields())
                    {
                        FieldInfo into = typeof(PtCntUserRoleInfo).GetField(f.Name);
                        if (into != null && into.FieldType == f.FieldType)
                            into.SetValue(role, f.GetValue(req["info"]));
                    }
                    acc.Role = (PtCntUserRoleInfo)role;
                    break;
                case "C2LS_ChangeHouse":
                    // The house in use is the role's, the others are in its bag (UIHouse.FurnitureStartGetDate):
                    // only a house of the bag, or none (0), is changed to; the old one goes into the bag.
                    if ((int)req["housegoodsid"] != 0 && !Owned(c, acc, name, req, req["houseuniqueid"]))
                        return true;
                    if (acc.Role.HouseID != 0)
                    {
                        PtCntUserGoodsInfo oldHouse = NewGoods(acc.Role.HouseID, 1);
                        oldHouse.UniqueID = acc.Role.HouseUniqueID;
                        oldHouse.ExpireTime = acc.Role.HouseExpireTime;
                        acc.Role.GoodsBag.Add(oldHouse);
                        Push(acc, "LS2C_ReceiveUserGoods2C", oldHouse, oldHouse);
                    }
                    if ((int)req["housegoodsid"] != 0)
                    {
                        acc.Role.HouseExpireTime = ((PtCntUserGoodsInfo)acc.Role.GoodsBag[Find(acc.Role.GoodsBag, "UniqueID", req["houseuniqueid"])]).ExpireTime;
                        Consume(acc, req["houseuniqueid"]);
                    }
                    acc.Role.HouseID = (int)req["housegoodsid"];
                    acc.Role.HouseUniqueID = (string)req["houseuniqueid"];
                    break;
                case "C2LS_UseDogCareGoods":
                case "C2LS_UseDogRestoreGoods":
                case "C2LS_UseDogUpgradeGoods":
                case "C2LS_TreatDogIllness":
                    if (!UseOnDog(acc, req, req.ContainsKey("userdogid") ? req["userdogid"] : req["targetuserdogid"]))
                    {
                        Fail(c, acc, FailReply(name), "The goods or the dog are not there", req);
                        return true;
                    }
                    break;
                case "C2LS_CaressUpgradeDogProp":
                    Account owner = Target(acc, req);
                    i = Find(owner.Role.DogList, "UserDogID", req["userdogid"]);
                    if (i >= 0)
                    {
                        PtCntUserDogInfo stroked = AddToDog((PtCntUserDogInfo)owner.Role.DogList[i], "Intimacy", (int)req["moodadd"]);
                        stroked = AddToDog(AddToDog(stroked, "Maturity", (int)req["addmaturity"]), "Exp", (int)req["addexp"]);
                        owner.Role.DogList[i] = stroked;
                    }
                    break;
                case "C2LS_UnlockDogs":
                    if (!PayGoldAndCash(acc, 0, Number(Config("PtDogInfo", "DogItemID", (int)req["dogitemid"]), "UnlockNeedCash")))
                    {
                        Fail(c, acc, "LS2C_UnlockDogsFail", "Not enough diamonds", req);
                        return true;
                    }
                    acc.Role.UnlockDogs = (string.IsNullOrEmpty(acc.Role.UnlockDogs) ? "" : acc.Role.UnlockDogs + ",") + req["dogitemid"];
                    req["unlockDogs"] = acc.Role.UnlockDogs;
                    break;
                case "C2LS_OpenDogShowNum":
                    if (!Consume(acc, req["uniqueid"]))
                    {
                        Fail(c, acc, "LS2C_OpenDogShowNumFail", "The goods are not there", req);
                        return true;
                    }
                    req["openedDogShowNum"] = ++acc.Role.OpenedDogShowNum;
                    break;
                case "C2LS_TieAndUntieDog":
                    // The dogs taken out of the house are tied up in the kennel (State 1), the
                    // ones chosen come home (State 0).
                    foreach (string list in new string[] { "oldlist", "newlist" })
                    {
                        foreach (int id in (PtIntList)req[list])
                        {
                            i = Find(acc.Role.DogList, "UserDogID", id);
                            if (i < 0)
                                continue;
                            PtCntUserDogInfo tied = (PtCntUserDogInfo)acc.Role.DogList[i];
                            tied.State = (byte)(list == "oldlist" ? 1 : 0);
                            acc.Role.DogList[i] = tied;
                            Push(acc, "LS2C_UpdateUserDog2C", tied);
                        }
                    }
                    break;
                case "C2LS_DogWearUp":
                case "C2LS_DogWearDown":
                    if (!Owned(c, acc, name, req, req["uniqueid"]))
                        return true;
                    i = Find(acc.Role.DogList, "UserDogID", req["userdogid"]);
                    if (i >= 0)
                    {
                        PtCntUserDogInfo dressed = (PtCntUserDogInfo)acc.Role.DogList[i];
                        int worn = Find(dressed.EquipList, "UniqueID", req["uniqueid"]);
                        if (worn >= 0)
                            dressed.EquipList.RemoveAt(worn);
                        if (name == "C2LS_DogWearUp")
                        {
                            PtCntUserDogEquipInfo equip = (PtCntUserDogEquipInfo)Wire.Default(typeof(PtCntUserDogEquipInfo), null);
                            equip.EquipID = (int)req["goodsid"];
                            equip.UniqueID = (string)req["uniqueid"];
                            dressed.EquipList.Add(equip);
                            Push(acc, "LS2C_UpdateUserDogEquip2C", dressed.UserDogID, equip);
                        }
                    }
                    break;
                case "C2LS_DogDrawPattern":
                    i = Find(acc.Role.DogList, "UserDogID", req["userdogid"]);
                    XmlElement drawn = Config("PtPatternInfo", "PatternID", (int)req["patternid"]);
                    PtCntUserDogPatternInfo pattern = (PtCntUserDogPatternInfo)Wire.Default(typeof(PtCntUserDogPatternInfo), null);
                    pattern.PatternID = (int)req["patternid"];
                    pattern.PatternPos = (string)req["param"];
                    pattern.C_PatternName = drawn == null ? string.Empty : drawn.GetAttribute("PatternName");
                    pattern.DrawTime = Wire.Now();
                    int patternGold, patternCash;
                    Price(acc, "PtPatternInfo", "PatternID", pattern.PatternID, out patternGold, out patternCash);
                    if (!PayGoldAndCash(acc, patternGold, patternCash))
                    {
                        Fail(c, acc, "LS2C_DogDrawPatternFail", "Not enough gold or diamonds", req);
                        return true;
                    }
                    if (i >= 0)
                    {
                        PtCntUserDogInfo tattooed = (PtCntUserDogInfo)acc.Role.DogList[i];
                        tattooed.PatternList.Clear();
                        if (pattern.PatternID > 0)
                            tattooed.PatternList.Add(pattern);
                    }
                    req["pattern"] = pattern;
                    break;
                case "C2LS_DogMotionLevelUp":
                    i = Find(acc.Role.DogList, "UserDogID", req["userdogid"]);
                    // The target level's NeedMaturity (PtDogMotionLevelInfo) is taken from the dog.
                    int needMaturity = Number(Configs("PtDogMotionLevelInfo", "MotionID", (short)req["motionid"]).Find(delegate(XmlElement e) { return Number(e, "Level") == (byte)req["targetlevel"]; }), "NeedMaturity");
                    if (i >= 0 && ((PtCntUserDogInfo)acc.Role.DogList[i]).Maturity < needMaturity)
                    {
                        Fail(c, acc, "LS2C_DogMotionLevelUpFail", "Not enough maturity", req);
                        return true;
                    }
                    req["consumedmaturity"] = needMaturity;
                    if (i >= 0)
                    {
                        PtCntUserDogInfo trained = AddToDog((PtCntUserDogInfo)acc.Role.DogList[i], "Maturity", -needMaturity);
                        acc.Role.DogList[i] = trained;
                        Push(acc, "LS2C_UpdateUserDog2C", trained);
                        int m = Find(trained.MotionList, "MotionID", req["motionid"]);
                        PtCntUserDogMotionInfo motion = m >= 0 ? (PtCntUserDogMotionInfo)trained.MotionList[m] : (PtCntUserDogMotionInfo)Wire.Default(typeof(PtCntUserDogMotionInfo), null);
                        motion.MotionID = (short)req["motionid"];
                        motion.Level = (byte)req["targetlevel"];
                        motion.UpgradeTime = Wire.Now();
                        motion.C_SkillExpLimit = Number(Config("PtDogMotionInfo", "MotionID", motion.MotionID), "SkillUpLimit");
                        if (m >= 0)
                            trained.MotionList[m] = motion;
                        else
                            trained.MotionList.Add(motion);
                        Push(acc, "LS2C_UpdateUserDogMotion2C", trained.UserDogID, motion);
                    }
                    break;
                case "C2LS_DogMotionTrain":
                    // A practice of a trick the dog knows costs the trick's TrainNeedBones
                    // (PtDogMotionInfo); one done right adds to the trick's skill exp, whose limit
                    // is the trick's SkillUpLimit.
                    i = Find(acc.Role.DogList, "UserDogID", req["userdogid"]);
                    XmlElement trick = Config("PtDogMotionInfo", "MotionID", (short)req["motionid"]);
                    PtCntUserDogInfo practised = i < 0 ? default(PtCntUserDogInfo) : (PtCntUserDogInfo)acc.Role.DogList[i];
                    int practice = i < 0 ? -1 : Find(practised.MotionList, "MotionID", req["motionid"]);
                    if (practice < 0 || practised.Bones < Number(trick, "TrainNeedBones"))
                    {
                        Fail(c, acc, "LS2C_DogMotionTrainFail", "The dog does not know the trick, or has too few bones", req);
                        return true;
                    }
                    practised = AddToDog(practised, "Bones", -Number(trick, "TrainNeedBones"));
                    PtCntUserDogMotionInfo skill = (PtCntUserDogMotionInfo)practised.MotionList[practice];
                    // Ten skill exp a practice done right (the stand-in's own figure: the client's
                    // code and data give none).
                    req["addedSkillExp"] = (byte)req["success"] == 1 ? 10 : 0;
                    skill.SkillExp += (int)req["addedSkillExp"];
                    skill.C_SkillExpLimit = Number(trick, "SkillUpLimit");
                    practised.MotionList[practice] = skill;
                    acc.Role.DogList[i] = practised;
                    Push(acc, "LS2C_UpdateUserDogMotion2C", practised.UserDogID, skill);
                    Push(acc, "LS2C_UpdateUserDog2C", practised);
                    break;
                case "C2LS_BuyDog":
                case "C2LS_OpenDogChest":
                    int dogGold = 0, dogCash = 0;
                    if (name == "C2LS_BuyDog")
                        Price(acc, "PtDogInfo", "DogItemID", (int)req["dogitemid"], out dogGold, out dogCash);
                    if (name == "C2LS_BuyDog" ? !PayGoldAndCash(acc, dogGold, dogCash) : !Consume(acc, req["uniqueid"]))
                    {
                        Fail(c, acc, FailReply(name), "Not enough gold or diamonds, or no chest", req);
                        return true;
                    }
                    object nick;
                    object gender;
                    // A dog chest holds the dog (item id) of its Data01.
                    PtCntUserDogInfo bought = NewDog(name == "C2LS_BuyDog" ? (int)req["dogitemid"] : Number(Config("PtGoodsInfo", "GoodsID", (int)req["goodsid"]), "Data01"),
                        req.TryGetValue("nickname", out nick) ? (string)nick : string.Empty,
                        req.TryGetValue("gender", out gender) ? (byte)gender : (byte)1);
                    acc.Role.DogList.Add(bought);
                    req["userdog"] = bought;
                    req["charged"] = dogGold;
                    break;
                case "C2LS_BuyGoods":
                    int goodsGold, goodsCash;
                    Price(acc, "PtGoodsInfo", "GoodsID", (int)req["goodsid"], out goodsGold, out goodsCash);
                    if (!PayGoldAndCash(acc, goodsGold * (int)req["num"], goodsCash * (int)req["num"]))
                    {
                        Fail(c, acc, "LS2C_BuyGoodsFail", "Not enough gold or diamonds", req);
                        return true;
                    }
                    PtCntUserGoodsList recved = new PtCntUserGoodsList();
                    recved.Add(Give(acc, (int)req["goodsid"], (int)req["num"]));
                    req["recvedgoods"] = recved;
                    req["charged"] = goodsGold * (int)req["num"];
                    break;
                case "C2LS_UnlockGoods":
                    if (!PayGoldAndCash(acc, 0, Number(Config("PtGoodsInfo", "GoodsID", (int)req["goodsid"]), "UnlockNeedCash")))
                    {
                        Fail(c, acc, "LS2C_UnlockGoodsFail", "Not enough diamonds", req);
                        return true;
                    }
                    acc.Role.UnlockGoods = (string.IsNullOrEmpty(acc.Role.UnlockGoods) ? "" : acc.Role.UnlockGoods + ",") + req["goodsid"];
                    req["unlockGoods"] = acc.Role.UnlockGoods;
                    break;
                case "C2LS_RenewGoods":
                    // The fee the client shows: the price times RepairPriceRate percent, rounded,
                    // in gold for goods sold for gold, else in diamonds.
                    i = Find(acc.Role.GoodsBag, "UniqueID", req["uniqueid"]);
                    XmlElement repaired = Config("PtGoodsInfo", "GoodsID", (int)req["goodsid"]);
                    int fee = (int)((Number(repaired, "CashPrice") + Number(repaired, "GoldPrice")) * Number(repaired, "RepairPriceRate") / 100.0 + 0.5);
                    if (i < 0 || !(Number(repaired, "GoldPrice") != 0 ? PayGoldAndCash(acc, fee, 0) : PayGoldAndCash(acc, 0, fee)))
                    {
                        Fail(c, acc, "LS2C_RenewGoodsFail", "No such goods, or not enough gold or diamonds", req);
                        return true;
                    }
                    PtCntUserGoodsInfo renewed = NewLife(acc, (PtCntUserGoodsInfo)acc.Role.GoodsBag[i]);
                    renewed.C_HasExpired = 0;
                    acc.Role.GoodsBag[i] = renewed;
                    Push(acc, "LS2C_UpdateUserGoods2C", renewed);
                    req["newExpireTime"] = renewed.ExpireTime;
                    req["charged"] = fee;
                    break;
                case "C2LS_PickDropedGold":
                    // Coins picked up in the house: what the client counted.
                    req["gold"] = req["normalcoin"];
                    req["attributegold"] = req["attributecoin"];
                    req["exp"] = req["normalexp"];
                    AddRoleExp(acc, (int)req["normalexp"]);
                    PayGoldAndCash(acc, -(int)req["normalcoin"] - (int)req["attributecoin"], 0);
                    break;
                case "C2LS_CashBuyGold":
                    // A pack of the gold mall, for its diamonds.
                    XmlElement pack = Config("PtGoldMallInfo", "GoldNum", (int)req["gold"]);
                    int packCash = pack == null ? 0 : (int)float.Parse(pack.GetAttribute("CashPrice"), System.Globalization.CultureInfo.InvariantCulture);
                    if (pack == null || !PayGoldAndCash(acc, -(int)req["gold"], packCash))
                    {
                        Fail(c, acc, "LS2C_CashBuyGoldFail", "Not enough diamonds", req);
                        return true;
                    }
                    req["consumedcash"] = packCash;
                    break;
                case "C2LS_BuyCashOnApple":
                    // The store's receipt cannot be checked here: no purchase is paid but the one a
                    // test let through, which brings the product's diamonds (DiamondInfo's Num).
                    if (m_paidReceipt == null || m_paidReceipt != (string)req["receipt"])
                    {
                        Fail(c, acc, "LS2C_BuyCashOnAppleFail", "The purchase is not paid", req);
                        return true;
                    }
                    m_paidReceipt = null;
                    foreach (XmlElement product in Entries("DiamondInfo")[0].GetElementsByTagName("Item"))
                        if (product.GetAttribute("ProductID") == (string)req["productID"])
                            PayGoldAndCash(acc, 0, -Number(product, "Num"));
                    req["cash"] = acc.Cash;
                    break;
                case "C2LS_CaptureSmallAnimalInHome":
                    // The animal's award: its gold (dropped, then picked up as the client counts
                    // it) and, HomeTakeAwardGoodsRate times in a hundred, its goods.
                    XmlElement caught = Config("PtGatherItemInfo", "GatherItemID", (int)req["gatherItemID"]);
                    req["awardgold"] = Number(caught, "HomeTakeAwardGold");
                    PtCntUserGoodsList caughtGoods = new PtCntUserGoodsList();
                    if (Number(caught, "HomeTakeAwardGoodsID") != 0 && m_random.Next(100) < Number(caught, "HomeTakeAwardGoodsRate"))
                        caughtGoods.Add(NewGoods(Number(caught, "HomeTakeAwardGoodsID"), 1));
                    req["dropgoodslist"] = caughtGoods;
                    i = Find(acc.Role.GatherList, "GatherItemID", req["gatherItemID"]);
                    if (i >= 0)
                    {
                        PtCntUserGatherInfo gather = (PtCntUserGatherInfo)acc.Role.GatherList[i];
                        gather.HomeTakeNum++;
                        gather.LastHomeTakeTime = Wire.Now();
                        acc.Role.GatherList[i] = gather;
                        Push(acc, "LS2C_UpdateUserGather2C", gather);
                    }
                    // The reply comes before the goods: the client holds a drop back from its bag only
                    // once the reply has counted it on the floor (GetDropManager.Get_FurniCollect_AllGoods).
                    Reply(c, acc, name, req);
                    foreach (PtCntUserGoodsInfo drop in caughtGoods)
                        Give(acc, drop.GoodsID, drop.Num);
                    return true;
                case "C2LS_RoomChangeWallpaper":
                case "C2LS_RoomChangeFloor":
                case "C2LS_RoomChangeCarpet":
                    if ((int)req["goodsid"] != 0 && !Owned(c, acc, name, req, req["uniqueid"]))
                        return true;
                    i = Find(acc.Role.RoomList, "RoomID", req["roomid"]);
                    if (i >= 0)
                    {
                        EnumGoodsClass part = name == "C2LS_RoomChangeWallpaper" ? EnumGoodsClass.EGC_Wallpaper : name == "C2LS_RoomChangeFloor" ? EnumGoodsClass.EGC_Floor : EnumGoodsClass.EGC_Carpet;
                        PtCntUserRoomInfo changed = (PtCntUserRoomInfo)acc.Role.RoomList[i];
                        int at = Find(changed.RoomSet, "C_GoodsClass", part);
                        if (at >= 0)
                            changed.RoomSet.RemoveAt(at);
                        PtCntUserRoomSetInfo piece = (PtCntUserRoomSetInfo)Wire.Default(typeof(PtCntUserRoomSetInfo), null);
                        piece.FurnitureID = (int)req["goodsid"];
                        piece.UniqueID = (string)req["uniqueid"];
                        piece.C_GoodsClass = part;
                        if (piece.FurnitureID != 0)
                            changed.RoomSet.Add(piece);
                        acc.Role.RoomList[i] = changed;
                        Push(acc, "LS2C_UpdateUserRoom2C", changed);
                    }
                    break;
                case "C2LS_RecoveryGoods":
                    // Sold: SellPrice gold for each.
                    i = Find(acc.Role.GoodsBag, "UniqueID", req["uniqueid"]);
                    if (i < 0 || ((PtCntUserGoodsInfo)acc.Role.GoodsBag[i]).Num < (int)req["num"])
                    {
                        Fail(c, acc, "LS2C_RecoveryGoodsFail", "The goods are not there", req);
                        return true;
                    }
                    TakeFromStack(acc, i, (int)req["num"]);
                    req["backgold"] = Number(Config("PtGoodsInfo", "GoodsID", (int)req["goodsid"]), "SellPrice") * (int)req["num"];
                    PayGoldAndCash(acc, -(int)req["backgold"], 0);
                    break;
                case "C2LS_RoomSetSaveAll":
                    // Only pieces of the role's bag may be set.
                    foreach (PtRoomSetChangeInfo change in (PtRoomSetChangeList)req["changes"])
                        if (!Owned(c, acc, name, req, change.furnitureuniqueid))
                            return true;
                    i = Find(acc.Role.RoomList, "RoomID", req["roomid"]);
                    if (i >= 0)
                    {
                        PtCntUserRoomInfo room = (PtCntUserRoomInfo)acc.Role.RoomList[i];
                        PtCntUserRoomSetList kept = room.RoomSet;
                        room.RoomSet = new PtCntUserRoomSetList();
                        // Wallpaper, floor and carpet stay; the furniture is the saved layout.
                        foreach (PtCntUserRoomSetInfo old in kept)
                            if (old.C_GoodsClass == EnumGoodsClass.EGC_Wallpaper || old.C_GoodsClass == EnumGoodsClass.EGC_Floor || old.C_GoodsClass == EnumGoodsClass.EGC_Carpet)
                                room.RoomSet.Add(old);
                        foreach (PtRoomSetChangeInfo change in (PtRoomSetChangeList)req["changes"])
                        {
                            PtCntUserRoomSetInfo set = (PtCntUserRoomSetInfo)Wire.Default(typeof(PtCntUserRoomSetInfo), null);
                            set.FurnitureID = change.furnitureid;
                            set.UniqueID = change.furnitureuniqueid;
                            set.PosX = change.posx;
                            set.PosY = change.posy;
                            set.PosZ = change.posz;
                            set.PosForward = change.posforward;
                            set.C_GoodsClass = EnumGoodsClass.EGC_Furniture;
                            room.RoomSet.Add(set);
                        }
                        acc.Role.RoomList[i] = room;
                        Push(acc, "LS2C_UpdateUserRoom2C", room);
                    }
                    break;
                case "C2BS_ApplyFriend":
                    Account applied = Other((int)req["frienduserid"]);
                    if (applied == null)
                    {
                        Fail(c, acc, "BS2C_ApplyFriendFail", "The account does not exist", req);
                        return true;
                    }
                    if (!applied.Applications.Contains(acc.UserID))
                    {
                        applied.Applications.Add(acc.UserID);
                        AddGameLog(applied, EnumGameLogType.EGLT_FriendApply, EnumGameLogContext.EGLC_FriendApply, acc);
                    }
                    break;
                case "C2BS_AuditFriendApply":
                    int applicant = (int)req["applyuserid"];
                    acc.Applications.Remove(applicant);
                    Audit(acc, delegate(PtCntUserGameLogInfo log) { return log.LogType == EnumGameLogType.EGLT_FriendApply && log.RelatedUserID == applicant; }, (byte)req["auditresult"]);
                    Account friend = Other(applicant);
                    if ((byte)req["auditresult"] == 1 && friend != null && !acc.Friends.Contains(applicant))
                    {
                        acc.Friends.Add(applicant);
                        friend.Friends.Add(acc.UserID);
                        Push(friend, "BS2C_NotifyAddFriend", FriendInfo(acc));
                        Push(acc, "BS2C_NotifyAddFriend", FriendInfo(friend));
                    }
                    break;
                case "C2BS_DelFriend":
                    int former = (int)req["frienduserid"];
                    acc.Friends.Remove(former);
                    Account gone = Other(former);
                    if (gone != null && gone.Friends.Remove(acc.UserID))
                        Push(gone, "BS2C_NotifyPassiveDelFriend", acc.UserID);
                    break;
                case "C2BS_GetMyFriendList":
                    PtCntUserFriendList friends = new PtCntUserFriendList();
                    foreach (int id in acc.Friends)
                    {
                        Account of = Other(id);
                        if (of == null)
                            continue;
                        PtCntUserFriendInfo known = FriendInfo(of);
                        acc.RelationShip.TryGetValue(id, out known.RelationShip);
                        of.RelationShip.TryGetValue(acc.UserID, out known.RelationShipToMe);
                        friends.Add(known);
                    }
                    req["friendlist"] = friends;
                    break;
                case "C2BS_SendMail":
                    Account to = Other((int)req["targetuserid"]);
                    if (to == null)
                    {
                        Fail(c, acc, "BS2C_SendMailFail", "The account does not exist", req);
                        return true;
                    }
                    // Only goods the sender has, as many as the stack holds, may be attached.
                    foreach (PtCntMailAttachSendInfo sent in (PtCntMailAttachSendList)req["attachsendlist"])
                    {
                        if (!Owned(c, acc, name, req, sent.UniqueID))
                            return true;
                        if (((PtCntUserGoodsInfo)acc.Role.GoodsBag[Find(acc.Role.GoodsBag, "UniqueID", sent.UniqueID)]).Num < sent.Num)
                        {
                            Fail(c, acc, "BS2C_SendMailFail", "Not that many goods", req);
                            return true;
                        }
                    }
                    PtCntUserMailInfo mail = (PtCntUserMailInfo)Wire.Fill(typeof(PtCntUserMailInfo), req, acc.Role);
                    mail.MailID = m_nextLongId++;
                    mail.SendUserID = acc.UserID;
                    mail.SendTime = Wire.Now();
                    mail.IsReaded = 2;
                    mail.IsHolded = 2;
                    // The goods sent go from the sender's bag into the mail's attachments.
                    mail.AttachList = new PtCntUserMailAttachList();
                    foreach (PtCntMailAttachSendInfo sent in (PtCntMailAttachSendList)req["attachsendlist"])
                    {
                        PtCntUserMailAttachInfo attach = (PtCntUserMailAttachInfo)Wire.Fill(typeof(PtCntUserMailAttachInfo), sent);
                        attach.AttachID = (byte)(mail.AttachList.Count + 1);
                        mail.AttachList.Add(attach);
                        i = Find(acc.Role.GoodsBag, "UniqueID", sent.UniqueID);
                        if (i >= 0)
                            TakeFromStack(acc, i, sent.Num);
                    }
                    mail.HasAttach = (byte)(mail.AttachList.Count > 0 ? 1 : 2);
                    to.Mails.Insert(0, mail);
                    Push(to, "BS2C_HasReceiveOneMail", mail.MailID, mail.SendRoleName);
                    break;
                case "C2BS_DelMail":
                    i = Find(acc.Mails, "MailID", req["mailid"]);
                    if (i >= 0)
                        acc.Mails.RemoveAt(i);
                    break;
                case "C2BS_ReadMail":
                    i = Find(acc.Mails, "MailID", req["mailid"]);
                    if (i >= 0)
                    {
                        PtCntUserMailInfo read = (PtCntUserMailInfo)acc.Mails[i];
                        read.IsReaded = 1;
                        acc.Mails[i] = read;
                    }
                    break;
                case "C2BS_GetMyMailList":
                    // The client reads the first mail of page 1: an empty box is answered with the failure.
                    if (acc.Mails.Count == 0)
                    {
                        Fail(c, acc, "BS2C_GetMyMailListFail", "No mail", req);
                        return true;
                    }
                    req["maillist"] = acc.Mails;
                    break;
                case "C2BS_RecvMailAttach":
                    i = Find(acc.Mails, "MailID", req["mailid"]);
                    int a = i < 0 ? -1 : Find(((PtCntUserMailInfo)acc.Mails[i]).AttachList, "AttachID", req["attachid"]);
                    if (a < 0 || ((PtCntUserMailAttachInfo)((PtCntUserMailInfo)acc.Mails[i]).AttachList[a]).IsTaked == 1)
                    {
                        Fail(c, acc, "BS2C_RecvMailAttachFail", "No such attachment", req);
                        return true;
                    }
                    PtCntUserMailAttachList attachments = ((PtCntUserMailInfo)acc.Mails[i]).AttachList;
                    PtCntUserMailAttachInfo taken = (PtCntUserMailAttachInfo)attachments[a];
                    taken.IsTaked = 1;
                    attachments[a] = taken;
                    PtCntUserGoodsList gotList = new PtCntUserGoodsList();
                    gotList.Add(Give(acc, taken.GoodsID, taken.Num));
                    req["recvedgoodslist"] = gotList;
                    break;
                case "C2BS_GetMyGameLogList":
                    PtCntUserGameLogList logs = new PtCntUserGameLogList();
                    foreach (PtCntUserGameLogInfo log in acc.GameLogs)
                        if (log.LogType == (EnumGameLogType)req["logtype"])
                            logs.Add(log);
                    req["gameloglist"] = logs;
                    break;
                case "C2LS_SetInviteCode":
                    // A code is another role's own invite code, and a role redeems one code only
                    // (the inviter is not told: the client has no receiver for LS2C_NotifyRecvInviteAward).
                    bool codeKnown = false;
                    foreach (Account inviter in m_byId.Values)
                        codeKnown |= inviter != acc && inviter.HasRole && inviter.Role.C_MyInviteCode == (string)req["code"];
                    if (!codeKnown || m_invited.Contains(acc.UserID))
                    {
                        Fail(c, acc, "LS2C_SetInviteCodeFail", "The invite code is not known, or one was redeemed already", req);
                        return true;
                    }
                    m_invited.Add(acc.UserID);
                    // The new player's 1000 gold at once (DogsGameDefines.INVITE_NOTE_INPUT, INVITE_SEND_INFO_B).
                    PayGoldAndCash(acc, -1000, 0);
                    break;
                case "C2LS_InviteVisit":
                    Account invited = Other((int)req["frienduserid"]);
                    if (invited != null)
                        Push(invited, "LS2C_OneInviteYouToVisit", acc.UserID, acc.Role.RoleName);
                    break;
                case "C2LS_DogInteractive":
                    // Between friends an interaction raises the relationship by one, told to both.
                    int met = (int)req["visiteduserid"];
                    Account mate = Other(met);
                    if (mate != null && acc.Friends.Contains(met))
                    {
                        int rel;
                        acc.RelationShip.TryGetValue(met, out rel);
                        acc.RelationShip[met] = ++rel;
                        Push(acc, "BS2C_FriendRelationShipChanged", met, rel);
                        Push(mate, "BS2C_FriendRelationShipToMeChanged", acc.UserID, rel);
                    }
                    break;
                case "C2RS_SendUserBroad":
                    // A broadcast takes one trumpet (goods 99001, UIChatBroad.Click_Send's check).
                    if (!TakeGoods(acc, 99001, 1, false))
                    {
                        Fail(c, acc, "RS2C_SendUserBroadFail", "No trumpet", req);
                        return true;
                    }
                    PtCntUserBroadInfo broad = (PtCntUserBroadInfo)Wire.Fill(typeof(PtCntUserBroadInfo), req, acc.Role);
                    broad.BroadID = m_nextLongId++;
                    broad.SendUserID = acc.UserID;
                    broad.SendTime = Wire.Now();
                    m_broads.Insert(0, broad);
                    req["userbroad"] = broad;
                    break;
                case "C2RS_CommentUserBroad":
                    PtCntUserBroadCommentInfo comment = (PtCntUserBroadCommentInfo)Wire.Fill(typeof(PtCntUserBroadCommentInfo), req, acc.Role);
                    comment.CommentID = m_comments.Count + 1;
                    comment.SendUserID = acc.UserID;
                    comment.SendTime = Wire.Now();
                    m_comments.Insert(0, comment);
                    req["broadcomment"] = comment;
                    break;
                case "C2RS_GetUserBroadComment":
                    PtCntUserBroadCommentList comments = new PtCntUserBroadCommentList();
                    foreach (PtCntUserBroadCommentInfo one in m_comments)
                        if (one.BroadID == (long)req["broadid"])
                            comments.Add(one);
                    req["commentlist"] = comments;
                    break;
                case "C2RS_GetUserBroadList":
                    req["broadlist"] = m_broads;
                    break;
                case "C2RS_PrivateChat":
                    Account listener = Other((int)req["targetuserid"]);
                    if (listener == null)
                    {
                        Fail(c, acc, "RS2C_PrivateChatFail", "The account does not exist", req);
                        return true;
                    }
                    req["targetrolename"] = listener.Role.RoleName;
                    Push(listener, "RS2C_HaveOnePrivateChat", acc.UserID, acc.Role.RoleName, req["chatmsg"]);
                    break;
                case "C2LS_GetTaskList":
                    req["taskList"] = acc.Tasks;
                    break;
                case "C2LS_SetIosNotifyPush":
                    acc.PushToken = (string)req["token"];
                    break;
                case "C2LS_BindGameAccount":
                    // A guest's account gets the e-mail and password it can log in with from now on.
                    string bound = (string)req["account"];
                    if (acc.LoginName != null || m_byName.ContainsKey(bound))
                    {
                        Fail(c, acc, "LS2C_BindGameAccountFail", "The account exists already", req);
                        return true;
                    }
                    acc.LoginName = bound;
                    acc.Password = (string)req["password"];
                    m_byName[bound] = acc;
                    break;
                case "C2RS_GetOnlinePlayerList":
                case "C2RS_GetOnlineNonfriendsList":
                case "C2RS_SearchPlayer":
                    req["list"] = Users(acc, name, req);
                    break;
                case "C2LS_GoHome":
                case "C2LS_GoPark":
                case "C2LS_WalkDog":
                case "C2LS_VisitFriend":
                    if (name == "C2LS_VisitFriend" && Other((int)req["visiteduserid"]) == null)
                    {
                        Fail(c, acc, FailReply(name), "The account does not exist", req);
                        return true;
                    }
                    acc.Role.ActState = name == "C2LS_GoHome" ? EnumRoleActState.ERAS_InHome : name == "C2LS_GoPark" ? EnumRoleActState.ERAS_InPark
                        : name == "C2LS_WalkDog" ? EnumRoleActState.ERAS_WalkDog : EnumRoleActState.ERAS_Visit;
                    object followed;
                    if (req.TryGetValue("followuserdogid", out followed))
                        acc.Role.CurrUserDogID = (int)followed;
                    object visited;
                    acc.Role.VisitedUserID = req.TryGetValue("visiteduserid", out visited) ? (int)visited : 0;
                    req["actState"] = acc.Role.ActState;
                    req["currUserDogID"] = acc.Role.CurrUserDogID;
                    req["visitedUserID"] = acc.Role.VisitedUserID;
                    // The visited role is told who came (its visit log).
                    Account host = name == "C2LS_VisitFriend" ? Other(acc.Role.VisitedUserID) : null;
                    if (host != null)
                    {
                        host.Role.VisitedTotal++;
                        PtCntUserVisitedLogInfo visit = (PtCntUserVisitedLogInfo)Wire.Fill(typeof(PtCntUserVisitedLogInfo), acc.Role);
                        visit.VisitUserID = acc.UserID;
                        visit.VisitTime = Wire.Now();
                        Push(host, "BS2C_HasAddOneVisitedLog", visit);
                    }
                    break;
                case "C2MS_GetStreetLodgerList":
                    // A page of ten houses of the street: around startHouseNo (runway 0), from it
                    // up (1) or from it down (2).
                    int start = (int)req["startHouseNo"] - ((byte)req["runway"] == 0 ? 4 : (byte)req["runway"] == 1 ? 0 : 9);
                    PtCntStreetLodgerList lodgers = new PtCntStreetLodgerList();
                    foreach (Account lodger in m_byId.Values)
                        if (lodger.HasRole && lodger.Role.HouseNo >= start && lodger.Role.HouseNo < start + 10)
                            lodgers.Add(Wire.Fill(typeof(PtCntStreetLodgerInfo), lodger.Role));
                    req["streetLodgerList"] = lodgers;
                    break;
                case "C2MS_GetSomeStreetDog":
                    // Other roles' dogs met on the street, as many as asked for.
                    PtCntStreetDogList streetDogs = new PtCntStreetDogList();
                    foreach (Account dogOwner in m_byId.Values)
                        foreach (PtCntUserDogInfo d in dogOwner != acc && dogOwner.HasRole ? dogOwner.Role.DogList : new PtCntUserDogList())
                        {
                            PtCntStreetDogInfo streetDog = (PtCntStreetDogInfo)Wire.Fill(typeof(PtCntStreetDogInfo), dogOwner.Role, d);
                            streetDog.C_DogNickName = d.NickName;
                            streetDog.C_DogGender = d.Gender;
                            streetDog.C_DogLevel = d.Level;
                            if (streetDogs.Count < (byte)req["neednum"])
                                streetDogs.Add(streetDog);
                        }
                    req["streetdoglist"] = streetDogs;
                    break;
                case "C2LS_AskPremier":
                case "C2LS_AskStreetFight":
                    // The asked dog of the other role, and a new fight id.
                    Account rival = Other((int)req["dstUserID"]);
                    i = rival == null ? -1 : Find(rival.Role.DogList, "UserDogID", req["dstUserDogID"]);
                    if (i < 0)
                    {
                        Fail(c, acc, FailReply(name), "The dog does not exist", req);
                        return true;
                    }
                    req["dstUserDog"] = rival.Role.DogList[i];
                    req["premierID"] = m_nextLongId++;
                    if (name == "C2LS_AskStreetFight")
                    {
                        m_streetFights.Add((long)req["premierID"]);
                        break;
                    }
                    // The premier's first round is ready with each dog's first motion (the client
                    // runs the rounds itself and asks for no other).
                    Reply(c, acc, name, req);
                    PtCntUserDogMotionInfo srcMotion = FirstMotion(acc, req["srcUserDogID"]), dstMotion = FirstMotion(rival, req["dstUserDogID"]);
                    Push(acc, "FS2C_PremierStartNextRoundOK", req["premierID"], (byte)1, srcMotion.MotionID, srcMotion.Level, 0, dstMotion.MotionID, dstMotion.Level, 0, (byte)0);
                    return true;
                case "C2FS_PremierOver":
                    // A fight asked on the street ends with the street fight's reply.
                    if (m_streetFights.Remove((long)req["premierID"]))
                    {
                        KeepStreetFight(acc, req);
                        SendNamed(c, acc, "LS2C_StreetFightOverOK", req);
                        return true;
                    }
                    break;
                case "C2LS_GoodsExchange":
                    // The collected goods of the set that the bag holds go from it, each one short is
                    // paid at its CashPrice in diamonds (as the exchange row reckons it, UIHouse.ExchangeAndDiscover.cs),
                    // and the target goods come in.
                    XmlElement exchange = Config("PtGoodsExchangeInfo", "TargetGoodsID", (int)req["exchangeid"]);
                    int[] setHeld = new int[5];
                    int shortCash = 0;
                    for (int j = 1; exchange != null && j <= 4; j++)
                    {
                        int part = Number(exchange, "UseGoodsID" + j), need = Number(exchange, "UseGoodsNum" + j);
                        setHeld[j] = Math.Min(need, Held(acc, part));
                        shortCash += Number(Config("PtGoodsInfo", "GoodsID", part), "CashPrice") * (need - setHeld[j]);
                    }
                    if (exchange == null || !PayGoldAndCash(acc, 0, shortCash))
                    {
                        Fail(c, acc, "LS2C_GoodsExchangeFail", "Not enough goods or diamonds for the exchange", req);
                        return true;
                    }
                    for (int j = 1; j <= 4; j++)
                        TakeGoods(acc, Number(exchange, "UseGoodsID" + j), setHeld[j], false);
                    Give(acc, (int)req["exchangeid"], 1);
                    break;
                case "C2LS_GetLuckyDrawItemList":
                    req["items"] = LuckyDrawItems((int)req["groupid"]);
                    break;
                case "C2LS_LuckyDraw":
                    // One prize of the group, drawn at random, goes into the bag.
                    PtLuckyDrawItemList prizes = LuckyDrawItems((int)req["groupID"]);
                    PtLuckyDrawItemInfo prize = (PtLuckyDrawItemInfo)prizes[m_random.Next(prizes.Count)];
                    req["drawedid"] = prize.ID;
                    req["awardItemID"] = prize.DrawItemID;
                    req["awardNum"] = prize.GiveNum;
                    Give(acc, prize.DrawItemID, prize.GiveNum);
                    break;
                case "C2RS_GetUserRank":
                case "C2RS_GetMyUserRankNo":
                    // The roles ranked by the asked value, ten to a page.
                    RankAnswer(acc, name, UserRanks((EnumUserRankType)req["ranktype"]), req);
                    break;
                case "C2LS_DogMakeProposal":
                    // The proposal is a game log of the asked dog's owner ("hisdog|mydog"), audited by them.
                    Account wooed = Other((int)req["targetuserid"]);
                    if (wooed == null || Find(wooed.Role.DogList, "UserDogID", req["targetuserdogid"]) < 0)
                    {
                        Fail(c, acc, "LS2C_DogMakeProposalFail", "The dog does not exist", req);
                        return true;
                    }
                    AddGameLog(wooed, EnumGameLogType.EGLT_RelationShip, EnumGameLogContext.EGLC_MakeProposal, acc, req["targetuserdogid"] + "|" + req["myuserdogid"]);
                    break;
                case "C2LS_AuditMakeProposal":
                    Account suitor = Other((int)req["applyuserid"]);
                    string asked = req["myuserdogid"] + "|" + req["applyuserdogid"];
                    Audit(acc, delegate(PtCntUserGameLogInfo log) { return log.LogContext == EnumGameLogContext.EGLC_MakeProposal && log.RelatedUserID == (int)req["applyuserid"] && log.CommentMsg == asked && log.FriendAudited == 0; },
                        (byte)req["auditresult"]);
                    i = Find(acc.Role.DogList, "UserDogID", req["myuserdogid"]);
                    int s = suitor == null ? -1 : Find(suitor.Role.DogList, "UserDogID", req["applyuserdogid"]);
                    if (i < 0 || s < 0 || ((byte)req["auditresult"] == 1 && (((PtCntUserDogInfo)acc.Role.DogList[i]).MarryState != 0 || ((PtCntUserDogInfo)suitor.Role.DogList[s]).MarryState != 0)))
                    {
                        Fail(c, acc, "LS2C_AuditMakeProposalFail", "The dogs cannot marry", req);
                        return true;
                    }
                    if ((byte)req["auditresult"] == 1)
                    {
                        PtCntUserDogInfo bride = Wed(acc, i, suitor, s);
                        Push(suitor, "LS2C_NotifyDogMarried", (int)req["applyuserdogid"], bride, (byte)1);
                    }
                    break;
                case "C2LS_GetMateInfo":
                    i = Find(acc.Role.DogList, "UserDogID", req["myuserdogid"]);
                    Account spouse = i < 0 || ((PtCntUserDogInfo)acc.Role.DogList[i]).MarryState == 0 ? null : Other(((PtCntUserDogInfo)acc.Role.DogList[i]).MateUserID);
                    int mi = spouse == null ? -1 : Find(spouse.Role.DogList, "UserDogID", ((PtCntUserDogInfo)acc.Role.DogList[i]).MateUserDogID);
                    if (mi < 0)
                    {
                        Fail(c, acc, "LS2C_GetMateInfoFail", "The dog has no mate", req);
                        return true;
                    }
                    req["mateUserDog"] = spouse.Role.DogList[mi];
                    break;
                case "C2LS_DogBreakMarriage":
                    i = Find(acc.Role.DogList, "UserDogID", req["myuserdogid"]);
                    if (i < 0 || ((PtCntUserDogInfo)acc.Role.DogList[i]).MarryState == 0)
                    {
                        Fail(c, acc, "LS2C_DogBreakMarriageFail", "The dog is not married", req);
                        return true;
                    }
                    PtCntUserDogInfo left = (PtCntUserDogInfo)acc.Role.DogList[i];
                    Account exMate = Other(left.MateUserID);
                    mi = exMate == null ? -1 : Find(exMate.Role.DogList, "UserDogID", left.MateUserDogID);
                    SetMarried(acc, i, null, null);
                    if (mi >= 0)
                    {
                        SetMarried(exMate, mi, null, null);
                        Push(exMate, "LS2C_NotifyDogBreakMarriage", left.MateUserDogID, acc.UserID, acc.Role.RoleName, left.UserDogID, left.NickName);
                    }
                    break;
                case "C2LS_DogCopulation":
                    // Mates not expecting (2) only; the mother (Gender 2) of the two is pregnant from
                    // now on, and so is the couple's state.
                    i = Find(acc.Role.DogList, "UserDogID", req["myuserdogid"]);
                    Account partner = Other((int)req["targetuserid"]);
                    int p = partner == null ? -1 : Find(partner.Role.DogList, "UserDogID", req["targetuserdogid"]);
                    PtCntUserDogInfo sire = i < 0 ? default(PtCntUserDogInfo) : (PtCntUserDogInfo)acc.Role.DogList[i];
                    if (p < 0 || sire.MarryState != 2 || sire.MateUserID != partner.UserID || sire.MateUserDogID != (int)req["targetuserdogid"])
                    {
                        Fail(c, acc, "LS2C_DogCopulationFail", sire.MarryState == 3 ? "The dogs are expecting" : "The dogs are not mates", req);
                        return true;
                    }
                    PtCntUserDogInfo dam = (PtCntUserDogInfo)partner.Role.DogList[p];
                    byte conceived = (byte)(sire.Gender == 2 || dam.Gender == 2 ? 1 : 0);
                    if (conceived == 1)
                    {
                        Wed(acc, i, partner, p);
                        if (dam.Gender == 2)
                            Conceive(partner, p);
                        else
                            Conceive(acc, i);
                    }
                    req["fetationresult"] = conceived;
                    Push(partner, "LS2C_NotifyDogCopulation", dam.UserDogID, acc.UserID, acc.Role.RoleName, sire.UserDogID, sire.NickName, conceived);
                    break;
                case "C2LS_RequestSomeUserData":
                    foreach (int id in (PtIntList)req["targetuserlist"])
                    {
                        req["targetuserid"] = id;
                        SendParts(c, acc, "LS2C_RequestSomeUserDataOK", req);
                    }
                    return true;
            }
            return KeepMoney(c, acc, name, req) || KeepSocial(c, acc, name, req) || KeepGames(c, acc, name, req);
        }

        // A game log of the account, pushed to it as it is added.
        private void AddGameLog(Account to, EnumGameLogType type, EnumGameLogContext context, Account related, string comment = null, string param = null)
        {
            PtCntUserGameLogInfo log = (PtCntUserGameLogInfo)Wire.Default(typeof(PtCntUserGameLogInfo), null);
            if (comment != null)
                log.CommentMsg = comment;
            if (param != null)
                log.LogParam = param;
            log.LogType = type;
            log.LogTime = Wire.Now();
            log.LogContext = context;
            log.RelatedUserID = related.UserID;
            log.RelatedRoleName = related.Role.RoleName;
            log.RelatedGender = related.Role.Gender;
            log.RelatedIcon = related.Role.Icon;
            log.RelatedLevel = related.Role.Level;
            to.GameLogs.Insert(0, log);
            Push(to, "BS2C_HasAddOneGameLog", log);
        }

        // The first (newest) game log of the account that matches takes the audit's result.
        private static void Audit(Account acc, Predicate<PtCntUserGameLogInfo> match, byte result)
        {
            for (int i = 0; i < acc.GameLogs.Count; i++)
            {
                PtCntUserGameLogInfo log = (PtCntUserGameLogInfo)acc.GameLogs[i];
                if (match(log))
                {
                    log.FriendAudited = result;
                    acc.GameLogs[i] = log;
                    return;
                }
            }
        }

        // Takes num of the goods (by goods id) from the bag, telling the client what is left; or
        // (dryRun) only says whether the bag holds them.
        private bool TakeGoods(Account acc, int goodsId, int num, bool dryRun)
        {
            int held = Held(acc, goodsId);
            if (held < num || dryRun)
                return held >= num;
            for (int i = acc.Role.GoodsBag.Count - 1; i >= 0 && num > 0; i--)
            {
                PtCntUserGoodsInfo stack = (PtCntUserGoodsInfo)acc.Role.GoodsBag[i];
                if (stack.GoodsID != goodsId)
                    continue;
                int take = Math.Min(num, stack.Num);
                TakeFromStack(acc, i, take);
                num -= take;
            }
            return true;
        }

        // How many of the goods (by goods id) the bag holds, all stacks together.
        private static int Held(Account acc, int goodsId)
        {
            int held = 0;
            foreach (PtCntUserGoodsInfo g in acc.Role.GoodsBag)
                if (g.GoodsID == goodsId)
                    held += g.Num;
            return held;
        }

        // New goods into the bag, told to the client: goods that stack (CumulateLimit over 1) join
        // the role's stack of them, under its unique id. Gives back the goods received.
        private PtCntUserGoodsInfo Give(Account acc, int goodsId, int num)
        {
            PtCntUserGoodsInfo goods = NewLife(acc, NewGoods(goodsId, num));
            int i = Number(Config("PtGoodsInfo", "GoodsID", goodsId), "CumulateLimit") > 1 ? Find(acc.Role.GoodsBag, "GoodsID", goodsId) : -1;
            PtCntUserGoodsInfo merged = i < 0 ? goods : (PtCntUserGoodsInfo)acc.Role.GoodsBag[i];
            if (i < 0)
                acc.Role.GoodsBag.Add(goods);
            else
            {
                merged.Num += num;
                acc.Role.GoodsBag[i] = merged;
                goods.UniqueID = merged.UniqueID;
            }
            Push(acc, "LS2C_ReceiveUserGoods2C", goods, merged);
            return goods;
        }

        // The bag classes whose goods live for the seconds of their Data02 (the client's furniture
        // and clothes, GoodsManager), as the bag's time-limit bar shows.
        private static readonly string[] s_livingGoods = { "furniture", "device", "build", "house", "decor", "body", "head", "neck", "eye", "foot" };

        // Goods that live get a new life from now (at most GoodsLife); once it runs out, unless they
        // are gone or renewed, they are marked and the client told (LS2C_UserGoodsExpired).
        private PtCntUserGoodsInfo NewLife(Account acc, PtCntUserGoodsInfo goods)
        {
            XmlElement info = Config("PtGoodsInfo", "GoodsID", goods.GoodsID);
            if (info == null || Array.IndexOf(s_livingGoods, info.GetAttribute("BagClass")) < 0 || Number(info, "Data02") <= 0)
                return goods;
            TimeSpan life = TimeSpan.FromSeconds(Math.Min(Number(info, "Data02"), GoodsLife.TotalSeconds));
            string unique = goods.UniqueID, end = goods.ExpireTime = (DateTime.Now + life).ToString(Wire.TimeFormat);
            m_lives.Add(new System.Threading.Timer(delegate
            {
                lock (m_lock)
                {
                    int i = Find(acc.Role.GoodsBag, "UniqueID", unique);
                    if (i < 0 || ((PtCntUserGoodsInfo)acc.Role.GoodsBag[i]).ExpireTime != end)
                        return;
                    PtCntUserGoodsInfo expired = (PtCntUserGoodsInfo)acc.Role.GoodsBag[i];
                    expired.C_HasExpired = 1;
                    acc.Role.GoodsBag[i] = expired;
                    Push(acc, "LS2C_UserGoodsExpired", expired);
                }
            }, null, life, System.Threading.Timeout.InfiniteTimeSpan));
            return goods;
        }

        // The prizes of a turnplate group: one of each of the goods that stack to 99 in the goods
        // data, in file order, drawn alike.
        private static PtLuckyDrawItemList LuckyDrawItems(int groupId)
        {
            PtLuckyDrawItemList items = new PtLuckyDrawItemList();
            foreach (XmlElement e in Entries("PtGoodsInfo"))
            {
                if (e.GetAttribute("CumulateLimit") != "99")
                    continue;
                PtLuckyDrawItemInfo item = new PtLuckyDrawItemInfo();
                item.GroupID = groupId;
                item.ID = items.Count + 1;
                item.DrawItemID = int.Parse(e.GetAttribute("GoodsID"));
                item.GiveNum = 1;
                item.PrizeRate = 1;
                items.Add(item);
            }
            return items;
        }

        // A rank request's answer: the role's own place ("GetMy...") or the asked page of ten.
        private static void RankAnswer(Account acc, string name, IList ranked, Dictionary<string, object> req)
        {
            int i;
            if (name.StartsWith("C2RS_GetMy"))
            {
                i = Find(ranked, "UserID", acc.UserID);
                req["myRankNo"] = i + 1;
                req["myRank"] = ranked[i];
                return;
            }
            IList page = (IList)Activator.CreateInstance(ranked.GetType());
            for (i = ((int)req["pageno"] - 1) * 10; i >= 0 && i < ranked.Count && i < (int)req["pageno"] * 10; i++)
                page.Add(ranked[i]);
            req["ranklist"] = page;
            req["pagetotal"] = Math.Max(1, (ranked.Count + 9) / 10);
        }

        // Every role ranked by the value the rank type counts, the highest first.
        private PtUserRankList UserRanks(EnumUserRankType type)
        {
            List<PtUserRankInfo> rows = new List<PtUserRankInfo>();
            foreach (Account a in m_byId.Values)
            {
                if (!a.HasRole)
                    continue;
                PtUserRankInfo row = (PtUserRankInfo)Wire.Fill(typeof(PtUserRankInfo), a.Role);
                row.RankInt = type == EnumUserRankType.EURT_VisitedNum ? a.Role.VisitedTotal : type == EnumUserRankType.EURT_HouseValue ? a.Role.HouseScore
                    : type == EnumUserRankType.EURT_UserLevel ? a.Role.Level : type == EnumUserRankType.EURT_PraisedNum ? a.Role.HousePraisedTimes : 0;
                rows.Add(row);
            }
            rows.Sort(delegate(PtUserRankInfo x, PtUserRankInfo y) { return x.RankInt != y.RankInt ? y.RankInt.CompareTo(x.RankInt) : x.UserID.CompareTo(y.UserID); });
            PtUserRankList ranked = new PtUserRankList();
            foreach (PtUserRankInfo row in rows)
            {
                PtUserRankInfo r = row;
                r.RankNo = ranked.Count + 1;
                ranked.Add(r);
            }
            return ranked;
        }

        // Marries two dogs to each other (mates already: the couple expects); returns the first, as
        // it is now.
        private PtCntUserDogInfo Wed(Account a, int i, Account b, int j)
        {
            PtCntUserDogInfo first = (PtCntUserDogInfo)a.Role.DogList[i];
            PtCntUserDogInfo wed = SetMarried(a, i, b, (PtCntUserDogInfo)b.Role.DogList[j]);
            SetMarried(b, j, a, first);
            return wed;
        }

        // Sets one dog's marriage (mate null: single again; already married to that mate: the
        // couple expects, the mother counting the pregnancy) and tells its owner.
        private PtCntUserDogInfo SetMarried(Account owner, int i, Account mateOwner, PtCntUserDogInfo? mate)
        {
            PtCntUserDogInfo dog = (PtCntUserDogInfo)owner.Role.DogList[i];
            if (mate == null)
            {
                dog.MarryState = 0; // UIHouse.MessageWindow.cs: single
                dog.MateUserID = dog.MateUserDogID = 0;
            }
            else if (dog.MarryState == 2 && dog.MateUserDogID == mate.Value.UserDogID)
            {
                dog.MarryState = 3; // UIHouse.FriendDogInteract.cs/MessageWindow.cs: expecting (the care button, the pregnancy, no breeding)
                if (dog.Gender == 2)
                {
                    dog.LastFetationTime = Wire.Now();
                    dog.FetationTimes++;
                    dog.FetationHealth = 100;
                }
            }
            else
            {
                dog.MarryState = 2; // UIHouse.FriendDogInteract.cs: married, the breed button shows
                dog.MateUserID = mateOwner.UserID;
                dog.MateUserDogID = mate.Value.UserDogID;
                dog.LastMarryTime = Wire.Now();
                dog.MarryTimes++;
            }
            owner.Role.DogList[i] = dog;
            Push(owner, "LS2C_UpdateUserDog2C", dog);
            return dog;
        }

        private PtCntUserFriendInfo FriendInfo(Account of)
        {
            PtCntUserFriendInfo info = (PtCntUserFriendInfo)Wire.Fill(typeof(PtCntUserFriendInfo), of.Role);
            info.FriendUserID = of.UserID;
            info.AddTime = Wire.Now();
            info.C_IsOnline = (byte)(of.Link != null ? 1 : 0);
            return info;
        }

        // Online players, the same without friends, or the roles whose name holds the searched text.
        private IList Users(Account acc, string name, Dictionary<string, object> req)
        {
            bool search = name == "C2RS_SearchPlayer";
            IList list = search ? new PtSearchedUserList() : new PtOnlineUserList();
            Type t = search ? typeof(PtSearchedUserInfo) : typeof(PtOnlineUserInfo);
            foreach (Account a in m_byId.Values)
            {
                if (!a.HasRole || a == acc)
                    continue;
                if (search ? a.Role.RoleName.IndexOf((string)req["text"], StringComparison.OrdinalIgnoreCase) >= 0
                    : a.Link != null && (name == "C2RS_GetOnlinePlayerList" || !acc.Friends.Contains(a.UserID)))
                    list.Add(Wire.Fill(t, a.Role));
            }
            return list;
        }

        //=================================Replies================================

        private void Send(Connection c, string name, params object[] values)
        {
            c.Send(Wire.Build(name, values));
        }

        private void Push(Account to, string name, params object[] values)
        {
            if (to.Link != null)
                Send(to.Link, name, values);
        }

        private void Fail(Connection c, Account acc, string name, string text, Dictionary<string, object> req)
        {
            PtKeyValueInfo err = new PtKeyValueInfo();
            err.Key = name;
            err.Value = text;
            // (The request's fields are looked up ignoring case: this also serves errorInfo.)
            req["errinfo"] = req["errorinfo"] = err;
            Server.Log(name + ": " + text);
            SendNamed(c, acc, name, req);
        }

        // The OK reply of a request: X2C_<name>OK or X2C_<name>Result, or its parts X2C_<name>OK_SendN
        // then _SendOver.
        private void Reply(Connection c, Account acc, string name, Dictionary<string, object> req)
        {
            string stem = name.Substring(name.IndexOf('_') + 1);
            foreach (string reply in Wire.ReplyNames)
            {
                if (Regex.IsMatch(reply, "^[A-Z]+2C_" + stem + "(OK|Result)$") && Wire.HasReply(reply))
                {
                    SendNamed(c, acc, reply, req);
                    return;
                }
                if (Regex.IsMatch(reply, "^[A-Z]+2C_" + stem + "OK_Send1$"))
                {
                    SendParts(c, acc, reply.Substring(0, reply.Length - 6), req);
                    return;
                }
            }
            if (Array.IndexOf(s_oneWay, name) < 0)
                Server.Log("no reply for " + name);
        }

        private void SendParts(Connection c, Account acc, string prefix, Dictionary<string, object> req)
        {
            List<string> parts = new List<string>();
            foreach (string reply in Wire.ReplyNames)
                if (reply.StartsWith(prefix + "_Send") && reply != prefix + "_SendOver" && Wire.HasReply(reply))
                    parts.Add(reply);
            parts.Sort(delegate(string a, string b) { return int.Parse(a.Substring(prefix.Length + 5)).CompareTo(int.Parse(b.Substring(prefix.Length + 5))); });
            parts.Add(prefix + "_SendOver");
            foreach (string part in parts)
                SendNamed(c, acc, part, req);
        }

        // Sends a reply whose every field is found by its name in the request, or from the role.
        private void SendNamed(Connection c, Account acc, string name, Dictionary<string, object> req)
        {
            ParameterInfo[] fields = Wire.ReplyFields(name);
            object[] values = new object[fields.Length];
            Account target = acc == null ? null : Target(acc, req);
            for (int i = 0; i < fields.Length; i++)
                values[i] = Value(fields[i].ParameterType, fields[i].Name, acc, target, req);
            c.Send(Wire.Build(name, values));
        }

        private Account Target(Account acc, Dictionary<string, object> req)
        {
            foreach (KeyValuePair<string, object> kv in req)
            {
                if (kv.Value is int && kv.Key.EndsWith("userid", StringComparison.OrdinalIgnoreCase))
                {
                    Account other = Other((int)kv.Value);
                    if (other != null)
                        return other;
                }
            }
            return acc;
        }

        // One field of a reply; target is the role the request is about (Target).
        private object Value(Type t, string name, Account acc, Account target, Dictionary<string, object> req)
        {
            object v;
            if (req.TryGetValue(name, out v) && v != null && t.IsInstanceOfType(v))
                return v;
            if (target == null || !target.HasRole)
                return Wire.Default(t, name);
            if (t == typeof(int) && (name == "account" || name == "roleid"))
                return target.UserID;
            if (t == typeof(PtCntUserRoleInfo))
                return RoleHead(target);
            if (t == typeof(PtCntUserDogInfo))
            {
                foreach (KeyValuePair<string, object> kv in req)
                {
                    if (!(kv.Value is int) || !kv.Key.EndsWith("dogid", StringComparison.OrdinalIgnoreCase))
                        continue;
                    foreach (Account a in new Account[] { target, acc })
                    {
                        int i = Find(a.Role.DogList, "UserDogID", kv.Value);
                        if (i >= 0)
                            return a.Role.DogList[i];
                    }
                }
                return target.Role.DogList.Count > 0 ? target.Role.DogList[0] : Wire.Default(t, name);
            }
            if (t == typeof(PtCntUserDogList))
                return target.Role.DogList;
            if (t == typeof(PtCntUserGoodsList) && name == "goodslist")
                return target.Role.GoodsBag;
            if (t == typeof(PtCntUserGatherList))
                return target.Role.GatherList;
            if (t == typeof(PtCntUserAddBuffList))
                return target.Role.AddBuffList;
            if (t.IsValueType && !t.IsPrimitive && !t.IsEnum)
                return Wire.Fill(t, req, target.Role);
            return Wire.Default(t, name);
        }
    }
}
