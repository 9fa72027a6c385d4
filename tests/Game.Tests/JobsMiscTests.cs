/*
 * Each test drives one job through the game's own calls. It starts a session with GameSession
 * (StartGame, StartWithRole or StartInHouse), sends requests through NetBase, and steps the engine
 * with StepUntil until GameData, the scene or the server's World shows the reply. Then it asserts
 * and stops the server. Tests that write settings call OwnPrefs first and DropPrefs last, so their
 * PlayerPrefs go to a temp file that is then removed. The photo test points persistentDataPath at
 * a temp folder and deletes it in its finally block.
 */
using System;
using System.IO;
using protocol;
using UnityEngine;
using Xunit;
using static Game.Tests.GameSession;

namespace Game.Tests
{
    // Jobs J46-J54: tasks, login award, tutorial, photos, AR/VR, settings, account binding, push
    // notifications, the loading screen; each against the server stand-in as the game starts.
    public class JobsMiscTests
    {
        // Settings written by the test go to a file of its own, not the one other tests read.
        static void OwnPrefs()
        {
            // A new GUID on each call gives each test a file name no other test uses.
            PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "jobsmisc-prefs-" + Guid.NewGuid().ToString("N") + ".txt");
        }

        /// <summary>
        /// Call this only after OwnPrefs: with FilePath still null, File.Delete would throw.
        /// Afterwards it clears the path that OwnPrefs set.
        /// </summary>
        static void DropPrefs()
        {
            File.Delete(PlayerPrefs.FilePath);
            PlayerPrefs.FilePath = null;
        }

        static bool Holds(int taskId)
        {
            // Scans the list linearly, so an empty list gives false. A null list would throw on
            // the foreach, which is why callers that may run before the first reply check for null
            // first.
            foreach (PtCntUserTaskInfo task in GameData.instance.PlayerTaskList)
                if (task.TaskID == taskId)
                    return true;
            return false;
        }

        [Fact]
        public void J46_NewRoleGetsItsFirstTasksAndTheAwardOfAFinishedOneHandsOutTheNext()
        {
            GameServer.Server server = StartInHouse("tasks@example.com");
            // The house's first list request (FirstToShowTaskNum) has shown the badge with one everyday task.
            GameData.instance.PlayerTaskNum = 1;
            Net.GetTaskList(0);
            // The null check comes first because PlayerTaskList may still be unset until the first
            // task list reply arrives.
            GameSession.StepUntil(() => GameData.instance.PlayerTaskList != null && Holds(1001));
            // The first tutorial task and the everyday task of level 1; the tutorial's first step shows in the house.
            Assert.Equal(2, GameData.instance.PlayerTaskList.Count);
            Assert.True(Holds(3001));
            Assert.NotNull(GameObject.Find("TutorialWord_1001"));

            int gold = GameData.instance.RoleInfo.Gold;
            // A task the role does not have (one of no diamonds) is refused: its OK would open the
            // house's task list. Calling the dog over finishes 1001, and the tutorial is told.
            new GameObject("UIHouse").AddComponent<UIHouse>();
            Net.DirectFinishTask(1002);
            Net.CallDog(FirstDog.UserDogID);
            // Waits until the tutorial no longer reports 1001 as current and unfinished, which
            // means the CallDog reply has been handled.
            GameSession.StepUntil(() => !UITutorial.instance.CheckCurTaskAndUnFinished(1001));
            Assert.Equal(UIHouse.UI_TASK_STATE.Empty_State, UIHouse.instance.task_state);
            Assert.Null(GameObject.Find("TutorialWord_1001"));
            Net.TakeTaskAward(1001);
            // The award is claimed before the list is requested again. The new list then has 1002
            // in place of 1001 next to 3001, so the count stays 2.
            Net.GetTaskList(0);
            GameSession.StepUntil(() => Holds(1002));
            Assert.False(Holds(1001));
            Assert.False(Holds(3002));
            Assert.Equal(2, GameData.instance.PlayerTaskList.Count);
            // The award for 1001 is worth 100 gold. For example, 500 gold before becomes 600
            // after.
            Assert.Equal(gold + 100, GameData.instance.RoleInfo.Gold);

            // Feeding the dog from the bag finishes the everyday task 3001; its award's exp reaches the role.
            int exp = GameData.instance.RoleInfo.Exp;
            // The food is bought first so that BagUseDogGoods has a 1001 item in the bag to use.
            Net.ShopBuyGoods(0, 1001, 1, EnumMoneyType.EMT_Gold);
            GameSession.StepUntil(() => GameSession.Goods(1001).Num == 1);
            GameData.instance.BagUseDogGoods(0, FirstDog.UserDogID, 1001, 5, 0, 0, 0);
            // A catch with a net in the park (ParkRayCast's request) is counted in the role's gather
            // list, which the award's role update keeps: the home's small animals come from it.
            Net.ShopBuyGoods(0, 59001, 5, EnumMoneyType.EMT_Gold);
            GameSession.StepUntil(() => GameSession.Goods(59001).Num == 5);
            // At most five catch tries, stopping as soon as the gather list holds an entry. Each
            // try uses one of the five nets, so the wait after try n expects 4 - n left. For
            // example, 4 after the first try and 3 after the second.
            for (int tries = 0; tries < 5 && GameData.instance.RoleInfo.GatherList.Count == 0; tries++)
            {
                Net.CollectSmallAnimalInPark(FirstDog.UserDogID, 1, 59001, 0);
                GameSession.StepUntil(() => GameSession.Goods(59001).Num == 4 - tries);
            }
            Assert.Single(GameData.instance.RoleInfo.GatherList);
            Net.TakeTaskAward(3001);
            // The award for 3001 adds 10 exp. The next assert checks that the role update it
            // brings keeps the single gather entry.
            GameSession.StepUntil(() => GameData.instance.RoleInfo.Exp == exp + 10);
            Assert.Equal(exp + 10, GameData.instance.RoleInfo.Exp);
            Assert.Single(GameData.instance.RoleInfo.GatherList);
            GameSession.Stop(server);
        }

        [Fact]
        public void J47_FirstLoginOfTheDayWithARoleGetsTheContinuousLoginAwardDay()
        {
            GameServer.Server server = GameSession.StartWithRole("daily@example.com");
            // The role was made after this login: the award comes with the next one.
            Assert.Equal(-1, GameData.instance.Continue_Days);
            int gold = GameData.instance.RoleInfo.Gold;
            GameSession.LogIn(Net, "daily@example.com", "secret7");
            // Continue_Days moves off -1 only when the second login's reply is handled. That is
            // day 1 for a role made during the first login.
            GameSession.StepUntil(() => GameData.instance.Continue_Days != -1);
            Assert.Equal(1, GameData.instance.Continue_Days);
            Assert.True(ContinuousLoginAwardInfoConfig.IsExistDictAwardInfo(GameData.instance.Continue_Days));
            // The day's gold is paid with it.
            Assert.Equal(gold + ContinuousLoginAwardInfoConfig.GetDictAwardInfo(1).AwardGold, GameData.instance.RoleInfo.Gold);
            GameSession.Stop(server);
        }

        [Fact]
        public void J48_TaskFinishedWhileLoadingIsKeptForTheNextScene()
        {
            GameServer.Server server = GameSession.StartWithRole("tutor@example.com");
            // StartWithRole returns while the level load is still running. This lets the task's
            // push arrive during loading.
            Assert.NotEqual(LoadingLevelControl.LOAD_STATE.Unstart_State, LoadingLevelControl.instance.Load_State);
            // Calling the dog over finishes the first tutorial task; the server's push comes while loading.
            Net.CallDog(FirstDog.UserDogID);
            GameSession.StepUntil(() => GameData.instance.FinishTaskList.Contains(1001));
            Assert.Contains(1001, GameData.instance.FinishTaskList);
            // The task is already in FinishTaskList while loading is still under way, so the push
            // was stored rather than lost.
            Assert.NotEqual(LoadingLevelControl.LOAD_STATE.Unstart_State, LoadingLevelControl.instance.Load_State);
            GameSession.Stop(server);
        }

        [Fact]
        public void J49_PhotoOfTheScreenIsSavedAsPngInThePersistentFolder()
        {
            // This test needs no server, only a fresh engine loop.
            EngineLoop.Reset();
            string folder = Path.Combine(Path.GetTempPath(), "jobsmisc-photo-" + Guid.NewGuid().ToString("N"));
            // Redirects the photo's output into a private temp folder. The finally block deletes
            // it.
            Application.persistentDataPath = folder;
            try
            {
                // The camera has to carry this name, because the test looks it up again to check
                // its far clip plane.
                new GameObject("EZGUI_Camera").AddComponent<Camera>();
                ScreenShot shot = new GameObject("UI").AddComponent<ScreenShot>();
                EngineLoop.Step(0.02f);
                shot.SendMessage("takePhoto");
                // The file is read only after a further step has run after the takePhoto message.
                EngineLoop.Step(0.02f);
                byte[] png = File.ReadAllBytes(Path.Combine(folder, "SavedScreen.png"));
                // These are the first four bytes of the standard PNG signature.
                Assert.Equal(new byte[] { 137, 80, 78, 71 }, png[..4]);
                // Bytes 16–19 are the big-endian width in the PNG header. For example,
                // Screen.width 800 expects 798, which is stored as the bytes 0, 0, 3, 30.
                Assert.Equal(Screen.width - 2, (png[16] << 24) | (png[17] << 16) | (png[18] << 8) | png[19]);
                Assert.Equal(1000f, GameObject.Find("EZGUI_Camera").camera.farClipPlane);
            }
            finally
            {
                Application.persistentDataPath = null;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void J50_UsedARCardTakesTheLoadingScreenOnToTheARLevel()
        {
            GameServer.Server server = GameSession.StartWithRole("ar@example.com");
            // The test first confirms that item 98001 is configured as an AR card. UseARCard is
            // meaningful only for that item type.
            Assert.True(GoodsManager.instance.Good_IsExistDictInfo(98001));
            Assert.Equal("arcard", GoodsManager.instance.Good_GetDictInfo(98001).ItemType);
            Net.ShopBuyGoods(0, 98001, 1, EnumMoneyType.EMT_Unknown);
            GameSession.StepUntil(() => Goods(98001).Num == 1);
            // The card is identified by both its item id and the bag entry's UniqueID from the
            // purchase.
            Net.UseARCard(98001, Goods(98001).UniqueID);
            GameSession.StepUntil(() => newGameMain.instance.curScene == newGameMain.GameScene._GAMEARGUMENTEDREALITY);
            Assert.Equal(newGameMain.GameScene._GAMEARGUMENTEDREALITY, newGameMain.instance.curScene);
            // The scene switch is checked through the loading screen's next level, not through a
            // finished load.
            Assert.Equal("ArgumentedReality", LoadingLevelControl.instance.NextLevelName);
            GameSession.Stop(server);
        }

        [Fact]
        public void J51_MusicAndSoundSwitchedOffStopTheMusicAndMuteAndAreKept()
        {
            // The music setter writes "musicset" to PlayerPrefs, so this test needs its own
            // settings file.
            OwnPrefs();
            GameServer.Server server = GameSession.StartGame();
            // UILogin.LoadingPlayerSetting: the level's music source plays through GameData.
            GameData.instance.Scene_AS = GameObject.Find("MusicTitle").GetComponent<AudioSource>();
            GameData.instance.Scene_AS.Play();
            GameData.instance.Ismusic = false;
            GameData.instance.Issound = false;
            // Switching music off stops the source that was playing and stores -1 under
            // "musicset". Switching sound off sets the listener volume to 0.
            Assert.False(GameData.instance.Scene_AS.isPlaying);
            Assert.Equal(0f, AudioListener.volume);
            Assert.Equal(-1, PlayerPrefs.GetInt("musicset"));
            Assert.False(GameData.instance.Ismusic);
            // Switching sound back on restores the listener volume to 1.
            GameData.instance.Issound = true;
            Assert.Equal(1f, AudioListener.volume);
            GameSession.Stop(server);
            DropPrefs();
        }

        [Fact]
        public void J52_BoundGuestAccountIsMarkedBoundAndLogsInByItsEmail()
        {
            OwnPrefs();
            GameServer.Server server = GameSession.StartGame();
            // A guest logs in by device code alone, so the code and the guest flag are set before
            // ConnectAgent.
            Net.SetANMac_Code("guest-device");
            Net.SetANIsGuest(true);
            NetControl.instance.ConnectAgent();
            // A non-zero UserID shows that the guest login reply has arrived.
            GameSession.StepUntil(() => NetControl.instance.AccountInfo.UserID != 0);
            Net.CreateUserRole("Gus", 1, "", "", "", 0, 10001, "Rex", 1);
            // StartCheckNI turns true once the new role is in the game. Binding is only tried
            // after that.
            GameSession.StepUntil(() => NetControl.instance.StartCheckNI);
            Assert.False(GameData.instance.HasTieAccount);

            Net.I_BindGameAccount("gus@example.com", "secret7");
            GameSession.StepUntil(() => GameData.instance.HasTieAccount);
            Assert.True(GameData.instance.HasTieAccount);
            // The bound email now exists as an account on the server, and the client's
            // HasTieAccount flag is set.
            Assert.True(server.World.HasAccount("gus@example.com"));
            GameSession.Stop(server);
            DropPrefs();
        }

        [Fact]
        public void J52_ChangedPasswordIsSavedForTheNextLogin()
        {
            OwnPrefs();
            GameServer.Server server = GameSession.StartWithRole("pw@example.com");
            // UILogin.LoginSucessUpdate saved the login's password; ComFirmChangePW sends it as the old one.
            GameData.instance.SetLastSucessAccount("pw@example.com", "secret7");
            Net.IChangeUserPw(GameData.instance.LastSucessPw, "newpass8");
            GameSession.StepUntil(() => GameData.instance.LastSucessPw == "newpass8");
            Assert.Equal("newpass8", GameData.instance.LastSucessPw);
            // After the reply, both the saved password and NetBase's current password hold the new
            // value. A later login would then use it.
            Assert.Equal("newpass8", Net.m_password);
            GameSession.Stop(server);
            DropPrefs();
        }

        [Fact]
        public void J53_NotificationTokenFromTheDeviceReachesTheServerAndIsWithdrawn()
        {
            GameServer.Server server = GameSession.StartWithRole("push@example.com");
            // The native plug-in's UnitySendMessage to GameMainLogic.
            GameObject.Find("GameMainLogic").SendMessage("SendNoticationToken", "apns-token-1");
            // An empty string from PushToken means the server holds no token for that account.
            // Waiting for a non-empty one confirms the send.
            GameSession.StepUntil(() => server.World.PushToken("push@example.com") != string.Empty);
            Assert.Equal("apns-token-1", server.World.PushToken("push@example.com"));
            GameObject.Find("GameMainLogic").SendMessage("CloseNoticationToken", "apns-token-1");
            // Closing with the same token clears it on the server back to empty.
            GameSession.StepUntil(() => server.World.PushToken("push@example.com") == string.Empty);
            Assert.Equal(string.Empty, server.World.PushToken("push@example.com"));
            GameSession.Stop(server);
        }

        [Fact]
        public void J54_LoadingScreenShowsATipAndLoadsTheNextLevel()
        {
            GameServer.Server server = GameSession.StartWithRole("load@example.com");
            // The tip's SpriteText is taken from the "context" child of the loading camera before
            // loading reaches the fourth state.
            SpriteText tip = HelperTool.FindChildGameObject(GameObject.Find("EZGUI_Camera"), "context").GetComponent<SpriteText>();
            GameSession.StepUntil(() => LoadingLevelControl.instance.Load_State >= LoadingLevelControl.LOAD_STATE.Fourth_State);
            Assert.Equal(GameStrategyConfig.GetRandomContext(), tip.Text);
            // The test waits for the actual level change, so it passes only if loading finishes on
            // the level named in NextLevelName.
            GameSession.StepUntil(() => Application.loadedLevelName == LoadingLevelControl.instance.NextLevelName);
            Assert.Equal(LoadingLevelControl.instance.NextLevelName, Application.loadedLevelName);
            GameSession.Stop(server);
        }
    }
}
