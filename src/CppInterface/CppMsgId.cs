/*
 * Assigns the short message ids passed between the app and the C++ side, in blocks: 1–8 for app
 * and C++ control, 100–118 for app scene results, 119–120 for native local storage, and 1004
 * upward for game server data. Every value is explicit, so declaration order never changes a
 * number. Where Network.MessageId has a member with the same suffix, the two numbers agree. For
 * example, TALK is 1004 and CONNECT is 1052 in both enums.
 */
namespace CppInterface
{
    /// <summary>
    /// The short base limits values to -32768..32767. C# also accepts duplicate enum values
    /// silently, so check any new id against the whole list.
    /// </summary>
    public enum CppMsgId : short
    {
        // App & C++
        LoadScene = 1, // 切换场景
        GuiEvent = 2, // 触发GUI事件
        CheckState = 3, // 检查状态
        PushInfoToCpp = 4,
        KickOff = 5, // 被挤下线（本地口令修改）
        ConBoxServResult = 6, // 连接服务器结果
        PassportKickBind = 7, // 通行证被踢出
        PushInfoToCpp2 = 8, // 往C++推送信息

        // AppScene
        AppMainSceneStart = 100, // 游戏启动
        AppLoginResult = 101, // 登陆结果
        AppReqVeriCodeResult = 102, // 请求验证码结果
        AppLogout = 103, // 切换用户
        ReflashPassportInfo = 104,
        PassportLoginResult = 105, // 登陆通行证
        PassportVericodeResult = 106, // 输入通行证登陆验证码
        PassportReqVericodeResult = 107, // 请求验证码
        PassportUnbindResult = 108, // 解绑通行证
        PassportUnBindVericodeResult = 109, // 输入通行证解绑验证码
        PassportUnBindReqVericodeResult = 110, // 请求解绑验证码
        GameLockStatusQueryResult = 111, // 查询锁定状态
        GameLockResult = 112, // 锁定游戏结果
        GameUnLockResult = 113, // 解锁游戏结果
        GameLoginResult = 114, // 游戏角色登录结果
        ChangeDefaultPassportResult = 115, // 设置默认通行证结果
        QrCodeLoginResult = 116, // 使用扫码登录
        QrCodeLoginConfirmResult = 117, // 确认扫码登录
        SafetyNoticeLogResult = 118, // 获取详细的行为日志

        // Native
        SaveInfoToPlayerPrefs = 119, // 本地保存信息
        GetInfoFromPlayerPrefs = 120, // 获取本地信息

        // GameScene
        _CppMsg_GameServer_TALK = 1004,
        _CppMsg_GameServer_USERINFO = 1006,
        _CppMsg_GameServer_ITEMINFO = 1008,
        _CppMsg_GameServer_ITEM = 1009,
        _CppMsg_GameServer_ACTION = 1010,
        _CppMsg_GameServer_NAME = 1015,
        _CppMsg_GameServer_FRIEND = 1019,
        _CppMsg_GameServer_CONTACTPERSONINFO = 1037,
        _CppMsg_GameServer_MESSAGE_LIST = 1128,


           _CppMsg_GameServer_CONNECT = 1052,
        _CppMsg_GameServer_ROLE_RESUME = 1053,
        _CppMsg_GameServer_ROLE_SELECT = 1066,


        /// <summary>
        /// Game scene ids are not in numeric order (2061 here, 1106 next, 1017 further down), so
        /// lookups must go by value, not by position.
        /// </summary>
        _CppMsg_GameServer_BATTLE_LEV_ATTRIB = 2061,
        //战斗等级、攻击，修炼，防御等

        _CppMsg_GameServer_SYNATTRINFO = 1106,
         //界面包括等级，经验、体力、气血、公会名称、头衔、魂魄等

             _CppMsg_GameServer_SYNDICATE = 1107,
         //界面是公会信息等

        _CppMsg_GameServer_SYNMEMBERINFO = 1112,
        //界面是公会成员列表和申请信息等


        _CppMsg_GameServer_EUDPACKAGE = 1117,
        //界面是精灵包裹信息

        _CppMsg_GameServer_SYNPROFFERATTRIB = 2056,
        //界面是公会贡献值



        _CppMsg_GameServer_PARTNER = 2059,
        //是战友列表信息

        _CppMsg_GameServer_MESSAGESCHOOLMEMBER = 2038,
        //将学校留言板信息传给客户端


          _CppMsg_GameServer_DATAARRAY = 2036,
        //整个人物个数信息

        _CppMsg_GameServer_EUDEMONATTRIB = 2037,
        //精灵属性包括精灵所在位置、界面界面类型等


         _CppMsg_GameServer_USERATTRIB = 1017,




 _CppMsg_GameServer_PACKAGE = 1102,
        _CppMsg_GameServer_ITEMATTRIB = 2045,
        _CppMsg_GameServer_SERVERINFO = 1123,
        _CppMsg_GameServer_QUERY_INFO = 1041,
        //角色信息
    }
}
