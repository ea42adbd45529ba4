/*
 * Holds no state or behavior, only a public parameterless constructor.
 */
using UnityEngine;

namespace Network
{
    class MsgSender
    {
        public MsgSender()
        {
        }
    };
}
