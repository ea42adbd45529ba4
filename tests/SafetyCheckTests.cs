/*
 * Drives the secret tool's connection log and safety check pages through the test app, with a fake
 * server that answers the client's queries and a local HTTP service that turns login addresses
 * into regions. Each test opens a page through Open, which starts that service once, binds
 * passports through the native core message and clicks the tool's button. Records and Exam then
 * wait for the client's query for a passport and send the reply, after which frames run until the
 * page shows the expected rows. The service, the AppManager and PassportExamDataManager singletons
 * and the saved exam files are shared between tests, so tests clear or reload that state and go
 * back to the secret tool page at the end.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using AppLogic;
using AppLogic.MainScene.AppSafetyCheck;
using AppLogic.MainScene.ConnectionLog;
using AppLogic.MainScene.SecretTool;
using CppInterface;
using MyGUI.CommonDlg;
using NetMsg;
using Network;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SafetyCheckTests
{
    /// <summary>
    /// Set before the service is built, so every later call of StartIpService returns at once and
    /// only one listener is started.
    /// </summary>
    private static bool s_Started;
    private static HttpListener s_IpService;
    /// <summary>What the address service (CommonConfig IpTranslateUrl, on 127.0.0.1) knows.</summary>
    private static readonly Dictionary<string, string> s_Regions = new Dictionary<string, string>
    {
        { "10.1.2.3", "广东省深圳市" },
        { "10.9.8.7", "福建省福州市" },
    };

    /// <summary>The address service, started once; its setting points at it.</summary>
    private static void StartIpService()
    {
        if (s_Started)
        {
            return;
        }
        s_Started = true;
        // The address service's setting points at this machine; here at a free port.
        System.Net.Sockets.TcpListener free = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        // Port 0 lets the system pick a free port; the listener is stopped right away so the
        // HttpListener below can take the same number.
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        // {0} is a format placeholder for the address being looked up, on the port just found.
        Singleton<GameContents>.Instance.commonConfig.commonConfigInfo["IpTranslateUrl"].strValue = "http://127.0.0.1:" + port + "/iptranslate?ip={0}";
        s_IpService = new HttpListener();
        s_IpService.Prefixes.Add("http://127.0.0.1:" + port + "/iptranslate/");
        s_IpService.Start();
        // Serves one request at a time on a background task for the rest of the test run.
        Task.Run(async () =>
        {
            while (true)
            {
                HttpListenerContext ctx = await s_IpService.GetContextAsync();
                string ip = ctx.Request.QueryString["ip"];
                string region;
                ctx.Response.StatusCode = s_Regions.TryGetValue(ip ?? "", out region) ? 200 : 404;
                // The body is GBK text of two lines, the address and then its region.
                byte[] body = Encoding.GetEncoding("gbk").GetBytes(ip + "\n" + region + "\n");
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
        });
    }

    /// <summary>Binds the passports (as the native core reports them; null: as they are) and presses the tool on the secret tool page.</summary>
    private static T Open<T>(string tool, params string[] passports) where T : Component
    {
        StartIpService();
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretToolMainDlg);
        // Only an explicit null skips the binding; calling with no passports at all passes an
        // empty array, which is still reported as an empty passport list, as the last step of the
        // login record test relies on.
        if (passports != null)
        {
            TestApp.FromCore(CppMsgId.ReflashPassportInfo, SecretToolTests.Passports(passports));
            // A frame runs so the client handles the passport list before the tool is clicked.
            TestApp.Frames();
        }
        TestApp.Click(TestApp.Shown<GuiSecretToolMainDlg>(), "tfCenterPanel/" + tool);
        return TestApp.Shown<T>();
    }

    /// <summary>
    /// Only active children carrying T count, so inactive rows left under the content node are not
    /// returned; the order is the child order.
    /// </summary>
    private static List<T> Rows<T>(Transform content) where T : Component
    {
        List<T> rows = new List<T>();
        for (int i = 0; i < content.childCount; i++)
        {
            T row = content.GetChild(i).GetComponent<T>();
            if (row != null && row.gameObject.activeSelf)
            {
                rows.Add(row);
            }
        }
        return rows;
    }

    private static LoginRecord Record(string ip, string server, DateTime time, int device)
    {
        LoginRecord record = new LoginRecord();
        record.LoginIp = ip;
        record.ServerName = server;
        // Seconds since the Unix epoch, cut to uint; a time one day after the epoch gives 86400.
        record.LoginTime = (uint)(time - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        record.LoginDevice = device;
        return record;
    }

    /// <summary>
    /// Waits for the client's login record query for this passport and checks it asked for login
    /// records, then answers with the given subtype, which may differ from the one asked for, and
    /// the records in the order given.
    /// </summary>
    private static void Records(TestServer server, string passport, RecordType type, params LoginRecord[] records)
    {
        MsgQueryLoginRecordC2S c2s = SecretToolTests.Sent<MsgQueryLoginRecordC2S>(server, MessageId.MsgQueryLoginRecordC2S, m => m.passportName == passport);
        Assert.Equal(passport, c2s.passportName);
        Assert.Equal(RecordType.LOGIN, c2s.subType);
        MsgQueryLoginRecordS2C s2c = new MsgQueryLoginRecordS2C();
        s2c.passportName = passport;
        s2c.subType = type;
        s2c.records.AddRange(records);
        server.Send(MessageId.MsgQueryLoginRecordS2C, s2c);
    }

    [Fact]
    public void TheConnectionLogListsTheLoginRecordsWithTheirRegions()
    {
        TestServer server = TestApp.ConnectBoxServer();
        AppConnectionLogDlg dlg = Open<AppConnectionLogDlg>("ConnectionLogItem", "logpass1", "logpass4");
        // The page queries logpass1 first; it is answered with two records, ten days and five
        // minutes old.
        Records(server, "logpass1", RecordType.LOGIN,
            Record("10.1.2.3", "一区", DateTime.UtcNow.AddDays(-10), 1),
            Record("10.9.8.7", "盒子", DateTime.UtcNow.AddMinutes(-5), 0));
        // Frames run until both rows are active.
        Assert.True(TestApp.FramesUntil(() => Rows<AppConnectionLogItem>(dlg.contentNode).Count == 2));

        List<LoginRecordLog> log = Singleton<AppManager>.Instance.loginRecordData.LogList;
        // The stored log already has the newest record first, each with the region the local
        // service gave for its address.
        Assert.Equal(new[] { "福建省福州市", "广东省深圳市" }, log.ConvertAll(r => r.location));
        List<AppConnectionLogItem> rows = Rows<AppConnectionLogItem>(dlg.contentNode);
        // Newest first; the newest login is shown as the one online.
        Assert.Equal("盒子", rows[0].serverName.text);
        Assert.Equal("福建省福州市", rows[0].locationText.text);
        Assert.True(rows[0].pcOnline.gameObject.activeSelf);
        Assert.Equal("广东省深圳市", rows[1].locationText.text);
        // rows[1] is the older record, whose device value is 1; its mobile offline mark is the one
        // shown.
        Assert.True(rows[1].mobileOffline.gameObject.activeSelf);
        Assert.False(dlg.noRecord.activeSelf);

        TestApp.Click(rows[1], "btnItem");
        Assert.True(dlg.infoDlg.gameObject.activeSelf);
        // The detail joins the address and its region with one space.
        Assert.Equal("10.1.2.3 广东省深圳市", dlg.infoDlg.ipText.text);
        Assert.Equal("一区", dlg.infoDlg.serverText.text);

        // The detail's lockdown opens the lock dialog, which returns to the log.
        TestApp.Click(dlg, "infoDlg/btnLockdown");
        Assert.Equal(AppMainScene.EnumSubDlg.SecretLockDlg, AppMainScene.CurrShowDlg);
        TestApp.Click(TestApp.Shown<GuiSecretLockDlg>(), "btnReturn");
        Assert.Equal(AppMainScene.EnumSubDlg.ConnectionLogDlg, AppMainScene.CurrShowDlg);
        TestApp.Click(dlg, "infoDlg/btnReturn");
        Assert.False(dlg.infoDlg.gameObject.activeSelf);

        // Another passport, picked from the passport list, shows its own records.
        TestApp.Click(dlg, "guiCurrPassportInfo");
        TestApp.Click(dlg, "guiPassportList/rtListItemTemp");
        // The reply for logpass4 has no records, so the page switches to its no-record state.
        Records(server, "logpass4", RecordType.LOGIN);
        Assert.True(TestApp.FramesUntil(() => dlg.noRecord.activeSelf));
    }

    [Fact]
    public void LoginRecordsAreKeptPerPassportCutToTwentyAndOnlyLoginRepliesCount()
    {
        TestServer server = TestApp.ConnectBoxServer();
        AppConnectionLogDlg dlg = Open<AppConnectionLogDlg>("ConnectionLogItem", "logpass2");
        // An address the service can't place is shown as it is.
        Records(server, "logpass2", RecordType.LOGIN, Record("192.168.7.7", "二区", DateTime.UtcNow.AddDays(-1), 2));
        Assert.True(TestApp.FramesUntil(() => Rows<AppConnectionLogItem>(dlg.contentNode).Count == 1));
        Assert.Equal("192.168.7.7", Rows<AppConnectionLogItem>(dlg.contentNode)[0].locationText.text);

        // Opened again: the saved record is read back, and a reply of another kind is passed over.
        dlg = Open<AppConnectionLogDlg>("ConnectionLogItem", "logpass2");
        // The LOGOUT reply satisfies the query check in Records but is passed over, so after five
        // frames no rows show and the data still waits for a reply.
        Records(server, "logpass2", RecordType.LOGOUT, Record("10.1.2.3", "三区", DateTime.UtcNow, 0));
        TestApp.Frames(5);
        Assert.Empty(Rows<AppConnectionLogItem>(dlg.contentNode));
        Assert.True(Singleton<AppManager>.Instance.loginRecordData.IsReceivingMessage);
        // This reply needs no query of its own; with subtype LOGIN and no records or passport name
        // it ends the wait, and the page shows the record saved on the first opening.
        MsgQueryLoginRecordS2C none = new MsgQueryLoginRecordS2C();
        none.subType = RecordType.LOGIN;
        server.Send(MessageId.MsgQueryLoginRecordS2C, none);
        Assert.True(TestApp.FramesUntil(() => Rows<AppConnectionLogItem>(dlg.contentNode).Count == 1));
        Assert.Equal("二区", Rows<AppConnectionLogItem>(dlg.contentNode)[0].serverName.text);
        // That saved record is the only and so the newest one, which is why it shows as online.
        Assert.True(Rows<AppConnectionLogItem>(dlg.contentNode)[0].pcOnline.gameObject.activeSelf);

        // Only the newest twenty are kept (each record is taken as newer than the ones before it).
        dlg = Open<AppConnectionLogDlg>("ConnectionLogItem", "logpass3");
        List<LoginRecord> many = new List<LoginRecord>();
        // i runs from 24 down to 0, so 25 records are added oldest first, 区24 at 25 hours ago up
        // to 区0 at one hour ago; keeping the newest twenty leaves 区0 to 区19 and drops 区20 to 区24.
        for (int i = 24; i >= 0; i--)
        {
            many.Add(Record("10.1.2.3", "区" + i, DateTime.UtcNow.AddHours(-i - 1), 0));
        }
        Records(server, "logpass3", RecordType.LOGIN, many.ToArray());
        Assert.True(TestApp.FramesUntil(() => Rows<AppConnectionLogItem>(dlg.contentNode).Count == 20));
        Assert.Equal("区0", Rows<AppConnectionLogItem>(dlg.contentNode)[0].serverName.text);
        Assert.Equal("区19", Rows<AppConnectionLogItem>(dlg.contentNode)[19].serverName.text);

        // Pulled down past the top and let go (as the event system reports the drag): asked again.
        ScrollRectDelegate drag = dlg.scrollRectDelegate;
        // The drag starts at y 500 and the content is moved 150 below its rest position before the
        // move, so the drag event sees the list pulled down past its top.
        drag.OnBeginDrag(new UnityEngine.EventSystems.PointerEventData { position = new Vector2(0, 500) });
        dlg.scrollRect.content.localPosition = new Vector3(0, -150, 0);
        drag.OnDrag(new UnityEngine.EventSystems.PointerEventData { position = new Vector2(0, 300), delta = new Vector2(0, -10) });
        // While pulled that far, the hint shows string 20011.
        Assert.Equal(ND.GET_STR(20011), dlg.pullrefreshText.text);
        // Letting go sends a new query for logpass3, answered with one record dated now.
        drag.OnEndDrag(new UnityEngine.EventSystems.PointerEventData { position = new Vector2(0, 300) });
        Records(server, "logpass3", RecordType.LOGIN, Record("10.9.8.7", "新区", DateTime.UtcNow, 1));
        Assert.True(TestApp.FramesUntil(() => Rows<AppConnectionLogItem>(dlg.contentNode)[0].serverName.text == "新区"));
        // The new record goes on top while the list stays cut at twenty.
        Assert.Equal(20, Rows<AppConnectionLogItem>(dlg.contentNode).Count);

        // With no passport bound the tool offers to add one.
        Open<AppConnectionLogDlg>("ConnectionLogItem");
        // The ok-cancel dialog is checked by its message, string 10180, and both button labels.
        GuiCommonDlg_OkCancel ask = GuiCommonDlg.Instance.dlgOkCancel;
        Assert.Equal(new[] { ND.GET_STR(10180), "添加通行证", "取消" }, new[] { ask.txtMsg.text, ask.txtOkCancelbtnOkText.text, ask.txtOkCancelbtnCancelText.text });
        TestApp.Click(ask, "rectBtnOk");
        Assert.Equal(AppMainScene.EnumSubDlg.AddPassportDlg, AppMainScene.CurrShowDlg);
        // The add dialog's sign-in wait is closed: left up, its time-out would drop the connection.
        GuiCommonDlg.Instance.CloseAll();
    }

    /// <summary>
    /// level / 2 is integer division, so level 2 sets the four flags to 1, levels 0 and 1 set them
    /// to 0, and level itself becomes the password and account levels; the first contact, if any,
    /// is the phone, the second the email, and missing ones are empty strings.
    /// </summary>
    private static MsgPassportExamS2C Exam(string passport, int errcode, int level, params string[] contact)
    {
        MsgPassportExamS2C s2c = new MsgPassportExamS2C();
        s2c.passport = passport;
        s2c.returnValue = new ErrorMsg();
        s2c.returnValue.errcode = errcode;
        // level 2: everything set; level 0: nothing set.
        s2c.logonLock = level / 2;
        s2c.idCardStatus = level / 2;
        s2c.secKey = level / 2;
        s2c.secQuestion = level / 2;
        s2c.pwdLevel = level;
        s2c.accountLevel = level;
        s2c.secPhone = contact.Length > 0 ? contact[0] : "";
        s2c.secEmail = contact.Length > 1 ? contact[1] : "";
        return s2c;
    }

    private static void Exam(TestServer server, MsgPassportExamS2C reply)
    {
        // Waits until the client has sent an exam query for the reply's passport, so the reply
        // never arrives before its query.
        SecretToolTests.Sent<MsgPassportExamC2S>(server, MessageId.MsgPassportExamC2S, m => m.passport == reply.passport);
        server.Send(MessageId.MsgPassportExamS2C, reply);
    }

    /// <summary>Runs frames (1.5 s an item) until the check's result panel shows.</summary>
    private static bool Checked(AppSafetyCheckDlg dlg)
    {
        // At most 600 frames; the first ten also sleep 5 ms each so the early frames take some
        // real time, the rest only yield with Sleep(0).
        for (int i = 0; i < 600 && !dlg.completePanel.activeSelf; i++)
        {
            TestApp.Frames();
            System.Threading.Thread.Sleep(i < 10 ? 5 : 0);
        }
        return dlg.completePanel.activeSelf;
    }

    /// <summary>The item list's shown children: S the suggestion, P the problem count, an item its id.</summary>
    private static string Order(AppSafetyCheckDlg dlg)
    {
        List<string> order = new List<string>();
        for (int i = 0; i < dlg.itemListContentPanel.childCount; i++)
        {
            Transform child = dlg.itemListContentPanel.GetChild(i);
            AppSafetyCheckItem item = child.GetComponent<AppSafetyCheckItem>();
            // Children that are inactive, or neither items nor text, are skipped.
            if (child.gameObject.activeSelf && (item != null || child.GetComponent<Text>() != null))
            {
                // An item gives its id, the suggestion text gives S and any other text child P;
                // "S,6,5,1,P,4,3,2" means items 6, 5 and 1 sit under the suggestion and 4, 3 and 2
                // under the problem count.
                order.Add(item != null ? item.ItemID.ToString() : child == dlg.suggestText.transform ? "S" : "P");
            }
        }
        return string.Join(",", order);
    }

    private static string Status(AppSafetyCheckDlg dlg, uint id)
    {
        // Null when no shown item has this id, which is how a left-out item such as 7 is tested;
        // otherwise name and status joined by a colon.
        AppSafetyCheckItem item = Rows<AppSafetyCheckItem>(dlg.itemListContentPanel).Find(x => x.ItemID == id);
        return item == null ? null : item.nameText.text + ":" + item.statusText.text;
    }

    [Fact]
    public void TheSafetyCheckShowsEachItemsResultForTwoPassports()
    {
        TestServer server = TestApp.ConnectBoxServer();
        AppSafetyCheckDlg dlg = Open<AppSafetyCheckDlg>("SafetyCheckItem", "checkpass1", "checkpass2");
        // checkpass1 is answered at level 2 with both contacts, so all four flags are 1.
        Exam(server, Exam("checkpass1", 0, 2, "138****0000", "a@b.c"));
        Assert.True(Checked(dlg));
        Assert.Equal("密码强度:强", Status(dlg, 1));
        Assert.Equal("密保邮箱:a@b.c", Status(dlg, 2));
        Assert.Equal("密保手机:138****0000", Status(dlg, 4));
        Assert.Equal("登录闸门:已开启", Status(dlg, 6));
        // With the logon lock on, the key card item is left out.
        Assert.Equal(6, Rows<AppSafetyCheckItem>(dlg.itemListContentPanel).Count);
        Assert.Null(Status(dlg, 7));
        Assert.Equal(ND.GET_STR(20014), dlg.problemsCountText.text);
        Assert.True(dlg.levelResultImage2.gameObject.activeSelf);
        Assert.Equal("100", dlg.progressText.text);

        // The other passport, picked from the passport list.
        TestApp.Click(dlg, "guiCurrPassportInfo");
        // The list shows the other passport masked: the ten-character checkpass2 keeps its first
        // two and last two characters, with six stars between.
        Assert.Equal("ch******s2", dlg.guiPassportList.rtListItemTemp.GetComponent<GuiSafetyCheckPassportListItem>().txtPassportName.text);
        TestApp.Click(dlg, "guiPassportList/rtListItemTemp");
        // Level 0 with no contacts: every flag is 0 and the phone and email are empty.
        Exam(server, Exam("checkpass2", 0, 0));
        Assert.True(Checked(dlg));
        Assert.Equal("密码强度:弱", Status(dlg, 1));
        Assert.Equal("密保邮箱:未绑定密保邮箱", Status(dlg, 2));
        Assert.Equal("身份证:未认证", Status(dlg, 5));
        Assert.Equal("登录闸门:未开启", Status(dlg, 6));
        // Without a key card its item is left out.
        Assert.Null(Status(dlg, 7));
        Assert.Equal(ND.GET_STR(20035), dlg.problemsCountText.text);
        Assert.Equal(ND.GET_STR(20034), dlg.suggestText.text);
        Assert.True(dlg.levelResultImage0.gameObject.activeSelf);
        // The rotating sprite, shown while the check waits, is off once the result is in.
        Assert.False(dlg.rotatingSprite.gameObject.activeInHierarchy);
        // The suggested items are listed under the suggestion, the others under the problem count.
        Assert.Equal("S,6,5,1,P,4,3,2", Order(dlg));

        // The logon lock item leads to the lock dialog for this passport, the first time with a notice.
        TestApp.Click(Rows<AppSafetyCheckItem>(dlg.itemListContentPanel).Find(x => x.ItemID == 6), "backgroundImage");
        // The lock dialog is given the passport list again and then queries the lock status of
        // checkpass2, the passport being checked.
        TestApp.FromCore(CppMsgId.ReflashPassportInfo, SecretToolTests.Passports("checkpass1", "checkpass2"));
        SecretToolTests.Sent<MsgQueryLockStatusC2S>(server, MessageId._Msg_QueryLockStatusC2S, m => m.passportName == "checkpass2");
        Assert.NotNull(TestApp.Shown<GuiSecretLockDlg>());
        Assert.Equal(ND.GET_STR(10401), GuiCommonDlg.Instance.dlgOk.txtMsg.text);
        // Showing the notice stores 1 in this preference.
        Assert.Equal(1, PlayerPreferenceData.HaveShownLoginLockInstruction);
        TestApp.Click(GuiCommonDlg.Instance.dlgOk, "rectBtnOk");
        // Back on the secret tool page for the next test.
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretToolMainDlg);
    }

    [Fact]
    public void ThePassportExamKeepsItsResultAndDropsTheErrorReplies()
    {
        TestServer server = TestApp.ConnectBoxServer();
        AppSafetyCheckDlg dlg = Open<AppSafetyCheckDlg>("SafetyCheckItem", "exampass");
        // Not bound (11) or invalid (12): nothing is kept and the check keeps waiting.
        Exam(server, Exam("exampass", (int)MsgPassportExamS2C.ErrCode.NOT_BIND, 2));
        // Sixty frames give the error reply time to be handled before checking that nothing
        // changed.
        TestApp.Frames(60);
        Assert.Null(PassportExamDataManager.Instance.GetExamData("exampass"));
        Assert.Empty(Rows<AppSafetyCheckItem>(dlg.itemListContentPanel));
        Assert.True(dlg.rotatingSprite.gameObject.activeSelf);

        // The result is saved in the box account's folder; only the login lock fails.
        MsgPassportExamS2C reply = Exam("exampass", 0, 2, "139****1111", "c@d.e");
        // Level 2 with the logon lock turned off, so item 6 is the only one that fails.
        reply.logonLock = 0;
        // The error reply left the check waiting, so a new query is sent directly.
        dlg.SendQuery();
        Exam(server, reply);
        // Each InfoReply answers one safebox info request; two are answered before the result is
        // awaited.
        TestApp.InfoReply("safebox");
        TestApp.InfoReply("safebox");
        Assert.True(Checked(dlg));
        Assert.Equal(ND.GET_STR(20030), dlg.suggestText.text);
        Assert.Equal(new uint[] { 6 }, Rows<AppSafetyCheckItem>(dlg.itemListContentPanel).FindAll(x => x.bItemMovedToSuggestedFlag).ConvertAll(x => x.ItemID));
        // Clear drops the data held in memory; the next safebox reply lets it be read back from
        // the saved file.
        PassportExamDataManager.Instance.Clear();
        TestApp.InfoReply("safebox");
        PassportExamData data = PassportExamDataManager.Instance.GetExamData("exampass");
        // Read back: logonLock 0, secKey 1 from level 2 / 2, pwdLevel 2, both contacts, one
        // failing item counted, and no new check needed.
        Assert.Equal(new object[] { 0, 1, 2, "139****1111", "c@d.e", 1, false },
            new object[] { data.loginLock, data.secKey, data.pwdLevel, data.secPhone, data.secEmail, data.nNotPasscont, data.isNeedCheckAgain });

        // Opened again the same day, the saved result is shown without a new check.
        dlg = Open<AppSafetyCheckDlg>("SafetyCheckItem", null);
        Assert.False(dlg.rotatingSprite.gameObject.activeSelf);
        // With the logon lock off and the key card set, item 7 is listed too, giving seven rows.
        Assert.Equal(7, Rows<AppSafetyCheckItem>(dlg.itemListContentPanel).Count);
        Assert.Equal("密保卡:已绑定", Status(dlg, 7));
        // A refreshed passport list asks for a new check, which the saved result keeps after a restart.
        TestApp.InfoReply("safebox");
        // Reporting the passport list again marks exampass as needing a new check.
        TestApp.FromCore(CppMsgId.ReflashPassportInfo, SecretToolTests.Passports("exampass"));
        TestApp.Frames();
        Assert.True(PassportExamDataManager.Instance.IsNeedCheck("exampass"));
        // After Clear and a reload from the file the flag is still set, so it was saved with the
        // result.
        PassportExamDataManager.Instance.Clear();
        TestApp.InfoReply("safebox");
        Assert.True(PassportExamDataManager.Instance.IsNeedCheck("exampass"));
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretToolMainDlg);
    }
}
