using System;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Jobs away from the house: street, street fight, contest, park, discover, marriage, breeding, nursery.
    public class JobsOutsideTests
    {
        static int s_rivalId;
        static int s_rivalDogId;

        // The player's role (after a rival's, when one is asked for) logged in again and in its house.
        static GameServer.Server InHouse(string account, bool withRival)
        {
            GameServer.Server server = GameSession.StartWithRole(withRival ? "rival-" + account : account);
            NetBase nb = NetControl.instance.netbase;
            if (withRival)
            {
                s_rivalId = GameData.instance.RoleInfo.UserID;
                s_rivalDogId = GameSession.FirstDog.UserDogID;
                // The rival's dog knows a trick (motion 2), the first it shows in a contest.
                nb.DogMotionLevelUp(s_rivalDogId, 2, 1);
                GameSession.StepUntil(() => GameSession.FirstDog.MotionList.Count == 1);
                GameSession.Register(server, nb, account, "secret7");
                GameSession.LogIn(nb, account, "secret7");
                GameSession.StepUntil(() => GameData.instance.AccountInfo.LoginName == account);
                nb.CreateUserRole("Bea", 2, "", "", "", 0, 10001, "Bo", 2);
                GameSession.StepUntil(() => GameData.instance.RoleInfo.RoleName == "Bea");
            }
            GameSession.LogIn(nb, account, "secret7");
            GameSession.StepUntil(() => GameSession.Loaded("house"));
            return server;
        }

        [Fact]
        public void J38_WalkingTheDogLoadsTheStreetWithItsLodgers()
        {
            GameServer.Server server = InHouse("walker@example.com", true);
            NetBase nb = NetControl.instance.netbase;
            int houseNo = GameData.instance.RoleInfo.HouseNo;
            // UIHouse.Map_Street below its screen.
            nb.WalkDog(newGameMain.instance.selectDogManager.dog_id);
            nb.GetStreetLodgerList(houseNo, 0);
            GameData.instance.ResetStreetData();
            nb.RefreshStreetEvent(Math.Max(houseNo - 4, 1), houseNo + 5);
            LoadingLevelControl.instance.StartToLoading();
            GameSession.StepUntil(() => Application.loadedLevelName == "street");

            Assert.Equal(newGameMain.GameScene._GAMESTREET, newGameMain.instance.curScene);
            Assert.True(GameData.instance.StreetPlayer.ContainsKey(houseNo));
            Assert.Equal("Bea", ((PtCntStreetLodgerInfo)GameData.instance.StreetPlayer[houseNo]).RoleName);
            Assert.True(GameData.instance.StreetPlayer.ContainsKey(s_rivalId));
            // The role's house, as each house shown, has one of StreetEventConfig's events (loaded by streetManager.Start).
            StreetEventConfig.StreetEventInfo_LoadFromXml("DogConfigs/PtStreetEventInfo");
            Assert.True(StreetEventConfig.StreetEventInfoList.ContainsKey(GameData.instance.StreetEvent[houseNo].EventID));

            // The house's event triggered (StreetBehaviourManager.GetEventReward): the award comes to
            // the street's manager; the event is taken, so a second try is refused on the screen
            // (the level's street manager and house screen are not there).
            new GameObject("StreetBehaviourManager").AddComponent<StreetBehaviourManager>();
            new GameObject("UIHouse").AddComponent<UIHouse>();
            PtCntStreetEventInfo houseEvent = GameData.instance.StreetEvent[houseNo];
            int eventId = houseEvent.EventID, bones = GameSession.FirstDog.Bones;
            nb.TriggerStreetEvent(GameSession.FirstDog.UserDogID, houseNo, eventId, 0);
            System.Reflection.FieldInfo awarded = typeof(StreetBehaviourManager).GetField("ServerCommitAward", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            GameSession.StepUntil(() => (bool)awarded.GetValue(StreetBehaviourManager.instance));
            Assert.True((bool)awarded.GetValue(StreetBehaviourManager.instance));
            // The event's bones (ConsumeBones) are taken from the dog.
            Assert.True(houseEvent.ConsumeBones > 0);
            Assert.Equal(bones - houseEvent.ConsumeBones, GameSession.FirstDog.Bones);
            nb.TriggerStreetEvent(GameSession.FirstDog.UserDogID, houseNo, eventId, 0);
            GameSession.StepUntil(() => GameSession.ScreenNote() != null);
            Assert.Equal(ServerLanguageInfoConfig.ParseInfo("The house has no such event"), GameSession.ScreenNote());

            // The dog walks right three times, back left once and right again, the street asking for
            // the next houses' events as streetManager.RequestForStreetEvent does: ten known houses
            // are kept on the side the dog comes from, the ones beyond are dropped.
            Action<int, int> ask = (from, to) =>
            {
                nb.RefreshStreetEvent(from, to);
                GameSession.StepUntil(() => GameData.instance.StreetEvent.ContainsKey(to));
            };
            for (int i = 0; i < 3; i++)
                ask(GameData.instance.event_end + 1, GameData.instance.event_end + 10);
            int start = GameData.instance.event_start;
            ask(Math.Max(1, start - 11), start - 1);
            Assert.True(GameData.instance.StreetEvent.ContainsKey(start + 9));
            Assert.False(GameData.instance.StreetEvent.ContainsKey(start + 10));
            int end = GameData.instance.event_end;
            ask(end + 1, end + 10);
            Assert.True(GameData.instance.StreetEvent.ContainsKey(end + 10));
            Assert.False(GameData.instance.StreetEvent.ContainsKey(start - 1));
            GameSession.Stop(server);
        }

        [Fact]
        public void J40_AskingAPremierGetsTheRivalsDogAFightIdAndTheFirstRound()
        {
            GameServer.Server server = InHouse("racer@example.com", true);
            // The player's dog knows motion 1 (UIHouse's contest asks only dogs that know motions).
            NetControl.instance.netbase.DogMotionLevelUp(GameSession.FirstDog.UserDogID, 1, 1);
            GameSession.StepUntil(() => GameSession.FirstDog.MotionList.Count == 1);
            // UIHouse's contest click resets the contest and asks it.
            NetPremier.instance.Init();
            NetControl.instance.netbase.AskPremier(newGameMain.instance.selectDogManager.dog_id, s_rivalId, s_rivalDogId);
            GameSession.StepUntil(() => NetPremier.instance.mOneRoundReady);

            Assert.True(NetPremier.instance.mPremierID > 0);
            Assert.False(NetPremier.instance.mIsOver);
            // The first round is ready with each dog's first motion.
            Assert.True(NetPremier.instance.mOneRoundReady);
            Assert.Equal(1, NetPremier.instance.mSrcMotionID);
            Assert.Equal(2, NetPremier.instance.mTargetMotionID);
            GameSession.Stop(server);
        }

        [Fact]
        public void J41_InTheParkTheDogsCatchUsesACaptureTool()
        {
            GameServer.Server server = InHouse("park@example.com", false);
            NetBase nb = NetControl.instance.netbase;
            nb.ShopBuyGoods(0, 59001, 2, EnumMoneyType.EMT_Unknown);
            GameSession.StepUntil(() => GameSession.Goods(59001).Num == 2);
            // UIHouse.Map_Park below its screen.
            nb.GoPark(newGameMain.instance.selectDogManager.dog_id);
            LoadingLevelControl.instance.StartToLoading();
            newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEPARK);
            GameSession.StepUntil(() => GameSession.Loaded("park"));
            Assert.Equal(newGameMain.GameScene._GAMEPARK, newGameMain.instance.curScene);

            // The park's screen (the level's objects are not there): the house screen, its note
            // window, and the ray cast with its tool count.
            new GameObject("UIHouse").AddComponent<UIHouse>();
            new GameObject("UINote Window").AddComponent<UINoteWindow>();
            ParkRayCast park = new GameObject("ParkRayCast").AddComponent<ParkRayCast>();
            park.toolNum = new GameObject("ToolNum").AddComponent<SpriteText>();
            // ParkRayCast.Update on a double tap of the meadow: the dog runs there and catches.
            park.HitRegionInfo = PtParkRegionInfoConfig.GetParkRegionInfo(1);
            AllPetManager dog = newGameMain.instance.selectDogManager;
            dog.MoveToAnimalRegion(dog.transform.parent.position + Vector3.forward);
            GameSession.StepUntil(() => park.toolNum.Text == "1");

            Assert.Equal("1", park.toolNum.Text);
            Assert.Equal(1, GameSession.Goods(59001).Num);
            GameSession.Stop(server);
        }

        [Fact]
        public void J42_AnExploreUsesTheFreeTryAndIsCountedForTheAddress()
        {
            GameServer.Server server = InHouse("discover@example.com", false);
            NetBase nb = NetControl.instance.netbase;
            int dog = newGameMain.instance.selectDogManager.dog_id;
            // UIHouse.OpenGoldenBox twice: the new role's free try, then none left and no diamond paid.
            nb.LbsAddrExplore(1, dog, 0);
            nb.LbsAddrExplore(1, dog, 0);
            nb.GetLbsAddrExploreList();
            GameSession.StepUntil(() => GameData.instance.LBSAddrExploreList.Count == 1);

            PtIntKeyValueInfo address = (PtIntKeyValueInfo)GameData.instance.LBSAddrExploreList[0];
            Assert.Equal(1, address.Key);
            Assert.Equal(1, address.Value);
            GameSession.Stop(server);
        }

        [Fact]
        public void J45_TheOwnersNewbornBabyIsInTheNurseryAndTakenIn()
        {
            // Bea's bitch Bo visits Max, another player's dog, marries and mates with him, as J44's
            // dogs do, and gives birth (the stand-in's pregnancy time made short).
            GameServer.Server server = InHouse("nursery@example.com", true);
            server.World.Pregnancy = TimeSpan.FromSeconds(1);
            NetBase nb = NetControl.instance.netbase;
            OtherPlayer max = new OtherPlayer(server, "max@example.com", 1);
            AllPetManager maxDog = GameSession.VisitHouse(max);
            GameSession.Marry(max, maxDog.dog_id);
            GameSession.Mate(max, maxDog);
            max.StepUntil(() => GameSession.FirstDog.ParturitionTimes == 1);
            // Married again at the birth (2), and so they stay when the baby leaves the nursery.
            Assert.Equal(2, GameSession.FirstDog.MarryState);

            // UIHouse.Map_Nursery.
            LoadingLevelControl.instance.StartToLoading();
            nb.GetBabyDog();
            GameSession.StepUntil(() => Application.loadedLevelName == "babyhouse");
            Assert.True(GameData.instance.BabyDogInfo.BabyDogID > 0);
            // The nursery screen's take-in button.
            new GameObject("UINursery").AddComponent<UINursery>();
            nb.TakeInBabyDog(GameData.instance.BabyDogInfo.BabyDogID);
            GameSession.StepUntil(() => GameData.instance.RoleInfo.DogList.Count == 2);
            Assert.Equal(GameSession.FirstDog.DogItemID, ((PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[1]).DogItemID);
            Assert.Equal(2, GameSession.FirstDog.MarryState);
            max.Destroy();
            GameSession.Stop(server);
        }
    }
}
