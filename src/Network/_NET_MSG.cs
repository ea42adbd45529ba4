/*
 * Exposes two values of MessageId as int constants, so they can be used wherever a compile-time
 * int is required.
 */
namespace Network
{
    /// <summary>
    /// 结构体消息id, 取值见 MessageId
    /// </summary>
    public static class _NET_MSG
    {
        public const int MSG_CONTACT_PERSON_INFO = (int)MessageId._MSG_CONTACTPERSONINFO;
        public const int MSG_BATTLE_LEV_ATTRIB = (int)MessageId._MSG_BATTLE_LEV_ATTRIB;
    }
}
