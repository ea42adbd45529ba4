/*
 * One pet slot cell with two fill paths: one for the merge dialog and one for a monster backpack.
 * Each FlushItem resets every image through ClearImg, stores the index, callback and item, then
 * sets the star, icon, status label, mask, feed marker and crown. Pointer handlers only record
 * flags and the press time; Update turns them into callback events. Holding longer than 0.3 s
 * sends EVENT_DOWN. Releasing sends EVENT_UP, plus EVENT_Click for a quick click on a slot that is
 * neither main nor sub. With no callback, pointer input is ignored.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PetItemGrid : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
{
    public Image m_ImgSeletBg;
    public Image m_ImgItemNoneBg;
    public ImageLoading ItemImage;
    public Image KingIco;
    public Image ImgStarBg;
    public Text TextStar;
    public Image ImgStateBg;
    public Text TextState;
    public Image PanelMask;
    public Image ImgFeed;

    public enum ePetItemEvenType
    {
        EVENT_DOWN,
        EVENT_UP,
        EVENT_Click
    }

    public delegate void PetItemCallBack(int nIndex, ePetItemEvenType eType);

    int m_nIndex;
    private bool m_bDown = false;
    private bool m_bUp = false;
    private bool m_bClick = false;
    /// <summary>
    /// Press time from realtimeSinceStartup, or -1 when no press is being tracked.
    /// </summary>
    private float m_fCurrentTime = -1;

    private MonsterMergeDlg.eFlushState m_eFlushState;
    private GameMonsterPackageMain.eFlushState m_eFlushStateBackpack;
    PetItemCallBack petItemCallback = null;
    /// <summary>
    /// Set by the owner before FlushItem. The merge overload shows a status label from it, and
    /// Update suppresses clicks on main or sub slots.
    /// </summary>
    public bool m_bMainItem
    {
        set;
        get;
    }
    public bool m_bSubItem
    {
        set;
        get;
    }
    private bool m_bMask = false;
    private Item m_pItem = null;
    private bool m_bSelect = false;
    private MonsterMergeDlg m_Parent = null;

    public void Start()
    {

    }

    void ClearImg()
    {
        m_ImgSeletBg.gameObject.SetActive(false);
        m_ImgItemNoneBg.gameObject.SetActive(false);
        ItemImage.gameObject.SetActive(false);
        KingIco.gameObject.SetActive(false);
        ImgStarBg.gameObject.SetActive(false);
        TextStar.gameObject.SetActive(false);
        ImgStateBg.gameObject.SetActive(false);
        TextState.gameObject.SetActive(false);
        PanelMask.gameObject.SetActive(false);
        ImgFeed.gameObject.SetActive(false);
    }
    public void Init()
    {

    }

    public void FlushNone()
    {
        ClearImg();
        m_ImgItemNoneBg.gameObject.SetActive(true);
    }
    /// <summary>
    /// Merge-dialog fill; pItem must not be null. When m_ItemInfo is missing, the type id is
    /// written to the star label without activating it, and the icon is set to null.
    /// </summary>
    public void FlushItem(Item pItem,  int nIndex,
        PetItemCallBack callBack, MonsterMergeDlg.eFlushState flushState, MonsterMergeDlg pParent)
    {
        ClearImg();
        m_Parent = pParent;
        m_nIndex = nIndex;
        this.petItemCallback = callBack;
        this.m_pItem = pItem;
        m_eFlushState = flushState;
        int level;
        if (pItem.m_ItemInfo != null)
        {
            level = pItem.GetStarLev();
            TextStar.gameObject.SetActive(true);
            ImgStarBg.gameObject.SetActive(true);
            TextStar.text = string.Format(ND.GET_STR(30110u), level);

            ItemImage.gameObject.SetActive(true);
            m_ImgItemNoneBg.gameObject.SetActive(true);

            ItemImage.SetPetImage(pItem.m_idItemType);
        }
        else
        {
            TextStar.text = pItem.m_idItemType.ToString();
            ItemImage.SetNull();
        }

        m_bMask = false;
        m_bSelect = false;
        // Main takes precedence over sub; either one marks the slot selected, which later
        // overrides the mask.
        if (m_bMainItem == true)
        {
            m_ImgSeletBg.gameObject.SetActive(true);
            TextState.gameObject.SetActive(true);
            ImgStateBg.gameObject.SetActive(true);
            TextState.text = ND.GET_STR(30089u);
            m_bSelect = true;
        }
        else if (m_bSubItem == true)
        {
            m_ImgSeletBg.gameObject.SetActive(true);
            TextState.gameObject.SetActive(true);
            ImgStateBg.gameObject.SetActive(true);
            TextState.text = ND.GET_STR(30090u);
            m_bSelect = true;
        }

        bool bFeed = false;
        bool bCheckGod;
        // FLUSH_GRID_NONE tests the item as a main pet, while MAIN and SUB test it as a sub for
        // the parent's m_MainPet. CHECK_PET uses the GodSoul checks; other check states pass
        // bCheckGod instead. A failed check masks the slot, and bFeed comes back by ref to drive
        // the feed icon.
        switch (flushState)
        {
            case MonsterMergeDlg.eFlushState.FLUSH_GRID_NONE:
                bCheckGod = pParent.m_eCheckState == MonsterMergeDlg.eCheckState.CHECK_GOD;
                if (pParent.m_eCheckState == MonsterMergeDlg.eCheckState.CHECK_PET)
                {
                    m_bMask = !GameLogic.LogicObj.PetMgr.CheckMainStateByGodSoul(pItem, ref bFeed, false);
                }
                else
                {
                    m_bMask = !GameLogic.LogicObj.PetMgr.CheckMainState(pItem, ref bFeed, false, bCheckGod);
                }
                break;
            case MonsterMergeDlg.eFlushState.FLUSH_GRID_MAIN:
            case MonsterMergeDlg.eFlushState.FLUSH_GRID_SUB:
                bCheckGod = pParent.m_eCheckState == MonsterMergeDlg.eCheckState.CHECK_GOD;
                if (pParent.m_eCheckState == MonsterMergeDlg.eCheckState.CHECK_PET)
                {
                    m_bMask = !GameLogic.LogicObj.PetMgr.CheckSubStateByGodSoul(pItem, m_Parent.m_MainPet, ref bFeed, false);
                }
                else
                {
                    m_bMask = !GameLogic.LogicObj.PetMgr.CheckSubState(pItem, m_Parent.m_MainPet, ref bFeed, false, bCheckGod);
                }
                break;
        }

        ImgFeed.gameObject.SetActive(bFeed);

        PanelMask.gameObject.SetActive(m_bMask);

        // Selected slots are never masked, even if the check failed.
        if (m_bSelect)
        {
            PanelMask.gameObject.SetActive(false);
        }

        // The crown shows only when DynamicRank is exactly 1.
        if (m_pItem.DynamicRank != 1)
        {
            KingIco.gameObject.SetActive(false);
        }
        else
        {
            KingIco.gameObject.SetActive(true);
        }


    }

    /// <summary>
    /// Backpack fill. It has no parent and no status label, and always hides the feed icon; the
    /// slot is masked only when MonsterLife is 0 or below.
    /// </summary>
    public void FlushItem(Item pItem, int nIndex,
    PetItemCallBack callBack, GameMonsterPackageMain.eFlushState flushState)
    {
        ClearImg();
        m_nIndex = nIndex;
        this.petItemCallback = callBack;
        this.m_pItem = pItem;
        m_eFlushStateBackpack = flushState;

        if (pItem.m_ItemInfo != null)
        {
            int level = pItem.GetStarLev();
            TextStar.gameObject.SetActive(true);
            ImgStarBg.gameObject.SetActive(true);
            TextStar.text = string.Format(ND.GET_STR(30110u), level);

            ItemImage.gameObject.SetActive(true);
            m_ImgItemNoneBg.gameObject.SetActive(true);

            ItemImage.SetPetImage(pItem.m_idItemType);
        }
        else
        {
            TextStar.text = pItem.m_idItemType.ToString();
            ItemImage.SetNull();
        }
        m_bMask = false;

        ImgFeed.gameObject.SetActive(false);

       
        if (m_pItem.MonsterLife <= 0 ) 
        {
            m_bMask = true;
        }

        if (m_bMask == true)
        {
            PanelMask.gameObject.SetActive(m_bMask);
        }
        else
        {
            PanelMask.gameObject.SetActive(m_bMask);
        }

        if (m_pItem.DynamicRank != 1)
        {
            KingIco.gameObject.SetActive(false);
        }
        else
        {
            KingIco.gameObject.SetActive(true);
        }



    }



    public bool CheckState()
    {
        bool bState = false;

        return bState;
    }


    /// <summary>
    /// A new press clears earlier up and click flags so that each gesture starts fresh.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        if (petItemCallback != null)
        {
            m_bDown = true;
            m_bUp = false;
            m_bClick = false;
            m_fCurrentTime = Time.realtimeSinceStartup;
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (petItemCallback != null)
        {
            m_bDown = false;
            m_bUp = true;
        }
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        if (petItemCallback != null)
        {
            m_bClick = true;
        }
    }

    /// <summary>
    /// Example: press at t = 10.0 and still held at 10.31 sends EVENT_DOWN once and sets the time
    /// to -1. The later release then measures against -1, so it sends EVENT_UP but no click. A
    /// release at 10.2 sends EVENT_UP and, if the click flag was already set, EVENT_Click.
    /// </summary>
    public void Update()
    {
        if (m_bDown)
        {
            float fTime = Time.realtimeSinceStartup - m_fCurrentTime;
            if (fTime > 0.3f)
            {
                m_bDown = false;
                m_fCurrentTime = -1;
                if(petItemCallback != null)
                {
                    petItemCallback(m_nIndex, ePetItemEvenType.EVENT_DOWN);
                }
            }
        }
        else if (m_bUp)
        {
            if (petItemCallback != null)
            {
                petItemCallback(m_nIndex, ePetItemEvenType.EVENT_UP);
                float fTime = Time.realtimeSinceStartup - m_fCurrentTime;

                if (fTime <= 0.3f && m_bClick == true && m_pItem != null && m_bMainItem == false && m_bSubItem == false)
                {
                    petItemCallback(m_nIndex, ePetItemEvenType.EVENT_Click);
                }

            }
            m_bUp = false;
            m_bClick = false;
            m_fCurrentTime = -1;
        }
    }

    /// <summary>
    /// Switches between the selected background and the empty-slot background.
    /// </summary>
    public void SetSelectState(bool flag)
    {
        m_ImgSeletBg.gameObject.SetActive(flag);
        m_ImgItemNoneBg.gameObject.SetActive(!flag);
    }
}
