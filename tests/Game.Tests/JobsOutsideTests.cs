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
            GameSession.Stop(server);
        }

        [Fact]
        public void J40_AskingAPremierGetsTheRivalsDogAndAFightId()
        {
            GameServer.Server server = InHouse("racer@example.com", true);
            NetPremier.instance.mPremierID = -1;
            NetControl.instance.netbase.AskPremier(newGameMain.instance.selectDogManager.dog_id, s_rivalId, s_rivalDogId);
            GameSession.StepUntil(() => NetPremier.instance.mPremierID > 0);

            Assert.True(NetPremier.instance.mPremierID > 0);
            Assert.False(NetPremier.instance.mIsOver);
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
        public void J42_TheDiscoverListLandsInGameData()
        {
            GameServer.Server server = InHouse("discover@example.com", false);
            PtIntKeyValueList before = GameData.instance.LBSAddrExploreList;
            NetControl.instance.netbase.GetLbsAddrExploreList();
            GameSession.StepUntil(() => !ReferenceEquals(before, GameData.instance.LBSAddrExploreList));

            Assert.NotSame(before, GameData.instance.LBSAddrExploreList);
            GameSession.Stop(server);
        }

        [Fact]
        public void J45_TheNurseryOpensWithNoBabyDog()
        {
            GameServer.Server server = InHouse("nursery@example.com", false);
            NetBase nb = NetControl.instance.netbase;
            // UIHouse.Map_Nursery.
            LoadingLevelControl.instance.StartToLoading();
            nb.GetBabyDog();
            GameSession.StepUntil(() => Application.loadedLevelName == "babyhouse");

            Assert.Equal(newGameMain.GameScene._GAMENURSERY, newGameMain.instance.curScene);
            Assert.Equal(-1, GameData.instance.BabyDogInfo.BabyDogID);
            GameSession.Stop(server);
        }
    }
}
