using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;
using Xunit;
using static Game.Tests.GameSession;

namespace Game.Tests
{
    // Jobs J20-J29 (profiles, goods, furniture, small animals, shops, malls, exchange, toy games),
    // each through the game's own request, the server stand-in's reply and the game's handler.
    public class JobsHomeTests
    {
        [Fact]
        public void J20_ProfileAndDogRenameLandInTheRoleAndDog()
        {
            GameServer.Server server = GameSession.StartWithRole("j20@example.com");
            Net.IChangeMyRoleName("Bella");
            PtUserRoleModifyInfo info = new PtUserRoleModifyInfo();
            info.Birthday = "1990-03-07";
            info.Blood = "A";
            info.Gender = 2;
            info.Country = "";
            info.Signature = "Hi";
            info.City = "Paris";
            Net.IModifyMyRoleInfo(info);
            Net.IChangeMyDogName(FirstDog.UserDogID, "Max");
            GameSession.StepUntil(() => FirstDog.NickName == "Max");
            // A dog the role does not have is refused.
            Net.IChangeMyDogName(FirstDog.UserDogID + 100, "Ghost");
            GameSession.StepUntil(() => ScreenNote() != null);

            Assert.Equal("The dog does not exist", ScreenNote());

            Assert.Equal("Bella", GameData.instance.RoleInfo.RoleName);
            Assert.Equal("Paris", GameData.instance.RoleInfo.City);
            Assert.Equal("1990-03-07", GameData.instance.RoleInfo.Birthday);
            Assert.Equal("Max", FirstDog.NickName);
            GameSession.Stop(server);
        }

        [Fact]
        public void J21_SellingGivesSellPriceForEachAndRepairRenewsThem()
        {
            GameServer.Server server = GameSession.StartWithRole("j21@example.com");
            PtCntUserGoodsInfo food = Goods(1001);
            int gold = GameData.instance.RoleInfo.Gold;
            Net.RecoveryGoods(food.GoodsID, food.UniqueID, 2);
            GameSession.StepUntil(() => Goods(1001).Num == 3 && GameData.instance.RoleInfo.Gold != gold);
            Assert.Equal(gold + GoodsManager.instance.AllType_GetDictInfo(1001).SellPrice * 2, GameData.instance.RoleInfo.Gold);
            // A hat runs out (the stand-in's goods lives made short, README) beside another that does
            // not; its repair costs half its price (RepairPriceRate) and gives it its life (Data02,
            // 30 days) again; the other hat is kept as it was.
            Net.ShopBuyGoods(0, 21001, 1, EnumMoneyType.EMT_Unknown);
            GameSession.StepUntil(() => Goods(21001).Num == 1);
            string kept = Goods(21001).UniqueID;
            Func<bool, PtCntUserGoodsInfo> hat = other => System.Linq.Enumerable.LastOrDefault(System.Linq.Enumerable.Cast<PtCntUserGoodsInfo>(GameData.instance.RoleInfo.GoodsBag),
                g => g.GoodsID == 21001 && (g.UniqueID == kept) != other);
            server.World.GoodsLife = TimeSpan.FromSeconds(1);
            Net.ShopBuyGoods(0, 21001, 1, EnumMoneyType.EMT_Unknown);
            GameSession.StepUntil(() => hat(true).C_HasExpired == 1);
            Assert.Equal(1, hat(true).C_HasExpired);
            Assert.Equal(0, hat(false).C_HasExpired);
            server.World.GoodsLife = TimeSpan.MaxValue;
            gold = GameData.instance.RoleInfo.Gold;
            Net.RenewGoods(21001, hat(true).UniqueID);
            GameSession.StepUntil(() => GameData.instance.RoleInfo.Gold != gold && hat(true).C_HasExpired == 0);

            Assert.Equal(3, Goods(1001).Num);
            Assert.Equal(food.UniqueID, Goods(1001).UniqueID);
            Assert.Equal(gold - 50, GameData.instance.RoleInfo.Gold);
            Assert.True(DateTime.Parse(hat(true).ExpireTime) > DateTime.Now.AddDays(29));
            Assert.Equal(21001, hat(false).GoodsID);
            GameSession.Stop(server);
        }

        [Fact]
        public void J22_SavedRoomKeepsFurnitureAndWallpaper()
        {
            GameServer.Server server = GameSession.StartWithRole("j22@example.com");
            Net.ShopBuyGoods(0, 31001, 1, EnumMoneyType.EMT_Unknown);
            Net.ShopBuyGoods(0, 32001, 1, EnumMoneyType.EMT_Unknown);
            GameSession.StepUntil(() => Goods(31001).Num == 1 && Goods(32001).Num == 1);
            Net.RoomChangeWallpaper(1, 32001, Goods(32001).UniqueID);
            PtRoomSetChangeList layout = new PtRoomSetChangeList();
            PtRoomSetChangeInfo sofa = new PtRoomSetChangeInfo();
            sofa.furnitureid = 31001;
            sofa.furnitureuniqueid = Goods(31001).UniqueID;
            sofa.posx = 4;
            sofa.posy = 5;
            layout.Add(sofa);
            Net.RoomSetSaveAll(1, layout);
            Func<PtCntUserRoomInfo> room = () => (PtCntUserRoomInfo)GameData.instance.RoleInfo.RoomList[0];
            GameSession.StepUntil(() => room().RoomSet.Count == 2);

            Assert.Equal(2, room().RoomSet.Count);
            PtCntUserRoomSetInfo wall = (PtCntUserRoomSetInfo)room().RoomSet[0];
            PtCntUserRoomSetInfo placed = (PtCntUserRoomSetInfo)room().RoomSet[1];
            Assert.Equal(EnumGoodsClass.EGC_Wallpaper, wall.C_GoodsClass);
            Assert.Equal(32001, wall.FurnitureID);
            Assert.Equal(Goods(31001).UniqueID, placed.UniqueID);
            Assert.Equal(5, placed.PosY);

            // FurniControlManager.HouseSave with the house taken off (0, "null"), into the bag, then put
            // back: kept in the role; a house the role does not own is refused.
            string house = GameData.instance.RoleInfo.HouseUniqueID;
            Net.ChangeHouse(0, "null");
            GameSession.StepUntil(() => GameData.instance.RoleInfo.HouseID == 0 && Goods(35001).Num == 1);
            Assert.Equal(house, Goods(35001).UniqueID);
            Net.ChangeHouse(35001, house);
            GameSession.StepUntil(() => GameData.instance.RoleInfo.HouseID == 35001 && Goods(35001).Num == 0);
            Assert.Equal(house, GameData.instance.RoleInfo.HouseUniqueID);
            Assert.Equal(0, Goods(35001).Num);
            Net.ChangeHouse(35001, "not-owned");
            GameSession.StepUntil(() => ScreenNote() != null);
            Assert.Equal("The goods are not there", ScreenNote());
            GameSession.Stop(server);
        }

        [Fact]
        public void J23_FurnitureDropIsCommittedToItsPieceAndPickedCoinsBecomeGold()
        {
            GameServer.Server server = GameSession.StartInHouse("j23@example.com");
            // The sofa placed in the room (as J22).
            Net.ShopBuyGoods(0, 31001, 1, EnumMoneyType.EMT_Unknown);
            GameSession.StepUntil(() => Goods(31001).Num == 1);
            string placed = Goods(31001).UniqueID;
            PtRoomSetChangeList layout = new PtRoomSetChangeList();
            layout.Add(new PtRoomSetChangeInfo { furnitureid = 31001, furnitureuniqueid = placed });
            Net.RoomSetSaveAll(1, layout);
            GameSession.StepUntil(() => ((PtCntUserRoomInfo)GameData.instance.RoleInfo.RoomList[0]).RoomSet.Count == 1);
            // The level's parts (the level is not there): its furniture node, the room's borders, the
            // main camera; and the countdown board's art with its text.
            foreach (string part in new string[] { "Furniture", "Border_LB", "Border_RT" })
                new GameObject(part);
            GameObject view = new GameObject("Main Camera");
            view.tag = "MainCamera";
            view.AddComponent<Camera>();
            UnityEngine.Resources.SetPrefab("01_Particles/Object/Tool/Time_Left", () =>
            {
                GameObject board = new GameObject("Time_Left");
                new GameObject("LeftTime").AddComponent<SpriteText>().transform.parent = board.transform;
                return board;
            });
            new GameObject("FurniManager").AddComponent<FurniControlManager>();
            EngineLoop.Step(0.02f);
            // The sofa as the house names it, its model ("good") one cell wide and 13 deep (its scale).
            GameObject sofaModel = new GameObject(placed + "_31001");
            sofaModel.transform.localScale = new Vector3(5, 1, 65);
            new GameObject("good").transform.parent = sofaModel.transform;
            FurniControl sofa = sofaModel.AddComponent<FurniControl>();
            FurniControlManager.instance.furni_list.Add(new SCENE_FURNI(EnumGoodsClass.EGC_Furniture, placed, 31001, sofa));
            Net.FurnitureDrop(FirstDog.UserDogID, 1, 31001, placed, 0, 0);
            GameSession.StepUntil(() => sofa.WaiteForServerCommit);
            int gold = GameData.instance.RoleInfo.Gold;
            // The coins' exp reaches level 1's NeedExp and 5 more: the role is level 2 with those 5, and
            // the selected dog's bone bar (found by the house screen's init in the scene) shows it refilled.
            SpriteText bones = new GameObject("DogsEnergyBar").AddComponent<SpriteText>();
            UIHouse house = new GameObject("UIHouse").AddComponent<UIHouse>();
            foreach (string bar in new string[] { "DogsEnergyBar", "CallDogDogsEnergyBar" })
                typeof(UIHouse).GetField(bar, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(house, bones);
            Net.PickDropedGold(GameData.instance.RoleInfo.UserID, 30, 5, RoleLevelNeedExpConfig.LevelNeedExp[0] + 5);
            GameSession.StepUntil(() => GameData.instance.RoleInfo.Gold != gold && GameData.instance.RoleInfo.Level == 2 && bones.Text != "");

            Assert.True(sofa.WaiteForServerCommit);
            Assert.Equal(gold + 35, GameData.instance.RoleInfo.Gold);
            Assert.Equal(2, GameData.instance.RoleInfo.Level);
            Assert.Equal(5, GameData.instance.RoleInfo.Exp);
            Assert.Equal(FirstDog.C_MaxBones.ToString(), bones.Text);

            // Before its next drop: a drop the client does not pay for is committed; the speed-up
            // (ignoreCoolTime 1) costs goods 99007, which the role has none of. Stealing from an
            // unknown user is refused.
            sofa.WaiteForServerCommit = false;
            Net.FurnitureDrop(FirstDog.UserDogID, 1, 31001, placed, 0, 0);
            GameSession.StepUntil(() => sofa.WaiteForServerCommit);
            Assert.True(sofa.WaiteForServerCommit);
            Net.FurnitureDrop(FirstDog.UserDogID, 1, 31001, placed, 0, 1);
            GameSession.StepUntil(() => ScreenNote() != null);
            Assert.Equal("Not enough speed-up goods", ScreenNote());
            Net.StealFurnitureDrop(GameData.instance.RoleInfo.UserID + 100, FirstDog.UserDogID, 1, 31001, placed);
            GameSession.StepUntil(() => ScreenNote() == "The account does not exist");
            Assert.Equal("The account does not exist", ScreenNote());

            // The sofa turned (the furniture window's rotate button): 13 cells across do not fit the
            // 12-cell-wide house anywhere, so it turns back to where it faced.
            FurniControlManager.instance.Cur_Furni = sofa;
            FurniControlManager.instance.FurniRoate(true);
            Assert.Equal(0, sofa.RotateState);
            Assert.Equal(0f, sofa.transform.localEulerAngles.y);

            // A tap before its drop shows the countdown, and the coins' marker is up (as
            // RefleshGetMoneyLeftTime puts it once the countdown runs out); a tap a second later, with
            // the next drop time, takes the marker away and counts to that time, and the board hides
            // SHOW_FURNI_POINT_OUT_TIME later.
            sofa.ShowGetMoneyLeftTime(GameTimeManager.instance.Local_Time.AddMinutes(5));
            sofa.ShowPointMoney();
            GameObject marker = sofa.PointGetMoney;
            EngineLoop.Step(1f);
            DateTime next = GameTimeManager.instance.Local_Time.AddMinutes(10);
            sofa.ShowGetMoneyLeftTime(next);
            Assert.True(marker == null);
            Assert.Equal(next, sofa.Furni_Drop_Time);
            EngineLoop.Step(DogsGameDefines.SHOW_FURNI_POINT_OUT_TIME - 0.1f);
            Assert.True(sofa.HadShowLeftTime);
            EngineLoop.Step(0.2f);
            Assert.False(sofa.HadShowLeftTime);
            Assert.True(sofa.GetMoneyLeftTime == null);
            GameSession.Stop(server);
        }

        [Fact]
        public void J24_CapturedSmallAnimalLeavesTheHouse()
        {
            GameServer.Server server = GameSession.StartInHouse("j24@example.com");
            new GameObject("GetDropManager").AddComponent<GetDropManager>();
            SmallAnimCreate animals = new GameObject("SmallAnimCreate").AddComponent<SmallAnimCreate>();
            EngineLoop.Step(0.02f);
            animals.InstanceSmallAnim(1);
            Assert.Equal("butterfly", animals.currentSmallAnimal.name);
            // The dog in its AI (after its first idle) walks to the animal (its SmallAnimalMove, which
            // the prefab's art holds), and is back in its AI once the animal is caught.
            AllPetManager dog = newGameMain.instance.selectDogManager;
            GameSession.StepUntil(() => dog.curState == AllPetManager._PET_STATE.PET_AI);
            animals.currentSmallAnimal.AddComponent<SmallAnimalMove>();
            EngineLoop.Step(0.02f);
            Assert.Equal(AllPetManager._PET_STATE.PET_CATCH_MOVE, dog.curState);
            Net.CaptureSmallAnimalInHome(FirstDog.UserDogID, PtGatherItemInfoConfig.GetGatherItemID("butterfly"));
            GameSession.StepUntil(() => animals.currentSmallAnimal == null);
            Assert.Null(animals.currentSmallAnimal);
            Assert.Equal(AllPetManager._PET_STATE.PET_AI, dog.curState);

            // Half the catches drop the butterfly's goods (HomeTakeAwardGoodsRate): it lies on the floor,
            // held back from the bag, and counts once when picked up (GetDropManager.AddDrop's part for it).
            Func<Dictionary<int, int>> floor = () => GetDropManager.instance.Get_FurniCollect_AllGoods;
            for (int tries = 0; tries < 30 && !floor().ContainsKey(51001); tries++)
            {
                animals.InstanceSmallAnim(1);
                Net.CaptureSmallAnimalInHome(FirstDog.UserDogID, PtGatherItemInfoConfig.GetGatherItemID("butterfly"));
                GameSession.StepUntil(() => animals.currentSmallAnimal == null);
            }
            GameSession.StepUntil(() => Goods(51001).GoodsID == 51001);
            Assert.Equal(0, Goods(51001).Num);
            GetDropManager.instance.RefreshPlayerGoodsData(51001, floor()[51001]);
            Assert.Equal(1, Goods(51001).Num);
            GameSession.Stop(server);
        }

        [Fact]
        public void J25_ShopPurchaseCostsItsPriceAndIsRefusedWhenGoldIsShort()
        {
            GameServer.Server server = GameSession.StartWithRole("j25@example.com");
            int gold = GameData.instance.RoleInfo.Gold;
            Net.UnlockBuyGoods(31002);
            Net.ShopBuyGoods(0, 31001, 1, EnumMoneyType.EMT_Gold);
            GameSession.StepUntil(() => Goods(31001).Num == 1 && GameData.instance.RoleInfo.Gold != gold);
            Assert.Contains("31002", GameData.instance.RoleInfo.UnlockGoods);
            int price = GoodsManager.instance.AllType_GetDictInfo(31001).GoldPrice;
            Assert.Equal(gold - price, GameData.instance.RoleInfo.Gold);

            // As many as the gold left does not cover: refused.
            int num = GameData.instance.RoleInfo.Gold / price + 1;
            Net.ShopBuyGoods(0, 31001, num, EnumMoneyType.EMT_Gold);
            GameSession.StepUntil(() => ScreenNote() != null);
            Assert.Equal("Not enough gold or diamonds", ScreenNote());
            Assert.Equal(gold - price, GameData.instance.RoleInfo.Gold);
            Assert.Equal(1, Goods(31001).Num);
            GameSession.Stop(server);
        }

        [Fact]
        public void J26_OnlyATestAllowedStorePurchaseGivesDiamondsToBuyGoldWith()
        {
            GameServer.Server server = GameSession.StartWithRole("j26@example.com");
            int gold = GameData.instance.RoleInfo.Gold;
            Net.BuyCashOnApple("diamond_60", "receipt");
            Net.CashBuyMyGold(1000);
            GameSession.StepUntil(() => ScreenNote() == "Not enough diamonds");

            Assert.Equal("Not enough diamonds", ScreenNote());
            Assert.Equal(gold, GameData.instance.RoleInfo.Gold);
            Assert.Equal(0, GameData.instance.AccountInfo.Cash);

            // The store call that UIHouse.BuyDimondCall makes on the phone, with the purchase that the
            // test's own calls let through the store and the server: its receipt brings the product's
            // 60 diamonds (DiamondInfo's Num); 10 of them buy the gold pack.
            UIHouse house = new GameObject("UIHouse").AddComponent<UIHouse>();
            IAPInterface.AcceptNextPurchaseForTest("paid");
            server.World.AcceptNextPurchaseForTest("paid");
            IAPInterface.BuyProCall("diamond_60");
            GameSession.StepUntil(() => GameData.instance.AccountInfo.Cash == 60);
            Net.CashBuyMyGold(1000);
            GameSession.StepUntil(() => GameData.instance.RoleInfo.Gold != gold && GameData.instance.AccountInfo.Cash != 60);
            Assert.Equal(gold + 1000, GameData.instance.RoleInfo.Gold);
            Assert.Equal(50, GameData.instance.AccountInfo.Cash);

            // The shop's Diamond and Gold tabs tapped (the L2 tabs UIHouse.Map_Diamond sets up), with the
            // shop's parts and item prefab (as LoadingShopWindowInit finds them): the shipped data's one
            // diamond pack, then its one gold pack, is a first page, partly filled.
            System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            GameObject item = new GameObject("Diamond_Item");
            foreach (string text in new string[] { "Diamod_Num", "Diamond_Cost" })
                new GameObject(text).AddComponent<SpriteText>().transform.parent = item.transform;
            new GameObject("Price_Icon").AddComponent<UIStateToggleBtn>().transform.parent = item.transform;
            new GameObject("ShopItemBuyBtn").AddComponent<UIButton>().transform.parent = item.transform;
            UIScrollList pages = new GameObject("ShopItem_List").AddComponent<UIScrollList>();
            typeof(UIHouse).GetField("shopitem_list", hidden).SetValue(house, pages);
            typeof(UIHouse).GetField("shop_mover", hidden).SetValue(house, new GameObject("ShopList_Mover").AddComponent<UIListItemContainer>());
            typeof(UIHouse).GetField("Diamond_Item", hidden).SetValue(house, item);
            typeof(UIHouse).GetField("Gold_Item", hidden).SetValue(house, item);
            typeof(UIHouse).GetField("ShopPointerBtnS", hidden).SetValue(house, new UIStateToggleBtn[5]);
            typeof(UIHouse).GetField("shopdiamond_list", hidden).SetValue(house, new List<List<UIListItemContainer>> { null, new List<UIListItemContainer>() });
            foreach (string tab in new string[] { "ShopLabel_Diamond", "ShopLabel_Gold" })
            {
                UIRadioBtn shopTab = new GameObject(tab).AddComponent<UIRadioBtn>();
                shopTab.SetValueChangedDelegate((EZValueChangedDelegate)Delegate.CreateDelegate(typeof(EZValueChangedDelegate), house, "DiamondShopRadioBtnFunction"));
                shopTab.SimulateClick();
                Assert.Equal(1, pages.Count);
            }
            GameSession.Stop(server);
        }

        // The house screen and its note window's parts (the level's UI is not there).
        internal static void HouseScreenWithNoteWindow()
        {
            new GameObject("UIHouse").AddComponent<UIHouse>();
            foreach (string text in new string[] { "UINoteText1", "UINoteText2", "UINoteTitle" })
                new GameObject(text).AddComponent<SpriteText>();
            new GameObject("UINoteItemList").AddComponent<UIScrollList>();
            new GameObject("UINoteDiamondIcon").AddComponent<UIStateToggleBtn>();
            new GameObject("UINoteComFirmBtn").AddComponent<UIButton>();
            new GameObject("UINoteCancleBtn").AddComponent<UIButton>();
            new GameObject("UINote Window").AddComponent<UINoteWindow>();
        }

        [Theory]
        [InlineData("rope", "RopeSkipManager", 1, "Label_Rope")]
        [InlineData("toycookie", "ThrowCookiesManager", 2, "Label_Cookies")]
        [InlineData("ball", "HeadBallManager", 3, "Label_Ball")]
        [InlineData("pushball", "PushBallManager", 4, null)]
        [InlineData("bowl", "GuessCupManager", 5, null)]
        public void J28_AToyGamesRoundEndBringsItsAwardAndItsScoreIsTheNextBest(string itemtype, string game, short gameId, string tab)
        {
            GameServer.Server server = GameSession.StartInHouse("j28@example.com");
            HouseScreenWithNoteWindow();
            // UIHouse.Play_*: the toy of the type (its prefab holds its game) asks its game's best score.
            GoodsManager.GoodItem toy = System.Linq.Enumerable.First(GoodsManager.instance.Good_dictList.Values, g => g.ItemType == itemtype);
            GameObject toyObject = new GameObject(toy.GoodsName);
            toyObject.AddComponent(game);
            GameData.instance.GameToy_ID = toy.GoodsID;
            Net.GetGameScore(0, short.Parse(toy.Data02), 0);
            GameSession.StepUntil(() => GameData.instance.Game_ID == gameId);
            Assert.Equal(gameId, GameData.instance.Game_ID);
            Assert.Equal(0, GameData.instance.Game_TopScore);

            // The toy's input ends the round with 7; the toy costs its bones.
            int bones = FirstDog.Bones;
            toyObject.SendMessage("OverTheRound", 7);
            GameSession.StepUntil(() => UINoteWindow.UINoteShowFlag);
            Assert.Equal(DogsGameDefines.GAME_WORD_YOUGETNOTHING, GameObject.Find("UINoteText1").GetComponent<SpriteText>().Text);
            Assert.Equal(bones - int.Parse(toy.Data03), FirstDog.Bones);
            Net.GetGameScore(0, gameId, 0);
            GameSession.StepUntil(() => GameData.instance.Game_TopScore == 7);
            Assert.Equal(7, GameData.instance.Game_TopScore);
            if (tab == null)
            {
                GameSession.Stop(server);
                return;
            }

            // The ranking chart's tab of the game (its window's parts): the role's own rank shows the score.
            GameObject chartList = new GameObject("RankingChartList");
            chartList.AddComponent<UIScrollList>();
            chartList.AddComponent<MyScrollList>();
            new GameObject("RankingsChart Window").AddComponent<UIPanel>();
            new GameObject("MyRankingChartBoard").AddComponent<UIPanel>();
            new GameObject("MyIconranking").AddComponent<UIStateToggleBtn>();
            SpriteText myScore = new GameObject("MyRankFlowerCount").AddComponent<SpriteText>();
            new GameObject("MyRankOrder").AddComponent<SpriteText>();
            new GameObject("MyRankBG").AddComponent<UIButton>();
            new GameObject("MyRankingInfoBtn").AddComponent<UIButton>();
            UIRankingChart chart = new GameObject("UIRankingChart").AddComponent<UIRankingChart>();
            chart.current_rank = tab;
            chart.GetRankingList(1);
            GameSession.StepUntil(() => myScore.Text == "7");
            Assert.Equal("7", myScore.Text);
            GameSession.Stop(server);
        }
    }
}
