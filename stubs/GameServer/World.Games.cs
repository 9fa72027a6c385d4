// Stand-in for the game's servers: the park catch and the backyard toy games, kept as Keep keeps the others.
using System;
using System.Collections.Generic;
using System.Xml;
using protocol;

namespace GameServer
{
    public partial class World
    {
        // The role's best score in each toy game, by "userid:gameid" (the client asks it for dog 0).
        private readonly Dictionary<string, int> m_bestScores = new Dictionary<string, int>();

        // As Keep: true when the request is fully answered here.
        private bool KeepGames(Connection c, Account acc, string name, Dictionary<string, object> req)
        {
            switch (name)
            {
                case "C2LS_CollectSmallAnimalInPark":
                    if (!TakeGoods(acc, (int)req["captureToolID"], 1, true))
                    {
                        Fail(c, acc, "LS2C_CollectSmallAnimalInParkFail", "The capture tool is not there", req);
                        return true;
                    }
                    // The reply comes before the tool is taken: the client shows the tools it
                    // holds less the one used (ParkRayCast.UpdateToolNum).
                    req["gatherItemID"] = Catch(acc);
                    Reply(c, acc, name, req);
                    TakeGoods(acc, (int)req["captureToolID"], 1, false);
                    return true;
                case "C2LS_GetGameScore":
                    req["score"] = BestScore(acc, req["gameid"]);
                    break;
                case "C2LS_PlayJumpRopeGame":
                case "C2LS_PlayThrowCookieGame":
                case "C2LS_PlayHeadBallGame":
                case "C2LS_PlayGuessCookieGame":
                case "C2LS_PlayPushBallGame":
                    if (!PlayToy(acc, req))
                    {
                        Fail(c, acc, FailReply(name), "The dog or its bones are not there", req);
                        return true;
                    }
                    break;
            }
            return false;
        }

        // The role's best score in the toy game (0 before its first round).
        private int BestScore(Account acc, object gameId)
        {
            int best;
            m_bestScores.TryGetValue(acc.UserID + ":" + gameId, out best);
            return best;
        }

        // The park catch: one draw over the gather items' ParkGatherAppearRate (percent, in file
        // order); past them nothing (0) is caught. The caught one is counted in the gather list.
        private int Catch(Account acc)
        {
            int roll = m_random.Next(100);
            foreach (XmlElement e in Entries("PtGatherItemInfo"))
            {
                if ((roll -= int.Parse(e.GetAttribute("ParkGatherAppearRate"))) >= 0)
                    continue;
                int id = int.Parse(e.GetAttribute("GatherItemID"));
                int i = Find(acc.Role.GatherList, "GatherItemID", id);
                PtCntUserGatherInfo gather = i >= 0 ? (PtCntUserGatherInfo)acc.Role.GatherList[i] : (PtCntUserGatherInfo)Wire.Default(typeof(PtCntUserGatherInfo), null);
                gather.GatherItemID = id;
                gather.GatherNum++;
                gather.LastGatherTime = Wire.Now();
                if (i >= 0)
                    acc.Role.GatherList[i] = gather;
                else
                    acc.Role.GatherList.Add(gather);
                Push(acc, "LS2C_UpdateUserGather2C", gather);
                return id;
            }
            return 0;
        }

        // A toy game's round: the dog pays the toy's bones (Data03) and the score is kept as the
        // role's best in the toy's game (Data02) when it beats it. The goods data holds no award.
        private bool PlayToy(Account acc, Dictionary<string, object> req)
        {
            int d = Find(acc.Role.DogList, "UserDogID", req["userdogid"]);
            XmlElement toy = Config("PtGoodsInfo", "GoodsID", (int)req["toygoodsid"]);
            int bones;
            if (d < 0 || toy == null || !int.TryParse(toy.GetAttribute("Data03"), out bones) || ((PtCntUserDogInfo)acc.Role.DogList[d]).Bones < bones)
                return false;
            PtCntUserDogInfo dog = AddToDog((PtCntUserDogInfo)acc.Role.DogList[d], "Bones", -bones);
            acc.Role.DogList[d] = dog;
            Push(acc, "LS2C_UpdateUserDog2C", dog);
            string key = acc.UserID + ":" + toy.GetAttribute("Data02");
            int best, score = (int)req["newscore"];
            bool beaten = !m_bestScores.TryGetValue(key, out best) || score > best;
            if (beaten)
                m_bestScores[key] = best = score;
            req["updateScore"] = (byte)(beaten ? 1 : 0);
            req["currScore"] = best;
            req["consumedbones"] = bones;
            return true;
        }
    }
}
