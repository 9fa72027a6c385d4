/*
 * Tests the game's social features end to end. Each test starts a GameServer.Server with the main
 * role logged in through GameSession, adds OtherPlayer clients on the same server, and makes
 * requests either through NetControl.instance.netbase or as raw protocol sends from the other
 * players. Each outcome is awaited by stepping the engine with StepUntil until a condition holds
 * on GameData, the hand-built UI objects or an OtherPlayer's Got set, and is then asserted.
 * BecomeFriends is the shared two-sided friendship handshake. FriendsWindow and the mail tests
 * build UIHouse's parts by hand and set its private fields and methods through reflection. Every
 * test ends by destroying the other players it made and calling GameSession.Stop on its server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using BriviNex;
using protocol;
using UnityEngine;
using VirtualWorld;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
    public class JobsSocialTests
    {
        private readonly ITestOutputHelper m_out;
        /// <summary>
        /// xUnit passes the ITestOutputHelper through this constructor for each test instance.
        /// </summary>
        public JobsSocialTests(ITestOutputHelper o) { m_out = o; }

        /// <summary>
        /// Starts a server with the main role logged in. Tests that need the house scene already
        /// loaded call GameSession.StartInHouse instead.
        /// </summary>
        private static GameServer.Server StartAnna()
        {
            return GameSession.StartWithRole("anna@example.com");
        }

        // Bella applies, Anna accepts: both are friends.
        private static void BecomeFriends(OtherPlayer bella)
        {
            // The application is addressed to the main role's UserID. The game shows it by setting
            // HasOffLineFriendApply to 1, which is the cue that there is something to answer.
            bella.Send(protocol.FriendProto.ClientCallback.SendCallback.C2BS_ApplyFriend(GameData.instance.RoleInfo.UserID));
            GameSession.StepUntil(() => GameData.instance.HasOffLineFriendApply == 1);
            // An audit value of 1 accepts the application. The wait that follows needs both sides:
            // the local FriendList must hold the applicant's UserID, and the applicant must have
            // received NotifyAddFriend. This way neither side is checked before its own push
            // arrives.
            NetControl.instance.netbase.AuditFriendApply(bella.UserID, 1);
            bella.StepUntil(() => GameData.instance.FriendList.ContainsKey(bella.UserID) && bella.Got.Contains(METHODS.ID_BS2C_NotifyAddFriend));
        }

        // The friends window's parts and its row prefab's (the level's UI and art are not there),
        // with its three tabs: the window's init, its list and its row prefab are private, and
        // UIHouse.Init needs the whole level's UI.
        private static UIHouse FriendsWindow(out UIScrollList rows, out UIRadioBtn friendsTab, out UIRadioBtn roomTab)
        {
            UIHouse house = new GameObject("UIHouse").AddComponent<UIHouse>();
            friendsTab = new GameObject("Label_Friends").AddComponent<UIRadioBtn>();
            // The Nearby tab is created so that all three tabs exist, but it is not handed back,
            // because the tests only click the Friends and Room tabs.
            new GameObject("Label_Nearby").AddComponent<UIRadioBtn>();
            roomTab = new GameObject("Label_Room").AddComponent<UIRadioBtn>();
            rows = new GameObject("Good_List").AddComponent<UIScrollList>();
            // The row prefab is a container with a button, a radio button, a level text and a
            // photo sprite as its children. J30 later finds the photo in the first row by name and
            // reads its colour.
            GameObject row = new GameObject("CareFriend_BG");
            row.AddComponent<UIListItemContainer>();
            new GameObject("FriendItem_Bg").AddComponent<UIButton>().transform.parent = row.transform;
            new GameObject("Good_Bg_Inner").AddComponent<UIRadioBtn>().transform.parent = row.transform;
            new GameObject("CareFriendLevelText").AddComponent<SpriteText>().transform.parent = row.transform;
            GameObject photo = new GameObject("CareFriendImage");
            photo.AddComponent<SimpleSprite>();
            // The photo gets a MeshRenderer whose material holds a new 86 by 86 texture, so the
            // sprite has a texture to tint.
            photo.AddComponent<MeshRenderer>().material.mainTexture = new Texture2D(86, 86);
            photo.transform.parent = row.transform;
            BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
            // The private init runs first, and only then are the list and row-prefab fields set.
            // Whatever the init assigns to those two fields is therefore replaced by the test's
            // own objects.
            typeof(UIHouse).GetMethod("ShowFriendsWindowInit", hidden).Invoke(house, null);
            typeof(UIHouse).GetField("good_list", hidden).SetValue(house, rows);
            typeof(UIHouse).GetField("CareFriend_BG", hidden).SetValue(house, row);
            // Puts the window in its Friends show state before it is returned, as the friends
            // window would be when open.
            house.cur_showstate = UIHouse.SHOW_STATE.Friends_State;
            return house;
        }

        [Fact]
        public void J30_AnAcceptedApplicationMakesAFriendAndDeletingEndsIt()
        {
            GameServer.Server server = StartAnna();
            OtherPlayer bella = new OtherPlayer(server, "bella@example.com");
            BecomeFriends(bella);

            // The entry is keyed by the friend's UserID and carries the friend's role name. Its
            // online flag is 1 because the other player is still connected.
            PtCntUserFriendInfo friend = GameData.instance.FriendList[bella.UserID];
            Assert.Equal("Bella", friend.RoleName);
            Assert.Equal(1, friend.C_IsOnline);
            Assert.Contains(METHODS.ID_BS2C_NotifyAddFriend, bella.Got);

            // The friends window's Friends tab: Bella's row is in full colour once the push that she
            // logged in comes, dimmed once she logged out (pushes the stand-in does not send; their
            // handlers are called).
            UIScrollList rows;
            UIRadioBtn friendsTab, roomTab;
            FriendsWindow(out rows, out friendsTab, out roomTab);
            // Clicking the Friends tab fills the rows from FriendList. With exactly one friend,
            // row 0 is that friend, and its photo is looked up by name among the row's children.
            friendsTab.SimulateClick();
            SimpleSprite bellasPhoto = HelperTool.FindChildGameObject(rows.GetItem(0).gameObject, "CareFriendImage").GetComponent<SimpleSprite>();
            // The login and logout handlers are called directly with the friend's UserID. After
            // login the photo is plain white; after logout its red channel is below 1, meaning it
            // has been tinted darker.
            NetFriend.instance.On_BS2C_HaveFriendLogin(bella.UserID, 0);
            Assert.Equal(Color.white, bellasPhoto.Color);
            NetFriend.instance.On_BS2C_HaveFriendLogout(bella.UserID, 0);
            Assert.True(bellasPhoto.Color.r < 1);

            // The wait needs both the friend's passive-delete notice and the local list dropping
            // to zero, so the deletion is seen on both ends.
            NetControl.instance.netbase.DelFriend(bella.UserID);
            bella.StepUntil(() => bella.Got.Contains(METHODS.ID_BS2C_NotifyPassiveDelFriend) && GameData.instance.FriendList.Count == 0);
            Assert.Empty(GameData.instance.FriendList);
            bella.Destroy();
            GameSession.Stop(server);
        }

        [Fact]
        public void J30_TheRolesVisitingAHouseAreItsRoomList()
        {
            // StartInHouse is used so the role's house is loaded before it visits the other
            // player's house and that house's visitors are listed.
            GameServer.Server server = GameSession.StartInHouse("anna@example.com");
            OtherPlayer bella = new OtherPlayer(server, "bella@example.com");
            GameSession.VisitHouse(bella);
            UIScrollList rows;
            UIRadioBtn friendsTab, roomTab;
            FriendsWindow(out rows, out friendsTab, out roomTab);

            // The friends window shown, its Room tab tapped: the house's visitors are its rows.
            roomTab.SimulateClick();
            // The other player's stepping drives the wait until the room list has any rows. Then
            // exactly one row is expected: the visiting main role itself, with its first dog's
            // UserDogID as the row's data.
            bella.StepUntil(() => rows.Count > 0);
            Assert.Equal(1, rows.Count);
            UIListItemContainer anna = (UIListItemContainer)rows.GetItem(0);
            Assert.Equal("Anna", anna.Text);
            Assert.Equal(GameSession.FirstDog.UserDogID, (int)anna.Data);
            bella.Destroy();
            GameSession.Stop(server);
        }

        [Fact]
        public void J30_DecliningOneApplicationsPromptLeavesTheNextPromptToAcceptItsOwnApplicant()
        {
            GameServer.Server server = GameSession.StartInHouse("anna@example.com");
            // The house screen with the note window is set up so the application prompts are
            // raised and answered through UINoteWindow, by its show flag and its instance.
            JobsHomeTests.HouseScreenWithNoteWindow();
            OtherPlayer bella = new OtherPlayer(server, "bella@example.com");
            OtherPlayer cora = new OtherPlayer(server, "cora@example.com");
            // Bella's application comes as a game log (NetGameLog.On_BS2C_HasAddOneGameLog): its prompt, declined.
            bella.Send(protocol.FriendProto.ClientCallback.SendCallback.C2BS_ApplyFriend(GameData.instance.RoleInfo.UserID));
            bella.StepUntil(() => UINoteWindow.UINoteShowFlag);
            // The first prompt is cancelled before the second application is even sent. The
            // confirm click that follows can therefore only answer the second applicant's prompt.
            UINoteWindow.instance.CancelClick(null);
            // Cora's prompt next, accepted: Cora is Anna's friend, Bella is not.
            cora.Send(protocol.FriendProto.ClientCallback.SendCallback.C2BS_ApplyFriend(GameData.instance.RoleInfo.UserID));
            cora.StepUntil(() => UINoteWindow.UINoteShowFlag);
            UINoteWindow.instance.ComFirmClick(null);
            // The wait is for any friend at all; the asserts then check which one. The second
            // applicant's UserID must be in the list and the declined applicant's must not.
            cora.StepUntil(() => GameData.instance.FriendList.Count > 0);
            Assert.True(GameData.instance.FriendList.ContainsKey(cora.UserID));
            Assert.False(GameData.instance.FriendList.ContainsKey(bella.UserID));
            bella.Destroy();
            cora.Destroy();
            GameSession.Stop(server);
        }

        [Fact]
        public void J31_APraiseCountsForTheHouseAndTheClientAllowsOneADay()
        {
            GameServer.Server server = StartAnna();
            OtherPlayer bella = new OtherPlayer(server, "bella@example.com");
            // Visits the other player's house as a non-friend, which loads that player's role info
            // into VisitUserRoleInfo.
            GameSession.Visit(bella, VISIT_BEHAVIOUR.NotFriend_House);
            // UIHouse.GetPraiseCount allows a praise when the last one was before today.
            Assert.True(DateTime.Parse(GameData.instance.VisitUserRoleInfo.C_LastHousePraisedByMeTime) < DateTime.Today);
            // The praise is sent to the visited owner's UserID. The wait is for the game-log push
            // on the owner's side.
            NetControl.instance.netbase.PraiseMyFriendHouse(bella.UserID);
            bella.StepUntil(() => bella.Got.Contains(METHODS.ID_BS2C_HasAddOneGameLog));

            // Visits again so the owner's info is read afresh. The count is now 1, and the
            // last-praised date is today, which fails the before-today check and so blocks a
            // second praise on the same day.
            GameSession.Visit(bella, VISIT_BEHAVIOUR.NotFriend_House);
            Assert.Equal(1, GameData.instance.VisitUserRoleInfo.HousePraisedTimes);
            Assert.Equal(DateTime.Today, DateTime.Parse(GameData.instance.VisitUserRoleInfo.C_LastHousePraisedByMeTime).Date);
            bella.Destroy();
            GameSession.Stop(server);
        }

        [Fact]
        public void J31_AGiftForAVisitorsDogLeavesTheGiversBagAndIsToldToTheDogsOwner()
        {
            GameServer.Server server = StartAnna();
            OtherPlayer bella = new OtherPlayer(server, "bella@example.com");
            // Buys one goods 7001 with gold and waits until the bag shows exactly one, so that the
            // gift has a stack to take from.
            NetControl.instance.netbase.ShopBuyGoods(0, 7001, 1, EnumMoneyType.EMT_Gold);
            GameSession.StepUntil(() => GameSession.Goods(7001).Num == 1);
            // UIHouse.RoomBundsGoods on Bella's row: her dog Max, the second dog made on this server.
            NetControl.instance.netbase.RoomBounsGoods(bella.UserID, 2, 7001, GameSession.Goods(7001).UniqueID);
            // The stack's UniqueID, read from the bag, names what is given. The wait needs both
            // the owner's bonus notice and the giver's stack dropping to 0.
            bella.StepUntil(() => bella.Got.Contains(METHODS.ID_LS2C_RoomOwnerBonusGoods) && GameSession.Goods(7001).Num == 0);

            Assert.Equal(0, GameSession.Goods(7001).Num);
            Assert.Contains(METHODS.ID_LS2C_RoomOwnerBonusGoods, bella.Got);
            bella.Destroy();
            GameSession.Stop(server);
        }

        [Fact]
        public void J31_VisitingAFriendLoadsTheirRoleAndDogsAndTellsThemWhoCame()
        {
            GameServer.Server server = StartAnna();
            OtherPlayer bella = new OtherPlayer(server, "bella@example.com");
            PtCntUserDogInfo rex = GameSession.FirstDog;

            // The visit kind is set on GameData before VisitFriendUser is called, since this test
            // makes the request directly rather than through GameSession.Visit.
            GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_House;
            NetControl.instance.VisitFriendUser(rex.UserDogID, bella.UserID, 0, 0);
            // VisitFriendUser takes the role's own dog and the visited UserID. The wait checks the
            // visited dog list for null and for zero entries before element 0 is read below.
            bella.StepUntil(() => bella.Got.Contains(METHODS.ID_BS2C_HasAddOneVisitedLog) && GameData.instance.VisitUserRoleInfo.DogList != null && GameData.instance.VisitUserRoleInfo.DogList.Count > 0);
            Assert.Equal("Bella", GameData.instance.VisitUserRoleInfo.RoleName);
            Assert.Equal("Max", ((PtCntUserDogInfo)GameData.instance.VisitUserRoleInfo.DogList[0]).NickName);

            // The invite goes to the other player's UserID; it is confirmed by that player
            // receiving OneInviteYouToVisit.
            NetControl.instance.netbase.IInviteVisit(bella.UserID);
            bella.StepUntil(() => bella.Got.Contains(METHODS.ID_LS2C_OneInviteYouToVisit));
            Assert.Contains(METHODS.ID_LS2C_OneInviteYouToVisit, bella.Got);
            bella.Destroy();
            GameSession.Stop(server);
        }

        [Fact]
        public void J32_InteractingWithAFriendsDogRaisesTheRelationship()
        {
            GameServer.Server server = StartAnna();
            OtherPlayer bella = new OtherPlayer(server, "bella@example.com");
            BecomeFriends(bella);
            // A fresh friendship starts at relationship 0.
            Assert.Equal(0, GameData.instance.FriendList[bella.UserID].RelationShip);

            // What AllPetManager.FriendDogBonus sends once the two dogs have played long enough.
            NetControl.instance.netbase.DogInteractive(GameSession.FirstDog.UserDogID, bella.UserID, 2, 0);
            bella.StepUntil(() => GameData.instance.FriendList[bella.UserID].RelationShip == 1);
            Assert.Equal(1, GameData.instance.FriendList[bella.UserID].RelationShip);
            Assert.Contains(METHODS.ID_BS2C_FriendRelationShipToMeChanged, bella.Got);
            bella.Destroy();
            GameSession.Stop(server);
        }

        [Fact]
        public void J33_PrivateChatGoesBothWaysAndIsKeptInTheHistory()
        {
            GameServer.Server server = StartAnna();
            OtherPlayer bella = new OtherPlayer(server, "bella@example.com");
            // The chat history keeper of the house scene, started once the role is known, with no
            // history left by an earlier run (the role's folder is kept between runs).
            GameSession.StepUntil(() => Application.loadedLevelName == "house");
            string kept = System.IO.Path.Combine(Application.persistentDataPath, GameData.instance.RoleInfo.UserID.ToString());
            if (System.IO.Directory.Exists(kept))
                System.IO.Directory.Delete(kept, true);
            // ChatManager.instance is awaited rather than used right away, because the keeper sets
            // it only once it has started.
            new GameObject("ChatManager").AddComponent<ChatManager>();
            GameSession.StepUntil(() => ChatManager.instance != null);

            // Only the new lines count.
            int before = ChatManager.instance.ReviewChat(bella.UserID).Count;
            NetControl.instance.netbase.SendMyPrivateChat(bella.UserID, "Hello Bella");
            bella.Send(protocol.ChatProto.ClientCallback.SendCallback.C2RS_PrivateChat(GameData.instance.RoleInfo.UserID, "Hi Anna"));
            // One line is sent and one is received. SendorRec is 0 for the role's own line and 1
            // for the friend's, as the asserts below check.
            bella.StepUntil(() => bella.Got.Contains(METHODS.ID_RS2C_HaveOnePrivateChat) && ChatManager.instance.ReviewChat(bella.UserID).Count == before + 2);
            // GetRange takes exactly the two new lines. Their order is not assumed, so each is
            // matched with Contains.
            List<ChatManager.ChatItem> history = ChatManager.instance.ReviewChat(bella.UserID).GetRange(before, 2);
            Assert.Contains(history, item => item.Content == "Hello Bella" && item.SendorRec == 0);
            Assert.Contains(history, item => item.Content == "Hi Anna" && item.SendorRec == 1);
            // A line kept under one culture (ar-SA) is read back after the device's culture changes (en-US).
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            try
            {
                System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("ar-SA");
                bella.Send(protocol.ChatProto.ClientCallback.SendCallback.C2RS_PrivateChat(GameData.instance.RoleInfo.UserID, "Marhaba"));
                bella.StepUntil(() => ChatManager.instance.ReviewChat(bella.UserID).Count == before + 3);
                // The culture is switched only after the line is stored, so the read-back happens
                // under a different culture from the one used when writing.
                System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                Assert.Equal("Marhaba", ChatManager.instance.ReviewChat(bella.UserID)[before + 2].Content);
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
            // A broadcast without a trumpet (goods 99001, UIChatBroad.Click_Send's check) is refused.
            new GameObject("UIHouse").AddComponent<UIHouse>();
            // No goods 99001 has been bought in this test, so the broadcast is refused with the
            // no-trumpet note.
            NetControl.instance.netbase.SendMyBroad("Hello all");
            GameSession.StepUntil(() => GameSession.ScreenNote() != null);
            Assert.Equal("No trumpet", GameSession.ScreenNote());
            bella.Destroy();
            GameSession.Stop(server);
        }

        [Fact]
        public void J34_AMailWithAnAttachmentIsListedTakenAndDeleted()
        {
            GameServer.Server server = StartAnna();
            OtherPlayer bella = new OtherPlayer(server, "bella@example.com");
            // Bella buys the food she sends (it joins her stack); more than the stack holds is refused,
            // the whole stack goes from her bag with the mail.
            bella.Send(protocol.MallProto.ClientCallback.SendCallback.C2LS_BuyGoods(0, 1001, 2, EnumMoneyType.EMT_Gold));
            // The other player buys two of goods 1001. Its ReceiveUserGoods2C reply supplies the
            // stack's UniqueID and count that the mails attach.
            bella.StepUntil(() => bella.Got.Contains(METHODS.ID_LS2C_ReceiveUserGoods2C));
            PtCntUserGoodsInfo food;
            METHODS.PtCntUserGoodsInfo_Read(bella.Last[METHODS.ID_LS2C_ReceiveUserGoods2C], out food);
            METHODS.PtCntUserGoodsInfo_Read(bella.Last[METHODS.ID_LS2C_ReceiveUserGoods2C], out food);
            PtCntMailAttachSendList attach = new PtCntMailAttachSendList();
            // Attaches one more item than the stack holds, here food.Num plus 1. The server
            // answers SendMailFail, and no mail reaches the role.
            attach.Add(new PtCntMailAttachSendInfo { GoodsID = 1001, UniqueID = food.UniqueID, Num = food.Num + 1 });
            bella.Send(protocol.MailProto.ClientCallback.SendCallback.C2BS_SendMail(GameData.instance.RoleInfo.UserID, "Hi", "Food for Rex", attach));
            bella.StepUntil(() => bella.Got.Contains(METHODS.ID_BS2C_SendMailFail));
            Assert.Empty(GameData.instance.Mail_list);
            // The same attachment with exactly the stack's count is accepted, and the one mail
            // arrives.
            attach[0] = new PtCntMailAttachSendInfo { GoodsID = 1001, UniqueID = food.UniqueID, Num = food.Num };
            bella.Send(protocol.MailProto.ClientCallback.SendCallback.C2BS_SendMail(GameData.instance.RoleInfo.UserID, "Hi", "Food for Rex", attach));
            bella.StepUntil(() => GameData.instance.Mail_list.Count == 1);
            // The same food again: Bella no longer has it.
            bella.Got.Clear();
            // Sends the same UniqueID again. The stack left with the accepted mail, so this fails
            // too.
            bella.Send(protocol.MailProto.ClientCallback.SendCallback.C2BS_SendMail(GameData.instance.RoleInfo.UserID, "Hi", "Food for Rex", attach));
            bella.StepUntil(() => bella.Got.Contains(METHODS.ID_BS2C_SendMailFail));
            Assert.Contains(METHODS.ID_BS2C_SendMailFail, bella.Got);
            PtCntUserMailInfo mail = new List<PtCntUserMailInfo>(GameData.instance.Mail_list.Values)[0];
            Assert.True(GameData.instance.HasUnReadMail);
            Assert.Equal("Bella", mail.SendRoleName);
            Assert.Equal(1, mail.HasAttach);

            // Claims the attachment with 1 and waits until the first attachment's IsTaked flag
            // becomes 1.
            NetControl.instance.netbase.IRecvMailAttach(mail.MailID, 1);
            GameSession.StepUntil(() => ((PtCntUserMailAttachInfo)GameData.instance.Mail_list[mail.MailID].AttachList[0]).IsTaked == 1);
            Assert.Equal(1, ((PtCntUserMailAttachInfo)GameData.instance.Mail_list[mail.MailID].AttachList[0]).IsTaked);
            NetControl.instance.netbase.DelMyMail(mail.MailID);
            GameSession.StepUntil(() => GameData.instance.Mail_list.Count == 0);
            Assert.Empty(GameData.instance.Mail_list);

            // A mail without attachment (HasAttach 2, an empty AttachList) opened in the mail view (its
            // parts, as UIHouse.LoadMaidBoxDetail finds them): it tells there is none, and its
            // attachment button claims nothing.
            bella.Send(protocol.MailProto.ClientCallback.SendCallback.C2BS_SendMail(GameData.instance.RoleInfo.UserID, "Hi", "No food today", new PtCntMailAttachSendList()));
            bella.StepUntil(() => GameData.instance.Mail_list.Count == 1);
            // Takes the key of the single mail now listed, which is the one without an attachment.
            long plain = new List<long>(GameData.instance.Mail_list.Keys)[0];
            UIHouse house = new GameObject("UIHouse").AddComponent<UIHouse>();
            BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
            // Both detail panels, the three texts, the view list, an empty attach list and the
            // selected mail id are set by reflection before the private open method runs.
            foreach (string window in new string[] { "MailBoxDetailReceive_Window", "MailBoxDetailView_Window" })
                typeof(UIHouse).GetField(window, hidden).SetValue(house, new UIBase.Panel { uiPanelBase = new GameObject(window).AddComponent<UIPanel>() });
            foreach (string text in new string[] { "MailBoxViewTitle_tx", "MailBoxViewContext_tx", "MailBoxViewAttacthName_tx" })
                typeof(UIHouse).GetField(text, hidden).SetValue(house, new GameObject(text).AddComponent<SpriteText>());
            typeof(UIHouse).GetField("My_Mail_View_List", hidden).SetValue(house, new GameObject("MailBoxDetail List").AddComponent<MyScrollList>());
            typeof(UIHouse).GetField("attachsendlist", hidden).SetValue(house, new PtCntMailAttachSendList());
            typeof(UIHouse).GetField("CurrentSelectMailId", hidden).SetValue(house, plain);
            typeof(UIHouse).GetMethod("OpenViewMailFuction", hidden).Invoke(house, new object[] { plain });
            // For a mail with no attachment, the attachment name text shows
            // MailBox_NonAttacth_NOTE.
            Assert.Equal(DogsGameDefines.MailBox_NonAttacth_NOTE, GameObject.Find("MailBoxViewAttacthName_tx").GetComponent<SpriteText>().Text);
            // Record.Exception returns null when the call throws nothing. Clicking the attachment
            // button on this mail must not throw.
            Assert.Null(Record.Exception(() => house.MailBoxDetailBtnClick(new GameObject("MailBoxViewAttacth").AddComponent<UIButton>())));

            // Once the house is loaded, the receive list showing that mail (its list and row prefabs'
            // parts, as LoadMaidBoxDetail and CreatMailItem find them; the insert waits for ConectFlag):
            // a second mail pushed adds its one row, above the first.
            GameSession.StepUntil(() => GameSession.Loaded("house"));
            // A fresh UIHouse is created for the receive-list check once the house level has
            // loaded.
            house = new GameObject("UIHouse").AddComponent<UIHouse>();
            // The row prefab carries three buttons, three texts, a read-state toggle and a sender
            // photo with its own texture as children.
            GameObject mover = new GameObject("MailBoxDetail Mover");
            mover.AddComponent<UIListItemContainer>();
            foreach (string button in new string[] { "RankerLevel", "HasAttachmentIcon", "MailBoxMover_Item" })
                new GameObject(button).AddComponent<UIButton>().transform.parent = mover.transform;
            foreach (string text in new string[] { "MailSenderName", "MailTitle", "MailTime" })
                new GameObject(text).AddComponent<SpriteText>().transform.parent = mover.transform;
            new GameObject("IsReadIcon").AddComponent<UIStateToggleBtn>().transform.parent = mover.transform;
            GameObject sender = new GameObject("Ranking_PlayerImage");
            sender.AddComponent<SimpleSprite>();
            sender.AddComponent<MeshRenderer>().material.mainTexture = new Texture2D(86, 86);
            sender.transform.parent = mover.transform;
            // The same prefab is used for both receive-row prefab fields.
            foreach (string prefab in new string[] { "receive_mail_mover1", "receive_mail_mover2" })
                typeof(UIHouse).GetField(prefab, hidden).SetValue(house, mover);
            UIScrollList received = new GameObject("MailBoxDetailReceive List").AddComponent<UIScrollList>();
            typeof(UIHouse).GetField("MailBoxDetail_List", hidden).SetValue(house, received);
            house.ConectFlag = true;
            // The first mail is added by hand. The pushed second mail then adds one row, so the
            // count is 2 and the first mail's id sits at index 1, below the new row.
            house.AddAMailItem(plain);
            bella.Send(protocol.MailProto.ClientCallback.SendCallback.C2BS_SendMail(GameData.instance.RoleInfo.UserID, "Hi", "Food tomorrow", new PtCntMailAttachSendList()));
            bella.StepUntil(() => received.Count > 1);
            Assert.Equal(2, received.Count);
            Assert.Equal(plain, (long)received.GetItem(1).Data);
            bella.Destroy();
            GameSession.Stop(server);
        }

        [Fact]
        public void J34_AnEmptyMailboxIsNoErrorOnTheFirstLoad()
        {
            GameServer.Server server = StartAnna();
            NetControl.instance.netbase.GetMyMailList(1);
            // The condition is never met, so stepping runs to StepUntil's own limit. This leaves
            // time for any reply to the request before the checks.
            GameSession.StepUntil(() => false);
            Assert.Empty(GameData.instance.Mail_list);
            // With no mail at all, Newest_Mail_ID is -1.
            Assert.Equal(-1, GameData.instance.Newest_Mail_ID);
            GameSession.Stop(server);
        }

        [Fact]
        public void J35_AFriendsApplicationIsAGameLogListedOnTheFriendApplyPage()
        {
            GameServer.Server server = StartAnna();
            OtherPlayer bella = new OtherPlayer(server, "bella@example.com");
            bella.Send(protocol.FriendProto.ClientCallback.SendCallback.C2BS_ApplyFriend(GameData.instance.RoleInfo.UserID));
            // The page asked before any log arrived (the house's first load) tells of the pending application.
            NetControl.instance.netbase.GetMyGameLogList(EnumGameLogType.EGLT_FriendApply, 1);
            bella.StepUntil(() => GameData.instance.HasOffLineFriendApply == 1);
            Assert.Equal(1, GameData.instance.HasOffLineFriendApply);
            bella.Destroy();
            GameSession.Stop(server);
        }

        [Fact]
        public void J35_CommentsEventsAndExpensesAreLoggedOnTheirPages()
        {
            GameServer.Server server = StartAnna();
            OtherPlayer bella = new OtherPlayer(server, "bella@example.com");
            // The broadcast takes the trumpet Anna buys.
            NetControl.instance.netbase.ShopBuyGoods(0, 99001, 1, EnumMoneyType.EMT_Gold);
            GameSession.StepUntil(() => GameSession.Goods(99001).Num == 1);
            NetControl.instance.netbase.SendMyBroad("Hello street");
            int frames = 0;
            // The counter rises on each check, so stepping goes on until the 20th check. This
            // gives the broadcast time to be stored under id 1 before it is commented on.
            GameSession.StepUntil(() => ++frames == 20);
            // Bella comments on the broadcast (the first id the server gave) and strokes Rex; Anna buys
            // food and a hat, and renews the hat (UIHouse's renewal of expired goods).
            bella.Send(protocol.BroadProto.ClientCallback.SendCallback.C2RS_CommentUserBroad(1, "Hi Anna"));
            bella.Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_CaressUpgradeDogProp(GameData.instance.RoleInfo.UserID, GameSession.FirstDog.UserDogID, 1, 1, 0, 1));
            NetControl.instance.netbase.ShopBuyGoods(0, 1001, 2, EnumMoneyType.EMT_Gold);
            NetControl.instance.netbase.ShopBuyGoods(0, 21001, 1, EnumMoneyType.EMT_Gold);
            GameSession.StepUntil(() => GameSession.Goods(21001).Num == 1);
            NetControl.instance.netbase.RenewGoods(21001, GameSession.Goods(21001).UniqueID);
            ClientMessageManager logs = ClientMessageManager.instance;
            // Waits for one comment message, one event and four expenses. The four expenses are
            // the trumpet, the food, the hat and the hat's renewal.
            bella.StepUntil(() => logs.Message_Message.count == 1 && logs.Event_Message.count == 1 && logs.Consume_Message.count == 4);

            Assert.Equal(EnumGameLogContext.EGLC_SendCommentMe, new List<PtCntUserGameLogInfo>(logs.Message_Message.message_list.Values)[0].LogContext);
            Assert.Equal("Bella", new List<PtCntUserGameLogInfo>(logs.Event_Message.message_list.Values)[0].RelatedRoleName);
            // What each was charged: the price of the goods, then the hat's repair fee.
            List<string> expenses = new List<string>();
            foreach (PtCntUserGameLogInfo log in logs.Consume_Message.message_list.Values)
                expenses.Add(log.LogParam);
            // The log dictionary's order is not relied on, so the params are sorted before being
            // compared. Each param is a goods id and an amount joined by a bar, so 21001 appears
            // twice, once at 100 and once at 50.
            expenses.Sort();
            Assert.Equal(new[] { "1001|20", "21001|100", "21001|50", "99001|10" }, expenses);
            bella.Destroy();
            GameSession.Stop(server);
        }

        [Fact]
        public void J37_TheRolesInviteCodeIsRedeemedOncePerRole()
        {
            GameServer.Server server = StartAnna();
            OtherPlayer bella = new OtherPlayer(server, "bella@example.com");
            // The main role's own invite code must exist before the other player can redeem it.
            string code = GameData.instance.RoleInfo.C_MyInviteCode;
            Assert.False(string.IsNullOrEmpty(code));
            bella.Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_SetInviteCode(code));
            bella.Send(protocol.ActionProto.ClientCallback.SendCallback.C2LS_SetInviteCode(code));
            // The code is sent twice. The wait is for the second attempt's failure, and the first
            // attempt's OK must also have arrived.
            bella.StepUntil(() => bella.Got.Contains(METHODS.ID_LS2C_SetInviteCodeFail));
            Assert.Contains(METHODS.ID_LS2C_SetInviteCodeOK, bella.Got);
            // The accepted code pays Bella 1000 gold (DogsGameDefines.INVITE_NOTE_INPUT) at once.
            Assert.Equal(2000, bella.Last[METHODS.ID_LS2C_UpdateUserMoney2C].ReadInt());
            bella.Destroy();
            GameSession.Stop(server);
        }
    }
}
