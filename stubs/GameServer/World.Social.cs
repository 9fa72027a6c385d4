// Stand-in for the game's servers: the social, family and world requests (tasks, praise, visitors, logs, ranks, invites, street, discover, contest, pregnancy and nursery), kept as Keep keeps the others.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Xml;
using protocol;

namespace GameServer
{
    public partial class World
    {
        // How long a pregnancy lasts (Program's --pregnancy-seconds, GAME_PREGNANCY_SECONDS).
        public TimeSpan Pregnancy = TimeSpan.FromDays(1);
        // The longest life of a goods (Program's --goods-life-seconds, GAME_GOODS_LIFE_SECONDS;
        // unset: the life its data gives).
        public TimeSpan GoodsLife = TimeSpan.MaxValue;
        // The days a baby dog is held for its owner after its birth (the stand-in's own figure:
        // the client's code and data give none).
        private const byte HoldDays = 7;

        // The last time each visitor praised each house, by "visitor>owner".
        private readonly Dictionary<string, string> m_praised = new Dictionary<string, string>();
        // The accounts that have redeemed an invite code.
        private readonly List<int> m_invited = new List<int>();
        // Each account's street events, by house number, and the houses whose event was taken, by "account>house".
        private readonly Dictionary<int, Dictionary<int, PtCntStreetEventInfo>> m_streetEvents = new Dictionary<int, Dictionary<int, PtCntStreetEventInfo>>();
        private readonly HashSet<string> m_streetEventTaken = new HashSet<string>();
        // How often each address was explored, and each account's free tries with the hour they were counted.
        private readonly Dictionary<int, int> m_explored = new Dictionary<int, int>();
        private readonly Dictionary<int, int> m_exploreTries = new Dictionary<int, int>();
        private readonly Dictionary<int, DateTime> m_exploreCounted = new Dictionary<int, DateTime>();
        // The times each account won a street fight.
        private readonly Dictionary<int, List<DateTime>> m_streetWins = new Dictionary<int, List<DateTime>>();
        // The baby dogs born and not yet taken in, and the births waiting for their time.
        private readonly List<PtUserBabyDogInfo> m_babies = new List<PtUserBabyDogInfo>();
        private readonly List<Timer> m_births = new List<Timer>();
        // The goods' lives running out.
        private readonly List<Timer> m_lives = new List<Timer>();
        // The kind of task condition (of those the data's tasks use, PtTaskCondInfo) each request does.
        private static readonly Dictionary<string, EnumTaskCondType> s_taskConds = new Dictionary<string, EnumTaskCondType>
        {
            { "C2LS_VisitFriend", EnumTaskCondType.ETCT_VisitFriend },
            { "C2LS_CaressUpgradeDogProp", EnumTaskCondType.ETCT_DogPropReach },
            { "C2LS_UseDogRestoreGoods", EnumTaskCondType.ETCT_UseGoods },
            { "C2LS_UseDogCareGoods", EnumTaskCondType.ETCT_UseGoods },
            { "C2LS_DogMotionLevelUp", EnumTaskCondType.ETCT_MotionLevel },
            { "C2LS_CallDog", EnumTaskCondType.ETCT_CallDog },
            { "C2LS_WalkDog", EnumTaskCondType.ETCT_WalkDog },
            { "C2LS_DogWearUp", EnumTaskCondType.ETCT_WearDog },
            { "C2LS_TriggerStreetEvent", EnumTaskCondType.ETCT_TriggerStreetEvent },
            { "C2LS_CollectSmallAnimalInPark", EnumTaskCondType.ETCT_CollectSmallAnimalNum },
            { "C2LS_FurnitureDrop", EnumTaskCondType.ETCT_GetGoldFromSelfFurniture },
        };

        // The server stops: the births waiting for their time and the goods' lives are called off.
        public void Stop()
        {
            lock (m_lock)
            {
                foreach (Timer birth in m_births)
                    birth.Dispose();
                foreach (Timer life in m_lives)
                    life.Dispose();
            }
        }

        // As Keep: true when the request is fully answered here.
        private bool KeepSocial(Connection c, Account acc, string name, Dictionary<string, object> req)
        {
            int i;
            Account other;
            switch (name)
            {
                case "C2LS_DirectFinishTask":
                    // Finished at once for the task's diamonds (FinishableCash).
                    i = Find(acc.Tasks, "TaskID", req["taskid"]);
                    if (i < 0 || !PayGoldAndCash(acc, 0, Number(Config("PtTaskInfo", "TaskID", (int)req["taskid"]), "FinishableCash")))
                    {
                        Fail(c, acc, "LS2C_DirectFinishTaskFail", "The role has no such task, or too few diamonds", req);
                        return true;
                    }
                    FinishTask(acc, i);
                    break;
                case "C2LS_TakeTaskAward":
                    i = Find(acc.Tasks, "TaskID", req["taskid"]);
                    if (i < 0 || ((PtCntUserTaskInfo)acc.Tasks[i]).State != 1)
                    {
                        Fail(c, acc, "LS2C_TakeTaskAwardFail", "The role has no such finished task", req);
                        return true;
                    }
                    acc.Tasks.RemoveAt(i);
                    foreach (XmlElement award in Configs("PtTaskAwardInfo", "TaskID", (int)req["taskid"]))
                    {
                        // Below 10 the award is the role's own (UIHouse.GetTaskAwardGoods); above, goods.
                        int goodsId = Number(award, "GoodsID"), num = Number(award, "Num");
                        if (goodsId == (int)DogsGameDefines.ROLE_PROPERTY_ID.DIAMOND || goodsId == (int)DogsGameDefines.ROLE_PROPERTY_ID.GOLD)
                            PayGoldAndCash(acc, goodsId == (int)DogsGameDefines.ROLE_PROPERTY_ID.GOLD ? -num : 0, goodsId == (int)DogsGameDefines.ROLE_PROPERTY_ID.DIAMOND ? -num : 0);
                        else if (goodsId == (int)DogsGameDefines.ROLE_PROPERTY_ID.EXP)
                        {
                            AddRoleExp(acc, num);
                            Push(acc, "LS2C_UpdateUserRole2C", RoleHead(acc));
                        }
                        else if (goodsId >= 10)
                            Give(acc, goodsId, num);
                    }
                    HandOutTasks(acc, (int)req["taskid"]);
                    break;
                case "C2LS_PraiseHouse":
                    other = Other((int)req["targetuserid"]);
                    if (other == null)
                    {
                        Fail(c, acc, "LS2C_PraiseHouseFail", "The account does not exist", req);
                        return true;
                    }
                    other.Role.HousePraisedTimes++;
                    m_praised[acc.UserID + ">" + other.UserID] = Wire.Now();
                    AddGameLog(other, EnumGameLogType.EGLT_Event, EnumGameLogContext.EGLC_PraiseHouse, acc);
                    break;
                case "C2LS_VisitFriend":
                    // The visitor sees when it last praised the house (long ago when never).
                    other = Other(acc.Role.VisitedUserID);
                    if (other != null)
                    {
                        PtCntUserRoleInfo visited = RoleHead(other);
                        if (!m_praised.TryGetValue(acc.UserID + ">" + other.UserID, out visited.C_LastHousePraisedByMeTime))
                            visited.C_LastHousePraisedByMeTime = Wire.NoTime;
                        req["userrole"] = visited;
                    }
                    break;
                case "C2LS_GetVisitListInHouse":
                    PtVisitUserList visitors = new PtVisitUserList();
                    foreach (Account a in m_byId.Values)
                    {
                        if (a.Link == null || !a.HasRole || a.Role.ActState != EnumRoleActState.ERAS_Visit || a.Role.VisitedUserID != (int)req["houseOwnerUserID"])
                            continue;
                        PtVisitUserInfo visitor = (PtVisitUserInfo)Wire.Fill(typeof(PtVisitUserInfo), a.Role);
                        i = Find(a.Role.DogList, "UserDogID", a.Role.CurrUserDogID);
                        if (i >= 0)
                        {
                            PtCntUserDogInfo dog = (PtCntUserDogInfo)a.Role.DogList[i];
                            visitor.UserDogID = dog.UserDogID;
                            visitor.DogItemID = dog.DogItemID;
                            visitor.C_DogNickName = dog.NickName;
                            visitor.C_DogGender = dog.Gender;
                        }
                        visitors.Add(visitor);
                    }
                    req["visitUserList"] = visitors;
                    break;
                case "C2LS_RoomBonusGoods":
                    // A gift, used up on the visitor's dog: it leaves the giver's bag, the dog gains
                    // its effect, and the dog's owner is told.
                    other = Other((int)req["targetuserid"]);
                    if (other == null || !Consume(acc, req["roombonusgoodsuniqueid"]))
                    {
                        Fail(c, acc, "LS2C_RoomBonusGoodsFail", "The goods or the house are not there", req);
                        return true;
                    }
                    i = Find(other.Role.DogList, "UserDogID", req["targetuserdogid"]);
                    PtDogPropChangeList changes = new PtDogPropChangeList();
                    PtDogPropChangeInfo change = new PtDogPropChangeInfo();
                    if (i >= 0 && Effect(Config("PtGoodsInfo", "GoodsID", (int)req["roombonusgoodsid"]), out change.DogProp, out change.AddedVal))
                    {
                        changes.Add(change);
                        PtCntUserDogInfo fed = AddToDog((PtCntUserDogInfo)other.Role.DogList[i], change.DogProp.ToString().Substring(4), change.AddedVal);
                        other.Role.DogList[i] = fed;
                        Push(other, "LS2C_UpdateUserDog2C", fed);
                    }
                    req["dogpropchanglist"] = changes;
                    Push(other, "LS2C_RoomOwnerBonusGoods", acc.UserID, (int)req["roombonusgoodsid"], changes);
                    break;
                case "C2LS_CaressUpgradeDogProp":
                    other = Target(acc, req);
                    if (other != acc)
                        AddGameLog(other, EnumGameLogType.EGLT_Event, EnumGameLogContext.EGLC_CaressDog, acc, null,
                            acc.Role.RoleName + "|" + req["moodadd"] + "|" + req["addmaturity"] + "|" + req["addexp"]);
                    break;
                case "C2LS_BuyGoods":
                case "C2LS_BuyDog":
                case "C2LS_RenewGoods":
                    // What the request's own case charged.
                    AddGameLog(acc, EnumGameLogType.EGLT_Expense, name == "C2LS_BuyDog" ? EnumGameLogContext.EGLC_BuyDog : name == "C2LS_BuyGoods" ? EnumGameLogContext.EGLC_BuyGoods : EnumGameLogContext.EGLC_RepaireGoods,
                        acc, null, (name == "C2LS_BuyDog" ? req["dogitemid"] : req["goodsid"]) + "|" + req["charged"]);
                    break;
                case "C2RS_CommentUserBroad":
                    i = Find(m_broads, "BroadID", req["broadid"]);
                    other = i < 0 ? null : Other(((PtCntUserBroadInfo)m_broads[i]).SendUserID);
                    if (other != null && other != acc)
                        AddGameLog(other, EnumGameLogType.EGLT_CommentMe, EnumGameLogContext.EGLC_SendCommentMe, acc, (string)req["commentContext"], acc.Role.RoleName);
                    break;
                case "C2LS_RefreshStreetEvent":
                    req["streeteventlist"] = StreetEvents(acc, (int)req["startHouseNo"], (int)req["endHouseNo"]);
                    break;
                case "C2LS_TriggerStreetEvent":
                    Dictionary<int, PtCntStreetEventInfo> events;
                    if (!m_streetEvents.TryGetValue(acc.UserID, out events) || !events.ContainsKey((int)req["houseno"]) || events[(int)req["houseno"]].EventID != (int)req["eventid"])
                    {
                        Fail(c, acc, "LS2C_TriggerStreetEventFail", "The house has no such event", req);
                        return true;
                    }
                    // The event's ConsumeBones are taken from the dog, or, when the client pays in diamonds
                    // (canUseCash 1, the dog being short), their price in diamonds (BonesCash).
                    i = Find(acc.Role.DogList, "UserDogID", req["userdogid"]);
                    short eventBones = events[(int)req["houseno"]].ConsumeBones;
                    if ((byte)req["canUseCash"] == 1)
                    {
                        req["consumedCash"] = BonesCash(eventBones);
                        if (!PayGoldAndCash(acc, 0, (int)req["consumedCash"]))
                        {
                            Fail(c, acc, "LS2C_TriggerStreetEventFail", "Not enough diamonds", req);
                            return true;
                        }
                        eventBones = 0;
                    }
                    if (i < 0 || ((PtCntUserDogInfo)acc.Role.DogList[i]).Bones < eventBones)
                    {
                        Fail(c, acc, "LS2C_TriggerStreetEventFail", "Not enough bones", req);
                        return true;
                    }
                    PtCntUserDogInfo walked = AddToDog((PtCntUserDogInfo)acc.Role.DogList[i], "Bones", -eventBones);
                    acc.Role.DogList[i] = walked;
                    Push(acc, "LS2C_UpdateUserDog2C", walked);
                    req["consumedbones"] = (int)eventBones;
                    events.Remove((int)req["houseno"]);
                    m_streetEventTaken.Add(acc.UserID + ">" + req["houseno"]);
                    break;
                case "C2MS_GetLbsAddrExploredNumList":
                    PtIntKeyValueList explored = new PtIntKeyValueList();
                    foreach (XmlElement e in Entries("PtLbsAddrInfo"))
                    {
                        PtIntKeyValueInfo addr = new PtIntKeyValueInfo();
                        addr.Key = int.Parse(e.GetAttribute("LbsAddrID"));
                        m_explored.TryGetValue(addr.Key, out addr.Value);
                        explored.Add(addr);
                    }
                    req["lbsAddrExploredNumList"] = explored;
                    break;
                case "C2LS_GetLeftLbsAddrExploreTimes":
                    req["leftLbsAddrExploreTimes"] = (byte)ExploreTries(acc);
                    break;
                case "C2MS_LbsAddrExplore":
                    // A free try, or (asked) one of the client's diamond goods 99007.
                    bool free = ExploreTries(acc) > 0;
                    if (Config("PtLbsAddrInfo", "LbsAddrID", (int)req["lbsAddrID"]) == null || (!free && ((byte)req["canUseCash"] == 0 || !TakeGoods(acc, 99007, DogsGameDefines.Discorver_Need_Diamond_Num, false))))
                    {
                        Fail(c, acc, "MS2C_LbsAddrExploreFail", "No explore try left", req);
                        return true;
                    }
                    if (free)
                        m_exploreTries[acc.UserID]--;
                    int times;
                    m_explored.TryGetValue((int)req["lbsAddrID"], out times);
                    m_explored[(int)req["lbsAddrID"]] = ++times;
                    req["consumedLbsAddrExploreTimes"] = (byte)(free ? 1 : 0);
                    req["leftLbsAddrExploreTimes"] = (byte)m_exploreTries[acc.UserID];
                    req["exploredNum"] = times;
                    break;
                case "C2RS_GetStreetFightRank":
                case "C2RS_GetMyStreetFightRankNo":
                case "C2RS_GetGameRank":
                case "C2RS_GetMyGameRankNo":
                    // The roles ranked by their street fights won or by their best score in the asked
                    // toy game, ten to a page.
                    IList ranked = name.Contains("StreetFight")
                        ? Ranks(new PtStreetFightRankList(), typeof(PtStreetFightRankInfo), req, delegate(Account a) { return StreetFightsWon(a, (byte)req["ranktype"]); })
                        : Ranks(new PtGameRankList(), typeof(PtGameRankInfo), req, delegate(Account a) { return BestScore(a, req["gameID"]); });
                    RankAnswer(acc, name, ranked, req);
                    break;
                case "C2MS_GetBabyDog":
                    i = Baby(acc.UserID, null);
                    req["hasbabydog"] = (byte)(i < 0 ? 0 : 1);
                    req["babydog"] = i < 0 ? Wire.Default(typeof(PtUserBabyDogInfo), null) : m_babies[i];
                    break;
                case "C2MS_TakeInBabyDog":
                case "C2MS_ExchangeBabyDog":
                    // The owner takes in its baby by id; anyone who has the code takes it by the code.
                    i = name == "C2MS_TakeInBabyDog" ? Baby(acc.UserID, (long)req["babyDogID"]) : Baby(0, req["exchangeCode"]);
                    if (i < 0)
                    {
                        Fail(c, acc, FailReply(name), "The baby dog does not exist", req);
                        return true;
                    }
                    PtUserBabyDogInfo baby = m_babies[i];
                    m_babies.RemoveAt(i);
                    PtCntUserDogInfo taken = NewDog(baby.DogItemID, baby.NickName, baby.Gender);
                    // The baby's generation is its mother's (the stand-in's own rule: the client's code and data give none).
                    taken.Generations = baby.Generations;
                    acc.Role.DogList.Add(taken);
                    req["userdog"] = taken;
                    break;
            }
            return false;
        }

        // The data file's entries of that id.
        private static List<XmlElement> Configs(string file, string idName, int id)
        {
            return Entries(file).FindAll(delegate(XmlElement e) { return e.GetAttribute(idName) == id.ToString(); });
        }

        // Gives the role the tasks that follow the task done (0: the first tasks) and that its
        // level allows, each told to the client.
        private void HandOutTasks(Account acc, int done)
        {
            foreach (XmlElement e in Entries("PtTaskInfo"))
            {
                if (Number(e, "PreTaskID") != done || Number(e, "NeedRoleLevel") > acc.Role.Level)
                    continue;
                PtCntUserTaskInfo task = (PtCntUserTaskInfo)Wire.Default(typeof(PtCntUserTaskInfo), null);
                task.TaskID = int.Parse(e.GetAttribute("TaskID"));
                acc.Tasks.Add(task);
                Push(acc, "LS2C_HasOneTaskAppear", task);
            }
        }

        // The task at i of the role's tasks is finished, told to the client.
        private void FinishTask(Account acc, int i)
        {
            PtCntUserTaskInfo task = (PtCntUserTaskInfo)acc.Tasks[i];
            task.State = 1;
            acc.Tasks[i] = task;
            Push(acc, "LS2C_HasOneTaskFinished", task);
        }

        // The role's open tasks whose condition the request did (with the goods of Param1 where
        // the request names goods) are finished.
        private void FinishTasks(Account acc, string name, Dictionary<string, object> req)
        {
            EnumTaskCondType done;
            object goods;
            if (!s_taskConds.TryGetValue(name, out done))
                return;
            for (int i = 0; i < acc.Tasks.Count; i++)
            {
                XmlElement cond = Config("PtTaskCondInfo", "TaskID", ((PtCntUserTaskInfo)acc.Tasks[i]).TaskID);
                if (((PtCntUserTaskInfo)acc.Tasks[i]).State == 0 && Number(cond, "CondType") == (int)done
                    && (!req.TryGetValue("goodsid", out goods) || cond.GetAttribute("Param1") == "" || goods.ToString() == cond.GetAttribute("Param1")))
                    FinishTask(acc, i);
            }
        }

        // The events of the street's houses in the range: a house whose event was not taken has
        // one of StreetEventConfig's events, drawn once.
        private PtCntStreetEventList StreetEvents(Account acc, int start, int end)
        {
            Dictionary<int, PtCntStreetEventInfo> events;
            if (!m_streetEvents.TryGetValue(acc.UserID, out events))
                m_streetEvents[acc.UserID] = events = new Dictionary<int, PtCntStreetEventInfo>();
            List<XmlElement> kinds = Entries("PtStreetEventInfo");
            PtCntStreetEventList list = new PtCntStreetEventList();
            for (int house = start; house <= end; house++)
            {
                if (!events.ContainsKey(house) && !m_streetEventTaken.Contains(acc.UserID + ">" + house))
                {
                    XmlElement kind = kinds[m_random.Next(kinds.Count)];
                    PtCntStreetEventInfo e = new PtCntStreetEventInfo();
                    e.HouseNo = house;
                    e.EventID = int.Parse(kind.GetAttribute("EventID"));
                    e.EventType = (EnumStreetEventType)int.Parse(kind.GetAttribute("EventType"));
                    e.ConsumeBones = (short)Number(kind, "ConsumeBones");
                    events[house] = e;
                }
                if (events.ContainsKey(house))
                    list.Add(events[house]);
            }
            return list;
        }

        // The role's free explore tries: one a new role (the stand-in's own figure: the client's
        // code and data give none), one more each hour (the client's note).
        private int ExploreTries(Account acc)
        {
            DateTime counted;
            if (!m_exploreCounted.TryGetValue(acc.UserID, out counted))
            {
                m_exploreTries[acc.UserID] = 1;
                m_exploreCounted[acc.UserID] = counted = DateTime.Now;
            }
            int hours = (int)(DateTime.Now - counted).TotalHours;
            m_exploreTries[acc.UserID] = Math.Min(byte.MaxValue, m_exploreTries[acc.UserID] + hours);
            m_exploreCounted[acc.UserID] = counted.AddHours(hours);
            return m_exploreTries[acc.UserID];
        }

        // A street fight is over: a won one counts one point, and each side has its record.
        private void KeepStreetFight(Account acc, Dictionary<string, object> req)
        {
            bool won = (byte)req["premierResult"] == 1;
            if (won)
            {
                List<DateTime> wins;
                if (!m_streetWins.TryGetValue(acc.UserID, out wins))
                    m_streetWins[acc.UserID] = wins = new List<DateTime>();
                wins.Add(DateTime.Now);
            }
            req["awardScore"] = won ? 1 : 0;
            AddGameLog(acc, EnumGameLogType.EGLT_SelfRec, won ? EnumGameLogContext.EGLC_WinLbsChallenged : EnumGameLogContext.EGLC_LoseLbsChallenged, acc, null, acc.Role.RoleName);
        }

        // The street fights the role won today (1), this week (2), this month (3) or ever (4).
        private int StreetFightsWon(Account acc, byte type)
        {
            DateTime since = type == 1 ? DateTime.Today : type == 2 ? DateTime.Today.AddDays(-(int)DateTime.Today.DayOfWeek)
                : type == 3 ? DateTime.Today.AddDays(1 - DateTime.Today.Day) : DateTime.MinValue;
            List<DateTime> wins;
            return m_streetWins.TryGetValue(acc.UserID, out wins) ? wins.FindAll(delegate(DateTime t) { return t >= since; }).Count : 0;
        }

        // Every role ranked into the list by its score, the most first, as rows of the list's type
        // (the rank type from the request, the rest from the role); RankIdx counts from 1, as the other ranks.
        private IList Ranks(IList ranked, Type rowType, Dictionary<string, object> req, Func<Account, int> score)
        {
            List<KeyValuePair<Account, int>> rows = new List<KeyValuePair<Account, int>>();
            foreach (Account a in m_byId.Values)
                if (a.HasRole)
                    rows.Add(new KeyValuePair<Account, int>(a, score(a)));
            rows.Sort(delegate(KeyValuePair<Account, int> x, KeyValuePair<Account, int> y) { return x.Value != y.Value ? y.Value.CompareTo(x.Value) : x.Key.UserID.CompareTo(y.Key.UserID); });
            foreach (KeyValuePair<Account, int> row in rows)
            {
                Dictionary<string, object> fields = new Dictionary<string, object>();
                fields["RankIdx"] = ranked.Count + 1;
                fields["UserID"] = row.Key.UserID;
                fields["Score"] = row.Value;
                ranked.Add(Wire.Fill(rowType, fields, req, row.Key.Role));
            }
            return ranked;
        }

        // The mother (dam, at i of the owner's dogs) carries until the birth, which the Pregnancy
        // setting's time away; both dogs count down to it.
        private void Conceive(Account owner, int i)
        {
            PtCntUserDogInfo dam = (PtCntUserDogInfo)owner.Role.DogList[i];
            string due = (DateTime.Now + Pregnancy).ToString(Wire.TimeFormat);
            Couple(owner, dam, delegate(Account a, PtCntUserDogInfo dog)
            {
                dog.LastParturitionTime = due;
                return dog;
            });
            int userId = owner.UserID, damId = dam.UserDogID;
            m_births.Add(new Timer(delegate { lock (m_lock) Birth(userId, damId); }, null, Pregnancy, Timeout.InfiniteTimeSpan));
        }

        // The mother gives birth: her owner's baby dog is held for HoldDays, both dogs are a
        // couple again (2, no longer expecting), and both owners are told.
        private void Birth(int userId, int damId)
        {
            Account owner = Other(userId);
            int i = owner == null ? -1 : Find(owner.Role.DogList, "UserDogID", damId);
            if (i < 0)
                return;
            PtCntUserDogInfo dam = (PtCntUserDogInfo)owner.Role.DogList[i];
            Account mateOwner = Other(dam.MateUserID);
            int m = mateOwner == null ? -1 : Find(mateOwner.Role.DogList, "UserDogID", dam.MateUserDogID);
            PtCntUserDogInfo sire = m < 0 ? (PtCntUserDogInfo)Wire.Default(typeof(PtCntUserDogInfo), null) : (PtCntUserDogInfo)mateOwner.Role.DogList[m];
            PtUserBabyDogInfo baby = (PtUserBabyDogInfo)Wire.Fill(typeof(PtUserBabyDogInfo), dam);
            baby.BabyDogID = m_nextLongId++;
            baby.UserID = owner.UserID;
            baby.MateRoleName = mateOwner == null ? string.Empty : mateOwner.Role.RoleName;
            baby.MateDogNickName = sire.NickName;
            baby.MateDogGender = sire.Gender;
            baby.NickName = string.Empty;
            baby.Gender = (byte)m_random.Next(1, 3);
            baby.BirthTime = Wire.Now();
            baby.HoldDays = HoldDays;
            baby.ExchangeCode = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            m_babies.Add(baby);
            Couple(owner, dam, delegate(Account a, PtCntUserDogInfo dog)
            {
                // Expecting (3), married again (2: UIHouse.FriendDogInteract.cs's breed button); a dog divorced
                // while expecting stays single.
                if (dog.MarryState == 3)
                    dog.MarryState = 2;
                dog.LastParturitionTime = baby.BirthTime;
                dog.ParturitionTimes++;
                Push(a, "LS2C_UpdateUserDog2C", dog);
                Push(a, "LS2C_NotifyDogChildBirth", dog.UserDogID, (byte)(a == owner ? 1 : 0));
                AddGameLog(a, EnumGameLogType.EGLT_RelationShip, a == owner ? EnumGameLogContext.EGLC_BirthChild : EnumGameLogContext.EGLC_MateBirthChild, a == owner ? (mateOwner ?? owner) : owner, null,
                    a == owner ? dog.NickName : owner.Role.RoleName + "|" + dam.NickName);
                return dog;
            });
        }

        // Both dogs of the couple (the mother dam of owner, and her mate) are changed as the
        // change gives them back, each with its owner.
        private void Couple(Account owner, PtCntUserDogInfo dam, Func<Account, PtCntUserDogInfo, PtCntUserDogInfo> change)
        {
            foreach (Account a in new Account[] { owner, Other(dam.MateUserID) })
            {
                int d = a == null ? -1 : Find(a.Role.DogList, "UserDogID", a == owner ? dam.UserDogID : dam.MateUserDogID);
                if (d >= 0)
                    a.Role.DogList[d] = change(a, (PtCntUserDogInfo)a.Role.DogList[d]);
            }
        }

        // The held baby dog (index in m_babies) of the owner (userId 0: any) with that id or
        // exchange code (null: the first); babies past BirthTime + HoldDays are gone.
        private int Baby(int userId, object idOrCode)
        {
            for (int gone = m_babies.Count - 1; gone >= 0; gone--)
                if (DateTime.Parse(m_babies[gone].BirthTime).AddDays(m_babies[gone].HoldDays) < DateTime.Now)
                    m_babies.RemoveAt(gone);
            for (int i = 0; i < m_babies.Count; i++)
            {
                PtUserBabyDogInfo b = m_babies[i];
                if ((userId == 0 || b.UserID == userId) && (idOrCode == null || object.Equals(idOrCode, b.BabyDogID) || object.Equals(idOrCode, b.ExchangeCode)))
                    return i;
            }
            return -1;
        }
    }
}
