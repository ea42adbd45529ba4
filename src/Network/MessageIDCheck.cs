using System;
using UnityEngine;
using NPacket = SPacket.SocketInstance;

namespace Network
{
    class MessageIDCheck
    {
        static public bool IsStructMsg(Int16 sMessageId)
        {
            // Ids above 1000 count as struct messages; 1000 and below, including negative ids, do
            // not.
            if (sMessageId > 1000)
            {
                return true;
            }

            return false;
        }
    };
}
