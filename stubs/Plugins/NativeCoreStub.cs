// Access to the native core stand-in's extra calls (stubs/native), for the player and the tests:
// what C# sent to the core, and what the core hands to C#. The real core has no such calls.
using System;
using System.Runtime.InteropServices;
using System.Text;

public static class NativeCoreStub
{
    /// <summary>One call that C# made into the core.</summary>
    public class Call
    {
        public string Name;
        public int NetIndex;
        public short MsgType;
        public byte[] Data;
    }

    public delegate int DecodeFunc(int nWidth, int nHeight, IntPtr img, int nLen, IntPtr result);

    [DllImport("__Internal")]
    private static extern int Stub_TakeCall(byte[] name, int nameCap, out int netIndex, out short msgType, byte[] buf, int bufCap);

    [DllImport("__Internal")]
    private static extern void Stub_QueueToCs(short msgType, byte[] body, int len);

    [DllImport("__Internal")]
    private static extern void Stub_QueueInfoReply(byte[] buf, int len);

    [DllImport("__Internal")]
    private static extern void Stub_SetDecoder(DecodeFunc fn);

    private static DecodeFunc s_Decoder;

    /// <summary>The oldest call not taken yet, or null.</summary>
    public static Call TakeCall()
    {
        byte[] name = new byte[64];
        byte[] buf = new byte[64 * 1024];
        int netIndex;
        short msgType;
        int len = Stub_TakeCall(name, name.Length, out netIndex, out msgType, buf, buf.Length);
        if (len < 0)
        {
            return null;
        }
        Call call = new Call();
        call.Name = Encoding.ASCII.GetString(name, 0, Array.IndexOf(name, (byte)0));
        call.NetIndex = netIndex;
        call.MsgType = msgType;
        call.Data = new byte[Math.Min(len, buf.Length)];
        Array.Copy(buf, call.Data, call.Data.Length);
        return call;
    }

    /// <summary>Queues a message for the C# side to read on its next frame.</summary>
    public static void QueueToCs(short msgType, byte[] body)
    {
        Stub_QueueToCs(msgType, body, body.Length);
    }

    /// <summary>Queues the reply to the next info request.</summary>
    public static void QueueInfoReply(byte[] reply)
    {
        Stub_QueueInfoReply(reply, reply.Length);
    }

    /// <summary>Registers the QR decoder that the core's Decode hands camera frames to.</summary>
    public static void SetDecoder(DecodeFunc decoder)
    {
        s_Decoder = decoder;
        Stub_SetDecoder(decoder);
    }
}
