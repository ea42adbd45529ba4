/*
 * Feeds game-server messages into the app through TestApp.FromCore, runs frames, and then checks
 * the data GameManager keeps (hero, items, friends, syndicate, pets, chat) or the requests the app
 * sent back to the native core, read from the recorded stub calls. The small builders encode names
 * and strings as GB2312 bytes, the form the message structs carry. Every test reaches the same
 * GameManager singleton, so data one test leaves behind can be seen by the next. For that reason
 * the login test removes the recent-server entry it creates before it ends.
 */
using System.Collections.Generic;
using System.Text;
using CppInterface;
using CppMsg;
using GameLogic.LogicObj;
using MyGUI.CommonDlg;
using Network.StructMsg;
using UnityEngine;
using Xunit;

/// <summary>
/// The game-server messages the native core hands over, run through the handlers that
/// GameManager.Initialize registers on CppMsgReceiver, and the game data they fill.
/// </summary>
public class GameDataTests
{
    /// <summary>
    /// Each use goes through the singleton, so the tests read the same objects the message handlers
    /// fill.
    /// </summary>
    private static GameManager Game
    {
        get { return Singleton<GameManager>.Instance; }
    }

    /// <summary>
    /// Internal so other test classes can build message text the same way. The asserts compare the
    /// decoded strings, which checks that the handlers decode GB2312 too.
    /// </summary>
    internal static byte[] Gb(string text)
    {
        return Encoding.GetEncoding("gb2312").GetBytes(text);
    }

    /// <summary>
    /// Runs frames after each delivery, so a handler's work that finishes on a later frame is done
    /// before the test asserts.
    /// </summary>
    private static void FromCore(CppMsgId id, object msg)
    {
        TestApp.FromCore(id, msg);
        TestApp.Frames();
    }

    /// <summary>
    /// Collects the payloads of every SendReqToCpp call with the given message type, in call order.
    /// Calls of any other name or type that TakeCalls returns are left out of the result. The
    /// role-select test expects exactly one match.
    /// </summary>
    private static List<T> Sent<T>(CppMsgId id)
    {
        List<T> sent = new List<T>();
        foreach (NativeCoreStub.Call call in TestApp.TakeCalls())
        {
            if (call.Name == "SendReqToCpp" && call.MsgType == (short)id)
            {
                sent.Add(TestApp.Deserialize<T>(call.Data));
            }
        }
        return sent;
    }

    /// <summary>
    /// Look face is fixed at 3. The action and online codes come from the caller, so each test
    /// picks the case it drives.
    /// </summary>
    private static CppMsgFriend Friend(uint id, string name, uint action, uint online)
    {
        CppMsgFriend msg = new CppMsgFriend();
        msg.idFriend = id;
        msg.szName = Gb(name);
        msg.ucAction = action;
        msg.ucOnlineFlag = online;
        msg.dwLookFace = 3;
        return msg;
    }

    /// <summary>
    /// Always an add with amount 2. Tests that need an update or another amount change the fields
    /// after building it.
    /// </summary>
    private static CppMsgItemInfo ItemInfo(uint id, uint type, ItemDefine.ePosition position)
    {
        CppMsgItemInfo msg = new CppMsgItemInfo();
        msg.ucAction = (uint)MsgItemInfo.eItemInfoAction.ITEMINFO_ADDITEM;
        msg.id = id;
        msg.dwType = type;
        msg.ucPosition = (uint)position;
        msg.usAmount = 2;
        return msg;
    }

    [Fact]
    public void UserInfoFillsTheHeroDataAndEntersTheMap()
    {
        SocialTests.ShowSocialView();
        // The login path reads lastServerScrollerData; the test ends by removing the "s1" entry it
        // leads to.
        Game.lastServerScrollerData = new ServerScrollerData { name = "s1", showname = "一区", versionID = 1 };
        TestApp.TakeCalls();

        // ucGodLevel 2 makes m_bGod true, and ucOpenUserPackageSize 30 becomes the bag's size. The
        // first string is the hero's name and the second the mate's, as the asserts show.
        CppMsgUserInfo info = new CppMsgUserInfo { id = 70001, dwMoney = 1200, ucOpenUserPackageSize = 30, ucGodLevel = 2 };
        info.szBufss.Add(Gb("英雄"));
        info.szBufss.Add(Gb("伴侣"));
        FromCore(CppMsgId._CppMsg_GameServer_USERINFO, info);

        HeroData hero = Game.heroDataPool;
        Assert.Equal("英雄", hero.HeroName);
        Assert.Equal("伴侣", hero.HeroMate);
        Assert.Equal(70001, hero.HeroUserId);
        Assert.Equal(1200u, hero.m_Money);
        Assert.True(hero.m_bGod);
        Assert.Equal(30, hero.GetItemContainer(ItemContainer.Type.PACKAGE_BAG).ContainerSize);
        Assert.True(Game.OnLineState);
        // The enter-map request is found by message type among the calls taken after login. It
        // must carry the hero's id 70001.
        List<NativeCoreStub.Call> calls = TestApp.TakeCalls();
        CppMsgMsgAction enter = TestApp.Deserialize<CppMsgMsgAction>(calls.Find(c => c.MsgType == (short)CppMsgId._CppMsg_GameServer_ACTION).Data);
        Assert.Equal((uint)MsgAction.actionType.actionEnterMap, enter.usAction);
        Assert.Equal(70001u, enter.idUser);

        // The server time asked for at login gives the clock offset.
        Assert.Contains(calls, c => c.MsgType == (short)CppMsgId._CppMsg_GameServer_SERVERINFO);
        // The server clock is set 100 seconds behind local UTC, so the offset comes out near 100.
        // The range 99 to 102 allows for the clock ticking between building the message and
        // reading it.
        CppMsgServerInfo time = new CppMsgServerInfo { dwServerSystemTime = (int)Base.TimeStamp.GetUtcNowTimeStampLong() - 100, dwServerTimeZone = 8 };
        FromCore(CppMsgId._CppMsg_GameServer_SERVERINFO, time);
        Assert.InRange(hero.GetSystemTimeOff(false), 99, 102);
        Assert.Equal(8, hero.ServerZone);

        // Attribute changes apply to the hero only.
        CppMsgUserAttrib attrib = new CppMsgUserAttrib { idUser = 70002, dwAttributeNum = 1 };
        attrib.aUserAttrib.Add(new CppMsgST_UserAttribStruct { dwType = (uint)MsgUserAttrib.eUSERATTRIB._USERATTRIB_MONEY, dwData = 5 });
        // The message names user 70002, not the hero, so the money stays at 1200.
        FromCore(CppMsgId._CppMsg_GameServer_USERATTRIB, attrib);
        Assert.Equal(1200u, hero.m_Money);
        // The same message is reused with the hero's id and a count of 2 that covers both entries,
        // so money becomes 5 and level 45.
        attrib.idUser = 70001;
        attrib.dwAttributeNum = 2;
        attrib.aUserAttrib.Add(new CppMsgST_UserAttribStruct { dwType = (uint)MsgUserAttrib.eUSERATTRIB._USERATTRIB_LEV, dwData = 45 });
        FromCore(CppMsgId._CppMsg_GameServer_USERATTRIB, attrib);
        Assert.Equal(5u, hero.m_Money);
        Assert.Equal(45u, hero.HeroUserInfo.ucLevel);
        Game.serverListData.RecentList.RemoveAll(r => r.name == "s1");
    }

    [Fact]
    public void ARoleSelectListIsAnsweredWithTheHerosAccountAndAResumeTellsOfNoRole()
    {
        TestApp.Start();
        // The role-select reply must carry this account id in both account fields.
        Game.heroDataPool.HeroAccountId = 4321;
        TestApp.TakeCalls();
        CppMsgName names = new CppMsgName { usType = (uint)MsgName.enNameAct.NAMEACT_ROLE_SELECTLIST };
        FromCore(CppMsgId._CppMsg_GameServer_NAME, names);
        CppMsgRoleSelect select = Assert.Single(Sent<CppMsgRoleSelect>(CppMsgId._CppMsg_GameServer_ROLE_SELECT));
        Assert.Equal(4321u, select.idAccount);
        Assert.Equal(4321u, select.idAuthoAccount);

        // A role resume (no role on that server) closes the wait and tells so.
        GuiCommonDlg.Instance.dlgWait.ShowMsg("", "", null, 20f, 1f);
        FromCore(CppMsgId._CppMsg_GameServer_ROLE_RESUME, new CppMsgResumePlayer());
        Assert.False(GuiCommonDlg.Instance.dlgWait.gameObject.activeSelf);
        GuiCommonDlg_Ok ok = GuiCommonDlg.Instance.dlgOk;
        Assert.True(ok.gameObject.activeSelf);
        // The text is string 10170 of the default string config.
        Assert.Equal(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10170), ok.txtMsg.text);
        // Dismisses the OK dialog so it is not left open when the test ends.
        TestApp.Click(ok, "rectBtnOk");
    }

    [Fact]
    public void AStorageListReplacesTheStorageContents()
    {
        TestApp.Start();
        ItemContainer storage = Game.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE);
        // Action 0 is the full list, type 10 the storage.
        CppMsgPackage package = new CppMsgPackage { ucAction = 0, ucType = 10, dwData = 60, usItemAmount = 2 };
        package.setItemInfo.Add(new CppMsgST_MsgPackageItemInfo { idItem = 83001, idItemType = 1000001, usAmount = 3 });
        package.setItemInfo.Add(new CppMsgST_MsgPackageItemInfo { idItem = 83002, idItemType = 1000001, usAmount = 4 });
        FromCore(CppMsgId._CppMsg_GameServer_PACKAGE, package);
        // dwData 60 becomes the storage size, and both items are stored with their own amounts.
        Assert.Equal(2, storage.GetItemAmount());
        Assert.Equal(60, storage.ContainerSize);
        Assert.Equal(4u, storage.GetItemById(83002).Amount);

        package.usItemAmount = 1;
        package.setItemInfo.RemoveAt(0);
        FromCore(CppMsgId._CppMsg_GameServer_PACKAGE, package);
        Assert.Null(storage.GetItemById(83001));
        Assert.Equal(1, storage.GetItemAmount());
    }

    [Fact]
    public void AnItemComesIntoTheBagChangesAndIsDropped()
    {
        TestApp.Start();
        FromCore(CppMsgId._CppMsg_GameServer_ITEMINFO, ItemInfo(81001, 1000001, ItemDefine.ePosition.POSITION_BAG));

        // Type 1000001 is not in ItemType: the item gets the unknown item's name.
        Item item = Game.heroDataPool.GetItem(81001);
        Assert.Equal("未知物品", item.m_ItemInfo.szName);
        Assert.Same(item, Game.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG).GetItemById(81001));
        Assert.Equal(2u, item.Amount);

        // A resend of the same id replaces the item instead of adding a second one.
        int count = Game.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG).GetItemAmount();
        FromCore(CppMsgId._CppMsg_GameServer_ITEMINFO, ItemInfo(81001, 1000001, ItemDefine.ePosition.POSITION_BAG));
        // The item count is compared before and after rather than fixed, because earlier tests may
        // have left items in the shared bag.
        Assert.Equal(count, Game.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG).GetItemAmount());

        // An update for the same id changes the amount from 2 to 9 on the stored item.
        CppMsgItemInfo update = ItemInfo(81001, 1000001, ItemDefine.ePosition.POSITION_BAG);
        update.ucAction = (uint)MsgItemInfo.eItemInfoAction.ITEMINFO_UPDATE;
        update.usAmount = 9;
        FromCore(CppMsgId._CppMsg_GameServer_ITEMINFO, update);
        Assert.Equal(9u, Game.heroDataPool.GetItem(81001).Amount);

        CppMsgItemAttrib attrib = new CppMsgItemAttrib { idItem = 81001, dwAttributeNum = 1 };
        // Attribute type 0 sets the amount, here to 7.
        attrib.setItemAttrib.Add(new CppMsgST_ITEMATTRIB { ucAttributeType = 0, dwAttributeData = 7 });
        FromCore(CppMsgId._CppMsg_GameServer_ITEMATTRIB, attrib);
        Assert.Equal(7u, Game.heroDataPool.GetItem(81001).Amount);

        // A drop removes the item from the hero's items altogether.
        FromCore(CppMsgId._CppMsg_GameServer_ITEM, new CppMsgItem { usAction = (uint)MsgItem.eAction.ITEMACT_DROP, id = 81001 });
        Assert.Null(Game.heroDataPool.GetItem(81001));
    }

    [Fact]
    public void AnOnlineTimeItemCountsDownEachSecondToInvalid()
    {
        TestApp.Start();
        // The item carries the online-time flag, so its remaining time counts down with frames.
        // The asserts show 59 to 60 seconds left right after it arrives.
        CppMsgItemInfo msg = ItemInfo(81002, 1000001, ItemDefine.ePosition.POSITION_BAG);
        msg.ucFlag = (uint)Item._MONOPOLY_ONLINE_TIME_LIMIT;
        msg.unActiveTime = 1;
        FromCore(CppMsgId._CppMsg_GameServer_ITEMINFO, msg);
        Item item = Game.heroDataPool.GetItem(81002);
        Assert.Equal(ITEM_DEADLINE_STATUS.DEADLINE_STATUS_ACTIVE, item.GetDeadLineStatus());
        int left = item.GetDeadLineTimes();
        Assert.InRange(left, 59, 60);

        // Runs left - 1 one-second frames, so exactly one second remains whichever value left
        // took.
        for (int i = 0; i < left - 1; i++)
        {
            EngineLoop.RunFrame(1f);
        }
        Assert.Equal(1, item.GetDeadLineTimes());
        Assert.Equal("<color=#0080ffff>剩余在线时间：0小时0分1秒</color>", item.GetDeadLineText());
        // One more second reaches 0 and turns the item invalid, and the text switches to the
        // expired form. A further frame keeps the count at 0 rather than going below it.
        EngineLoop.RunFrame(1f);
        Assert.Equal(0, item.GetDeadLineTimes());
        Assert.Equal(ITEM_DEADLINE_STATUS.DEADLINE_STATUS_INVALIDATE, item.GetDeadLineStatus());
        Assert.Equal("<color=#ff0000ff>已过期</color>", item.GetDeadLineText());
        EngineLoop.RunFrame(1f);
        Assert.Equal(0, item.GetDeadLineTimes());
    }

    [Fact]
    public void AFriendIsAddedComesOnlineAndGoesOffline()
    {
        TestApp.Start();
        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(90001, "好友甲", 15, 0));
        // Later messages for this id change this same Friend object, so its flag can be checked
        // without looking it up again.
        Friend friend = Game.friendData.FriendList.Find(f => f.id == 90001);
        Assert.Equal("好友甲", friend.szName);
        Assert.Equal(0, friend.ucOnlineFlag);

        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(90001, "好友甲", 12, 1));
        Assert.Equal(1, friend.ucOnlineFlag);
        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(90001, "好友甲", 13, 0));
        Assert.Equal(0, friend.ucOnlineFlag);
        // Repeated messages for one id never add a second entry.
        Assert.Single(Game.friendData.FriendList.FindAll(f => f.id == 90001));

        // An online notice for a friend not yet listed adds it; other actions are passed over.
        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(90002, "好友乙", 12, 1));
        Assert.Equal(1, Game.friendData.FriendList.Find(f => f.id == 90002).ucOnlineFlag);
        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(90003, "好友丙", 14, 1));
        Assert.Null(Game.friendData.FriendList.Find(f => f.id == 90003));
    }

    [Fact]
    public void SchoolMembersPartnersContactsAndEnemiesFillTheirLists()
    {
        TestApp.Start();
        // The first message lists the member, and bBox 1 shows up as isPhone 1. The second, with
        // action 3 and status 0, updates the same member object.
        CppMsgSchoolMember school = new CppMsgSchoolMember { ucAction = 2, ucAmount = 1 };
        school.setMembers.Add(new CppMsgST_MEMBERINFO { idMember = 91001, szName = Gb("同门"), ucStatus = 1, bBox = 1 });
        FromCore(CppMsgId._CppMsg_GameServer_MESSAGESCHOOLMEMBER, school);
        SchoolMember member = Game.memberData.MemberList.Find(m => m.id == 91001);
        Assert.Equal("同门", member.szName);
        Assert.Equal(1u, member.isPhone);
        school.ucAction = 3;
        school.setMembers[0].ucStatus = 0;
        FromCore(CppMsgId._CppMsg_GameServer_MESSAGESCHOOLMEMBER, school);
        Assert.Equal(0, member.ucStatus);

        CppMsgPartner partner = new CppMsgPartner { usAction = (uint)MsgPartner.actionType.actionQueryPartnerData };
        partner.infoPartner = new CppMsgPartnerInfo_t { idUser = 91002, szName = Gb("伙伴"), bOnline = 1 };
        FromCore(CppMsgId._CppMsg_GameServer_PARTNER, partner);
        Partner p = Game.partnerData.PartnerList.Find(x => x.idUser == 91002);
        Assert.Equal("伙伴", p.szName);
        Assert.True(p.bOnline);
        partner.usAction = (uint)MsgPartner.actionType.actionPartnerOffline;
        partner.infoPartner.bOnline = 0;
        FromCore(CppMsgId._CppMsg_GameServer_PARTNER, partner);
        Assert.False(p.bOnline);

        CppMsgName contacts = new CppMsgName { usType = (uint)MsgName.enNameAct.NAMEACT_CONTACTPERSON_LIST };
        // The contact line is space-separated: the asserts show the name in the second field and
        // the id in the third.
        contacts.szBufs.Add(Gb("1 联系人 91003 0 1"));
        FromCore(CppMsgId._CppMsg_GameServer_NAME, contacts);
        Contact contact = Game.contactData.ContactList.Find(c => c.id == 91003);
        Assert.Equal("联系人", contact.szName);
        Assert.True(contact.bOnline);
        Assert.Equal(1u, contact.isPhone);
        CppMsgName offline = new CppMsgName { usType = (uint)MsgName.enNameAct.NAMEACT_CONTACTPERSON_ONLINEORNOT };
        // The online notice gives the id and then the flag, and it updates the contact already
        // listed.
        offline.szBufs.Add(Gb("91003 0"));
        FromCore(CppMsgId._CppMsg_GameServer_NAME, offline);
        Assert.False(contact.bOnline);

        // These FRIEND action codes fill the enemy list, not the friend list. The second code
        // marks the enemy offline even though ucOnlineFlag is still 1, so the action decides here,
        // not the flag.
        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(91004, "仇人", 19, 1));
        Enemy enemy = Game.enemyData.EnemyList.Find(e => e.id == 91004);
        Assert.Equal("仇人", enemy.szName);
        Assert.True(enemy.bFlagOnline);
        FromCore(CppMsgId._CppMsg_GameServer_FRIEND, Friend(91004, "仇人", 17, 1));
        Assert.False(enemy.bFlagOnline);
    }

    [Fact]
    public void TheSyndicateAndItsMembersAreKept()
    {
        TestApp.Start();
        // The syndicate id is copied to the hero, and the leader name is kept with the syndicate's
        // attributes.
        CppMsgSyndicateAttributeInfo syn = new CppMsgSyndicateAttributeInfo { idSyndicate = 77, dwSyndicatePopulation = 3, szLeader = Gb("盟主") };
        FromCore(CppMsgId._CppMsg_GameServer_SYNATTRINFO, syn);
        Assert.Equal(77u, Game.heroDataPool.HeroIdSyndicate);
        Assert.Equal("盟主", Game.syndicateData.synAttrInfo.szLeader);

        CppMsgName list = new CppMsgName { usType = (uint)MsgName.enNameAct.NAMEACT_MEMBERLIST };
        // Space-separated member lines. The asserts show the name in the second field, the hero
        // level in the sixth and the battle level in the eighth.
        list.szBufs.Add(Gb("77 成员甲 1 0 x 30 0 500 12"));
        list.szBufs.Add(Gb("77 成员乙 2 1 x 40 1 800 20"));
        FromCore(CppMsgId._CppMsg_GameServer_NAME, list);
        List<SynMember> members = Game.synMemberData.ListSynMember;
        // Online members go first.
        Assert.Equal("成员乙", members[0].szName);
        Assert.Equal(40, members[0].nHeroLev);
        Assert.Equal(800, members[0].nBattleLev);
        Assert.Contains(members, m => m.szName == "成员甲" && m.nOnline == 0);

        // Member info is matched to a member by name and stored on it.
        FromCore(CppMsgId._CppMsg_GameServer_SYNMEMBERINFO, new CppMsgSynMemberInfo { szName = Gb("成员甲"), dwLookFace = 9, ucLevel = 30 });
        Assert.Equal(9u, members.Find(m => m.szName == "成员甲").memberInfo.dwLookFace);
    }

    [Fact]
    public void PetAttributesUpdateThePetInItsBag()
    {
        TestApp.Start();
        // The pet-bag position puts the item in the PACKAGE_PET container, and the first string
        // becomes the pet's name.
        CppMsgItemInfo info = ItemInfo(82001, 1071520, ItemDefine.ePosition.POSITION_EUDEMONBAG);
        info.szBufs.Add(Gb("小狐"));
        FromCore(CppMsgId._CppMsg_GameServer_ITEMINFO, info);
        Item pet = Game.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET).GetItemById(82001);
        Assert.Equal(ItemContainer.Type.PACKAGE_PET, pet.GetPackageType());
        Assert.Equal("小狐", pet.MonsterName);

        // idUser 1 is the query for the hero's own pets.
        CppMsgEudemonAttrib attrib = new CppMsgEudemonAttrib { idUser = 1, idEudemon = 82001, dwAttributeNum = 2 };
        // The two entries set level 25 and life 300 on the pet already in the bag.
        attrib.setEudemonAttrib.Add(new CppMsgST_EudemonAttribInfo { dwType = 10, dwData = 25 });
        attrib.setEudemonAttrib.Add(new CppMsgST_EudemonAttribInfo { dwType = 6, dwData = 300 });
        FromCore(CppMsgId._CppMsg_GameServer_EUDEMONATTRIB, attrib);
        Assert.Equal(25u, pet.GetMonsterLev());
        Assert.Equal(300u, pet.GetMonsterLife());
        // An item attribute of code 2 is the pet's life.
        CppMsgItemAttrib life = new CppMsgItemAttrib { idItem = 82001, dwAttributeNum = 1 };
        life.setItemAttrib.Add(new CppMsgST_ITEMATTRIB { ucAttributeType = 2, dwAttributeData = 120 });
        FromCore(CppMsgId._CppMsg_GameServer_ITEMATTRIB, life);
        Assert.Equal(120u, pet.GetMonsterLife());

        // A pet storage list fills the storage of the NPC it names; a check-out reply removes it.
        CppMsgEudPackage storage = new CppMsgEudPackage { ucAction = (uint)MsgEudPackage.actionType.MSGEUDPACKAGE_QUERYLIST, ucType = (uint)MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE, id = 9 };
        storage.setEudInfo.Add(new CppMsgEudInfo_ST { idItem = 82002, idItemType = 1071520, ucLevel = 12, szName = Gb("大狐") });
        FromCore(CppMsgId._CppMsg_GameServer_EUDPACKAGE, storage);
        // Pet storage is kept per NPC and looked up by the message's id 9.
        Item stored = Game.heroDataPool.GetEudItemContainer(9).GetItemById(82002);
        Assert.Equal("大狐", stored.MonsterName);
        Assert.Equal(12u, stored.GetMonsterLev());
        // The same message is reused as a check-out naming 82002, with the list emptied.
        storage.ucAction = (uint)MsgEudPackage.actionType.MSGEUDPACKAGE_CHECKOUT;
        storage.idItem = 82002;
        storage.setEudInfo.Clear();
        FromCore(CppMsgId._CppMsg_GameServer_EUDPACKAGE, storage);
        Assert.Null(Game.heroDataPool.GetEudItemContainer(9).GetItemById(82002));
    }

    [Fact]
    public void APrivateTalkGoesIntoTheChatHistory()
    {
        TestApp.Start();
        Game.heroDataPool.HeroName = "英雄";
        // 2001 is the private channel (ServerChatChannelType._TXTATR_PRIVATE).
        CppMsgTalk talk = new CppMsgTalk { unTxtAttribute = 2001, dwTime = 1700000000 };
        // The buffers hold the speaker, the receiver (the hero's name), a third left empty, and
        // the text.
        foreach (string text in new[] { "说话人", "英雄", "", "你好" })
            talk.szBufs.Add(Gb(text));
        FromCore(CppMsgId._CppMsg_GameServer_TALK, talk);

        // The private record is kept under the speaker's name. The newest entry holds the text and
        // counts as unread.
        List<ChatHistoryItem> record = GameDataPool.Instance.chatHistory.GetPrivateRecordByPlayerName("说话人");
        Assert.NotNull(record);
        Assert.Equal("你好", record[record.Count - 1].ContentText);
        Assert.True(GameDataPool.Instance.chatHistory.GetUnReadAmountPrivateChannelMsg("说话人") > 0);
    }
}
