/*
 * Declares a generic handler delegate for one message of type T, plus int-backed action code enums
 * for school message board, friend info, syndicate and syndicate contribution messages.
 */
namespace Network
{
    public delegate void HandleMsgDelegate<T>(T msg);

    namespace StructMsg
    {
        /// <summary>
        /// Values start at 1 with no zero member, so default(SchoolMemberActionType) names no
        /// member.
        /// </summary>
        public enum SchoolMemberActionType : int
        {
            MESSAGEBOARD_DELMEMBER = 1,        //move out   
            MESSAGEBOARD_ADDMEMBER = 2,        //add friend pack默认为好友
            MESSAGEBOARD_UPDATEMEMBER = 3,      //update school member attribute（weekend）
            MESSAGEBOARD_ADDMEMBER2 = 4,        //add friend、enemy（有一个朋友类型的字段）
        };

        /// <summary>
        /// Starts at 0, so an unset value reads as _FRIEND_INFO.
        /// </summary>
        public enum MsgFriendInfoAction : int
        {
            _FRIEND_INFO = 0,
            _ENEMY_INFO = 1,
            _PARTNER_INFO = 2
        }

        /// <summary>
        /// Only 6 and 14 are named; any other number cast to this type stays unnamed.
        /// </summary>
        public enum MsgSyndicateAction : int
        {
            QUERY_SYN_NAME = 6,
            SET_SYN = 14,
        }

        /// <summary>
        /// SYN_PROFFER_NONE is the zero default; contribution kinds run without gaps from 1 to 9.
        /// </summary>
        public enum SynProfferAttribActionType : int
        { 
            SYN_PROFFER_NONE        = 0,
	        SYN_PROFFER_TOTAL       = 1,	// 成员总贡献值/当前公会／公会排名
	        SYN_PROFFER_EXPLOIT     = 2,	// 战功
	        SYN_PROFFER_MONEY       = 3,	// 银币
	        SYN_PROFFER_TRAIN       = 4,	// 修炼
	        SYN_PROFFER_EUDEMON     = 5,	// 精灵
	        SYN_PROFFER_EMONEY      = 6,    // 灵玉
	        SYN_PROFFER_BUILD       = 7,
	        SYN_PROFFER_REDFLOWER   = 8,    // 日鲜花
	        SYN_PROFFER_WHITEFLOWER = 9     // 月鲜花
        }

    };
};
