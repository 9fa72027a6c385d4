using System;
using System.Collections;
using System.Collections.Generic;
using BriviNex;
using protocol;
using VirtualWorld;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;

namespace Game.Tests
{
    // Starts the game as the player does, against the server stand-in, and drives it frame by frame.
    public static class GameSession
    {
        public static NetBase Net { get { return NetControl.instance.netbase; } }

        // The dog the role was created with.
        public static PtCntUserDogInfo FirstDog { get { return (PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[0]; } }

        // The role's goods of that id; an empty entry when the bag has none.
        public static PtCntUserGoodsInfo Goods(int goodsId)
        {
            foreach (PtCntUserGoodsInfo g in GameData.instance.RoleInfo.GoodsBag)
                if (g.GoodsID == goodsId)
                    return g;
            return new PtCntUserGoodsInfo();
        }

        // The note on the screen (MyExceptionManager.ShowOneMessageToScreen), e.g. why a request was
        // refused; null when none is shown.
        public static string ScreenNote()
        {
            GameObject note = GameObject.Find("ScreenMessageNote");
            return note == null ? null : note.GetComponent<SpriteText>().Text;
        }

        // The level is loaded and the loading screen has finished.
        public static bool Loaded(string level)
        {
            return Application.loadedLevelName == level && LoadingLevelControl.instance.Load_State == LoadingLevelControl.LOAD_STATE.Unstart_State;
        }

        // A clean engine reading the data files shipped beside the tests.
        public static void UseShippedData()
        {
            EngineLoop.Reset();
            UnityEngine.Resources.RootPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");
        }

        // A message as the link sends it: its int32 length, then the body.
        public static byte[] Frame(params byte[] body)
        {
            byte[] frame = new byte[4 + body.Length];
            BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
            body.CopyTo(frame, 4);
            return frame;
        }

        // The game as the player starts it, its server setting pointing at a stand-in server on free
        // ports (the game port is a short in the client).
        public static GameServer.Server StartGame()
        {
            EngineLoop.Reset();
            // A new run of the game starts with new game data, message logs and no queued notes (the
            // note window's queue is static).
            typeof(GameData).GetField("sInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            ClientMessageManager.instance.ReSetCMM();
            ((System.Collections.ArrayList)typeof(UINoteWindow).GetField("UINoteShowList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            GameServer.Server server;
            for (int port = 20000 + new System.Random().Next(12000); ; port++)
            {
                server = new GameServer.Server(port, 0);
                try
                {
                    server.Start();
                    break;
                }
                catch (SocketException)
                {
                }
            }
            NetControl.ServerHost = "127.0.0.1";
            NetControl.ServerPort = (short)server.Port;
            NetControl.WebPort = server.WebPort;
            Player.Program.Setup();
            EngineLoop.Run(3, 0.02f);
            return server;
        }

        public static void StepUntil(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                EngineLoop.Step(0.02f);
                Thread.Sleep(5);
            }
        }

        public static void Register(GameServer.Server server, NetBase netbase, string account, string password)
        {
            netbase.m_NetConnectFor = 1;
            netbase.SetUserAccount(account, password, string.Empty);
            NetControl.instance.ConnectAgent();
            StepUntil(() => server.World.HasAccount(account));
        }

        public static void LogIn(NetBase netbase, string account, string password)
        {
            netbase.m_NetConnectFor = 0;
            netbase.SetANMac_Code("device-1");
            netbase.SetANIsGuest(false);
            netbase.SetANPW(account, password);
            NetControl.instance.ConnectAgent();
        }

        // A new account, logged in, with a role and its first dog: the state the house is entered in.
        public static GameServer.Server StartWithRole(string account)
        {
            GameServer.Server server = StartGame();
            NetBase netbase = NetControl.instance.netbase;
            Register(server, netbase, account, "secret7");
            LogIn(netbase, account, "secret7");
            StepUntil(() => GameData.instance.AccountInfo.LoginName == account);
            netbase.CreateUserRole("Anna", 2, "", "", "", 0, 10001, "Rex", 1);
            StepUntil(() => NetControl.instance.StartCheckNI);
            return server;
        }

        // A new role, logged in again: the game enters its house.
        public static GameServer.Server StartInHouse(string account)
        {
            GameServer.Server server = StartWithRole(account);
            LogIn(Net, account, "secret7");
            StepUntil(() => Loaded("house"));
            return server;
        }

        // The role visits the other player's house with its dog (UIHouse.EnterVisitFriendFun): the
        // visited role's dogs are loaded.
        internal static void Visit(OtherPlayer other, VISIT_BEHAVIOUR behaviour)
        {
            GameData.instance.VisitUserRoleInfo = new PtCntUserRoleInfo();
            GameData.instance.Visit_Behaviour = behaviour;
            NetControl.instance.VisitFriendUser(FirstDog.UserDogID, other.UserID, 0, 0);
            other.StepUntil(() => GameData.instance.VisitUserRoleInfo.DogList != null && GameData.instance.VisitUserRoleInfo.DogList.Count > 0);
        }

        // From the house, the role visits the other player's house (UIHouse's friend-house visit):
        // the other player's dog is there with the role's, and is given back.
        internal static AllPetManager VisitHouse(OtherPlayer other)
        {
            LoadingLevelControl.instance.StartToLoading();
            Visit(other, VISIT_BEHAVIOUR.Friend_House);
            Func<AllPetManager> dog = () =>
            {
                foreach (newGameMain.SceneDogs d in newGameMain.instance.dogList)
                    if (d.user_ID == other.UserID && d.petModel != null)
                        return d.petModel.GetComponent<AllPetManager>();
                return null;
            };
            other.StepUntil(() => Loaded("friendshouse") && dog() != null);
            return dog();
        }

        // The other player's dog (dogId) proposes to the role's dog (a mate-tab game log), and the
        // role accepts (AgreeProposalRequest).
        internal static void Marry(OtherPlayer other, int dogId)
        {
            other.Send(protocol.MarryProto.ClientCallback.SendCallback.C2LS_DogMakeProposal(dogId, GameData.instance.RoleInfo.UserID, FirstDog.UserDogID));
            StepUntil(() => ClientMessageManager.instance.mate_message.message_list.Count == 1);
            Net.AuditMakeProposal(FirstDog.UserDogID, other.UserID, dogId, 1);
            other.StepUntil(() => FirstDog.MarryState == 2 && other.Got.Contains(METHODS.ID_LS2C_NotifyDogMarried) && Audited());
        }

        // Whether the role's proposal game log is accepted.
        internal static bool Audited()
        {
            foreach (PtCntUserGameLogInfo log in ClientMessageManager.instance.mate_message.message_list.Values)
                return log.FriendAudited == 1;
            return false;
        }

        // The role's dog mates with its mate, the visited dog (UIHouse.DoInteractMakeDog below its
        // screen; then the two dogs' shared animation ends), and the couple expects (3).
        internal static void Mate(OtherPlayer other, AllPetManager mate)
        {
            AllPetManager own = newGameMain.instance.selectDogManager;
            own.mFriendTargDogManager = mate;
            mate.mFriendTargDogManager = own;
            own.mMakeDogTarget = mate.dog_id;
            mate.ChangeXXOOState();
            own.ChangeXXOOState();
            own.mIsLeaveFriendInteract = true;
            other.StepUntil(() => FirstDog.MarryState == 3 && other.Got.Contains(METHODS.ID_LS2C_NotifyDogCopulation));
        }

        public static void Stop(GameServer.Server server)
        {
            NetControl.instance.netbase.Destroy();
            server.Stop();
        }
    }

    // A second player on its own link to the same server stand-in, its requests built with the
    // game's own SendCallback builders; it keeps the ids of the replies it gets, and the last
    // reply of each id, read past its id.
    internal sealed class OtherPlayer : IBriviNexEvent
    {
        private readonly BriviNexService m_service;
        private int m_sid = -1;
        public readonly List<short> Got = new List<short>();
        public readonly Dictionary<short, OutStream> Last = new Dictionary<short, OutStream>();
        public int UserID;

        // Bella and her first dog Max, a bitch unless another gender is asked.
        public OtherPlayer(GameServer.Server server, string account, byte dogGender = 2)
        {
            m_service = new BriviNexService(this, true);
            m_service.Connect("127.0.0.1", server.Port, null);
            StepUntil(() => m_sid >= 0);
            Send(protocol.UserLoginProto.ClientCallback.SendCallback.C2AS_UserRegAccount(account, "secret7", account));
            Send(protocol.UserLoginProto.ClientCallback.SendCallback.C2AS_UserLogin(account, "secret7", "device-2", "", 0));
            PtUserRoleCreateInfo role = new PtUserRoleCreateInfo();
            role.RoleName = "Bella";
            role.Icon = role.Birthday = role.Blood = role.RoomName = string.Empty;
            role.DogItemID = 10001;
            role.DogNickName = "Max";
            role.DogGender = dogGender;
            Send(protocol.UserLoginProto.ClientCallback.SendCallback.C2LS_UserCreateRole(role));
            StepUntil(() => Got.Contains(METHODS.ID_LS2C_UserCreateRoleOK_SendOver));
        }

        public void Send(byte[] body) { m_service.SendMsg(m_sid, body); }

        public void StepUntil(Func<bool> done)
        {
            ArrayList stats = null;
            GameSession.StepUntil(() => { m_service.Update(ref stats); return done(); });
        }

        public void Destroy() { m_service.Destroy(); }

        public void OnReceive(int sessionID, byte[] data)
        {
            OutStream os = new OutStream(data);
            short id = os.ReadShort();
            if (id == METHODS.ID_AS2C_UserRegAccountOK)
                UserID = os.ReadInt();
            Got.Add(id);
            Last[id] = os;
        }
        public void OnClose(int sessionID, string reason) { }
        public void OnConnect(int sessionID, object refId) { m_sid = sessionID; }
        public void OnConnectFail(object refId, string reason) { }
    }
}
