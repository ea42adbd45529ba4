/*
 * Coordinates the social window. It switches between the friend list and the legion view, routes
 * broadcast messages into five contact-group controllers and the legion panel, and opens chat
 * dialogs. RegisterListener subscribes the handlers through MessageHelper once, guarded by
 * m_BHadRegister, and wires the button controller's callbacks; each handler then forwards to a
 * group controller, legionScrollViewCtrler or legionPanelScript. Init picks the joined or
 * not-joined legion layout from GameManager's syndicate data. A static instance lets other code
 * reset every list through ResetInterface without holding a reference.
 */
using GameLogic.LogicObj;
using Network.StructMsg;
using SPacket;
using UnityEngine;
using UnityEngine.UI;
using AppLogic;
using Data;

/// <summary>
/// 社交界面
/// </summary>
public class SocialViewCtrler : GUIBaseWindow
{
    //界面展示区
    public GameObject friendListPanel;
    /// <summary>
    /// Shown alternately with friendListPanel by ShowFriendsPanel and ShowLegionPanel.
    /// </summary>
    public GameObject legionPanel;
    //五组好友列表
    public SocialFriendGroupButton ctrler1;
    /// <summary>
    /// Like ctrler1, each of ctrler2 to ctrler5 receives the Add, ChangeOnlineState, ClearOldData
    /// and listController.SetLookFace calls for one contact kind.
    /// </summary>
    public SocialSchoolMemberGroupButton ctrler2;
    public SocialPartnerGroupButton ctrler3;
    public SocialContactGroupButton ctrler4;
    public SocialEnemyGroupButton ctrler5;
    //侠盟信息
    public LegionScrollViewCtrler legionScrollViewCtrler;
    //侠盟信息控制器
    public SocialLegionPanel legionPanelScript;
    /// <summary>
    /// Its two selection callbacks are pointed at ShowFriendsPanel and ShowLegionPanel in
    /// RegisterListener.
    /// </summary>
    public SocialViewButtonCtrler buttonsCtrler;

    public SocialPopMenu socialPopMenu; // 快捷菜单

    /// <summary>
    /// Cached GameManager singleton, assigned in RegisterListener.
    /// </summary>
    private GameManager gmgr;

    /// <summary>
    /// Set in the constructor and not cleared by the shown code, so ResetInterface acts on
    /// whichever object was constructed last.
    /// </summary>
    private static SocialViewCtrler instance;
    public static SocialViewCtrler Instance
    {
        get { return instance; }
    }

    private SocialViewCtrler()
    {
        instance = this;
    }

    private bool m_BHadRegister = false;
    //注册前端信息
    public void RegisterListener()
    {
        // The guard makes repeat calls do nothing, so no handler is added twice.
        if (m_BHadRegister)
        {
            return;
        }
        m_BHadRegister = true;
        // The callbacks are assigned, not added, so they replace any earlier handlers on
        // buttonsCtrler.
        buttonsCtrler.onFriendsButtonSelect = ShowFriendsPanel;
        buttonsCtrler.onLegionButtonSelect = ShowLegionPanel;

        gmgr = Singleton<GameManager>.Instance;
        //添加好友
        MessageHelper.AddListener<GameLogic.LogicObj.Friend>(MessageName.AddFriendToList, OnAddFriend);
        //添加校友
        MessageHelper.AddListener<GameLogic.LogicObj.SchoolMember>(MessageName.AddSchoolMemberToList, OnAddSchoolMember);
        //添加伴侣
        MessageHelper.AddListener<GameLogic.LogicObj.Partner>(MessageName.AddPartnerToList, OnAddPartner);
        //添加联系人
        MessageHelper.AddListener<GameLogic.LogicObj.Contact>(MessageName.AddContactToList, OnAddContact);
        //添加仇人
        MessageHelper.AddListener<GameLogic.LogicObj.Enemy>(MessageName.AddEnemyToList, OnAddEnemy);
        //添加帮派
        MessageHelper.AddListener(MessageName.AddSyndicateMemberToList, OnAddSynMember);
        //修改好友在线状态
        MessageHelper.AddListener<GameLogic.LogicObj.Friend>(MessageName.ChangeFriendOnlineState, OnChangeFriendOnlineState);
        //修改校友在线状态
        MessageHelper.AddListener<GameLogic.LogicObj.SchoolMember>(MessageName.ChangeSchoolMemberOnlineState, OnChangeSchoolMemberOnlinState);
        //修改伴侣在线状态
        MessageHelper.AddListener<GameLogic.LogicObj.Partner>(MessageName.ChangePartnerOnlineState, OnChangePartnerOnlineState);
        //修改联系人在线状态
        MessageHelper.AddListener<GameLogic.LogicObj.Contact>(MessageName.ChangeContactOnlineState, OnChangeContactOnlieState);
        //修改仇人在线状态
        MessageHelper.AddListener<GameLogic.LogicObj.Enemy>(MessageName.ChangeEnemyOnlineState, OnChangeEnemyOnlineState);
        //修改帮派成员信息
        MessageHelper.AddListener<GameLogic.LogicObj.SynMember>(MessageName.UpdateSyndicateMemberInfo, OnUpdateSynMemberInfo);
        //显示快捷菜单
        MessageHelper.AddListener<Vector3, string>(MessageName.ShowSocialPopMenu, OnShowSocialPopMenu);
        //显示私聊窗口
        MessageHelper.AddListener<string>(MessageName.ShowPrivateChatPanel, OnShowPrivateChatPanel);
        //显示聊天窗口
        MessageHelper.AddListener<int>(MessageName.ShowChatPanel, OnShowChatPanel);
        //得到仙盟信息
        MessageHelper.AddListener(MessageName.SyndicateAttributeInfoReceived, OnSyndicateAttributeInfoReceived);
        //得到仙盟公告
        MessageHelper.AddListener<string>(MessageName.SyndicateAnnounceMessageReceived, OnSyndicateAnnounceMessageReceived);
        // This message carries no data; the handler refreshes the proffer display through
        // legionPanelScript.
        MessageHelper.AddListener(MessageName.SynProfferAttribReceived, SynProfferAttribReceived);
        //得到仙盟名称
        MessageHelper.AddListener<string>(MessageName.SyndicateNameReceived, OnSyndicateNameReceived);
    }

    #region//这一块用于界面之间的切换

    /// <summary>
    /// The layout choice rests only on whether syndicateData and its synAttrInfo both exist.
    /// </summary>
    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        if (Singleton<GameManager>.Instance.syndicateData != null && Singleton<GameManager>.Instance.syndicateData.synAttrInfo != null)
        {
            //如果已加入仙盟
            ShowJoinedPanel();
            //向服务器发送申请
            legionPanelScript.Init();
        }
        else
        {
            //显示未加入仙盟Panel
            legionPanelScript.joinedPanel.SetActive(false);
            // The not-joined layout is set directly, without calling legionPanelScript.Init.
            legionPanelScript.notJoinedPanel.SetActive(true);
        }
    }

    /// <summary>
    /// 显示快捷菜单
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="targetName"></param>
    void OnShowSocialPopMenu(Vector3 pos, string targetName)
    {
        // The position and target name come straight from the ShowSocialPopMenu broadcast.
        socialPopMenu.Show(pos, targetName);
    }

    /// <summary>
    /// 显示加入仙盟界面
    /// </summary>
    public void ShowJoinedPanel()
    {
        // Init on the legion panel runs before the joined and not-joined sub-panels are swapped.
        legionPanelScript.Init();
        legionPanelScript.joinedPanel.SetActive(true);
        legionPanelScript.notJoinedPanel.SetActive(false);
    }

    /// <summary>
    /// 显示好友面板
    /// </summary>
    public void ShowFriendsPanel()
    {
        // The two views are exclusive: each Show method activates one view and hides the other.
        friendListPanel.SetActive(true);
        legionPanel.SetActive(false);
    }

    /// <summary>
    /// 显示帮派面板
    /// </summary>
    public void ShowLegionPanel()
    {
        friendListPanel.SetActive(false);
        legionPanel.SetActive(true);
    }

    #endregion


    #region //发送信息，对数据进行操作
    public void SetSyndicateAnnounceMsg(string content)
    {
        // This method and the two below pass straight through to legionPanelScript and are called
        // by the message handlers further down.
        legionPanelScript.SetSynAnnounceMsg(content);
    }

    public void UpdateSyndicateInfo()
    {
        legionPanelScript.UpdateSynInfo();
    }
    public void UpdateProfferAttribute()
    {
        legionPanelScript.UpdateProffer();
    }

    /// <summary>
    /// 重置社交界面
    /// </summary>
    public static void ResetInterface()
    {
        // Static entry point, so callers need no reference; it does nothing until some instance
        // exists.
        if (instance != null)
            instance.ResetInterface_Inner();
    }
    private void ResetInterface_Inner()
    {
        // Clears all five groups and resets the legion list; the pop menu and panel visibility are
        // left unchanged.
        ctrler1.ClearOldData();
        ctrler2.ClearOldData();
        ctrler3.ClearOldData();
        ctrler4.ClearOldData();
        ctrler5.ClearOldData();
        legionScrollViewCtrler.Reset();
    }

    /// <summary>
    /// 设置玩家头像
    /// </summary>
    /// <param name="pName"></param>
    /// <param name="dwValue"></param>
    public void SetLookFaceByPlayerName(string pName, uint dwValue)
    {
        // The new face goes to all five lists, because the caller supplies only a player name, not
        // a group.
        ctrler1.listController.SetLookFace(pName, dwValue);
        ctrler2.listController.SetLookFace(pName, dwValue);
        ctrler3.listController.SetLookFace(pName, dwValue);
        ctrler4.listController.SetLookFace(pName, dwValue);
        ctrler5.listController.SetLookFace(pName, dwValue);
    }

    #region//前端按钮消息传递

    /// <summary>
    /// 显示私聊框
    /// </summary>
    /// <param name="targetName"></param>
    public void ShowPrivateChatPanel(string targetName)
    {
        CppMsg.CppMsgStrInfo msg = new CppMsg.CppMsgStrInfo();
        // Chat options are space-joined strings of a key, "yes" and, for private chat, the target
        // name, for example "isPrivate yes " followed by the name.
        msg.infos.Add("isPrivate" + " yes " + targetName);
        msg.infos.Add("IsEnteredFromSocialView" + " yes");
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameChatDlg, msg, AppMainScene.EnumSubDlg.GameMainDlg, false);
    }

    /// <summary>
    /// 显示聊天窗口
    /// </summary>
    public void ShowChatPanel()
    {
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameChatDlg, null, AppMainScene.EnumSubDlg.GameMainDlg, false);
    }
    #endregion
    
    #endregion

    #region//接头函数

    /// <summary>
    /// 显示私聊框
    /// </summary>
    /// <param name="targetName"></param>
    void OnShowPrivateChatPanel(string targetName)
    {
        ShowPrivateChatPanel(targetName);
    }
    void OnShowChatPanel(int nDlgOp)
    {
        // The int is cast to SocialViewOperation. Only Ok opens chat; Close, Prestep and any other
        // value do nothing.
        switch ((SocialViewOperation)nDlgOp)
        {
            case SocialViewOperation.Close:
            case SocialViewOperation.Prestep:
                break;
            case SocialViewOperation.Ok:
                ShowChatPanel();
                break;
        }
    }

    /// <summary>
    /// 添加好友
    /// </summary>
    /// <param name="data"></param>
    void OnAddFriend(GameLogic.LogicObj.Friend data)
    {
        // Each add handler forwards the object to the controller for its own group only.
        ctrler1.Add(data);
    }
    /// <summary>
    /// 添加校友
    /// </summary>
    /// <param name="data"></param>
    void OnAddSchoolMember(GameLogic.LogicObj.SchoolMember data)
    {
        ctrler2.Add(data);
    }
    /// <summary>
    /// 添加伴侣
    /// </summary>
    /// <param name="data"></param>
    void OnAddPartner(GameLogic.LogicObj.Partner data)
    {
        ctrler3.Add(data);
    }
    /// <summary>
    /// 添加联系人
    /// </summary>
    /// <param name="data"></param>
    void OnAddContact(GameLogic.LogicObj.Contact data)
    {
        ctrler4.Add(data);
    }
    /// <summary>
    /// 添加仇人
    /// </summary>
    /// <param name="data"></param>
    void OnAddEnemy(GameLogic.LogicObj.Enemy data)
    {
        ctrler5.Add(data);
    }

    /// <summary>
    /// 添加帮派成员
    /// </summary>
    void OnAddSynMember()
    {
        // The message carries no member, so AddData is called without arguments.
        legionScrollViewCtrler.AddData();
    }

    /// <summary>
    /// 修改好友在线状态
    /// </summary>
    /// <param name="data"></param>
    void OnChangeFriendOnlineState(GameLogic.LogicObj.Friend data)
    {
        ctrler1.ChangeOnlineState(data);
    }
    /// <summary>
    /// 修改校友在线状态
    /// </summary>
    /// <param name="member"></param>
    void OnChangeSchoolMemberOnlinState(GameLogic.LogicObj.SchoolMember member)
    {
        ctrler2.ChangeOnlineState(member);
    }
    /// <summary>
    /// 修改伴侣在线状态
    /// </summary>
    /// <param name="partner"></param>
    void OnChangePartnerOnlineState(GameLogic.LogicObj.Partner partner)
    {
        ctrler3.ChangeOnlineState(partner);
    }
    /// <summary>
    /// 修改联系人在线状态
    /// </summary>
    /// <param name="contact"></param>
    void OnChangeContactOnlieState(GameLogic.LogicObj.Contact contact)
    {
        ctrler4.ChangeOnlineState(contact);
    }
    /// <summary>
    /// 修改仇人在线状态
    /// </summary>
    /// <param name="enemy"></param>
    void OnChangeEnemyOnlineState(GameLogic.LogicObj.Enemy enemy)
    {
        ctrler5.ChangeOnlineState(enemy);
    }

    void OnUpdateSynMemberInfo(GameLogic.LogicObj.SynMember synMember)
    {
        legionScrollViewCtrler.UpdateMemberInfo(synMember);
    }

    void OnSyndicateAttributeInfoReceived()
    {
        // Refreshes the info and shows the joined layout, then sends MsgSyndicate.SendMsg(6, id).
        // The id is read from syndicateData.synAttrInfo, so that data must be set before this
        // message arrives.
        UpdateSyndicateInfo();
        ShowJoinedPanel();
        MsgSyndicate.SendMsg(6, Singleton<GameManager>.Instance.syndicateData.synAttrInfo.idSyndicate);
    }

    void OnSyndicateAnnounceMessageReceived(string content)
    {
        // The announcement is stored in GameManager before it is displayed, so syndicateData must
        // already exist.
        Singleton<GameManager>.Instance.syndicateData.announceMsg = content;
        SetSyndicateAnnounceMsg(content);
    }

    void SynProfferAttribReceived()
    {
        UpdateProfferAttribute();
    }

    void OnSyndicateNameReceived(string name)
    {
        // The name goes directly to legionPanelScript; nothing is stored in GameManager here.
        legionPanelScript.UpdateSynName(name);
    }
    #endregion
}
