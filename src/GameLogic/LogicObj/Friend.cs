/*
 * Friend-list entry: action, level, remark and an online flag, where a value above zero means
 * online.
 */
using Network.StructMsg;

namespace GameLogic.LogicObj
{
    public class Friend : SocialDataBase
    {
        public byte ucAction;
        public byte ucLevel;
        public string szFriendRemark;
        public byte ucOnlineFlag;

    }
}
