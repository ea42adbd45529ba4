/*
 * Exercises the bridge to the native core and the socket client against NativeCoreStub, which
 * records each call the app makes into the core and lets a test queue packets and replies as if
 * the core sent them. Most tests first drain the stub's queue so that later assertions see only
 * their own calls. The assembly attribute runs the tests one at a time, since they all share that
 * queue and singletons such as MySingleton<CppMsgSender>. The network test uses a TestServer on
 * the loopback address and pumps NetWorkLogic.Update until each expected event has arrived.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using CppInterface;
using CppMsg;
using NetMsg;
using Network;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CoreTests
{
    /// <summary>
    /// Drains the stub's whole queue until TakeCall returns null and keeps only the calls with the
    /// given name; the others are thrown away, so a second call right after returns nothing.
    /// </summary>
    private static List<NativeCoreStub.Call> TakeCalls(string name)
    {
        List<NativeCoreStub.Call> calls = new List<NativeCoreStub.Call>();
        for (NativeCoreStub.Call call = NativeCoreStub.TakeCall(); call != null; call = NativeCoreStub.TakeCall())
        {
            if (call.Name == name)
            {
                calls.Add(call);
            }
        }
        return calls;
    }

    [Fact]
    public void CppMsgSenderHandsTheMessageToTheCore()
    {
        // Clears calls left by earlier tests, so the count of 2 below covers only these two sends.
        TestApp.TakeCalls();
        CppMsgStrInfo msg = new CppMsgStrInfo();
        msg.infos.Add("account");
        // A non-ASCII entry checks that the text survives serialization and deserialization
        // unchanged.
        msg.infos.Add("密码");
        MySingleton<CppMsgSender>.Instance.Send(msg, CppMsgId.GuiEvent);
        // A null message still produces a call, and its data is expected to be empty rather than
        // an error.
        MySingleton<CppMsgSender>.Instance.Send(null, CppMsgId.CheckState);

        List<NativeCoreStub.Call> calls = TakeCalls("SendReqToCpp");
        Assert.Equal(2, calls.Count);
        Assert.Equal((short)CppMsgId.GuiEvent, calls[0].MsgType);
        Assert.Equal(new[] { "account", "密码" }, TestApp.Deserialize<CppMsgStrInfo>(calls[0].Data).infos);
        Assert.Equal((short)CppMsgId.CheckState, calls[1].MsgType);
        Assert.Empty(calls[1].Data);
    }

    [Fact]
    public void CppMsgReceiverHandsQueuedPacketsToTheirHandlers()
    {
        TestApp.TakeCalls();
        List<string> got = new List<string>();
        // Each packet becomes one entry, its infos joined with commas.
        HandleMsgDelegate<CppMsgStrInfo> handler = m => got.Add(string.Join(",", m.infos));
        MessageHandlerMgr mgr = MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr;
        mgr.RegisterDelegate<CppMsgStrInfo>((int)CppMsgId.CheckState, handler);
        try
        {
            CppMsgStrInfo longer = new CppMsgStrInfo();
            longer.infos.Add("a much longer first reply");
            CppMsgStrInfo shorter = new CppMsgStrInfo();
            shorter.infos.Add("ok");
            // Three packets are queued in order: a long one, one with an unknown id and 5 bytes of
            // body, then a short one.
            NativeCoreStub.QueueToCs((short)CppMsgId.CheckState, TestApp.Serialize(longer));
            NativeCoreStub.QueueToCs(999, new byte[] { 1, 2, 3, 4, 5 });
            NativeCoreStub.QueueToCs((short)CppMsgId.CheckState, TestApp.Serialize(shorter));

            // A single OnUpdate is expected to hand over every packet queued so far.
            MySingleton<CppMsgReceiver>.Instance.OnUpdate();

            // The unknown id is skipped by its length, and the reused stream doesn't leak into the
            // shorter packet.
            Assert.Equal(new[] { "a much longer first reply", "ok" }, got);
        }
        finally
        {
            // The handler is removed even if an assertion fails, so the shared singleton never
            // calls into this test's list later.
            mgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.CheckState, handler);
        }
    }

    [Fact]
    public void CppInfoGetterReadsTheCoresReply()
    {
        TestApp.TakeCalls();
        CppMsgStrInfo reply = new CppMsgStrInfo();
        reply.infos.Add("box_account");
        // Stages the reply the stub gives to the next GetInfoReq call.
        NativeCoreStub.QueueInfoReply(TestApp.Serialize(reply));

        Assert.Equal("box_account", CppInfoGetter.GetCurrBoxAccount());
        // The request carries the method's name as its only info.
        Assert.Equal(new[] { "GetCurrBoxAccount" }, TestApp.Deserialize<CppMsgStrInfo>(TakeCalls("GetInfoReq")[0].Data).infos);
        // No reply: the caller's default.
        Assert.Equal("", CppInfoGetter.GetCurrBoxAccount());
    }

    /// <summary>
    /// Pumps net.Update every 5 ms until done returns true or five seconds pass; done is checked
    /// before each pump, so a condition that already holds costs no update, and the last result is
    /// asserted, so a timeout fails the test.
    /// </summary>
    private static void RunUntil(NetWorkLogic net, Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(5);
        bool bDone;
        while (!(bDone = done()) && DateTime.Now < end)
        {
            net.Update();
            System.Threading.Thread.Sleep(5);
        }
        Assert.True(bDone);
    }

    [Fact]
    public void NetWorkLogicTalksToAServer()
    {
        TestApp.TakeCalls();
        NetWorkLogic net = new NetWorkLogic(true, true, true);
        List<string> results = new List<string>();
        List<int> lost = new List<int>();
        // Records only the index and the outcome, as "index:ok", and ignores the text.
        Action<int, bool, string> onResult = (index, ok, text) => results.Add(index + ":" + ok);
        Action<int> onLost = index => lost.Add(index);
        // Both listeners are removed in the finally block, because MessageHelper outlives this
        // test.
        MessageHelper.AddListener<int, bool, string>(MessageName.NetworkConnectServerResult, onResult);
        MessageHelper.AddListener<int>(MessageName.NetworkConnectLose, onLost);
        try
        {
            using (TestServer server = new TestServer())
            {
                // Sent before the connection: kept as backup, sent again once asked for.
                MsgLockGameC2S early = new MsgLockGameC2S();
                early.passportName = "early";
                net.SendPacket(early, (int)MessageId._Msg_LockGameC2S);
                net.Update();

                // Accept is called after the connect has started, and the result event is awaited
                // by pumping updates.
                net.ConnectToServer("127.0.0.1", server.Port, 500, 5);
                server.Accept();
                RunUntil(net, () => results.Count > 0);
                Assert.Equal(net.CppNetWorkLogicIndex + ":True", results[0]);
                Assert.True(net.IsConnected());

                MsgQueryLockStatusC2S query = new MsgQueryLockStatusC2S();
                query.passportName = "p1";
                net.SendPacket(query, (int)MessageId._Msg_QueryLockStatusC2S);
                // Update flushes the queued packet; Receive returns one packet as its id and body.
                net.Update();
                KeyValuePair<short, byte[]> packet = server.Receive();
                Assert.Equal((short)MessageId._Msg_QueryLockStatusC2S, packet.Key);
                Assert.Equal("p1", TestApp.Deserialize<MsgQueryLockStatusC2S>(packet.Value).passportName);

                // After the send key's code changes (as the game server asks), what is sent reads
                // only with the same code.
                net.ChangeSendEncryptCode(7);
                // The server has to switch to the new code before the backup is sent, or the
                // packet would not read.
                server.ChangeRecvCode(7);
                net.SendBackUp();
                net.Update();
                packet = server.Receive();
                Assert.Equal("early", TestApp.Deserialize<MsgLockGameC2S>(packet.Value).passportName);

                List<MsgQueryLockStatusS2C> replies = new List<MsgQueryLockStatusS2C>();
                // Replies are registered on this instance's handler manager; the raw _MSG_TALK
                // body sent next is expected to reach the core instead.
                net.msgHandlerMgr.RegisterDelegate<MsgQueryLockStatusS2C>((int)MessageId._Msg_QueryLockStatusS2C, replies.Add);
                MsgQueryLockStatusS2C reply = new MsgQueryLockStatusS2C();
                reply.passportName = "p1";
                reply.status = MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode;
                server.Send((short)MessageId._Msg_QueryLockStatusS2C, TestApp.Serialize(reply));
                server.Send((short)MessageId._MSG_TALK, new byte[] { 9, 8, 7 });
                RunUntil(net, () => replies.Count > 0);
                Assert.Equal(MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode, replies[0].status);

                // The struct message went on to the core.
                RunUntil(net, () => TakeCalls("HandleNetMsg").Exists(c => c.MsgType == (short)MessageId._MSG_TALK && c.Data.Length == 3));

                // Closing the server's side raises NetworkConnectLose with this instance's index.
                server.CloseClient();
                RunUntil(net, () => lost.Count > 0);
                Assert.Equal(net.CppNetWorkLogicIndex, lost[0]);
                Assert.False(net.IsConnected());
            }

            // Nobody listens on the port any more: the connect fails and says so.
            int port;
            // The server is disposed at once, so its port is known but no longer listened on.
            using (TestServer closed = new TestServer())
            {
                port = closed.Port;
            }
            // Cleared so that results[0] is this second attempt's outcome.
            results.Clear();
            net.ConnectToServer("127.0.0.1", port, 500, 5);
            RunUntil(net, () => results.Count > 0);
            Assert.Equal(net.CppNetWorkLogicIndex + ":False", results[0]);
        }
        finally
        {
            MessageHelper.RemoveListener<int, bool, string>(MessageName.NetworkConnectServerResult, onResult);
            MessageHelper.RemoveListener<int>(MessageName.NetworkConnectLose, onLost);
        }
    }
}
