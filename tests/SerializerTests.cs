using System;
using System.IO;
using System.Linq;
using CppMsg;
using DataConfig;
using NetMsg;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

// The precompiled serializer (AOTDataConfig) through the calls CppMsgSender, CppMsgReceiver and
// GameContents make, and the wire rules its generated Read/Write methods rest on.
public class SerializerTests
{
    static readonly AOTDataConfig Model = new AOTDataConfig();

    static byte[] Write(object obj)
    {
        var stream = new MemoryStream();
        Model.Serialize(stream, obj);
        return stream.ToArray();
    }

    // As CppMsgReceiver does: the packet sits at the start of a reused stream that still holds
    // older bytes after it, and only `length` bytes belong to the message.
    static T Read<T>(byte[] packet)
    {
        var stream = new MemoryStream();
        stream.Write(packet, 0, packet.Length);
        stream.Write(new byte[] { 0x08, 0x7F, 0x12, 0x00 }, 0, 4);
        stream.Position = 0;
        return (T)Model.Deserialize(stream, null, typeof(T), packet.Length);
    }

    // protobuf-net's own model, built from the [ProtoMember] attributes of the contracts.
    static byte[] WriteFromContract(object obj)
    {
        var stream = new MemoryStream();
        RuntimeTypeModel.Create().Serialize(stream, obj);
        return stream.ToArray();
    }

    static byte[] Hex(string hex) =>
        hex.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray();

    [Fact]
    public void OneMessageOfEachFamilyReadsBackEqual()
    {
        var pair = new CppMsgKeyValuePair { strKey = "account", strValue = "登录成功" };
        var pairBack = Read<CppMsgKeyValuePair>(Write(pair));
        Assert.Equal(("account", "登录成功"), (pairBack.strKey, pairBack.strValue));

        var notice = new MsgSecureNotifyS2C();
        notice.info.Add(new SecureNotifyInfo { type = 3, passport = "p1", timeStamp = 1700000000, param = "x" });
        notice.info.Add(new SecureNotifyInfo { type = 0, passport = "p2" });
        var noticeBack = Read<MsgSecureNotifyS2C>(Write(notice));
        Assert.Equal(new[] { (3, "p1", 1700000000u, "x"), (0, "p2", 0u, "") },
            noticeBack.info.Select(i => (i.type, i.passport, i.timeStamp, i.param)));

        var table = new SceneArray();
        table.items.Add(new Scene { sceneID = 1001, desc = "主城", resName = "town", type = 2, enterPosX = 1.5f, enterPosY = -2f, enterPosZ = 0f, AudioClipID = 7 });
        table.items.Add(new Scene { sceneID = 1002, desc = "", resName = "field", type = 1 });
        var bytes = Write(table);
        // GameContents reads a table without a length, to the end of the stream.
        var tableBack = (SceneArray)Model.Deserialize(new MemoryStream(bytes), null, typeof(SceneArray));
        Assert.Equal(table.items.Select(s => (s.sceneID, s.desc, s.resName, s.type, s.enterPosX, s.enterPosY, s.enterPosZ, s.AudioClipID)),
            tableBack.items.Select(s => (s.sceneID, s.desc, s.resName, s.type, s.enterPosX, s.enterPosY, s.enterPosZ, s.AudioClipID)));

        // The generated code writes what protobuf-net writes from the contracts.
        Assert.Equal(WriteFromContract(pair), Write(pair));
        Assert.Equal(WriteFromContract(notice), Write(notice));
        Assert.Equal(WriteFromContract(table), bytes);
    }

    [Fact]
    public void RepeatedScalarsAreWrittenUnpackedAndReadEitherWay()
    {
        var info = new CppMsgIntInfo();
        info.infos.AddRange(new[] { 1, -2, 300 });
        // One tag per element; a negative int32 is a ten-byte varint.
        Assert.Equal(Hex("08 01 08 FE FF FF FF FF FF FF FF FF 01 08 AC 02"), Write(info));

        var packed = Hex("0A 0D 01 FE FF FF FF FF FF FF FF FF 01 AC 02");
        Assert.Equal(new[] { 1, -2, 300 }, Read<CppMsgIntInfo>(packed).infos);

        // A packed block and loose elements of the same field append to one list.
        var mixed = Hex("0A 02 05 06 08 07");
        Assert.Equal(new[] { 5, 6, 7 }, Read<CppMsgIntInfo>(mixed).infos);

        var array = Read<CppMsgDataArray>(Hex("08 02 1A 03 01 02 03 20 09"));
        Assert.Equal(2u, array.ucAction);
        Assert.Equal(new uint[] { 1, 2, 3 }, array.ucChar);
        Assert.Equal(new uint[] { 9 }, array.cChar);
    }

    [Fact]
    public void SubMessagesAreLengthPrefixedUnderTheirField()
    {
        var exam = new MsgPassportExamS2C { returnValue = new ErrorMsg { errcode = 1, desc = "x" }, passport = "p" };
        var bytes = Write(exam);
        Assert.Equal(Hex("0A 05 08 01 12 01 78 12 01 70"), bytes);
        var back = Read<MsgPassportExamS2C>(bytes);
        Assert.Equal((1, "x", "p"), (back.returnValue.errcode, back.returnValue.desc, back.passport));

        // A repeated sub-message: each record is its own field-3 entry.
        var log = new MsgQueryLoginRecordS2C { passportName = "p", subType = RecordType.LOGIN };
        log.records.Add(new LoginRecord { LoginIp = "10.0.0.1", ServerName = "一区", LoginTime = 5, LoginDevice = 1 });
        log.records.Add(new LoginRecord { LoginIp = "10.0.0.2", ServerName = "二区", LoginTime = 6, LoginDevice = 0 });
        var logBack = Read<MsgQueryLoginRecordS2C>(Write(log));
        Assert.Equal(log.records.Select(r => (r.LoginIp, r.ServerName, r.LoginTime, r.LoginDevice)),
            logBack.records.Select(r => (r.LoginIp, r.ServerName, r.LoginTime, r.LoginDevice)));

        // An empty nested message still reads back as an object, not null.
        Assert.NotNull(Read<MsgPassportExamS2C>(Hex("0A 00")).returnValue);
    }

    [Fact]
    public void EnumsTravelAsTheirContractValues()
    {
        var unlock = new MsgUnlockGameS2C { passportName = "p", rtCode = MsgUnlockGameS2C.ReturnCode.NoLocked };
        Assert.Equal(Hex("0A 01 70 10 05"), Write(unlock));
        Assert.Equal(MsgUnlockGameS2C.ReturnCode.SafeCodeError, Read<MsgUnlockGameS2C>(Hex("0A 01 70 10 04")).rtCode);

        // A message field and a bare enum: codes that start at 11, and RecordType that starts at 1.
        Assert.Equal(Hex("0A 00 10 03"), Write(new MsgQueryLoginRecordC2S { passportName = "", subType = RecordType.REGISTER }));
        var bare = Write(MsgSetLogonLockS2C.ErrCode.HAS_SECURITY_KEY);
        Assert.Equal(Hex("08 0D"), bare);
        Assert.Equal(MsgSetLogonLockS2C.ErrCode.HAS_SECURITY_KEY, Model.Deserialize(new MemoryStream(bare), null, typeof(MsgSetLogonLockS2C.ErrCode)));
        Assert.Equal(CppMsgPassportInfo.PassportState.UNVALID, Read<CppMsgPassportInfo>(Hex("10 01")).state);

        // An optional enum at its default is left out; another value is written.
        var status = new MsgQueryLockStatusS2C { passportName = "p", status = MsgQueryLockStatusS2C.LockStatus.Unlock };
        Assert.Equal(Hex("0A 01 70"), Write(status));
        status.status = MsgQueryLockStatusS2C.LockStatus.PassportNoExist;
        Assert.Equal(MsgQueryLockStatusS2C.LockStatus.PassportNoExist, Read<MsgQueryLockStatusS2C>(Write(status)).status);

        // A wire number no member maps to, or a value no wire number maps to, throws.
        Assert.Throws<ProtoException>(() => Read<MsgUnlockGameS2C>(Hex("10 09")));
        Assert.Throws<ProtoException>(() => Read<MsgQueryLoginRecordC2S>(Hex("10 00")));
        Assert.Throws<ProtoException>(() => Write(new MsgDialogBox { content = "c" }));
    }
}
