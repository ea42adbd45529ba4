/*
 * Defines the layout of a syndicate information message: a query-type enum and a struct of
 * syndicate fields such as fund, population, rank, altar unlock mask, altar level, and byte-array
 * names. The static handler logs a debug tag and reads the query type from the struct.
 */
namespace Network
{
    public class MsgSyndicateInfo
    {
        public enum SYN_INFO_QUERY_TYPE
        {
            SYN_QUERY_SELF    = 0,
            SYN_QUERY_OTHER   = 1,
            SYN_QUERY_SNOOP   = 2,
        };

        public class MsgStruct : Network.StructMsg.StructMsgBase
        {
            public ushort usQueryType;
            public uint idSyn;
            public uint idFealty;
            public long n64SyndicateFund;
            public uint dwSynEmony;
            public uint dwSyndicatePopulation;
            public byte ucRank;
            public byte ucSaint;
            public byte ucMemberTitle;

            public uint dwGodFieldCrystal;

            public ushort usAltarUnlockMask;
            public byte ucAltarLev;

            /// <summary>
            /// Names are kept as raw bytes. The other handlers in this namespace turn such byte
            /// buffers into text with StringEncodingConvert.GetUniStr.
            /// </summary>
            public byte[] szName;

            public byte[] szLeader;
        }

        public static void RegisterHandler()
        {
        }

        static void HandleStructMsg(MsgSyndicateInfo.MsgStruct msg)
        {
            LogModule.LogDebug("_MSG_SYNINFO");
            var query = msg.usQueryType;
        }
    }
}
