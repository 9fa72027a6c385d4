using System;
using System.IO;
using System.Reflection;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Jobs J1-J9: finding the server, logging in (guest), the first role and dog, entering the
    // house, the keep-alive clock and the automatic re-login, each through the game's own code
    // against the server stand-in.
    public class JobsLoginTests
    {
        private static NetBase Net { get { return NetControl.instance.netbase; } }

        private static bool InHouse()
        {
            return Application.loadedLevelName == "house" && LoadingLevelControl.instance.Load_State == LoadingLevelControl.LOAD_STATE.Unstart_State;
        }

        private static int FirstDogId { get { return ((PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[0]).UserDogID; } }

        [Fact]
        public void J1_APhoneAsksTheWebPageWhereTheServerIsAndRegistersThere()
        {
            GameServer.Server server = GameSession.StartGame();
            // The game started again as on a phone, which knows only the web pages.
            Net.Destroy();
            EngineLoop.Reset();
            Application.platform = RuntimePlatform.Android;
            DogsGameDefines.LAST_GAME_PORT = 0;
            Player.Program.Setup();
            GameSession.StepUntil(() => DogsGameDefines.LAST_GAME_PORT != 0);

            Assert.Equal("127.0.0.1", DogsGameDefines.LAST_GAME_NETWORK_IP);
            Assert.Equal(server.Port, DogsGameDefines.LAST_GAME_PORT);
            GameSession.Register(server, Net, "j1@example.com", "secret7");
            Assert.True(server.World.HasAccount("j1@example.com"));
            GameSession.Stop(server);
        }

        [Fact]
        public void J4_QuickStartWithoutASavedAccountLogsInAsAGuestByTheDeviceCode()
        {
            GameServer.Server server = GameSession.StartGame();
            GameData.instance.ClearLaseAccounInfo();
            Assert.True(GameData.instance.IsGuestAccount);
            // UILogin.Fun_Login's guest branch, below its waiting spinner.
            Net.m_NetConnectFor = 0;
            Net.SetANIsGuest(true);
            Net.SetANMac_Code(DogsGameDefines.CurMac_Code);
            NetControl.instance.ConnectAgent();
            GameSession.StepUntil(() => Application.loadedLevelName == "kennel");

            Assert.Equal("kennel", Application.loadedLevelName);
            Assert.True(GameData.instance.AccountInfo.UserID > 0);
            Assert.True(string.IsNullOrEmpty(GameData.instance.AccountInfo.LoginName));
            Assert.Equal(DogsGameDefines.CurMac_Code, Net.m_mac_code);
            Assert.True(GameData.instance.choosedog);
            GameSession.Stop(server);
        }

        [Fact]
        public void J4_DeletingTheCurrentSavedAccountMakesTheNextOneCurrent()
        {
            PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "jobslogin-prefs-" + Guid.NewGuid().ToString("N") + ".txt");
            typeof(GameData).GetField("sInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Two logins saved as UILogin.CommitLoginSetting saves them; the second is current.
            GameData.instance.CreatAcountInfo("anna@example.com");
            GameData.instance.CreatAcountInfo("bert@example.com");
            GameData.instance.DeleteOneConuntInfo(GameData.instance.CurCountName.MainKey);

            Assert.Equal("anna@example.com", GameData.instance.CurCount);
            Assert.Equal(GameData.instance.CurCountName.MainKey, PlayerPrefs.GetString(DogsGameDefines.CurConutMainKeyStr));
            // A login in the same minute with an account of the same first four letters is saved as well.
            GameData.instance.CreatAcountInfo("anna.b@example.com");
            Assert.Equal("anna.b@example.com", GameData.instance.CurCount);
            Assert.Equal(2, GameData.instance.AccounDict.Count);
            File.Delete(PlayerPrefs.FilePath);
            PlayerPrefs.FilePath = null;
        }

        [Fact]
        public void J5_AFindPasswordForAnUnknownAccountShowsThePagesAnswer()
        {
            GameServer.Server server = GameSession.StartGame();
            // The login screen (its panels are not there); UILogin.ComFirmClick_FindMyPassWord's call.
            new GameObject("UILogin").AddComponent<UILogin>();
            // Sent as the engine calls a script: the spinner it then opens ("ConnectRolling") is not
            // in the scene here, and that error is only logged.
            NetControl.instance.SendMessage("FindMyPassWord", "nobody@example.com");
            GameSession.StepUntil(() => GameObject.Find("ScreenMessageNote") != null);

            Assert.Equal("The account does not exist", GameObject.Find("ScreenMessageNote").GetComponent<SpriteText>().Text);
            GameSession.Stop(server);
        }

        [Fact]
        public void J6_TheNewAccountsFirstDogTakesItFromTheKennelIntoTheHouse()
        {
            GameServer.Server server = GameSession.StartGame();
            GameSession.Register(server, Net, "j6@example.com", "secret7");
            GameSession.LogIn(Net, "j6@example.com", "secret7");
            GameSession.StepUntil(() => Application.loadedLevelName == "kennel");
            Assert.Equal(newGameMain.GameScene._GAMEKENNEL, newGameMain.instance.curScene);
            // The kennel's dog mall, asked before the role exists, lists the data's dogs at their prices.
            GameSession.StepUntil(() => GameData.instance.DogMallList.Count > 0);
            Assert.Equal(DogsInfoConfig.instance.GetDogInfo(10001).GoldPrice, GameData.instance.DogMallList[10001].CurrGoldPrice);
            Assert.Equal(DogsInfoConfig.instance.GetDogInfo(10002).GoldPrice, GameData.instance.DogMallList[10002].CurrGoldPrice);
            // What UIKennel.BuyDogConfirm sends in the first-dog flow.
            Net.CreateUserRole("", 2, "", "", "", 0, 10001, "Rex", 1);
            GameSession.StepUntil(InHouse);

            Assert.True(InHouse());
            Assert.Equal(FirstDogId, newGameMain.instance.selectDogManager.dog_id);
            Assert.Equal(10001, newGameMain.instance.selectDogManager.dog_itemid);
            // The new dog has its breed's figures (PtDogInfo).
            Assert.Equal(DogsInfoConfig.instance.GetDogInfo(10001).InitMaxBones, GameSession.FirstDog.C_MaxBones);
            Assert.Equal(DogsInfoConfig.instance.GetDogInfo(10001).InitSpeed, GameSession.FirstDog.C_Speed);
            Assert.True(NetControl.instance.StartCheckNI);
            GameSession.Stop(server);
        }

        [Fact]
        public void J7_LoggingInWithARoleEntersTheHouseWithItsDogAndGoodsOnce()
        {
            GameServer.Server server = GameSession.StartWithRole("j7@example.com");
            int goods = GameData.instance.RoleInfo.GoodsBag.Count;
            // The game quit and started again; the role logs in.
            Net.Destroy();
            EngineLoop.Reset();
            Player.Program.Setup();
            EngineLoop.Run(3, 0.02f);
            GameSession.LogIn(Net, "j7@example.com", "secret7");
            GameSession.StepUntil(() => GameData.instance.choosedog && InHouse());

            Assert.True(InHouse());
            Assert.Single(GameData.instance.RoleInfo.DogList);
            Assert.Equal(goods, GameData.instance.RoleInfo.GoodsBag.Count);
            Assert.Equal(FirstDogId, newGameMain.instance.selectDogManager.dog_id);
            Assert.True(NetControl.instance.StartCheckNI);
            GameSession.Stop(server);
        }

        [Fact]
        public void J8_TheMinutePingBringsTheServerClockBack()
        {
            GameServer.Server server = GameSession.StartWithRole("j8@example.com");
            Assert.True(Math.Abs((GameTimeManager.instance.Local_Time - DateTime.Now).TotalSeconds) < 5);
            // A frame of eleven minutes runs the local clock ahead; the ping it sends is answered
            // with the server's clock, which sets it back.
            EngineLoop.Step(DogsGameDefines.CONNECT_TO_SERVER_TIME + 600f);
            GameSession.StepUntil(() => Math.Abs((GameTimeManager.instance.Local_Time - DateTime.Now).TotalSeconds) < 5);

            Assert.True(Math.Abs((GameTimeManager.instance.Local_Time - DateTime.Now).TotalSeconds) < 5);
            GameSession.Stop(server);
        }

        [Fact]
        public void J9_ACutLinkReconnectsWithTheServersTicketAndTheGameGoesOn()
        {
            GameServer.Server server = GameSession.StartInHouse("j9@example.com");
            // The house screen (its parts are not there): the interrupt window hides its spinner.
            new GameObject("UIHouse").AddComponent<UIHouse>();
            // The link drops below the game.
            ((BriviNex.BriviNexService)typeof(NetBase).GetField("m_service", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Net)).CloseLink(Net.m_asSid);
            GameSession.StepUntil(() => !Net.StartNIState);
            // Back when the role's reload, asked with the ticket, has come.
            GameSession.StepUntil(() => Net.StartNIState);

            Assert.True(Net.StartNIState);
            Assert.Equal(NetState.Connect, Net.netstate);
            Assert.True(InHouse());
            GameSession.Stop(server);
        }

        [Fact]
        public void J9_AQuickRestartLogsInAgainByItselfAndALogOutComesBackToTheLogin()
        {
            GameServer.Server server = GameSession.StartGame();
            // UILogin.LoadingPlayerSetting: the level's music source plays through GameData and is
            // kept across loads.
            GameData.instance.Scene_AS = GameObject.Find("MusicTitle").GetComponent<AudioSource>();
            UnityEngine.Object.DontDestroyOnLoad(GameData.instance.Scene_AS.gameObject);
            // The account and its role, made on a second link.
            new OtherPlayer(server, "j9@example.com").Destroy();
            GameSession.LogIn(Net, "j9@example.com", "secret7");
            GameSession.StepUntil(InHouse);
            // The interrupt window's "ReStartBtn".
            newGameMain.instance.GameReStartForNI(null);
            EngineLoop.Step(0.02f);
            GameSession.StepUntil(() => NetControl.instance.StartCheckNI && InHouse());

            Assert.Equal("j9@example.com", Net.m_account);
            Assert.True(NetControl.instance.StartCheckNI);
            Assert.True(InHouse());
            // The settings' log out, once confirmed.
            newGameMain.instance.GameReStartForLOG_OUT();
            GameSession.StepUntil(() => Application.loadedLevelName == "GameStart");
            EngineLoop.Run(3, 0.02f);
            Assert.Equal(string.Empty, Net.m_account);
            GameSession.LogIn(Net, "j9@example.com", "secret7");
            GameSession.StepUntil(InHouse);

            Assert.True(InHouse());
            Assert.True(NetControl.instance.StartCheckNI);
            GameSession.Stop(server);
        }
    }
}
