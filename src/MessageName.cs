	/// <summary>
	/// Identifies the messages exchanged in the game, grouped by divider comments into population
	/// touch, build, spawn test, UI refresh, chat, unit and battle events, level loading, network
	/// login, social lists, syndicate and passport data, and inventory or score changes. No member
	/// has an explicit value, so numbering follows declaration order: None is 0 and each later
	/// member is one more than the one before. For example, TouchIsEnoughPopulation is 1 and
	/// BuildUnitTouch is 4.
	/// </summary>
	public enum MessageName
	{
		/// <summary>
		/// None is 0, the default value of any MessageName field that was never assigned, so it can
		/// mark the absence of a message.
		/// </summary>
		None,
		//================//
		TouchIsEnoughPopulation,
		TouchUseOncePopulation,
		TouchUsePopulationEnd,
		//================//
		BuildUnitTouch,
		BuildAddUnitTouch,
		BuildDelUnitTouch,
		BuildStartGame,
		//================//
		SpawnUnitPreTestIng,
		SpawnUnitTestIng,
		SpawnUnitTestStart,
		SpawnUnitTestEnd,
		//===============//
		AwardUnitPoints,
		PlayerApplySkill,
		//==============//
		UI_SpawnUnitInitUI,
		UI_RefreshUnitBuildPoints,
		UI_RefreshPlayerHP,
		UI_SetPlayerHeadImg,
		UI_SpawnUnitTestEndOk,
		UI_RefreshUnitHeadHP,
		UI_DestroyUnitHeadHP,
        UI_ShowBattleResult,
		UI_DestroyUnitMapFlag,
		//================//
		UI_InsertItemToChatInfo,
		UI_InsertPositionToChatInfo,
		UI_RecvPigeonMsg,
		UI_RecvPrivateMsg,
		UI_RecvNormalMsg,
        UI_RefreshUnReadMsg,
		UI_RecvUnPostPigeonMsg,
		UI_RecvTargetOffLine,
		UI_RefreshPostedPigeonMsg,

		//===========================================//


        UnitDead,
        UnitBorn,
		MainUnitMerge,
		MainUnitUnmerge,
		BattleWin,
		BattleLose,
		//===============//
        LevelLoaded,
        LevelUnloaded,
		
		//network----------------//
		
		ConnectAccountServerFinish, //连接账号服务器成功, 需要重新登录
		ShowLoginDlgFinish,			//显示登录对话框完毕
		SelectGameServerFinish,		//选择游戏服务器登录完毕,到了选择角色界面,或者重新创建角色
		CreateRoleFinish,			//创建角色完毕
		SelectRoleFinish,			//选中角色完毕,进入游戏开始
		NetworkConnectServerResult, //连接结果
		NetworkConnectLose,			//连接断开
        Disconnect,					//断开连接
		DisconnectByKick,           //断开连接，被kick
		
		//==============//
		RefetchList,             //重新拉去好友列表
        LoginGameServerFail,     //登录失败
        AddFriendToList,         //加好友信息
        AddSchoolMemberToList,   //加师门信息
        AddPartnerToList,        //加结拜信息
        AddContactToList,        //加游戏接触信息
        AddEnemyToList,          //加冤家信息
		AddSyndicateMemberToList,//加帮派信息
		
		//-------------------------//
		
		ChangeFriendOnlineState,	//改变好友状态
        ChangeSchoolMemberOnlineState, //改变师门状态
        ChangePartnerOnlineState,      //改变结拜状态
        ChangeContactOnlineState,      //改变游戏接触状态
        ChangeEnemyOnlineState,        //改变冤家状态
		ChangeSyndicateMemberOnlineState,	//改变帮派状态
		UpdateSyndicateMemberInfo, //更新信息
        
		UpdateLookFace,				//更新头像
				//==============//
		ShowSocialPopMenu,			// 右键菜单消息
		ShowPrivateChatPanel,		//私聊对话框消息
		ShowChatPanel,				//聊天说话消息
		//===================//
		RefreshChatPanelAtMainPanel ,		//聊天内容有更新
		RefreshPegionPanelAtMainPanel ,		//鸽子面板有更新
		//======================//
		SyndicateAttributeInfoReceived,	//查看帮会成员属性信息
		SyndicateAnnounceMessageReceived,//帮会公告信息
		SynProfferAttribReceived,		//质押查看返回信息
		SyndicateNameReceived,				//查看帮派名称
		//-------------------------------//
		PassportInfoHadReflash,				//通行证  玩家信息重新得到
		PassportExamHadReflash,				//通行证  考试题目  重新得到
		//========================================//
		BGPACKAGEEx, // 背包物品统计
		MonsterMergeEx, // 怪物血量统计
		MonsterPackage, // 怪物包变化
		/// <summary>
		/// IntegralChange is the last and highest member. Members added after it keep every
		/// existing value, while a member inserted earlier shifts all the members that follow it.
		/// </summary>
		IntegralChange, // 积分变化消息
	}
