/*
 * Singleton that holds the game client's network object, its player and social data containers,
 * and its login state. Initialize builds all of these once and registers the network message
 * handlers. Update, which GameStart calls every frame, ticks the network, drops a stale reconnect
 * request, and once per second counts down item deadlines in the bag, the storage and the pigeon
 * slot. OnLoginGameSucc marks the client online and brings up the game main dialog.
 */
using System;
using DataConfig;
using GameLogic;
using GameLogic.GameMain;
using UnityEngine;
using AppLogic;
using CppMsg;
using CppInterface;
using Network;
using Network.StructMsg;
using GameLogic.LogicObj;
using Data;

[ExecuteInEditMode]
public class GameManager : Singleton<GameManager>
{
    public NetWorkLogic gameNetwork;
    // 游戏客户端数据

    private bool m_Initialized;

    public HeroData heroDataPool;
    //角色各种属性容器
    public HeroAttribute heroAttribute;

    //好友数据
    public FriendData friendData;
    //师门成员数据
    public SchoolMemberData memberData;
    //伙伴数据
    public PartnerData partnerData;
    //联系人数据
    public ContactData contactData;
    //敌对数据
    public EnemyData enemyData;
    //社团数据
    public SyndicateData syndicateData;
    //社团成员数据
    public SynMemberData synMemberData;
    //小贴士数据
    public ChatTipsData tipsData;
    //服务器配置数据表
    public GetXML2 serverConfigXML;
    //服务器列表数据
    public MyXmlData serverListData;
    //配置数据中最近登录的服务器信息
    public ServerScrollerData lastServerScrollerData;
    //宠物管理类
    public PetMgr petMgr;

    public MyGameData myGameData;

    private bool m_BOnLineState;
    public bool OnLineState
    {
        get { return m_BOnLineState; }
        set { m_BOnLineState = value; }
    }

    private bool m_BNeedReconnectWhenDisconnect;
    /// <summary>
    /// Holds Time.time from the last time the reconnect flag was set true. Setting the flag false
    /// leaves this stamp unchanged.
    /// </summary>
    private float m_FNeedReconnectChangeTime;
    public bool IsNeedReconnectWhenDisconnect
    {
        get { return m_BNeedReconnectWhenDisconnect; }
        set
        {
            m_BNeedReconnectWhenDisconnect = value;
            if (m_BNeedReconnectWhenDisconnect)
            {
                m_FNeedReconnectChangeTime = Time.time;
            }
        }
    }

    public bool m_BDoingLoginGame;
    public bool IsDoingLoginGame
    {
        get { return m_BDoingLoginGame; }
        set { m_BDoingLoginGame = value; }
    }

    public string chatPlayerName;


    //登录方式判断
    public bool IsLoginFromRecentList { get; set; }

    public void Update()
    {
		if (gameNetwork != null) 
		{
			gameNetwork.Update ();
		}

        // Once the client is online, a reconnect request older than 2 seconds is cleared. Example:
        // a request set at Time.time 10.0 while online is cleared on the first frame after 12.0.
        if (IsNeedReconnectWhenDisconnect && (Time.time - m_FNeedReconnectChangeTime) > 2 && OnLineState)
        {
            LogModule.LogDebug("Disable IsNeedReconnectWhenDisconnect after 2 second");
            IsNeedReconnectWhenDisconnect = false;
        }

        // 每秒钟计算一次
        lastTime += Time.deltaTime;
        // lastTime is reset to zero rather than reduced by 1, so time past the second is
        // discarded. Example: 0.98 + 0.05 gives 1.03, the tick runs, and counting starts again
        // from 0.
        if (lastTime >= 1.0f)
            lastTime = 0.0f;
        else
            return;

        if (heroDataPool != null)
        {
            bool bExistActive = false;
            ItemContainer pPackage = heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
            if (pPackage != null)
            {
                int nItemAmount = pPackage.GetItemAmount();
                for (int i = 0; i < nItemAmount; i++)
                {
                    UpdateDeadLineTime(pPackage.GetItemByIndex(i), out bExistActive);
                }
            }

            ItemContainer pStorage = heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE);
            if (pStorage != null)
            {
                int nItemAmount = pStorage.GetItemAmount();
                for (int i = 0; i < nItemAmount; i++)
                {
                    UpdateDeadLineTime(pStorage.GetItemByIndex(i), out bExistActive);
                }
            }



            Item pItem = heroDataPool.GetPigeonItem();
            if (pItem != null)
            {
                UpdateDeadLineTime(pItem, out bExistActive);
            }
        }
    }

    /// <summary>
    /// Counts an active item's deadline down by one, clamped at zero, and marks the item invalid
    /// when it reaches zero. Example: 2 becomes 1 and the item stays active; the next second it
    /// becomes 0 and turns invalid. Items in any other status are left alone and bExistActive stays
    /// false.
    /// </summary>
    private void UpdateDeadLineTime(Item pItem, out bool bExistActive)
    {
        bExistActive = false;

        if (pItem == null)
            return;

        if (ITEM_DEADLINE_STATUS.DEADLINE_STATUS_ACTIVE == pItem.GetDeadLineStatus())
        {
            int nDeadLineTimes = pItem.GetDeadLineTimes();
            nDeadLineTimes--;
            if (nDeadLineTimes < 0)
            {
                nDeadLineTimes = 0;
            }

            pItem.SetDeadLineTimes(nDeadLineTimes);
            if (nDeadLineTimes == 0)
            {
                pItem.SetDeadLineStatus(ITEM_DEADLINE_STATUS.DEADLINE_STATUS_INVALIDATE);
            }
            else
            {
                bExistActive = true;
            }
        }
    }

    /// <summary>
    /// Seconds accumulated toward the next once-per-second deadline tick in Update.
    /// </summary>
    private float lastTime = 0.0f;

    /// <summary>
    /// Only the first call does any work. It builds the game network and every data container,
    /// initializes myGameData and registers the message handlers. Update, PushInfoToCpp and
    /// ResetInformations use these fields, so this call has to come first.
    /// </summary>
    public void Initialize()
    {
        if (m_Initialized)
            return;

		gameNetwork = new NetWorkLogic (true, false, false);

        m_Initialized = true;

        heroDataPool = new HeroData();
        heroAttribute = new HeroAttribute();
        friendData = new FriendData();
        memberData = new SchoolMemberData();
        partnerData = new PartnerData();
        contactData = new ContactData();
        enemyData = new EnemyData();
        syndicateData = new SyndicateData();
        synMemberData = new SynMemberData();
        tipsData = new ChatTipsData();
        serverConfigXML = new GetXML2();
        serverListData = new MyXmlData();
        petMgr = new PetMgr();

        myGameData = new MyGameData();
        myGameData.Init();
        RegisterGameNetMsg();
    }

    /// <summary>
    /// Sends three key/value messages to the native side: the game network's logic index and its
    /// receive and send encryptor indices, each as a decimal string. The same message object is
    /// refilled before each send. gameNetwork must already exist.
    /// </summary>
    public void PushInfoToCpp()
    {
        CppMsgKeyValuePair pKV = new CppMsgKeyValuePair();
        pKV.strValue = string.Format("{0}",gameNetwork.CppNetWorkLogicIndex);
        pKV.strKey = "GameNetworkIndex";
        CppMsgSender.Instance.Send(pKV, CppMsgId.PushInfoToCpp);

        pKV.strValue = string.Format("{0}", gameNetwork.RecvEncryptorIndex);
        pKV.strKey = "GameRecvEncryptorIndex";
        CppMsgSender.Instance.Send(pKV, CppMsgId.PushInfoToCpp);

        pKV.strValue = string.Format("{0}", gameNetwork.SendEncryptorIndex);
        pKV.strKey = "GameSendEncryptorIndex";
        CppMsgSender.Instance.Send(pKV, CppMsgId.PushInfoToCpp);
    }


    //在返回到登陆界面时要对游戏中的角色数据等进行重置
    public void ResetInformations()
    {
        LogModule.LogDebug("*****ResetInformations");
        friendData.Reset();
        memberData.Reset();
        partnerData.Reset();
        contactData.Reset();
        enemyData.Reset();
        syndicateData.Reset();
        synMemberData.Reset();
        serverListData.Reset();
        heroDataPool.Reset();
        TextureManager.Instance.ClearnRemote();
    }

    /// <summary>
    /// Registers the handler for each structured network message type. It is called only from
    /// Initialize, which lets it run once.
    /// </summary>
    private void RegisterGameNetMsg()
    {
		Network.StructMsg.MsgTalk.RegisterHandler();        //聊天信息
        Network.StructMsg.MsgUserInfo.RegisterHandler();    //玩家信息
        Network.StructMsg.MsgAction.RegisterHandler();      //操作指令
        Network.StructMsg.MsgMessageList.RegisterHandler();
        Network.StructMsg.MsgSyndicateAttributeInfo.RegisterHandler();  //社团信息
        Network.StructMsg.MsgName.RegisterHandler();        //姓名
        Network.StructMsg.MsgFriend.RegisterHandler();      //社交信息
        Network.StructMsg.MsgFriendInfo.RegisterHandler();  //社交人物信息
        Network.StructMsg.MsgSchoolMember.RegisterHandler();   //师门成员
        Network.StructMsg.MsgPartner.RegisterHandler();        //伙伴
        Network.StructMsg.MsgContactPersonInfo.RegisterHandler();  //人物
        Network.StructMsg.MsgSynProfferAttrib.RegisterHandler();
        Network.StructMsg.MsgSyndicate.RegisterHandler();         //社团
        Network.StructMsg.MsgSynMemberInfo.RegisterHandler();     //社团成员
        Network.StructMsg.MsgItemInfo.RegisterHandler();          //物品
        Network.StructMsg.MsgDataArray.RegisterHandler();
        Network.StructMsg.MsgEudemonAttrib.RegisterHandler();       //神兽
        Network.StructMsg.MsgResumePlayer.RegisterHandler();       //伙伴简历

        Network.StructMsg.MsgItem.RegisterHandler();
        Network.StructMsg.MsgUserAttrib.RegisterHandler();
        Network.StructMsg.MsgPackage.RegisterHandler();
        Network.StructMsg.MsgItemAttrib.RegisterHandler();
        Network.StructMsg.MsgServerInfo.RegisterHandler();
        Network.StructMsg.MsgEudPackage.RegisterHandler();
    }

    public void OnLoginGameSucc()
    {
        Singleton<GameManager>.Instance.OnLineState = true;
        // If the game main dialog is already showing, it is re-initialized in place. Otherwise it
        // is shown only when the current dialog index is beyond GameDlgBegin and is not MaxIndex,
        // so dialogs at or before GameDlgBegin stay up.
        if (AppMainScene.CurrShowDlg == AppMainScene.EnumSubDlg.GameMainDlg)
        {
            GUIBaseWindow gameMainDlg = AppMainScene.GetDlg(AppMainScene.EnumSubDlg.GameMainDlg);
            if (gameMainDlg != null)
            {
				gameMainDlg.Init(null, false);
            }
        }
        else if (AppMainScene.CurrShowDlg != AppMainScene.EnumSubDlg.MaxIndex && AppMainScene.CurrShowDlg > AppMainScene.EnumSubDlg.GameDlgBegin)
        {
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameMainDlg, null, AppMainScene.EnumSubDlg.MaxIndex, false);
        }
        // The social listener is registered on every successful login, whichever branch ran above.
        SocialViewCtrler.Instance.RegisterListener();
    }

    /// <summary>
    /// Keywords from the SysTalkShowTip config value, split on single spaces. They are loaded on
    /// first use and cached after that.
    /// </summary>
    private string[] m_SysTalkShowTipList;
    public void SysTalkShowTip(string strContent)
    {
        if (m_SysTalkShowTipList == null)
        {
            m_SysTalkShowTipList = Singleton<GameContents>.Get().commonConfig.GetStrValue("SysTalkShowTip").Split(' ');
        }

        bool bIsContain = false;
        // The loop stops at the first keyword found in the message; the full message is passed to
        // ND.ShowTip only when there is a match.
        foreach (var str in m_SysTalkShowTipList)
        {
            bIsContain = strContent.Contains(str);
            if (bIsContain)
            {
                break;
            }
        }
        
        if (bIsContain)
        {
            ND.ShowTip(strContent);
        }
    }
}
