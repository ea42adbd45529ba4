namespace Network
{
    /// <summary>
    /// Several members share a value: MsgMinStructType and _MSG_GENERAL are both 1000, so a switch
    /// cannot list both.
    /// </summary>
    public enum MessageId : short
    {
        /// <summary>
        /// Values below 1000 are account and login traffic; values from 1000 reuse the numbers of
        /// the game-server ids on the C++ side.
        /// </summary>
        MsgKeyExchangeC2S = 1, // 密钥协商
        MsgAutoLoginC2S = 6, // 自动登录
        _Msg_SetLogonLockC2S = 40, // 设置游戏服务器锁定C->S
		_Msg_SetLogonLockS2C = 41, // 设置游戏服务器锁定S->C
		_Msg_ClearLogonLockC2S = 42, // 解除游戏服务器锁定C->S
		_Msg_ClearLogonLockS2C = 43, // 解除游戏服务器锁定S->C
		MsgPassportExamC2S = 50, // 输入验证码C->S
		MsgPassportExamS2C = 51, // 输入验证码S->C
		_Msg_QueryLockStatusC2S = 100, // 查询通行证被锁定状态C->S
		_Msg_QueryLockStatusS2C = 101, // 查询通行证被锁定状态S->C
		_Msg_LockGameC2S = 102, // 锁定游戏C->S
		_Msg_LockGameS2C = 103, // 锁定游戏S->C
		_Msg_UnlockGameC2S = 104, // 解锁游戏C->S
		_Msg_UnlockGameS2C = 105, // 解锁游戏S->C
		_MsgSecureNotifyS2C = 106, // 通知客户端显示行为日志按钮
		MsgQueryLoginRecordC2S = 107, // 查询登陆日志C->S
		MsgQueryLoginRecordS2C = 108, // 查询登陆日志S->C
		MsgDialogBox = 109, // 通用提示信息框
        MsgTotalIntegral = 110, // 查询角色的土豪金S->C
		MsgIntegralChange = 111, // 角色变化土豪金S->C
		MsgQueryIntegralShopItemC2S = 112, // 查询积分商城商品C->S
        MsgQueryIntegralShopItemS2C = 113, // 查询积分商城商品S->C
        MsgAddIntegralConsigneeRealC2S = 114, // 设置真实商品收货地址C->S
        MsgAddIntegralConsigneeRealS2C = 115, // 设置真实商品收货地址S->C
        MsgModifyIntegralConsigneeRealC2S = 116, // 修改真实商品收货地址C->S
        MsgModifyIntegralConsigneeRealS2C = 117, // 修改真实商品收货地址S->C
        MsgAddIntegralConsigneeVirtualC2S = 118, // 设置虚拟兑换商品收货地址C->S
        MsgAddIntegralConsigneeVirtualS2C = 119, // 设置虚拟兑换商品收货地址S->C
        MsgModifyIntegralConsigneeVirtualC2S = 120, // 修改虚拟兑换商品收货地址C->S
        MsgModifyIntegralConsigneeVirtualS2C = 121, // 修改虚拟兑换商品收货地址S->C
        MsgExchangeIntegralItemC2S = 122, // 兑换积分商城商品C->S
        MsgExchangeIntegralItemS2C = 123, // 兑换积分商城商品S->C
        MsgQueryIntegralConsigneeVirtual = 124, // 查询虚拟物品地址C->S
        MsgQueryIntegralConsigneeReal = 125, // 查询真实物品地址S->C
        MsgQueryRoleInfoC2S = 126, // 角色背包信息查询C->S
        MsgQueryRoleInfoS2C = 127, // 角色背包信息查询S->C
        MsgSynDeviceInfo = 150,	// 同步设备信息
        /// <summary>
        /// Marks the lower bound of the struct-message range that starts at 1000.
        /// </summary>
        MsgMinStructType = 1000,

        _MSG_GENERAL = 1000,
        _MSG_CONNECT = 1052, //连接服务器
        _MSG_TALK = 1004,
        _MSG_USERINFO = 1006, //用户信息
        _MSG_ACTION = 1010, //角色动作，坐标等
           _MSG_MESSAGE_LIST = 1128, //公告、离线聊天

        /// <summary>
        /// 10000 lies outside the server range and is not repeated in the C++ id list.
        /// </summary>
        MsgTestStructMsg = 10000,  
        _MSG_NAME = 1015, //角色名字等信息
        _MSG_FRIEND = 1019,	//好友列表和好友添加时的返回信息
        _MSG_MESSAGESCHOOLMEMBER =2038,	//留言板
        _MSG_PARTNER = 2059,//战友列表
        _MSG_CONTACTPERSON = 1036, //请求通讯录或战友组队信息
        _MSG_CONTACTPERSONINFO = 1037, //发送通讯录等信息
        _MSG_SYNATTRINFO = 1106, //角色全部属性信息

           _MSG_SYNDICATE = 1107, //公会信息
        _MSG_SYNMEMBERINFO = 1112, //公会成员和申请者信息
        _MSG_SYNINFO = 1114,// 队长信息
        _MSG_FRIENDINFO = 2033, //查找好友的信息返回、好友、仇人、战友列表信息
           _MSG_SYNPROFFERATTRIB = 2056, //公会贡献
        _MSG_BATTLE_LEV_ATTRIB = 2061,	//人物属性
        _MSG_SERVERINFO = 1123,	//信息
    }
}
