/*
 * Starts the game's start scene on the shipped data and checks that the data files load without
 * error messages and agree with each other and with the source. The checks cover id lookups, each
 * scene's state machine against its AI states, goods ids written in src, bag actions, shop prices
 * and tasks. StartGame builds the two objects the start scene needs and runs one frame.
 * SourceFolder finds src from this file's own path so that the source text can be scanned.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class DataTests
    {
        // The start scene's GameMainLogic and Camera_Target; newGameMain.Start runs LoadResConfig
        // on the first frame.
        static newGameMain StartGame()
        {
            GameSession.UseShippedData();
            new GameObject("Camera_Target").AddComponent<DogsCameraContorl>();
            GameObject logic = new GameObject("GameMainLogic");
            newGameMain main = logic.AddComponent<newGameMain>();
            main.gameMainLogic = logic;
            EngineLoop.Step(0.02f);
            return main;
        }

        // src/, two folders up from this file's folder (tests/Game.Tests).
        static string SourceFolder([CallerFilePath] string thisFile = "")
        {
            // CallerFilePath fills thisFile at compile time with this source file's path. The
            // result therefore depends on where the source was built, not on the working
            // directory.
            return Path.Combine(Path.GetDirectoryName(thisFile), "..", "..", "src");
        }

        [Fact]
        public void StartUpReadsEveryDataFileAndTheFirstLookupsAnswer()
        {
            // Console.Error is captured during start-up, so any loader message written there fails
            // the empty-string check. The finally block restores the real stream even if StartGame
            // throws.
            TextWriter stderr = Console.Error;
            StringWriter errors = new StringWriter();
            Console.SetError(errors);
            try
            {
                StartGame();
            }
            finally
            {
                Console.SetError(stderr);
            }
            Assert.Equal("", errors.ToString());

            // The last file LoadResConfig reads, so every earlier one loaded.
            Assert.NotEqual("1", ServerLanguageInfoConfig.ParseInfo("1"));

            // Cross-file lookups: dog item 10001 must be found in both the pet list and the dog
            // info. The Data03 field of goods 1001, parsed by DataAnalysis_1, must give prop 21.
            Assert.Equal("golden", PetListCofig.GetPetInfo(10001).Name);
            Assert.Equal("golden", DogsInfoConfig.instance.GetDogInfo(10001).Icon);
            Assert.Equal(21, (int)DataAnalysis.DataAnalysis_1(GoodsManager.instance.Good_GetDictInfo(1001).Data03).dog_prop);
            Assert.Equal("water", GoodsManager.instance.Good_GetDictInfo(1002).ItemType);
            Assert.True(int.Parse(GoodsManager.instance.Good_GetDictInfo(1002).Data06) > 0);
            Assert.Equal("head", GoodsManager.instance.Cloth_GetDictInfo(21001).BONE);
            Assert.Equal(new Vector3(1, 1, 1), AvatarAdjustConfig.GetAvatarAdjustInfo(10001, 21001).Scale);
            Assert.Equal("ground", GoodsManager.instance.Furni_GetDictInfo(31001).ItemType);
            Assert.Equal(1, PtLbsAddrInfoConfig.RandomPostion().LbsAddrID);
            Assert.NotEqual("", GameStrategyConfig.GetRandomContext());
            // The level table needs a positive exp value for each of levels 0 to 199. The login
            // award table needs entries for days 1 to 5, and the ';'-separated goods ids of day
            // 5's award must all exist as goods.
            for (int level = 0; level < 200; level++)
                Assert.True(RoleLevelNeedExpConfig.LevelNeedExp[level] > 0);
            for (int day = 1; day <= 5; day++)
                Assert.True(ContinuousLoginAwardInfoConfig.IsExistDictAwardInfo(day));
            foreach (string id in ContinuousLoginAwardInfoConfig.GetDictAwardInfo(5).AwardGoodsID.Split(';'))
                Assert.NotNull(GoodsManager.instance.Good_GetDictInfo(int.Parse(id)));

            // The tutorial chain: every task has its condition and an award the window can show.
            foreach (int task in TaskManager.TaskInfo_List.Keys)
            {
                Assert.True(TaskManager.TaskCondInfo_List.ContainsKey(task));
                foreach (TaskManager.TaskAwardInfo award in TaskManager.TaskAwardInfo_List[task])
                    Assert.True(award.GoodsID < 10 || GoodsManager.instance.AllType_GetDictInfo(award.GoodsID) != null);
            }
            Assert.Equal("train_sit", PtDogMotionInfoConfig.GetMotionInfoByDictID(1).Name);
            Assert.True(PtDogMotionLevelInfoConfig.GetScore(1, 1) > 0);
        }

        [Fact]
        public void EachSceneStateMachineLoadsWithAStartStateAndItsAIStates()
        {
            newGameMain main = StartGame();
            // _GAMESTART is skipped. For each other scene, setting curScene and then calling Reset
            // makes StateMachineConfig build that scene's machine, which must have a current state
            // and an eye animation.
            foreach (newGameMain.GameScene scene in Enum.GetValues(typeof(newGameMain.GameScene)))
            {
                if (scene == newGameMain.GameScene._GAMESTART)
                    continue;
                main.curScene = scene;
                StateMachineConfig.Reset();
                StateMachine machine = StateMachineConfig.templemachine;
                Assert.NotNull(machine.mCurrentState);
                Assert.NotNull(machine.mEyeAnim);

                // Scenes with no AI list here get an empty list, so only the two checks above
                // apply to them. The house also checks its furniture states, using a copy so the
                // shared HouseList is not changed.
                ArrayList ai = scene == newGameMain.GameScene._GAMEHOUSE ? StateAIConfig.HouseList
                    : scene == newGameMain.GameScene._FRIENDSHOUSE ? StateAIConfig.FriendList
                    : scene == newGameMain.GameScene._GAMEBACKYARD ? StateAIConfig.BackYardList
                    : scene == newGameMain.GameScene._GAMEKENNEL ? StateAIConfig.KennelList
                    : scene == newGameMain.GameScene._GAMEPARK ? StateAIConfig.ParkList
                    : scene == newGameMain.GameScene._GAMENURSERY ? StateAIConfig.BabyHouseList
                    : new ArrayList();
                if (scene == newGameMain.GameScene._GAMEHOUSE)
                    (ai = new ArrayList(ai)).AddRange(StateAIConfig.FurnitureList);
                foreach (StateAIConfig.StateData state in ai)
                    Assert.True(machine.mStates.Exists(s => s.mName == state.name), scene + " lacks " + state.name);
            }
            // The street and the contest load their own files when they start.
            StreetEventConfig.StreetEventInfo_LoadFromXml("DogConfigs/PtStreetEventInfo");
            // Once these files are loaded, the street machine must start in streetstand and must
            // hold the state named by every street event. The contest file must supply both its
            // win and defeat animations.
            ContestConfig.LoadConfig("DogConfigs/ContestConfig");
            Assert.NotNull(ContestConfig.mWinAnim);
            Assert.NotNull(ContestConfig.mDefeatAnim);
            main.curScene = newGameMain.GameScene._GAMESTREET;
            StateMachineConfig.Reset();
            Assert.Equal("streetstand", StateMachineConfig.templemachine.mCurrentState.mName);
            Assert.NotEmpty(StreetEventConfig.StreetEventInfoList);
            foreach (StreetEventConfig.StreetEventInfo info in StreetEventConfig.StreetEventInfoList.Values)
                Assert.True(StateMachineConfig.templemachine.mStates.Exists(s => s.mName == info.statename));
        }

        [Fact]
        public void EveryGoodsIdTheCodeNamesIsInTheGoodsData()
        {
            StartGame();
            // A goods id the code names: compared with a goods' id, or passed to a request.
            Regex named = new Regex(@"(?:(?:GoodsID|id)\s*==\s*|GetAppleUni\(|netbase\.\w+\([^;]*?\b)(\d{4,5})\b");
            int found = 0;
            foreach (string file in Directory.GetFiles(SourceFolder(), "*.cs", SearchOption.AllDirectories))
                foreach (Match m in named.Matches(File.ReadAllText(file)))
                {
                    found++;
                    Assert.True(GoodsManager.instance.AllType_GetDictInfo(int.Parse(m.Groups[1].Value)) != null, m.Value + " in " + Path.GetFileName(file));
                }
            // A count of zero would mean the pattern matched nothing, and the loop would then pass
            // without checking anything.
            Assert.NotEqual(0, found);
        }

        [Fact]
        public void EveryItemTypeTheBagActsOnHasAGoodsAndEveryCollectAndARGoodsASourceAtAPrice()
        {
            StartGame();
            // The cases of UIHouse.DailyItemClick ("pencil" does nothing).
            string click = Regex.Match(File.ReadAllText(Path.Combine(SourceFolder(), "UIHouse.DailyCare.cs")), @"void DailyItemClick.*?\n    }", RegexOptions.Singleline).Value;
            foreach (Match m in Regex.Matches(click, "case \"(\\w+)\":"))
                Assert.True(m.Groups[1].Value == "pencil" || GoodsManager.instance.Good_dictList.Values.Any(g => g.ItemType == m.Groups[1].Value), m.Groups[1].Value);
            // Sold in the mall at a price (its confirm counts at least 1 gold, UIHouse.ShopBuy.cs), or a gather item's award.
            GoodsMallManager.LoadFromXml("DogConfigs/PtGoodsMallInfo");
            protocol.PtGoodsMallInfo sold;
            // Each id must either be sold for a gold price plus cash price above zero, or be some
            // gather item's HomeTakeAwardGoodsID. Because && binds tighter than ||, these two
            // conditions are the only alternatives.
            foreach (int id in new int[] { 51001, 51002, 51003, 51004, 98002, 98003 })
                Assert.True(GoodsMallManager.GoodsMall_GetDictInfo(id, out sold) && sold.CurrGoldPrice + sold.CurrCashPrice > 0 || PtGatherItemInfoConfig.GatherDict.Values.Any(g => g.HomeTakeAwardGoodsID == id), id.ToString());
        }

        [Fact]
        public void TheTaskDataHoldsAListedTaskWithADiamondPriceAndAnAward()
        {
            StartGame();
            // Type 9 (tutorial) is left out of the task list (GameData.ChangeTaskNum).
            Assert.Contains(TaskManager.TaskInfo_List.Values, task => task.TaskType != 9 && task.FinishableCash > 0
                && TaskManager.TaskCondInfo_List.ContainsKey(task.TaskID)
                && TaskManager.TaskAwardInfo_List.ContainsKey(task.TaskID) && TaskManager.TaskAwardInfo_List[task.TaskID].Count > 0);
        }
    }
}
