// Stand-in for the game's servers: the malls, prices and awards read from the game's data files, and
// the goods used from the bag, kept as Keep keeps the others.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using protocol;

namespace GameServer
{
    public partial class World
    {
        // As Keep: true when the request is fully answered here.
        private bool KeepMoney(Connection c, Account acc, string name, Dictionary<string, object> req)
        {
            int i;
            switch (name)
            {
                case "C2LS_OpenDogMall":
                    req["list"] = Mall(typeof(PtCntDogMallList), typeof(PtCntDogMallInfo), "PtDogInfo");
                    break;
                case "C2LS_OpenPatternMall":
                    req["list"] = Mall(typeof(PtCntPatternMallList), typeof(PtCntPatternMallInfo), "PtPatternInfo");
                    break;
                case "C2LS_OpenGoodsMall":
                    req["list"] = Mall(typeof(PtCntGoodsMallList), typeof(PtCntGoodsMallInfo), "PtGoodsMallInfo");
                    break;
                case "C2LS_BuyDogBones":
                    i = Find(acc.Role.DogList, "UserDogID", req["userdogid"]);
                    int boneCash = BonesCash((short)req["num"]);
                    if (!PayGoldAndCash(acc, 0, boneCash))
                    {
                        Fail(c, acc, "LS2C_BuyDogBonesFail", "Not enough diamonds", req);
                        return true;
                    }
                    PtCntUserDogInfo boned = (PtCntUserDogInfo)acc.Role.DogList[i];
                    boned.Bones = (short)Math.Min(boned.Bones + (short)req["num"], boned.C_MaxBones);
                    acc.Role.DogList[i] = boned;
                    Push(acc, "LS2C_UpdateUserDog2C", boned);
                    req["bones"] = boned.Bones;
                    req["consumedcash"] = boneCash;
                    break;
                case "C2LS_UseDogBuffGoods":
                case "C2LS_UseRoleBuffGoods":
                case "C2LS_UseRoleUpgradeGoods":
                case "C2LS_ActiveMember":
                case "C2LS_UseARCard":
                    // Goods used from the bag; the client counts what they do. A role buff lasts, and a
                    // member card adds to the membership, the goods' Data06 seconds (the care goods'
                    // time field); the buff's type (EnumAddBuffType) is its Data01: the stand-in's own
                    // fields, as no client code reads them.
                    if (!Consume(acc, req["uniqueid"]))
                    {
                        Fail(c, acc, FailReply(name), "The goods are not there", req);
                        return true;
                    }
                    XmlElement used = Config("PtGoodsInfo", "GoodsID", (int)req["goodsid"]);
                    if (name == "C2LS_ActiveMember")
                    {
                        DateTime member = DateTime.Parse(acc.Role.MemberExpireTime);
                        acc.Role.MemberExpireTime = (member > DateTime.Now ? member : DateTime.Now).AddSeconds(Number(used, "Data06")).ToString(Wire.TimeFormat);
                    }
                    else if (name == "C2LS_UseRoleBuffGoods")
                    {
                        PtCntUserAddBuffInfo buff = new PtCntUserAddBuffInfo();
                        buff.AddBuffType = Number(used, "Data01");
                        buff.ExpireTime = DateTime.Now.AddSeconds(Number(used, "Data06")).ToString(Wire.TimeFormat);
                        acc.Role.AddBuffList.Add(req["buff"] = buff);
                    }
                    // A role upgrade goods gives the role the value of its Data03 (the care goods' form,
                    // "prop=percent=value") as exp: the stand-in's own reading, as no client code reads it.
                    EnumDogProp roleProp;
                    int roleExp;
                    if (name == "C2LS_UseRoleUpgradeGoods" && Effect(used, out roleProp, out roleExp))
                        AddRoleExp(acc, roleExp);
                    req["level"] = acc.Role.Level;
                    req["exp"] = acc.Role.Exp;
                    req["memberExpireTime"] = acc.Role.MemberExpireTime;
                    break;
                case "C2LS_OpenChest":
                    // A chest holds the goods of its Data01, "goodsid=number,..." (as a furniture's
                    // Data06 lists "id=power,..."); they go from the chest into the bag.
                    if (!Consume(acc, req["uniqueid"]))
                    {
                        Fail(c, acc, "LS2C_OpenChestFail", "The chest is not there", req);
                        return true;
                    }
                    PtCntUserGoodsList opened = new PtCntUserGoodsList();
                    XmlElement chest = Config("PtGoodsInfo", "GoodsID", (int)req["goodsid"]);
                    foreach (string held in (chest == null ? string.Empty : chest.GetAttribute("Data01")).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        opened.Add(Give(acc, int.Parse(held.Split('=')[0]), int.Parse(held.Split('=')[1])));
                    req["recvedgoods"] = opened;
                    break;
                case "C2LS_FurnitureDrop":
                case "C2LS_StealFurnitureDrop":
                    if (name == "C2LS_StealFurnitureDrop" && Other((int)req["targetuserid"]) == null)
                    {
                        Fail(c, acc, FailReply(name), "The account does not exist", req);
                        return true;
                    }
                    // The gold of the piece's drop ("T<seconds>,G<gold>," in Data07), picked up
                    // later as the client counts it.
                    XmlElement piece = Config("PtGoodsInfo", "GoodsID", (int)req["goodsid"]);
                    string drop = piece == null ? string.Empty : piece.GetAttribute("Data07");
                    int g = drop.IndexOf('G');
                    req["awardgold"] = g < 0 ? 0 : int.Parse(drop.Substring(g + 1, drop.IndexOf(',', g) - g - 1));
                    // The role's own piece drops again T seconds later; a drop the client asks to pay
                    // for (ignoreCoolTime 1, the speed-up) costs the speed-up goods 99007 it counts for
                    // the minutes left.
                    int r = name == "C2LS_FurnitureDrop" ? Find(acc.Role.RoomList, "RoomID", req["roomid"]) : -1;
                    PtCntUserRoomInfo dropRoom = r < 0 ? default(PtCntUserRoomInfo) : (PtCntUserRoomInfo)acc.Role.RoomList[r];
                    i = r < 0 ? -1 : Find(dropRoom.RoomSet, "UniqueID", req["uniqueid"]);
                    if (i < 0)
                        break;
                    PtCntUserRoomSetInfo dropping = (PtCntUserRoomSetInfo)dropRoom.RoomSet[i];
                    if (!TakeGoods(acc, 99007, (byte)req["ignorecooltime"] == 0 ? 0 : DataAnalysis.DataAnalysisFurniSpeedUp((DateTime.Parse(dropping.C_NextFurnitureDropTime) - DateTime.Now).TotalMinutes), false))
                    {
                        Fail(c, acc, "LS2C_FurnitureDropFail", "Not enough speed-up goods", req);
                        return true;
                    }
                    dropping.C_NextFurnitureDropTime = DateTime.Now.AddSeconds(drop.StartsWith("T") ? int.Parse(drop.Substring(1, drop.IndexOf(',') - 1)) : 0).ToString(Wire.TimeFormat);
                    dropRoom.RoomSet[i] = dropping;
                    Push(acc, "LS2C_UpdateUserRoom2C", dropRoom);
                    break;
            }
            return false;
        }

        // The Fail reply that the client takes for a request, or null.
        private static string FailReply(string name)
        {
            string stem = name.Substring(name.IndexOf('_') + 1);
            foreach (string reply in Wire.ReplyNames)
                if (reply.EndsWith("2C_" + stem + "Fail") && Wire.HasReply(reply))
                    return reply;
            return null;
        }

        // Whether the goods (by unique id) are in the role's bag; if not, the request gets its Fail reply.
        private bool Owned(Connection c, Account acc, string name, Dictionary<string, object> req, object uniqueId)
        {
            if (Find(acc.Role.GoodsBag, "UniqueID", uniqueId) >= 0)
                return true;
            Fail(c, acc, FailReply(name), "The goods are not there", req);
            return false;
        }

        // A request naming a dog (other than 0, none) that neither the role nor the role it is about
        // has gets its Fail reply.
        private bool UnknownDog(Connection c, Account acc, string name, Dictionary<string, object> req)
        {
            foreach (string key in new string[] { "userdogid", "myuserdogid", "followuserdogid", "srcUserDogID" })
            {
                object id;
                if (!req.TryGetValue(key, out id) || (int)id == 0 || Find(acc.Role.DogList, "UserDogID", id) >= 0
                    || Find(Target(acc, req).Role.DogList, "UserDogID", id) >= 0 || FailReply(name) == null)
                    continue;
                Fail(c, acc, FailReply(name), "The dog does not exist", req);
                return true;
            }
            return false;
        }

        // The diamonds that stand for bones: one for ten, as the client offers them (Energy_NOT_Encough_INFO).
        private static int BonesCash(int bones)
        {
            return (bones + 9) / 10;
        }

        // A number of a data entry; empty or missing is 0.
        private static int Number(XmlElement e, string attribute)
        {
            int n;
            return e != null && int.TryParse(e.GetAttribute(attribute), out n) ? n : 0;
        }

        // What one of the dogs, goods or patterns costs, as the client reckons it before it asks
        // (MyExceptionManager.CheckRoleAccount, CheckPatternAcc): the mall's price, else the
        // data's; gold at the members' discount for goods.
        private static void Price(Account acc, string file, string idName, int id, out int gold, out int cash)
        {
            XmlElement sold = file == "PtGoodsInfo" ? Config("PtGoodsMallInfo", "GoodsID", id) : null;
            XmlElement e = Config(file, idName, id);
            gold = sold != null ? Number(sold, "CurrGoldPrice") : Number(e, "GoldPrice");
            cash = sold != null ? Number(sold, "CurrCashPrice") : Number(e, "CashPrice");
            if (file == "PtGoodsInfo" && DateTime.Parse(acc.Role.MemberExpireTime) > DateTime.Now)
                gold = (int)(gold * DogsGameDefines.MEMBERSHIP_LEVEL_DISCOUNT);
        }

        // A mall: each entry of the data file, its fields by name (a current price Curr<X> from
        // the price <X> where the file has no Curr<X>).
        private static System.Collections.IList Mall(Type listType, Type infoType, string file)
        {
            System.Collections.IList list = (System.Collections.IList)Activator.CreateInstance(listType);
            foreach (XmlElement e in Entries(file))
            {
                object entry = Wire.Default(infoType, null);
                foreach (FieldInfo f in infoType.GetFields())
                {
                    string a = e.HasAttribute(f.Name) ? f.Name : f.Name.StartsWith("Curr") ? f.Name.Substring(4) : f.Name;
                    if (e.HasAttribute(a))
                        f.SetValue(entry, f.FieldType == typeof(string) ? e.GetAttribute(a) : Convert.ChangeType(Number(e, a), f.FieldType));
                }
                list.Add(entry);
            }
            return list;
        }
    }
}
