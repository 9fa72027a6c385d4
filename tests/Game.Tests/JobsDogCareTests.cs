/*
 * Runs the dog-care jobs against a GameServer.Server started through GameSession, without building
 * scenes. Each test creates a new account and role, calls the game's own request on NetBase or
 * GameData, and steps frames until the reply has changed GameData. It then checks the dog, the bag
 * or the money, and stops the server. The helpers read the role's dogs from GameData, buy goods
 * through the shop request, and place the first dog in the scene for requests that act on a
 * selected dog.
 */
using System;
using protocol;
using UnityEngine;
using Xunit;
using static Game.Tests.GameSession;

namespace Game.Tests
{
    // J10-J19: the dog-care jobs, below their screens (no scene objects here): the game's own
    // request, handler and GameData/manager methods against the server stand-in.
    public class JobsDogCareTests
    {
        /// <summary>
        /// Read from GameData on each use, so it reflects the role as it stands after login.
        /// </summary>
        static int UserID { get { return GameData.instance.RoleInfo.UserID; } }

        /// <summary>
        /// Indexes the role's DogList in the order GameData keeps it; index 0 is the dog created
        /// with the role.
        /// </summary>
        static PtCntUserDogInfo Dog(int index)
        {
            return (PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[index];
        }

        /// <summary>
        /// GameData's lookup by user dog id; the tests call it after each reply to read the dog's
        /// updated record.
        /// </summary>
        static PtCntUserDogInfo DogById(int id)
        {
            return GameData.instance.GetCntDogInfoByDogID(id);
        }

        // Buys one of the goods in the shop, as the shops do, and waits for it in the bag.
        static PtCntUserGoodsInfo Buy(int goodsId)
        {
            // Buys one item with money type EMT_Unknown. Goods returns an empty entry (GoodsID 0)
            // while the bag has none, so the wait ends once the bought goods appears. If it never
            // appears, StepUntil gives up after 500 frames and the empty entry is returned.
            Net.ShopBuyGoods(0, goodsId, 1, EnumMoneyType.EMT_Unknown);
            GameSession.StepUntil(() => Goods(goodsId).GoodsID == goodsId);
            return Goods(goodsId);
        }

        // The house puts the role's first dog in the scene and selects it (newGameMain.ChangeNextScene).
        static int SelectFirstDog()
        {
            int id = Dog(0).UserDogID;
            // The dog is added to the scene and selected, then one frame runs, so requests that
            // act on the selected dog can find it.
            newGameMain.instance.AddDogInScene(Dog(0).DogItemID, id, UserID);
            newGameMain.instance.SetSelectPet(id, UserID);
            EngineLoop.Step(0.02f);
            return id;
        }

        [Fact]
        public void J10_TheKennelAdoptsAnotherDogForItsPriceAndABreedStaysLockedWithoutDiamonds()
        {
            GameServer.Server server = GameSession.StartWithRole("kennel@example.com");
            int gold = GameData.instance.RoleInfo.Gold;
            // CheckRoleAccount must accept item 10001 for this role before the purchase.
            Assert.True(MyExceptionManager.instance.CheckRoleAccount(10001));
            // The husky's unlock costs diamonds, which no unpaid role has.
            Net.UnlockBuyDogs(10002);
            // The wait needs both the second list entry and a changed Gold value, so the check
            // runs after the charge. For example, the new Gold equals the old Gold minus the
            // GoldPrice of dog item 10001.
            Net.BuyDog(10001, "Bella", 2, EnumMoneyType.EMT_Unknown);
            GameSession.StepUntil(() => GameData.instance.RoleInfo.DogList.Count == 2 && GameData.instance.RoleInfo.Gold != gold);
            Assert.Equal("Bella", Dog(1).NickName);
            Assert.NotEqual(Dog(0).UserDogID, Dog(1).UserDogID);
            Assert.Equal(gold - DogsInfoConfig.instance.GetDogInfo(10001).GoldPrice, GameData.instance.RoleInfo.Gold);

            // The unlock is refused: 10002's UnlockNeedCash is above the account's Cash, and 10002
            // stays out of UnlockDogs.
            Assert.True(DogsInfoConfig.instance.GetDogInfo(10002).UnlockNeedCash > GameData.instance.AccountInfo.Cash);
            Assert.DoesNotContain("10002", GameData.instance.RoleInfo.UnlockDogs);
            GameSession.Stop(server);
        }

        [Fact]
        public void J11_FeedingTheDogUsesTheFoodAndFillsItsHunger()
        {
            GameServer.Server server = GameSession.StartWithRole("feed@example.com");
            int id = Dog(0).UserDogID;
            // A new dog starts at Food 50; goods 1001 belongs to the dog-restore class.
            Assert.Equal(50, Dog(0).Food);
            Assert.Equal(EnumGoodsClass.EGC_DogRestore, Goods(1001).C_GoodsClass);
            // UIHouse.CommitCareGoodsProcess after the food's 5 seconds (Data06) and 3 exp drops.
            GameData.instance.BagUseDogGoods(UserID, id, 1001, 5, 0, 0, 3);
            // Food goes from 50 to 80 and exp from 0 to 3, and the bag keeps 4 of the food.
            GameSession.StepUntil(() => DogById(id).Food != 50);
            Assert.Equal(80, DogById(id).Food);
            Assert.Equal(3, DogById(id).Exp);
            Assert.Equal(4, Goods(1001).Num);
            GameSession.Stop(server);
        }

        [Fact]
        public void J12_WashingTheDogUsesTheShampooAndCleansIt()
        {
            GameServer.Server server = GameSession.StartWithRole("wash@example.com");
            PtCntUserGoodsInfo shampoo = Buy(4001);
            int id = SelectFirstDog();
            // UIHouse.DogsClean, then the bathroom's wash counted 10 drops and GoHome.
            GameData.instance.UseGoodsForShampoo(shampoo.GoodsID);
            // Drop_Count_Time is set to 10 before SendGameMessageToServer, so the request reports
            // ten drops. Cleanliness goes from 50 to 100, and the one shampoo is used up, so Goods
            // then returns GoodsID 0.
            new GameObject("UIBathroom").AddComponent<UIBathroom>().Drop_Count_Time = 10;
            WashDogGame.instance.SendGameMessageToServer();
            GameSession.StepUntil(() => DogById(id).Clean != 50);
            Assert.Equal(100, DogById(id).Clean);
            Assert.Equal(0, Goods(4001).GoodsID);
            GameSession.Stop(server);
        }

        [Fact]
        public void J13_StrokingTheCalledDogRaisesItsMood()
        {
            GameServer.Server server = GameSession.StartWithRole("caress@example.com");
            int id = Dog(0).UserDogID;
            // The dog is called before stroking. Intimacy then rises from 50 by the 20 sent,
            // giving 70, and exp rises by the 2 sent.
            Net.CallDog(id);
            // UIHouse.TouchMyDogOver: the mood gained and the exp dropped while stroking.
            Net.CaressUpgradeDogProp(UserID, id, 20, 0, 0, 2);
            GameSession.StepUntil(() => DogById(id).Intimacy != 50);
            Assert.Equal(70, DogById(id).Intimacy);
            Assert.Equal(2, DogById(id).Exp);
            GameSession.Stop(server);
        }

        [Fact]
        public void J14_LearningATrickPutsItInTheDogsTrickList()
        {
            GameServer.Server server = GameSession.StartWithRole("trick@example.com");
            int id = Dog(0).UserDogID;
            // Motion id 1 is the trick named train_sit in the motion data.
            short sit = 1;
            Net.DogMotionLevelUp(id, sit, 1);
            // Learning level 1 adds the first entry to MotionList, with that motion id and level
            // 1.
            GameSession.StepUntil(() => DogById(id).MotionList.Count == 1);
            PtCntUserDogMotionInfo motion = (PtCntUserDogMotionInfo)DogById(id).MotionList[0];
            Assert.Equal(sit, motion.MotionID);
            Assert.Equal(1, motion.Level);
            // Level 2 needs 100 maturity (PtDogMotionLevelInfo), more than the new dog has.
            Net.DogMotionLevelUp(id, sit, 2);
            // The refused request shows a screen note, so the test waits for any note and then
            // checks its text.
            GameSession.StepUntil(() => ScreenNote() != null);
            Assert.Equal("Not enough maturity", ScreenNote());
            // A practice done right (UIHouse.AskDoMotionPractice) costs the trick's bone (TrainNeedBones).
            short bones = DogById(id).Bones;
            Net.DogMotionTrain(id, sit, 0, 1);
            // One practice takes one bone, leaves SkillExp above zero, and reports a skill exp
            // limit of 100.
            GameSession.StepUntil(() => DogById(id).Bones != bones);
            motion = (PtCntUserDogMotionInfo)DogById(id).MotionList[0];
            Assert.Equal(bones - 1, DogById(id).Bones);
            Assert.True(motion.SkillExp > 0);
            Assert.Equal(100, motion.C_SkillExpLimit);
            GameSession.Stop(server);
        }

        [Fact]
        public void J15_TreatingTheIllDogUsesTheMedicineAndCuresIt()
        {
            GameServer.Server server = GameSession.StartWithRole("ill@example.com");
            PtCntUserGoodsInfo medicine = Buy(6001);
            int id = Dog(0).UserDogID;
            PtCntUserDogInfo ill = Dog(0);
            // Illness is set to 30 on the local record and written back with UpdataDogsInfo before
            // the treatment request is sent. The wait ends when Illness is back to 0, and the
            // medicine is no longer in the bag.
            ill.Illness = 30;
            GameData.instance.UpdataDogsInfo(ill);
            Net.TreatDogIllness(UserID, id, medicine.GoodsID, medicine.UniqueID);
            GameSession.StepUntil(() => DogById(id).Illness == 0);
            Assert.Equal(0, DogById(id).Illness);
            Assert.Equal(0, Goods(6001).GoodsID);
            GameSession.Stop(server);
        }

        [Fact]
        public void J16_TheDogSlotCardOpensOneMoreDogPlaceAndChestsGiveWhatTheyHold()
        {
            GameServer.Server server = GameSession.StartInHouse("slot@example.com");
            PtCntUserGoodsInfo card = Buy(99002);
            Assert.Equal(1, GameData.instance.RoleInfo.OpenedDogShowNum);
            // OpenedDogShowNum goes from 1 to 2, and the card is used up.
            Net.OpenDogShowNum(card.GoodsID, card.UniqueID);
            GameSession.StepUntil(() => GameData.instance.RoleInfo.OpenedDogShowNum != 1);
            Assert.Equal(2, GameData.instance.RoleInfo.OpenedDogShowNum);
            Assert.Equal(0, Goods(99002).GoodsID);

            // What UIHouse.UseChestOK sends for the chest (Data01 "4001=2,6001=1") and the dog chest (a husky);
            // the house's note lists the chest's goods, which join the shampoo already in the bag.
            JobsHomeTests.HouseScreenWithNoteWindow();
            // With the shampoo bought here, the chest's two make 3 in the bag; its one medicine
            // makes 1.
            Buy(4001);
            PtCntUserGoodsInfo chest = Buy(91001);
            Net.OpenChest(chest.GoodsID, chest.UniqueID);
            PtCntUserGoodsInfo dogChest = Buy(93001);
            Net.OpenDogChest(dogChest.GoodsID, dogChest.UniqueID);
            // The wait ends when the dog chest's new dog appears; the note list and the bag are
            // checked afterwards.
            GameSession.StepUntil(() => GameData.instance.RoleInfo.DogList.Count == 2);
            UIScrollList listed = GameObject.Find("UINoteItemList").GetComponent<UIScrollList>();
            Assert.Equal(2, listed.Count);
            // The note lists two rows, and the first row's button text ends with " +2".
            Assert.EndsWith(" +2", ((Component)listed.GetItem(0)).GetComponentInChildren<UIButton>().Text);
            Assert.Equal(3, Goods(4001).Num);
            Assert.Equal(1, Goods(6001).Num);
            Assert.Equal(0, Goods(91001).GoodsID);
            Assert.Equal(10002, Dog(1).DogItemID);
            Assert.Equal(0, Goods(93001).GoodsID);

            // UIHouse.UseRoleBuffer for the member card: a year's membership (its Data06 seconds).
            PtCntUserGoodsInfo member = Buy(60001);
            Net.ActiveMember(member.GoodsID, member.UniqueID);
            // The wait ends once the expiry time lies in the future; it must then be more than 364
            // days ahead.
            GameSession.StepUntil(() => DateTime.Parse(GameData.instance.RoleInfo.MemberExpireTime) > DateTime.Now);
            Assert.True(DateTime.Parse(GameData.instance.RoleInfo.MemberExpireTime) > DateTime.Now.AddDays(364));

            // UIHouse.UseItem for the growth cake (Data03 "5=0=20": maturity) and the exp card (50 exp).
            int maturity = Dog(0).Maturity;
            Buy(2002);
            Buy(8001);
            // The exp card raises the role's exp to 50 while the role stays at level 1. The growth
            // cake adds 20 to the first dog's maturity.
            GameData.instance.BagUseDogGoods(GameData.instance.RoleInfo.UserID, Dog(0).UserDogID, 2002, 1, 0, 0, 0);
            GameData.instance.BagUseDogGoods(GameData.instance.RoleInfo.UserID, Dog(0).UserDogID, 8001, 1, 0, 0, 0);
            GameSession.StepUntil(() => GameData.instance.RoleInfo.Exp == 50 && Dog(0).Maturity != maturity);
            Assert.Equal(maturity + 20, Dog(0).Maturity);
            Assert.Equal(1, GameData.instance.RoleInfo.Level);
            Assert.Equal(50, GameData.instance.RoleInfo.Exp);
            GameSession.Stop(server);
        }

        [Fact]
        public void J17_TheBoughtHatIsWornAndKeptOnTheDog()
        {
            GameServer.Server server = GameSession.StartWithRole("dress@example.com");
            PtCntUserGoodsInfo hat = Buy(21001);
            // 21001 is apparel, which DogWearUp puts on the dog.
            Assert.Equal(EnumGoodsClass.EGC_Apparel, hat.C_GoodsClass);
            int id = Dog(0).UserDogID;
            // AlterAvatar.ChangeAvatar (the wardrobe) puts the hat on; the dog model has no bones here.
            Net.DogWearUp(id, hat.GoodsID, hat.UniqueID);
            GameSession.StepUntil(() => DogById(id).EquipList.Count == 1);
            PtCntUserDogEquipInfo worn = (PtCntUserDogEquipInfo)DogById(id).EquipList[0];
            // The equip entry keeps the UniqueID of the hat bought into the bag.
            Assert.Equal(hat.UniqueID, worn.UniqueID);
            GameSession.Stop(server);
        }

        [Fact]
        public void J18_TheDrawnPatternIsKeptOnTheDog()
        {
            GameServer.Server server = GameSession.StartWithRole("tattoo@example.com");
            int id = Dog(0).UserDogID;
            // UIHouse.ComfirmTattooFun with pattern 1, its position and colour.
            Net.DogDrawPattern(id, 99004, " ", 1, 1, "0.1,-0.2,1,0.5,0.5");
            // The first pattern is kept with the pattern name from PtPatternInfoConfig and the
            // position string exactly as it was sent.
            GameSession.StepUntil(() => DogById(id).PatternList.Count == 1);
            PtCntUserDogPatternInfo pattern = (PtCntUserDogPatternInfo)DogById(id).PatternList[0];
            Assert.Equal(PtPatternInfoConfig.GetPatternInfoByID(1).PatternName, pattern.C_PatternName);
            Assert.Equal("0.1,-0.2,1,0.5,0.5", pattern.PatternPos);

            // The tattoo screen's pattern 1 confirmed (UIHouse.ComfirmTattooFun, its sliders at X 0.75,
            // Y 0.25 and colour 1, 0.5, 0.25) on a device whose culture writes decimal commas: the
            // pattern kept has decimal points. (The screen's teardown after the request throws here,
            // without its panels.)
            SelectFirstDog();
            // The screen is built by hand. Five sliders holding the chosen values are put into
            // UIHouse's private fields by reflection, along with mCurrentPatternID 1, so the
            // private ComfirmTattooFun reads them as the screen would.
            UIHouse house = new GameObject("UIHouse").AddComponent<UIHouse>();
            System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            float[] values = { 0.75f, 0.25f, 1f, 0.5f, 0.25f };
            string[] sliders = { "PatternSlider_X", "PatternSlider_Y", "PatternSlider_R", "PatternSlider_G", "PatternSlider_B" };
            for (int i = 0; i < sliders.Length; i++)
            {
                UISlider slider = new GameObject(sliders[i]).AddComponent<UISlider>();
                slider.Value = values[i];
                typeof(UIHouse).GetField(sliders[i], hidden).SetValue(house, slider);
            }
            typeof(UIHouse).GetField("mCurrentPatternID", hidden).SetValue(house, 1);
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            // Under de-DE the culture writes decimals with a comma. The expected string shows that
            // every part of the kept pattern uses decimal points instead.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                // Record.Exception catches what the invoke throws after the request has been sent.
                // The finally block restores the culture whether or not it throws.
                Record.Exception(() => typeof(UIHouse).GetMethod("ComfirmTattooFun", hidden).Invoke(house, null));
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
            // The wait ends when the first pattern's position differs from the one sent before.
            GameSession.StepUntil(() => ((PtCntUserDogPatternInfo)DogById(id).PatternList[0]).PatternPos != pattern.PatternPos);
            Assert.Equal("0.25,0.25,1,0.5,0.25", ((PtCntUserDogPatternInfo)DogById(id).PatternList[0]).PatternPos);
            GameSession.Stop(server);
        }

        [Fact]
        public void J19_TheDogsChosenForTheHouseComeHomeAndTheOthersAreTiedUp()
        {
            GameServer.Server server = GameSession.StartWithRole("tie@example.com");
            Net.BuyDog(10001, "Bella", 2, EnumMoneyType.EMT_Unknown);
            GameSession.StepUntil(() => GameData.instance.RoleInfo.DogList.Count == 2);
            int rex = Dog(0).UserDogID, bella = Dog(1).UserDogID;
            // UIHouse.ChangeDogsForSave: Rex leaves the house, Bella comes in.
            PtIntList untie = new PtIntList();
            untie.Add(rex);
            PtIntList tie = new PtIntList();
            tie.Add(bella);
            Net.TieAndUntieDog(untie, tie);
            GameSession.StepUntil(() => DogById(rex).State == 1);
            Assert.Equal(1, DogById(rex).State);
            Assert.Equal(0, DogById(bella).State);
            GameSession.Stop(server);
        }
    }
}
