/*
 * Hosts the monster package window, which has two tabs: the pet backpack panel and the repository
 * panel, shown one at a time. m_PackageState records the chosen tab. OnBtnBgPackage and
 * OnBtnStorgePackage set it, FlushTop restyles the tab buttons, and Flush activates and
 * initialises the matching panel. MonsterPackage messages are relayed to both panels whether or
 * not they are visible, and each panel decides for itself whether to act on them.
 */
using Network;
using UnityEngine;
using UnityEngine.UI;
using CppMsg;


public class GameMonsterPackageMain : GUIBaseWindow
{
    public enum FlushType
    {
        Flush_PetPackage,
        FLush_Init,
    };

    public enum PACKAGE_STATE
    {
        PACKAGE_MBG,				//背包
        PACKAGE_MSTORGE,			//保管箱
    };

    /// <summary>
    /// Payload of a MonsterPackage message. nType selects a full re-initialisation or a refresh
    /// after a package change.
    /// </summary>
    public struct NoticeInfo
    {
        public FlushType nType;
        public int nData;
    };

    //container state
    public enum eFlushState
    {
        FLUSH_GRID_NONE = 0,
        FLUSH_GRID_MAIN = 1,//right
        FLUSH_GRID_SUB = 2,//left
    };

    //背包界面
    public MonsterBackpack backpackAndHatchingPanel;
    public GameMonsterRepository repositoryPanel;

    public Image m_btnPackage;//模块1的按钮
    public Image m_btnStorgePackage;//模块2的按钮
    public Text btnPackageText;
    public Text btnStorageText;

    private PACKAGE_STATE m_PackageState;//背包状态

    void Awake()
    {
        // Paired with the RemoveListener call in OnDestroy, which passes a new delegate built from
        // the same method and instance.
        MessageHelper.AddListener<NoticeInfo>(MessageName.MonsterPackage, new System.Action<NoticeInfo>(FlushNetwork));

    }
    // Use this for initialization
    void Start()
    {

    }

    private void FlushNetwork(NoticeInfo arg)
    {
        backpackAndHatchingPanel.FlushNetwork(arg);
        repositoryPanel.FlushNetwork(arg);
    }


    void OnDestroy()
    {
        MessageHelper.RemoveListener<NoticeInfo>(MessageName.MonsterPackage, new System.Action<NoticeInfo>(FlushNetwork));
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Both arguments are ignored. Opening the window always selects the backpack tab.
    /// </summary>
    public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
    {
        OnBtnBgPackage();
    }
    public override void Leave()
    {
        // The repository panel's Leave runs before the base class Leave.
        repositoryPanel.Leave();
        base.Leave();
    }

    //切换到背包界面
    public void SwitchToBackpack(CppMsgStrInfo initInfo, bool bIsReturn)
    {
        // Unlike Flush, this passes the caller's init info through to the backpack panel. It does
        // not update m_PackageState or the tab styling, so a later Flush can switch the panel
        // back.
        backpackAndHatchingPanel.gameObject.SetActive(true);
        repositoryPanel.gameObject.SetActive(false);
        backpackAndHatchingPanel.Init(initInfo, bIsReturn);

    }

    //切换到仓库界面
    public void SwitchToRepository()
    {
        // Like the repository branch of Flush, but m_PackageState and the tab buttons are left as
        // they are.
        backpackAndHatchingPanel.gameObject.SetActive(false);
        repositoryPanel.gameObject.SetActive(true);
        repositoryPanel.Init();
    }

    //点击背包
    public void OnBtnBgPackage()
    {
        // The state must be set before FlushTop and Flush, because both branch on it.
        m_PackageState = PACKAGE_STATE.PACKAGE_MBG;

        //刷新箭头状态
        FlushTop();

        //刷新界面
        Flush();
    }

    //点击保管箱
    public void OnBtnStorgePackage()
    {
        // Same order as OnBtnBgPackage, for the storage tab.
        m_PackageState = PACKAGE_STATE.PACKAGE_MSTORGE;

        FlushTop();

        Flush();
    }

    /// <summary>
    /// Only the selected tab's image is enabled. Each state sets both labels from its own pair of
    /// string ids, so both labels change on every switch.
    /// </summary>
    private void FlushTop()
    {
        if (m_PackageState == PACKAGE_STATE.PACKAGE_MBG)
        {
            m_btnPackage.enabled = true;
            m_btnStorgePackage.enabled = false;
            btnPackageText.text = ND.GET_STR(20042);
            btnStorageText.text = ND.GET_STR(20045);

        }
        else if (m_PackageState == PACKAGE_STATE.PACKAGE_MSTORGE)
        {
            m_btnPackage.enabled = false;
            m_btnStorgePackage.enabled = true;
            btnPackageText.text = ND.GET_STR(20043);
            btnStorageText.text = ND.GET_STR(20044);
        }
    }

    /// <summary>
    /// Hides the other panel, then initialises the visible one. The backpack panel is always
    /// initialised here with null info and false.
    /// </summary>
    public override void Flush()
    {
        switch (m_PackageState)
        {
            case PACKAGE_STATE.PACKAGE_MBG:
                backpackAndHatchingPanel.gameObject.SetActive(true);
                repositoryPanel.gameObject.SetActive(false);
                backpackAndHatchingPanel.Init(null, false);
                break;
            case PACKAGE_STATE.PACKAGE_MSTORGE:
                backpackAndHatchingPanel.gameObject.SetActive(false);
                repositoryPanel.gameObject.SetActive(true);
                repositoryPanel.Init();
                break;
        }
    }

}
