using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;
using Xunit;
using static Game.Tests.GameSession;

namespace Game.Tests
{
    // Jobs J27, J29, J36, J39, J43 and J44 (with J45's exchange by code), each through the game's own requests, the server
    // stand-in's replies and the game's handlers, below the screens.
    public class JobsRestTests
    {
        private static int Held(int goodsId)
        {
            int num = 0;
            foreach (PtCntUserGoodsInfo g in GameData.instance.RoleInfo.GoodsBag)
                if (g.GoodsID == goodsId)
                    num += g.Num;
            return num;
        }

        [Fact]
        public void J27_ExchangingACollectionSetTakesTheCollectedGoodsAndPaysTheShortfallInDiamonds()
        {
            GameServer.Server server = GameSession.StartWithRole("j27@example.com");
            // UIHouse.ExchangeTOServer on the dog house's row with none of the set: each of the four
            // goods short at its CashPrice (UIHouse.ExchangeAndDiscover.cs), which a role without diamonds cannot pay.
            Func<int, int> shortfall = missing => missing * GoodsManager.instance.AllType_GetDictInfo(51004).CashPrice;
            Net.GoodsExchange(31002, GoodsExchangeConfig.ExchangeGoodsList[31002].ExchangeWay, shortfall(4));
            GameSession.StepUntil(() => ScreenNote() != null);
            Assert.Equal("Not enough goods or diamonds for the exchange", ScreenNote());

            // With diamonds (the test's own purchase, as in J26), three goods of the set (caught small
            // animals in the game), and the fourth paid in diamonds.
            server.World.AcceptNextPurchaseForTest("paid");
            Net.BuyCashOnApple("diamond_60", "paid");
            GameSession.StepUntil(() => GameData.instance.AccountInfo.Cash == 60);
            for (int id = 51001; id <= 51003; id++)
                Net.ShopBuyGoods(0, id, 1, EnumMoneyType.EMT_Unknown);
            GameSession.StepUntil(() => Held(51003) == 1);
            int cash = GameData.instance.AccountInfo.Cash;
            Net.GoodsExchange(31002, GoodsExchangeConfig.ExchangeGoodsList[31002].ExchangeWay, shortfall(1));
            GameSession.StepUntil(() => Held(31002) == 1 && Held(51003) == 0 && GameData.instance.AccountInfo.Cash != cash);

            Assert.Equal(1, Held(31002));
            for (int id = 51001; id <= 51004; id++)
                Assert.Equal(0, Held(id));
            Assert.Equal(cash - shortfall(1), GameData.instance.AccountInfo.Cash);
            GameSession.Stop(server);
        }

        [Fact]
        public void J29_AThrownFrisbeeSendsTheDogRunningAfterIt()
        {
            GameServer.Server server = StartInHouse("j29@example.com");
            // The toy as the level holds it (a thrown body with its spinning model) and the dog's start point.
            GameObject toy = new GameObject("Frisbee");
            toy.tag = "Frisbee";
            toy.AddComponent<Rigidbody>();
            toy.AddComponent<BoxCollider>();
            new GameObject("model").transform.parent = toy.transform;
            toy.AddComponent<MiniGameToy>();
            toy.transform.position = new Vector3(0f, 0f, 12f);
            AllPetManager dog = newGameMain.instance.selectDogManager;
            new GameObject("DogInitObj").transform.position = dog.transform.parent.position;
            // UIHouse.PlayFrisbee.
            dog.SetMiniGameType("Frisbee");
            dog.ChangePetState(AllPetManager._PET_STATE.PET_MINI_DISCGAME);
            GameSession.StepUntil(() => dog.CurrentSMState == "discgame");
            // The dog's game starts and it is at its start point, waiting for the throw.
            EngineLoop.Run(3, 0.02f);
            Assert.False(dog.animation.IsPlaying("golden_move_run"));
            // The toy's throw tells the dog it flies.
            newGameMain.instance.selectPetModel.SendMessage("toyStartFlying", 0.5f);
            GameSession.StepUntil(() => dog.animation.IsPlaying("golden_move_run"));

            Assert.Equal(AllPetManager._PET_STATE.PET_MINI_DISCGAME, dog.curState);
            Assert.True(dog.animation.IsPlaying("golden_move_run"));
            // The toy flies at jumping height: the dog jumps, the toy drops below its mouth out of
            // reach, and the dog lands and runs after it again, to take it on the ground.
            toy.transform.position = new Vector3(0f, 1.5f, 12f);
            GameSession.StepUntil(() => dog.animation.IsPlaying("golden_play_discjumptake01"));
            toy.transform.position = new Vector3(0f, -1f, 12f);
            GameSession.StepUntil(() => dog.animation.IsPlaying("golden_play_discruntake") || dog.animation.IsPlaying("golden_play_discbite"));
            Assert.True(dog.animation.IsPlaying("golden_play_discruntake"));
            GameSession.Stop(server);
        }

        [Fact]
        public void J36_TheRankingPageLandsOnTheChart()
        {
            GameServer.Server server = StartInHouse("j36@example.com");
            // The house screen and the ranking chart (the window's own parts and row prefabs are not there).
            new GameObject("UIHouse").AddComponent<UIHouse>();
            UIRankingChart chart = new GameObject("UIRankingChart").AddComponent<UIRankingChart>();
            // UIRankingChart.GetRankingList(1) on the level tab.
            chart.current_rank = "Label_Level";
            Net.GetMyRankInfo(EnumUserRankType.EURT_UserLevel);
            Net.GetMyUserRank(EnumUserRankType.EURT_UserLevel, 1);
            GameSession.StepUntil(() => chart.TOTAL_REFRESH_PAGE == 1);

            Assert.Equal(1, chart.CURENT_READ_PAGE);
            Assert.Equal(1, chart.TOTAL_REFRESH_PAGE);
            GameSession.Stop(server);
        }

        [Fact]
        public void J36_AWonStreetFightRanksTheWinnerFirst()
        {
            GameServer.Server server = GameSession.StartWithRole("j36fight@example.com");
            OtherPlayer bella = new OtherPlayer(server, "bella36@example.com");
            // StreetManager.ChallengeWithDog on Bella's Max (the second dog made here), won (UIContest's
            // PremierOver of the first fight id the server gave).
            Net.AskStreetFight(FirstDog.UserDogID, bella.UserID, 2);
            Net.PremierOver(1, 1);
            // The win is the role's own record (game log).
            GameSession.StepUntil(() => ClientMessageManager.instance.Record_Message.count == 1);
            // The street-fight tab of Bella's ranking chart, all time.
            bella.Send(protocol.RankProto.ClientCallback.SendCallback.C2RS_GetStreetFightRank(4, 1));
            bella.StepUntil(() => bella.Got.Contains(METHODS.ID_RS2C_GetStreetFightRankOK));
            VirtualWorld.OutStream reply = bella.Last[METHODS.ID_RS2C_GetStreetFightRankOK];
            reply.ReadByte();
            reply.ReadInt();
            reply.ReadInt();
            PtStreetFightRankList ranks;
            METHODS.PtStreetFightRankList_Read(reply, out ranks);

            PtStreetFightRankInfo first = (PtStreetFightRankInfo)ranks[0];
            Assert.Equal(GameData.instance.RoleInfo.UserID, first.UserID);
            Assert.Equal(1, first.Score);
            Assert.Equal(1, first.RankIdx);
            Assert.Equal(0, ((PtStreetFightRankInfo)ranks[1]).Score);
            // Anna's visit counts in Bella's visits (the visited rank).
            Visit(bella, VISIT_BEHAVIOUR.Friend_House);
            Assert.Equal(1, GameData.instance.VisitUserRoleInfo.VisitedTotal);
            bella.Destroy();
            GameSession.Stop(server);
        }

        [Fact]
        public void J39_TheLuckyDrawStopsOnAPrizeOfTheTurnplateAndGivesIt()
        {
            GameServer.Server server = GameSession.StartWithRole("j39@example.com");
            TurnplateConfig.TurnplateList.Clear();
            // UIContest.Start of a street fight asks for the turnplate group's prizes.
            Net.GetLuckyDrawItemList(1);
            GameSession.StepUntil(() => TurnplateConfig.TurnplateList.Count > 1 && TurnplateConfig.TurnplateList[1].Count > 0);
            // The won fight opens the turnplate window; UIContest.ApplyTurnplateToServer.
            TurnplateGameManager plate = new GameObject("TurnplateGame Window").AddComponent<TurnplateGameManager>();
            // The prize may join a stack that the role already holds.
            Dictionary<int, int> held = new Dictionary<int, int>();
            foreach (TURNPLATE_INFO item in TurnplateConfig.TurnplateList[1])
                held[item.DrawItemID] = Held(item.DrawItemID);
            Net.LuckyDraw(GameData.instance.TurnplateGroupID = 1);
            GameSession.StepUntil(() => plate.TurnplateGameID > 0);

            TURNPLATE_INFO prize = TurnplateConfig.Turnplate_GetInfo(1, plate.TurnplateGameID);
            Assert.NotNull(prize);
            GameSession.StepUntil(() => Held(prize.DrawItemID) == held[prize.DrawItemID] + prize.GiveNum);
            Assert.Equal(held[prize.DrawItemID] + prize.GiveNum, Held(prize.DrawItemID));
            GameSession.Stop(server);
        }

        [Fact]
        public void J43_AnAcceptedProposalMarriesTheDogsAndADivorceEndsIt()
        {
            GameServer.Server server = StartInHouse("j43@example.com");
            OtherPlayer bella = new OtherPlayer(server, "bella43@example.com");
            int max = VisitHouse(bella).dog_id;
            Marry(bella, max);

            Assert.True(Audited());
            Assert.Equal(bella.UserID, FirstDog.MateUserID);
            Assert.Equal(max, FirstDog.MateUserDogID);
            // UIHouse.DivorceConfirm.
            Net.DogBreakMarriage(FirstDog.UserDogID, bella.UserID, max);
            bella.StepUntil(() => FirstDog.MarryState == 0 && bella.Got.Contains(METHODS.ID_LS2C_NotifyDogBreakMarriage));
            Assert.Equal(0, FirstDog.MateUserDogID);
            bella.Destroy();
            GameSession.Stop(server);
        }

        [Fact]
        public void J44_MatingWithTheMateEndsInABirthAndTheBabyGoesToWhoRedeemsItsCode()
        {
            GameServer.Server server = StartInHouse("j44@example.com");
            // The stand-in's pregnancy time (README), made short.
            server.World.Pregnancy = TimeSpan.FromSeconds(2);
            OtherPlayer bella = new OtherPlayer(server, "bella44@example.com");
            AllPetManager max = VisitHouse(bella);
            Marry(bella, max.dog_id);
            // Married: 2, the state UIHouse.FriendDogInteract.cs offers the breed button for.
            Assert.Equal(2, FirstDog.MarryState);
            Mate(bella, max);

            // Expecting: 3, the state of the care button and the pregnancy note; no second mating.
            Assert.Equal(3, FirstDog.MarryState);
            Assert.Contains(METHODS.ID_LS2C_NotifyDogCopulation, bella.Got);
            new GameObject("UIHouse").AddComponent<UIHouse>();
            Net.DogCopulation(FirstDog.UserDogID, bella.UserID, max.dog_id, 0);
            GameSession.StepUntil(() => GameSession.ScreenNote() == "The dogs are expecting");
            Assert.Equal("The dogs are expecting", GameSession.ScreenNote());
            // UIHouse.DoInteractTakeCare: Anna's care kit is used on Bella's pregnant Max.
            Net.ShopBuyGoods(0, 2001, 1, EnumMoneyType.EMT_Unknown);
            GameSession.StepUntil(() => Goods(2001).Num == 1);
            Net.UseDogUpgradeGoods(bella.UserID, max.dog_id, 2001, Goods(2001).UniqueID);
            GameSession.StepUntil(() => Goods(2001).Num == 0);
            Assert.Equal(0, Goods(2001).Num);

            // Max gives birth: the couple is married again (2), and Bella (the mother's owner) holds the baby.
            bella.StepUntil(() => FirstDog.MarryState == 2 && bella.Got.Contains(METHODS.ID_LS2C_NotifyDogChildBirth));
            Assert.Equal(2, FirstDog.MarryState);
            bella.Send(protocol.MarryProto.ClientCallback.SendCallback.C2MS_GetBabyDog());
            bella.StepUntil(() => bella.Got.Contains(METHODS.ID_MS2C_GetBabyDogResult));
            VirtualWorld.OutStream result = bella.Last[METHODS.ID_MS2C_GetBabyDogResult];
            Assert.Equal(1, result.ReadByte());
            PtUserBabyDogInfo baby;
            METHODS.PtUserBabyDogInfo_Read(result, out baby);
            Assert.True(DateTime.Parse(baby.BirthTime).AddDays(baby.HoldDays) > DateTime.Now);
            // Bella gives it away by its code (UINursery's message); Anna redeems it (EChangeWindowServer).
            Net.ExchangeBabyDog(baby.ExchangeCode);
            GameSession.StepUntil(() => GameData.instance.RoleInfo.DogList.Count == 2);
            Assert.Equal(baby.DogItemID, ((PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[1]).DogItemID);
            bella.Destroy();
            GameSession.Stop(server);
        }
    }
}
