using System;
using UnityEngine;
using NPacket = SPacket.SocketInstance;

namespace Network
{
    class MessageIDCheck
    {
        static public bool IsStructMsg(Int16 sMessageId)
        {
            // Ids from 1000 (MsgMinStructType) up count as struct messages; those below, including
            // negative ids, do not.
            if (sMessageId >= 1000)
            {
                return true;
            }

            return false;
        }
    };
}
