/*
 * Runs the pet merge window: the player picks a main pet and then a secondary pet from a grid of
 * the pet package, and the pair is sent to the server in one of three modes chosen by toggles
 * (normal, god, or the beast-soul pet mode). ChildCallBack turns grid clicks into selections. In
 * normal and god modes, picking the main pet first sends a rebuild-condition query, and a sub pick
 * is accepted only after FlushNetwork receives Flush_RebuildCondition. The shared fields
 * m_MainPet, m_SubPet, m_eCheckState and m_eFlushState drive FlushInfo (texts) and FlushPackage
 * (grid), which are re-run after every change. Server results arrive through the MonsterMergeEx
 * listener registered in Awake, and when a chosen pet cannot be used, the window offers feeding or
 * batch evolution instead.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using Network;
using MyGUI.CommonDlg;
using GameLogic.LogicObj;


/// <summary>
/// Window class; Init runs each time the window is opened and Leave when it is left, both
/// overriding GUIBaseWindow members.
/// </summary>
public class MonsterMergeDlg : GUIBaseWindow
{
    /// <summary>
    /// Its constraintCount is the column count, used by FlushPackage to size cells and by
    /// ChildCallBack to detect cells in the right-most column.
    /// </summary>
    public GridLayoutGroup m_Group;
    public PetTip m_PetTips; 
    /// <summary>
    /// Whether the luck option is on (IsUseLuck) changes how many merge queries are sent, which
    /// result messages are shown and the flag passed to DisillusionEudemon.
    /// </summary>
    public LuckItem m_LuckItem;

    //主精灵
    public Button m_BtnMainItem;
    /// <summary>
    /// Fetched from m_BtnMainItem in Awake; FlushMainInfo and the main-pick branch of ChildCallBack
    /// load the pet picture through it.
    /// </summary>
    ImageLoading m_ImgMainItem;
    public Image m_ImgMainBg;
    public Image m_ImgMainBgSelect;
    public Text m_TxtMainTitle;
    /// <summary>
    /// One icon for each damage type (earth, water, fire, wind, thunder, in that order);
    /// FlushMainInfo turns on at most one of them.
    /// </summary>
    public Image m_ImgMain1;
    public Image m_ImgMain2;
    public Image m_ImgMain3;
    public Image m_ImgMain4;
    public Image m_ImgMain5;

    //副精灵
    ImageLoading m_ImgSubItem;
    public Button m_BtnSubItem;
    public Image m_ImgSubBg;
    public Image m_ImgSubBgSelect;
    public Text m_TxtSubTitle;

    public Text m_TxtName;
    public Text m_TxtLev;
    public Text m_TxtSocre;
	public GameObject m_TxtSocreUp;
	public Text m_TxtBeastSoul;
	public GameObject m_TxtBeastSoulUp;

    public Text m_TxtTokenMoney;
    public Text m_TxtEmoney;
    /// <summary>
    /// ProcessBatchEvo decides which of the two batch buttons is visible; FlushInfo shows at most
    /// one.
    /// </summary>
    public Button m_BtnEvoBath;
    public Button m_BtnEvo2Bath;
    public Button m_BtnHuanhua;

    public ToggleGroup m_Toggles;
    public Toggle m_TogMain;
    public Toggle m_TogGodMain;
    public Toggle m_TogPet;
    public Text m_TxtAddValue; 

    /// <summary>
    /// Pooled grid cells, reused across refreshes and only ever appended to; cell i shows container
    /// slot i, and ChildCallBack relies on that index match.
    /// </summary>
    List<PetItemGrid> m_ItemGridList = new List<PetItemGrid>();

    private GameObject petItemGridPre; 
    /// <summary>
    /// References to items in the pet container; FlushPackage compares them by reference to mark
    /// the main and sub cells.
    /// </summary>
    public Item m_MainPet = null;
	public Item m_SubPet = null;
    public GameObject m_ScrollView;

	/// <summary>
	/// Passed to every cell: NONE before a main pet is chosen, MAIN after it, SUB once a secondary
	/// pet is set.
	/// </summary>
	private eFlushState m_eFlushState = eFlushState.FLUSH_GRID_NONE;
    /// <summary>
    /// Pet and bag item ids for the pending feed; the Check* scans and ChildCallBack set them
    /// before ShowConfirm reads them, and OnFeed and the crystal branch of FlushNetwork send them
    /// later.
    /// </summary>
    private uint m_idFeedPet;
	private uint m_idFeedItem;
    /// <summary>
    /// Stored by ShowConfirm so that OnFeed, which the dialog calls later, knows which feed request
    /// to send.
    /// </summary>
    private FeedType m_FeedType = FeedType.FEED_SpecialExpball;

	/// <summary>
	/// Reset to false whenever a main pet is picked in normal or god mode; set to true by
	/// Flush_RebuildCondition, and sub picks in those modes are ignored until then.
	/// </summary>
	private bool m_bQueryRebuildOK = false;

    /// <summary>
    /// Ids of pets that qualify for first and second evolution; rebuilt on every FlushInfo, then
    /// sent and cleared by the batch buttons.
    /// </summary>
    private List<uint> m_evoEudemon = new List<uint>();
    private List<uint> m_evo2Eudemon = new List<uint>();

    /// <summary>
    /// OnFeed maps the three Gif kinds to FeedEudByGift, SpecialExpball and Expball to
    /// FeedEudByExpBall, Expcrystal to FeedEudByCrystal and EMONEY to FeedEudByEmoney.
    /// </summary>
    public enum FeedType
    {
        FEED_SpecialExpball = 0,
        FEED_SpecialExpballGif,
        FEED_Expcrystal,
        FEED_ExpcrystalGif,
        FEED_Expball,
        FEED_ExpballGif,
        FEED_EMONEY,
    }


    /// <summary>
    /// Value of NoticeInfo.nType; FlushNetwork branches on it.
    /// </summary>
    public enum FlushType
    {
        Flush_PetPackage = 0,
		Flush_RebuildCondition,             //重造前判断精灵
		FLush_FeedingExpSpar,				//喂养水晶和经验瓶
		FLush_RebuildEudGrow,               //重造生物普通
		FLush_RebuildEudGrowGod,            //重造生物幻
		FLush_RebuildEudBeastSoul,          //兽魂
		FLush_Rebuild_Preview,				//重造生成界面预览
        FLush_Init,
    }

    /// <summary>
    /// Payload of the MonsterMergeEx message; nData is read only for the two grow-rebuild results,
    /// where a value above zero picks the success message.
    /// </summary>
    public struct NoticeInfo
    {
        public FlushType nType;
        public int nData;
    }

    /// <summary>
    /// Mode chosen by the toggles: MAIN and GOD share the merge path and differ only in the god
    /// flag passed on; PET uses the god-soul checks and BeastEudemon and hides the luck item.
    /// </summary>
    public enum eCheckState
    {
        CHECK_MAIN = 0,
        CHECK_GOD,
        CHECK_PET,
    }

	public enum eFlushState
	{
		FLUSH_GRID_NONE = 0,
		FLUSH_GRID_MAIN,
		FLUSH_GRID_SUB,
	}

    public eCheckState m_eCheckState = eCheckState.CHECK_MAIN;

    /// <summary>
    /// Result of ProcessBatchEvo; _EVO_BATCH takes priority when pets qualify for both kinds.
    /// </summary>
    public enum eBATCH
    {
        _NONE_BATCH = 0,
        _EVO_BATCH,
        _EVO2_BATCH,
    }

    void Awake()
    {
        // The cell prefab is loaded once here; FlushPackage clones it only when the pool has fewer
        // cells than slots.
        petItemGridPre = ResManager.LoadAsset<GameObject>("Prefab/GUI/MonsterMerge/PetItemGrid.prefab");
        m_TogMain.isOn = true;
        m_TogGodMain.isOn = false;
        m_TogPet.isOn = false;
        // Paired with RemoveListener in OnDestroy, so server notices stop once the window is
        // destroyed.
        MessageHelper.AddListener<NoticeInfo>(MessageName.MonsterMergeEx, FlushNetwork);
        // Clicking the main slot drops both picks and resets the whole view.
        m_BtnMainItem.onClick.AddListener(() =>
        {
            InitInfo();
        });
        // Clicking the sub slot keeps the main pet and drops only the secondary one, since
        // FlushMainInfo clears m_SubPet.
        m_BtnSubItem.onClick.AddListener(() =>
        {
            FlushMainInfo();
        });

        m_LuckItem.luckItemCall = LuckItemFunction;

        m_ImgSubItem = m_BtnSubItem.GetComponent<ImageLoading>();
        m_ImgMainItem = m_BtnMainItem.GetComponent<ImageLoading>();
    }


    void OnDestroy()
    {
        MessageHelper.RemoveListener<NoticeInfo>(MessageName.MonsterMergeEx, FlushNetwork);
    }

    /// <summary>
    /// Each opening starts in normal mode; when currentVersionID equals 2, the god and pet toggles
    /// are hidden, so only normal mode can be reached.
    /// </summary>
    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        m_TogMain.isOn = true;
        m_TogGodMain.isOn = false;
        m_TogPet.isOn = false;
		m_eCheckState = eCheckState.CHECK_MAIN;
        if (Singleton<GameManager>.Instance.serverListData.currentVersionID == 2)
        {
            m_TogGodMain.gameObject.SetActive(false);
            m_TogPet.gameObject.SetActive(false);
        }
        else
        {
            m_TogGodMain.gameObject.SetActive(true);
            m_TogPet.gameObject.SetActive(true);
        }
        InitInfo();
        CloseTip();

        DoWhenStart();
    }


    void DoWhenStart()
    {
    }

    /// <summary>
    /// Called by the luck item when its choice changes; the merge query depends on IsUseLuck, so it
    /// is re-sent before the texts are redrawn.
    /// </summary>
    public void LuckItemFunction()
    {
        QueryMergeResult();
        FlushInfo();
    }

    /// <summary>
    /// Hides every slot visual and disables m_BtnHuanhua; callers switch back on only what their
    /// state needs, and only FlushSubInfo enables the button again, so it is clickable only once a
    /// secondary pet is set.
    /// </summary>
    private void ClearImg()
    {
		m_ImgMainBg.gameObject.SetActive(false);
        m_ImgMainBgSelect.gameObject.SetActive(false);
        m_BtnMainItem.gameObject.SetActive(false);
        m_TxtMainTitle.gameObject.SetActive(false);
        m_ImgMain1.gameObject.SetActive(false);
        m_ImgMain2.gameObject.SetActive(false);
        m_ImgMain3.gameObject.SetActive(false);
        m_ImgMain4.gameObject.SetActive(false);
        m_ImgMain5.gameObject.SetActive(false);

        m_BtnSubItem.gameObject.SetActive(false);
        m_ImgSubBg.gameObject.SetActive(false);
        m_ImgSubBgSelect.gameObject.SetActive(false);
        m_TxtSubTitle.gameObject.SetActive(false);

		m_BtnHuanhua.interactable = false;
    }

    /// <summary>
    /// Full reset used by Init, the mode toggles, the main slot button and the merge results;
    /// selection state is cleared before FlushInfo and FlushPackage, so they draw an empty
    /// selection and unmarked cells.
    /// </summary>
    public void InitInfo()
    {
        m_MainPet = null;
        m_SubPet = null;
		m_eFlushState = eFlushState.FLUSH_GRID_NONE;
		m_bQueryRebuildOK = false;
        ClearImg();
		m_ImgMainBg.gameObject.SetActive(true);
        m_ImgMainBgSelect.gameObject.SetActive(true);
        m_TxtMainTitle.gameObject.SetActive(true);
        m_ImgSubBg.gameObject.SetActive(true);
        m_TxtSubTitle.gameObject.SetActive(true);
        FlushInfo();
        FlushPackage();
        // The luck item is hidden in pet mode because the pet-mode requests (BeastEudemon) take no
        // luck flag.
        if (m_eCheckState == eCheckState.CHECK_PET)
        {
            m_LuckItem.gameObject.SetActive(false);
        }
        else
        {
            m_LuckItem.gameObject.SetActive(true);
            m_LuckItem.Init();
        }
    }

    /// <summary>
    /// All texts and arrows are blanked first, so nothing from an earlier pet is left when
    /// m_MainPet is null or a branch fills fewer fields.
    /// </summary>
    void FlushInfo()
    {
		m_TxtSocreUp.gameObject.SetActive(false);
		m_TxtBeastSoulUp.gameObject.SetActive(false);
        m_TxtName.text = "";
        m_TxtLev.text = "";
        m_TxtSocre.text = "";
		m_TxtBeastSoul.text = "";
        m_TxtAddValue.text = "";
        if (m_MainPet != null)
        {
            m_TxtName.text = string.Format(ND.GET_STR(30104), m_MainPet.MonsterName);
            m_TxtLev.text = string.Format(ND.GET_STR(30105), m_MainPet.MonsterLev);
            int nMonsterQualityLev = m_MainPet.QualityLev;

            if (m_eCheckState != eCheckState.CHECK_PET)
            {
                // Merge preview data kept by petMgr; QueryMergeResult clears it and the server
                // replies fill it. Example: quality 500, nSavaData 520 and nData1 560 show 20 and
                // 60 without luck, and only 60 with luck.
                PetMgr.MonsterMergeData mergeData = Singleton<GameManager>.Instance.petMgr.m_MonsterMergeData;
                // With nType 0 or no secondary pet, only the current score is shown.
                if (mergeData.nType != 0 && m_SubPet != null)
                {
                    if (mergeData.nType > 0)
                    {
                        m_TxtSocreUp.gameObject.SetActive(true);
                        m_TxtSocre.text = string.Format(ND.GET_STR(30106), nMonsterQualityLev);
                        if (!m_LuckItem.IsUseLuck())
                        {
                            m_TxtAddValue.text = string.Format(ND.GET_STR(30137), mergeData.nSavaData - nMonsterQualityLev, mergeData.nData1 - nMonsterQualityLev);
                        }
                        else
                        {
                            m_TxtAddValue.text = string.Format(ND.GET_STR(30138), mergeData.nData1 - nMonsterQualityLev);
                        }
                    }
                    else
                    {
                        m_TxtSocre.text = string.Format(ND.GET_STR(30106), nMonsterQualityLev);
                    }
                }
                else
                {
                    m_TxtSocre.text = string.Format(ND.GET_STR(30106), nMonsterQualityLev);
                }
            }
            else
            {
                m_TxtSocre.text = string.Format(ND.GET_STR(30106), m_MainPet.QualityLev);

                // Pet mode shows a fixed gain of 5, or 6 when rebornTimes is below needItemAmount.
                // Example: GetMergeInfo 3 plus MonsterAddReborTimes 1 gives 4; reborn times 2
                // shows 6, while 4 shows 5.
                if (m_SubPet != null)//根据途食增加的评分初始值常量
                {
                        int nValue = 5;
                        m_TxtBeastSoulUp.gameObject.SetActive(true);
                        int needItemAmount = Singleton<GameManager>.Instance.myGameData.GetMergeInfo(m_MainPet.m_idItemType) + (int)m_MainPet.MonsterAddReborTimes;
                        int rebornTimes = (int)m_MainPet.MonsterReborTimes;
                        if (rebornTimes < needItemAmount)
                        {
                            ++nValue;
                        }
                        m_TxtAddValue.text = string.Format(ND.GET_STR(30138), nValue);
                        m_TxtSocreUp.gameObject.SetActive(true);
                        m_TxtBeastSoulUp.gameObject.SetActive(true);
                }
                // The soul progress line is shown in pet mode whenever a main pet is set, with or
                // without a secondary pet.
                m_TxtBeastSoul.text = string.Format(ND.GET_STR(30135), m_MainPet.GodRankSoul, m_MainPet.CurrentNeedGodRankSoul);
            }
        }

        // Currency texts are refreshed on every call, even when no pet is selected.
        HeroData pMyHeroData = Singleton<GameManager>.Instance.heroDataPool;
        m_TxtTokenMoney.text = string.Format(ND.GET_STR(30107), pMyHeroData.m_TokenMoney);
        m_TxtEmoney.text = string.Format(ND.GET_STR(30108), pMyHeroData.m_EMoney);


        //一键进化
        int nEvoNum = 0;
        int nEvo2Num = 0;
        // Rebuilds both evolution lists as a side effect; both buttons are hidden first and then
        // at most one is shown.
        eBATCH eStyle = ProcessBatchEvo(ref nEvoNum, ref nEvo2Num);
		m_BtnEvoBath.gameObject.SetActive(false);
		m_BtnEvo2Bath.gameObject.SetActive(false);
        if (eStyle ==  eBATCH._EVO_BATCH)
        {
			m_BtnEvoBath.gameObject.SetActive(true);
        }
        else if (eStyle == eBATCH._EVO2_BATCH)
        {
			m_BtnEvo2Bath.gameObject.SetActive(true);
        }
    }


    /// <summary>
    /// Runs after a main pet is accepted (directly in pet mode, on Flush_RebuildCondition
    /// otherwise) and from the sub slot button; it clears merge data and the secondary pet, then
    /// draws the main slot. With no main pet, only the merge data is cleared.
    /// </summary>
    private void FlushMainInfo()
    {
        Singleton<GameManager>.Instance.petMgr.m_MonsterMergeData.Clear();
        if (m_MainPet != null)
        {
            m_SubPet = null;
			m_eFlushState = eFlushState.FLUSH_GRID_MAIN;

            ClearImg();
            m_ImgMainBgSelect.gameObject.SetActive(true);
            m_BtnMainItem.gameObject.SetActive(true);
            m_ImgMainItem.SetPetImage(m_MainPet.m_idItemType);

            // Damage types not listed here leave all five icons hidden.
            if (m_MainPet.MonsterDamageType == EUDEMON_DAMAGE_TYPE.DAMAGE_EARTH)
            {
                m_ImgMain1.gameObject.SetActive(true);
            }
            else if (m_MainPet.MonsterDamageType == EUDEMON_DAMAGE_TYPE.DAMAGE_WATER)
            {
                m_ImgMain2.gameObject.SetActive(true);
            }
            else if (m_MainPet.MonsterDamageType == EUDEMON_DAMAGE_TYPE.DAMAGE_FIRE)
            {
                m_ImgMain3.gameObject.SetActive(true);
            }
            else if (m_MainPet.MonsterDamageType == EUDEMON_DAMAGE_TYPE.DAMAGE_WIND)
            {
                m_ImgMain4.gameObject.SetActive(true);
            }
            else if (m_MainPet.MonsterDamageType == EUDEMON_DAMAGE_TYPE.DAMAGE_THUNDER)
            {
                m_ImgMain5.gameObject.SetActive(true);
            }

            m_ImgSubBg.gameObject.SetActive(true);
            m_ImgSubBgSelect.gameObject.SetActive(true);
            m_TxtSubTitle.gameObject.SetActive(true);

          

            FlushInfo();
            FlushPackage();
        }
    }


    /// <summary>
    /// Needs m_SubPet to be set, since it is dereferenced below. QueryMergeResult clears the stored
    /// merge data, so the FlushInfo here shows the plain score until a later refresh arrives.
    /// </summary>
    private void FlushSubInfo()
    {
		m_eFlushState = eFlushState.FLUSH_GRID_SUB;
		QueryMergeResult();
        m_BtnSubItem.gameObject.SetActive(true);
        m_ImgSubBg.gameObject.SetActive(false);
        m_ImgSubBgSelect.gameObject.SetActive(true);
        m_TxtSubTitle.gameObject.SetActive(false);

        m_ImgSubItem.SetPetImage(m_SubPet.m_idItemType);
		m_BtnHuanhua.interactable = true;

        FlushInfo();
        FlushPackage();
    }



    /// <summary>
    /// The panel tip is closed first, so the tip opened through ND.OpenTip is the only one open.
    /// </summary>
    void ShowTip(Item pItem, RectTransform destRect, bool bRight = false)
    {
        m_PetTips.OnClose();

        ND.OpenTip(pItem);
    }


    void CloseTip()
    {
        m_PetTips.OnClose();
    }

    
    /// <summary>
    /// Callback from each grid cell with its slot index; the item is looked up again in the pet
    /// container, which works because FlushPackage sorted the container before indexing the cells.
    /// </summary>
    void ChildCallBack(int nIndex, PetItemGrid.ePetItemEvenType eType)
    {
        GameManager Mgr = Singleton<GameManager>.Instance;
        ItemContainer pContainer = Mgr.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
        Item pItem = pContainer.GetItemByIndex(nIndex);
        if (pItem == null)
        {
            CloseTip();
            return;
        }

        if (eType == PetItemGrid.ePetItemEvenType.EVENT_DOWN)
        {
            RectTransform pRect = m_ItemGridList[nIndex].GetComponent<RectTransform>();
            // Mathf.Max keeps the modulo divisor at least 1. Example with 4 columns: indexes 3 and
            // 7 give bRight true.
            int nConstraintCount = m_Group.constraintCount;
            nConstraintCount = Mathf.Max(1, nConstraintCount);
            bool bRight = (nIndex + 1) % nConstraintCount == 0;
            ShowTip(pItem, pRect, bRight);
        }
        else if (eType == PetItemGrid.ePetItemEvenType.EVENT_UP)
        {
            CloseTip();
        }
        else if (eType == PetItemGrid.ePetItemEvenType.EVENT_Click)
        {
            // With no main pet, a click tries to make the pet the main pet. If it does not qualify
            // and the check sets bTip, a feeding prompt is offered for it instead.
            if (m_MainPet == null)
            {
                if(m_eCheckState == eCheckState.CHECK_PET)
                {
                    bool bTip = false;
                    if (GameLogic.LogicObj.PetMgr.CheckMainStateByGodSoul(pItem, ref bTip, true))
                    {
                        m_MainPet = pItem;
                        FlushMainInfo();
                        if (lastSelected != null)
                            lastSelected.SetSelectState(false);
                        lastSelected = m_ItemGridList[nIndex];
                        lastSelected.SetSelectState(true);
                        return;
                    }
                    else
                    {
                        if (bTip)
                        {
                            m_idFeedPet = pItem.m_id;
                            Expcrystal(pItem);
                            return;
                        }
                    }
                }
                else
                {
                    bool bTip = false;
                    // The same god flag goes to the eligibility check and to the server query, so
                    // a pet is checked and rebuilt under the same rules.
                    bool bGod = m_eCheckState == eCheckState.CHECK_GOD;
                    if (GameLogic.LogicObj.PetMgr.CheckMainState(pItem, ref bTip, true, bGod))
                    {
                        m_MainPet = pItem;
                        uint idItem = m_MainPet.m_id;
                        // Blocks sub selection until the server confirms the main pet; the main
                        // slot is drawn only when Flush_RebuildCondition calls FlushMainInfo.
                        m_bQueryRebuildOK = false;
                        //重造前判断精灵条件
                        m_ImgMainItem.SetPetImage(m_MainPet.m_idItemType);
                        Network.StructMsg.MsgAction.QueryRebuildCondition(idItem, (uint)Singleton<GameManager>.Instance.heroDataPool.HeroUserId, bGod);
                        if (lastSelected != null)
                            lastSelected.SetSelectState(false);
                        lastSelected = m_ItemGridList[nIndex];
                        lastSelected.SetSelectState(true);
                        return;
                    }
                    else
                    {
                        if (bTip)
                        {
                            m_idFeedPet = pItem.m_id;
                            Expcrystal(pItem);
                            return;
                        } 
                    }
                }
            }
            else if (m_SubPet == null && m_bQueryRebuildOK && m_eCheckState != eCheckState.CHECK_PET)
            {
                bool bTip = false;
                bool bGod = m_eCheckState == eCheckState.CHECK_GOD;
                if (GameLogic.LogicObj.PetMgr.CheckSubState(pItem, m_MainPet, ref bTip, true, bGod))
                {
                    // The secondary pet is stored before the confirmation dialogs, and OnInputSub
                    // and OnInputSubEx set it back to null on cancel. Example: main quality 800
                    // and non-common sub quality 1200 show dialog 30112, then on Ok dialog 30113,
                    // then FlushSubInfo.
                    m_SubPet = pItem;
                    if (m_SubPet.QualityLev > m_MainPet.QualityLev)
                    {
                        string strInfo = string.Format(ND.GET_STR(30112));
                        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strInfo, OnInputSub, ND.GET_STR(10077), 
                            ND.GET_STR(30066), ND.GET_STR(30067));
                        return;
                    }

                    if (m_SubPet.QualityLev >= 1000 && !m_SubPet.IsMonsterCommonType())
                    {
                        string strInfo = string.Format(ND.GET_STR(30113));
                        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strInfo, OnInputSubEx, ND.GET_STR(10077), 
                            ND.GET_STR(30066), ND.GET_STR(30067));
                        return;
                    }

                    FlushSubInfo();
                    if (lastSelected != null)
                        lastSelected.SetSelectState(false);
                    lastSelected = m_ItemGridList[nIndex];
                    lastSelected.SetSelectState(true);
                    return;
                }
                else
                {
                    if (bTip)
                    {
                        m_idFeedPet = pItem.m_id;
                        Expcrystal(pItem);
                        return;
                    } 
                }
            }
            else if (m_SubPet == null && m_eCheckState == eCheckState.CHECK_PET)
            {
                bool bTip = false;
                if (GameLogic.LogicObj.PetMgr.CheckSubStateByGodSoul(pItem, m_MainPet, ref bTip, true))
                {
                    m_SubPet = pItem;
                    if (m_SubPet.QualityLev > m_MainPet.QualityLev)
                    {
                        string strInfo = string.Format(ND.GET_STR(30112));
                        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strInfo, OnInputSub, ND.GET_STR(10077), 
                            ND.GET_STR(30066), ND.GET_STR(30067));
                        return;
                    }

                    if (m_SubPet.QualityLev >= 1000 && !m_SubPet.IsMonsterCommonType())
                    {
                        string strInfo = string.Format(ND.GET_STR(30113));
                        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strInfo, OnInputSubEx, ND.GET_STR(10077), 
                            ND.GET_STR(30066), ND.GET_STR(30067));
                        return;
                    }

                    FlushSubInfo();
                    if (lastSelected != null)
                        lastSelected.SetSelectState(false);
                    lastSelected = m_ItemGridList[nIndex];
                    lastSelected.SetSelectState(true);
                    return;
                }
                else
                {
                    if (bTip)
                    {
                        m_idFeedPet = pItem.m_id;
                        Expcrystal(pItem);
                    } 
                }
            }
        }
    }

    /// <summary>
    /// The cell currently highlighted; each new selection unmarks it before marking the new cell.
    /// </summary>
    PetItemGrid lastSelected = null;

    /// <summary>
    /// Sizes cells as squares from the view width. Example: width 500, padding 10 and 10, spacing
    /// 8, 4 columns gives 500 - 20 - 24 = 456, and 456 / 4 = 114 per cell.
    /// </summary>
    void FlushPackage()
    {
        RectTransform viewRect = m_ScrollView.transform as RectTransform;

        Vector2 maxSize = new Vector2();
        maxSize.x = viewRect.rect.width;
        maxSize.y = viewRect.rect.height;

        viewRect.TransformVector(maxSize);

        Vector2 size = new Vector2();
        size.x = viewRect.rect.width;
        size.y = viewRect.rect.height;

		Debug.Log(size);

        Vector2 maxTopRight = new Vector2();
        maxTopRight.x = viewRect.rect.xMax;
        maxTopRight.y = viewRect.rect.yMax;

        Vector3 worldMax = viewRect.TransformVector(maxTopRight);
        RectTransformUtility.WorldToScreenPoint(Camera.main, worldMax);


        int nConstraintCount = m_Group.constraintCount;
        float nwidth = size.x - m_Group.padding.left - m_Group.padding.right - m_Group.spacing.x * (nConstraintCount - 1);

        nwidth/= nConstraintCount;

        RectTransform rectTransform = m_Group.transform as RectTransform;
        // Moves the grid content back to the top on every refresh.
        rectTransform.anchoredPosition = new Vector2(rectTransform.anchoredPosition.x, 0);

        m_Group.cellSize = new Vector2(nwidth, nwidth);
        // Every pooled cell is hidden first, so cells past the current slot count stay hidden.
        for (int i = 0; i < m_ItemGridList.Count; i++)
        {
            m_ItemGridList[i].gameObject.SetActive(false);
        }

        GameManager Mgr = Singleton<GameManager>.Instance;

        ItemContainer pContainer = Mgr.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
        // Sorting happens before the cells are filled, so cell i and GetItemByIndex(i) in
        // ChildCallBack refer to the same pet.
        pContainer.Sort();
        // Shows a cell for every slot of the capacity, empty ones included, and for every item if
        // there are more items than the capacity.
        int nAddAmount = Mathf.Max(pContainer.ContainerSize, pContainer.GetItemAmount());
        for (int i = 0; i < nAddAmount; i++)
        {
            Item pItem = pContainer.GetItemByIndex(i);

            PetItemGrid pPetItemGrid = null;
            if (i < m_ItemGridList.Count)
            {
                pPetItemGrid = m_ItemGridList[i];
            }
            else
            {
                pPetItemGrid = GameObject.Instantiate(petItemGridPre).GetComponent<PetItemGrid>();
                // SetParent with false keeps the prefab's local layout values under the grid.
                pPetItemGrid.transform.SetParent(m_Group.transform, false);
                m_ItemGridList.Add(pPetItemGrid);
            }

            pPetItemGrid.gameObject.SetActive(true);
            if (pItem == null)
            {
                pPetItemGrid.FlushNone();
            }
            else
            {
                // Marks are made by reference, so they follow the selected pets after Sort has
                // moved them.
                pPetItemGrid.m_bMainItem = m_MainPet == pItem;
                pPetItemGrid.m_bSubItem = m_SubPet == pItem;
				pPetItemGrid.FlushItem(pItem, i, ChildCallBack, m_eFlushState, this);
            }
        }
    }

    /// <summary>
    /// Toggle callbacks: off events and re-selecting the current mode are ignored, so switching
    /// modes resets the view once.
    /// </summary>
    public void CheckMain(bool bCheck)  
	{
        if (bCheck && m_eCheckState != eCheckState.CHECK_MAIN)
        {
            m_eCheckState = eCheckState.CHECK_MAIN;
            InitInfo();
        }
    }
    public void CheckGod(bool bCheck)
    {
        if (bCheck && m_eCheckState != eCheckState.CHECK_GOD)
        {
            m_eCheckState = eCheckState.CHECK_GOD;
            InitInfo();
        }
    }
    public void CheckPet(bool bCheck)
    {
        if (bCheck && m_eCheckState != eCheckState.CHECK_PET)
        {
            m_eCheckState = eCheckState.CHECK_PET;
            InitInfo();
        }
    }

    /// <summary>
    /// Notices that arrive while the window is inactive are dropped; each type handled below
    /// returns or ends the chain, so one notice triggers one action.
    /// </summary>
    public void FlushNetwork(NoticeInfo noticeInfo)
    {
        if (!this.gameObject.activeSelf)
            return;
        //通用
        if (noticeInfo.nType == FlushType.Flush_PetPackage)
        {
            FlushInfo();
            FlushPackage();
            return;
        }

        if (noticeInfo.nType == FlushType.Flush_RebuildCondition)
        {
            //重造前判断精灵条件
            m_bQueryRebuildOK = true;
            FlushMainInfo();
            return;
        }

        //重造生成界面预览
        if (noticeInfo.nType == FlushType.FLush_Rebuild_Preview)
        {
            FlushInfo();
            return;
        }

        //喂药水晶
        if (noticeInfo.nType == FlushType.FLush_FeedingExpSpar)
        {
            GameManager Mgr = Singleton<GameManager>.Instance;
            if (Mgr.petMgr.m_idFeedingTimes >= 10)
            {
                ItemContainer pContainer = Mgr.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
                Item pPet = pContainer.GetItemById(m_idFeedPet);
                if (pPet != null)
                {
                    ND.ShowOk(30069, pPet.MonsterName);
                }
            }
            else
            {
				Network.StructMsg.MsgItem.FeedEudByCrystal(m_idFeedPet, m_idFeedItem, false);
            }
            return;
        }
        else if (noticeInfo.nType == FlushType.FLush_RebuildEudGrow)
        {
            if (noticeInfo.nData > 0)
            {
                if (!m_LuckItem.IsUseLuck())
                    ND.ADD_MSG(30127);
                else
                    ND.ADD_MSG(30128);
            }
            else
            {
                ND.ADD_MSG(30129);
            }
            InitInfo();
            return;
        }
        else if (noticeInfo.nType == FlushType.FLush_RebuildEudGrowGod)
        {
            if (noticeInfo.nData > 0)
            {
                if (!m_LuckItem.IsUseLuck())
                    ND.ADD_MSG(30130);
                else
                    ND.ADD_MSG(30131);
            }
            else
            {
                ND.ADD_MSG(30132);
            }
            InitInfo();
        }
        else if (noticeInfo.nType == FlushType.FLush_RebuildEudBeastSoul)
        {
            //重造 or 兽魂
            ND.ADD_MSG(30133);
            InitInfo();
        }
        else if (noticeInfo.nType == FlushType.FLush_Init)
        {
            InitInfo();
        }
    }

    #region Feed
    /// <summary>
    /// Scans the bag in order: the first special exp ball with Data of at least 1000000 is chosen
    /// at once, otherwise the last gift seen is kept. Example: gift A then ball B with 1000000
    /// selects B. Returns true once ShowConfirm has been called.
    /// </summary>
    public bool CheckSpecialExball()
    {
        //优先道具条件 七彩经验珠
        HeroData pMyHeroData = Singleton<GameManager>.Instance.heroDataPool;
        ItemContainer pBagContainer = pMyHeroData.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
        int nAmount = pBagContainer.GetItemAmount();
        Item pItemFeedTemp = null;
        m_idFeedItem = 0;       
        bool bFeed = false;
        bool bBonus = false;
        for (int i = 0; i < nAmount; i++)
        {
            pItemFeedTemp = pBagContainer.GetItemByIndex(i);
            if (pItemFeedTemp != null)
            {
                if (pItemFeedTemp.IsSpecialExpBall() && pItemFeedTemp.Data >= 1000000)
                {
                    bFeed = true;
                    m_idFeedItem = pItemFeedTemp.m_id;
                    break;
                }
                else if (pItemFeedTemp.IsSpecialExpBallGift())
                {
                    bBonus = true;
                    m_idFeedItem = pItemFeedTemp.m_id;
                }
            }
        }

        if (bFeed)
        {
            ShowConfirm(FeedType.FEED_SpecialExpball);
            return true;
        }
        else if (bBonus)
        {
			ShowConfirm(FeedType.FEED_SpecialExpballGif);
            return true;
        }
        return false;
    }

	/// <summary>
	/// A non-full crystal is used only if its Data is above zero; a non-full crystal with Data 0 is
	/// skipped without reaching the gift check, while a full crystal falls through to it.
	/// </summary>
	bool CheckExpcrystal()
    {
        //优先道具条件 小水晶 or 大水晶礼包
        HeroData pMyHeroData = Singleton<GameManager>.Instance.heroDataPool;
        ItemContainer pBagContainer = pMyHeroData.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
        int nAmount = pBagContainer.GetItemAmount();
        Item pItemFeedTemp = null;
        bool bFeed = false;
        bool bBonus = false;
        m_idFeedItem = 0;
        for (int i = 0; i < nAmount; i++)
        {
            pItemFeedTemp = pBagContainer.GetItemByIndex(i);
            if (pItemFeedTemp != null)
            {
                if (pItemFeedTemp.IsExpCrystal() && !pItemFeedTemp.IsFullExpCrystal())
                {
                    if (pItemFeedTemp.Data > 0)
                    {
                        m_idFeedItem = pItemFeedTemp.m_id;
                        bFeed = true;
                        break;
                    }
                }
                else if (pItemFeedTemp.IsExpCrystalGift())
                {
                    m_idFeedItem = pItemFeedTemp.m_id;
                    bBonus = true;
                }
            }
        }

        if (bFeed)
        {
			ShowConfirm(FeedType.FEED_Expcrystal);
            return true;
        }
        else if (bBonus)
        {
			ShowConfirm(FeedType.FEED_ExpcrystalGif);
            return true;
        }     
        return false;
    }

	/// <summary>
	/// Prefers a full, non-special exp ball, then a gift, and finally a currency feed when either
	/// currency is above 19.
	/// </summary>
	bool CheckExpball()
    {
        //优先道具条件 大经验瓶 or 大经验瓶礼包
        HeroData pMyHeroData = Singleton<GameManager>.Instance.heroDataPool;
        ItemContainer pBagContainer = pMyHeroData.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
        int nAmount = pBagContainer.GetItemAmount();
        Item pItemFeedTemp = null;
        bool bFeed = false;
        bool bBonus = false;
        m_idFeedItem = 0;
        for (int i = 0; i < nAmount; i++)
        {
            pItemFeedTemp = pBagContainer.GetItemByIndex(i);
            if (pItemFeedTemp != null)
            {
                if (pItemFeedTemp.IsFullExpBall() && !pItemFeedTemp.IsSpecialExpBall())
                {
                    m_idFeedItem = pItemFeedTemp.m_id;
                    bFeed = true;
                    break;
                }
                else if (pItemFeedTemp.IsExpBallGift())
                {
                    m_idFeedItem = pItemFeedTemp.m_id;
                    bBonus = true;
                }
            }
        }

        if (bFeed)
        {
            ShowConfirm(FeedType.FEED_Expball);
            return true;
        }
        else if (bBonus)
        {
            ShowConfirm(FeedType.FEED_ExpballGif);
            return true;
        }
        if (pMyHeroData.m_EMoney > 19 || pMyHeroData.m_TokenMoney > 19)
        {
            ShowConfirm(FeedType.FEED_EMONEY);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Feeding entry used when a clicked pet fails selection; pets that IsCanFeedMonster rejects
    /// get no prompt. At 10 or more feed times, only the special ball is offered; otherwise the
    /// crystal is tried first, and CheckExpball runs only if no crystal is found.
    /// </summary>
    public void Expcrystal(Item pPetItem)
    {
        if (GameLogic.LogicObj.PetMgr.IsCanFeedMonster(pPetItem))
        {
            m_idFeedPet = pPetItem.m_id;
            uint nFeedTimes = pPetItem.MonsterFeedTimes;
            if (nFeedTimes >= 10)
            {
                if (!CheckSpecialExball())
                {
                    ND.ShowOk(30063, 10);
                }
            }
            else if (!CheckExpcrystal() && !CheckExpball())
            {
                ND.ShowOk(30064);
            }
        }
    }


    /// <summary>
    /// Closes any open ok dialog, then asks for confirmation. No dialog appears if the pet, or for
    /// item feeds the bag item, can no longer be found by its stored id.
    /// </summary>
    public void ShowConfirm(FeedType eType)
    {
        ND.CloseOk();
        m_FeedType = eType;
        HeroData pMyHeroData = Singleton<GameManager>.Instance.heroDataPool;
        ItemContainer pPetContainer = pMyHeroData.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
        Item pEudemon = pPetContainer.GetItemById(m_idFeedPet);
        if (eType == FeedType.FEED_EMONEY)
        {
            if (pEudemon != null)
			{
				var strInfo = string.Format(ND.GET_STR(30068), pEudemon.MonsterName);
				GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strInfo, OnFeed, ND.GET_STR(10077),
					ND.GET_STR(30066), ND.GET_STR(30067));
            }
        }
        else
        {
            ItemContainer pBagContainer = pMyHeroData.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
            Item pItemFeed = pBagContainer.GetItemById(m_idFeedItem);
            if (pEudemon != null && pItemFeed != null)
            {
				var strInfo = string.Format(ND.GET_STR(30065), pItemFeed.m_ItemInfo.szName, pEudemon.MonsterName);
				GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strInfo, OnFeed, ND.GET_STR(10077),
					ND.GET_STR(30066), ND.GET_STR(30067));
            }
        }
    }
    #endregion


    /// <summary>
    /// On Ok, the second check from ChildCallBack is applied before the secondary pet is committed;
    /// on cancel, the pending pet is dropped.
    /// </summary>
    void OnInputSub(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if (GuiCommonDlg.EnumCommonDlgResult.Ok == enumResult)
        {
            if (m_SubPet.QualityLev >= 1000 && !m_SubPet.IsMonsterCommonType())
            {
                string strInfo = string.Format(ND.GET_STR(30113));
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strInfo, OnInputSubEx, ND.GET_STR(10077), 
                    ND.GET_STR(30066), ND.GET_STR(30067));
            }
            else
            {
                FlushSubInfo();
            }
        }
        else
        {
            m_SubPet = null;
        }
    }

    void OnInputSubEx(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if (GuiCommonDlg.EnumCommonDlgResult.Ok == enumResult)
        {
            FlushSubInfo();
        }
        else
        {
            m_SubPet = null;
        }
    }

    /// <summary>
    /// Cancel sends nothing; the currency feed sends a fixed 3000 with the pet id.
    /// </summary>
    void OnFeed(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if (GuiCommonDlg.EnumCommonDlgResult.Ok == enumResult)
        {
            if (m_FeedType == FeedType.FEED_EMONEY)
            {
                Network.StructMsg.MsgItem.FeedEudByEmoney(m_idFeedPet, 3000);
            }
			else if (m_FeedType == FeedType.FEED_SpecialExpballGif||
				m_FeedType == FeedType.FEED_ExpcrystalGif||m_FeedType == FeedType.FEED_ExpballGif)
            {
                Network.StructMsg.MsgItem.FeedEudByGift(m_idFeedPet, m_idFeedItem);
            }
            else if (m_FeedType == FeedType.FEED_SpecialExpball||m_FeedType == FeedType.FEED_Expball)
            {
                Network.StructMsg.MsgItem.FeedEudByExpBall(m_idFeedPet, m_idFeedItem);
            }
            else if (m_FeedType == FeedType.FEED_Expcrystal)
            {
                Network.StructMsg.MsgItem.FeedEudByCrystal(m_idFeedPet, m_idFeedItem, true);
            }
        }
    }


    /// <summary>
    /// A pet qualifies for the first evolution when GetResisterBeforeTypeID() % 10 is 0, its level
    /// is at least 20 and its life is above 0; for the second, the remainder is 1, its level is at
    /// least 40, its life is above 0 and its card is non-zero. Example: ids ending in 0 at level
    /// 25, or in 1 at level 45 with a card. The counts returned equal the list lengths.
    /// </summary>
    public eBATCH ProcessBatchEvo(ref int nEvoNum, ref int nEvo2Num)
    {
        eBATCH eStyle = eBATCH._NONE_BATCH;
        nEvoNum = 0;
        nEvo2Num = 0;
        m_evoEudemon.Clear();
        m_evo2Eudemon.Clear();
        ItemContainer pEudemonContainer = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
        int nItemNum = pEudemonContainer.GetItemAmount();
        for (int i = 0; i < nItemNum; i++)
        {
            Item pTmpItem = pEudemonContainer.GetItemByIndex(i);
            if (pTmpItem != null)
            {
                //进化类型等于0
                if (pTmpItem.GetResisterBeforeTypeID() % 10 == 0 && pTmpItem.MonsterLev >= 20 && pTmpItem.MonsterLife > 0)
                {
                    {
                        ++nEvoNum;
                        m_evoEudemon.Add(pTmpItem.m_id);
                    }
                }
                //进化类型等于1
                else if (pTmpItem.GetResisterBeforeTypeID() % 10 == 1 && pTmpItem.MonsterLev >= 40 && pTmpItem.MonsterLife > 0 && pTmpItem.MonsterCard != 0)
                {
                    {
                        ++nEvo2Num;
                        m_evo2Eudemon.Add(pTmpItem.m_id);
                    }
                }
            }
        }
        if (nEvoNum >= 1)
        {
            eStyle = eBATCH._EVO_BATCH;
        }
        else if (nEvo2Num >= 1)
        {
            eStyle = eBATCH._EVO2_BATCH;
        }
        return eStyle;
    }


    /// <summary>
    /// Sends one stage-1 evolve request for each listed pet, then clears the list, so a second
    /// click sends nothing until the next FlushInfo rebuilds it.
    /// </summary>
    public void BtnEvoBatch()
    {
        for (int i = 0; i < m_evoEudemon.Count; i++)
        {
            ItemContainer pEudemonContainer = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
			Network.StructMsg.MsgItem.EvoluveEudemon(m_evoEudemon[i], 1);
        }
        m_evoEudemon.Clear();
    }


    /// <summary>
    /// Same as BtnEvoBatch, using the second list and stage 2.
    /// </summary>
    public void BtnEvo2Batch()
    {
        for (int i = 0; i < m_evo2Eudemon.Count; i++)
        {
            ItemContainer pEudemonContainer = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
			Network.StructMsg.MsgItem.EvoluveEudemon(m_evo2Eudemon[i], 2);
        }
        m_evo2Eudemon.Clear();
    }

	/// <summary>
	/// Needs both pets; the request is sent only after the player confirms in the dialog.
	/// </summary>
	public void BtnDisillusionEudemon()
	{
		if(this.m_SubPet == null || this.m_MainPet == null)
		{
			return;
		}

        string strInfo = string.Format(ND.GET_STR(30151), this.m_SubPet.MonsterName, this.m_MainPet.MonsterName);
		GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strInfo, OnDisillusionEudemon, ND.GET_STR(10077),
			ND.GET_STR(30066), ND.GET_STR(30067));
	}


    /// <summary>
    /// The mode picks the request: normal sends DisillusionEudemon with god false, god sends it
    /// with true, and pet mode sends BeastEudemon; the results come back as FlushNetwork rebuild
    /// notices, which reset the view.
    /// </summary>
    void OnDisillusionEudemon(GuiCommonDlg.EnumCommonDlgResult enumResult)
	{
		if (GuiCommonDlg.EnumCommonDlgResult.Ok == enumResult)
		{
			Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
			if(this.m_eCheckState == eCheckState.CHECK_MAIN)
			{
				Network.StructMsg.MsgAction.DisillusionEudemon(this.m_MainPet.m_id, this.m_SubPet.m_id, false, m_LuckItem.IsUseLuck());
			}
			else if(this.m_eCheckState == eCheckState.CHECK_GOD)
			{
				Network.StructMsg.MsgAction.DisillusionEudemon(this.m_MainPet.m_id, this.m_SubPet.m_id, true, m_LuckItem.IsUseLuck());
			}
			else if(this.m_eCheckState == eCheckState.CHECK_PET)
			{
				Network.StructMsg.MsgAction.BeastEudemon(this.m_MainPet.m_id, this.m_SubPet.m_id);
			}
		}
	}

    /// <summary>
    /// Merge data is cleared first, so FlushInfo shows only the plain score until replies arrive.
    /// Nothing is sent in pet mode or without both pets; with luck one query of kind 1 is sent,
    /// without luck kind 2 and then kind 1.
    /// </summary>
    private void QueryMergeResult()
    {
        Singleton<GameManager>.Instance.petMgr.m_MonsterMergeData.Clear();
        if (m_eCheckState != eCheckState.CHECK_PET && m_MainPet != null && m_SubPet != null)
        {
            if (m_LuckItem.IsUseLuck())
            {
                Network.StructMsg.MsgName.QueryMergeResult(m_MainPet.m_id, m_SubPet.m_id, 1, m_eCheckState == eCheckState.CHECK_GOD);
            }
            else
            {
                Network.StructMsg.MsgName.QueryMergeResult(m_MainPet.m_id, m_SubPet.m_id, 2, m_eCheckState == eCheckState.CHECK_GOD);
                Network.StructMsg.MsgName.QueryMergeResult(m_MainPet.m_id, m_SubPet.m_id, 1, m_eCheckState == eCheckState.CHECK_GOD);
            }
        }
    }

    /// <summary>
    /// Closes any open tips when the window is left.
    /// </summary>
    public override void Leave()
    {
        ND.CloseTips();
    }
}
