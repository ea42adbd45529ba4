/*
 * Fills a monster tooltip from an Item. FlushItem shows the window, switches the stat and god
 * panels on or off, refreshes the fixed panels and header texts, and then resizes and repositions
 * the content panel. Any click on the window hides it, as do OnClose and a null item.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WndMonsterTip : MonoBehaviour, IPointerClickHandler
{
    public WndMonsterTipInfo m_Info;
    public WndMonsterTipGodInfo m_GodInfo;
    public WndMonsterTipInitInfo m_InitInfo;
    public WndMonsterTipSkillInfo m_SkillInfo;
    public WndXiangxing m_Xiangxing;

    public WndMonsterIco m_MonsterIco;

    public Text m_TxtName;
    public Text m_TxtLev;
    public Text m_TxtRace;
    public Text m_TxtLife;
    public Text m_TxtFidelity;
    public Text m_TxtMonsterCard;
    public Text m_TxtQualityLev;
    public ImageLoading m_ImgPet;

    public RectTransform m_PanelInfo;
    public RectTransform m_Panel;
    public RectTransform m_BtnReturn;

    /// <summary>
    /// True only while FlushItem is refreshing the sub-panels, before the layout is recomputed.
    /// </summary>
    public bool m_bFlush = false;

	void Start () 
    {
        
	}
    public void OnClose()
    {
        gameObject.SetActive(false);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }

    public void FlushItem(Item pItem)
    {
        m_bFlush = true;
        if (null == pItem)
        {
            gameObject.SetActive(false);
            return;
        }
        else
        {
            if (!gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }
        }

        if (!CheckIsRebornOrEvolve(pItem))
        {
            m_Info.OnClose();
        }
        else
        {
            m_Info.OnShow();
            m_Info.FlushItem(pItem);
        }

        if (pItem.IsGodMonster)
        {
            m_GodInfo.OnShow();
            m_GodInfo.FlushItem(pItem);
        }
        else
        {
            m_GodInfo.OnClose();
        }

        m_InitInfo.FlushItem(pItem);
        m_SkillInfo.FlushItem(pItem);
        FlushDefault(pItem);

        m_bFlush = false;
        FlushSize();
    }

    void FlushDefault(Item pItem)
    {
        m_ImgPet.SetPetImage(pItem.m_idItemType);
        m_Xiangxing.Flush(pItem);
        m_MonsterIco.Flush(pItem);
        
        m_TxtName.text = pItem.MonsterName;
        if (pItem.IsNewBind())
        {
            m_TxtName.text += ND.GET_STR(30139);
        }
        m_TxtLev.text = string.Format(ND.GET_STR(30285), pItem.GetMonsterLev());
        // Current life is capped at the maximum for display, e.g. 120 of 100 shows as 100 and 100.
        m_TxtLife.text = string.Format(ND.GET_STR(30286), Mathf.Min((float)pItem.GetMonsterLife(), (float)pItem.GetMonsterMaxLife()), pItem.GetMonsterMaxLife());
        m_TxtRace.text = string.Format(ND.GET_STR(30287), pItem.m_ItemInfo.szName);

        m_TxtFidelity.text = string.Format(ND.GET_STR(30288), pItem.GetMonsterFidelity());

        // A card value of 0 leaves the label empty instead of formatting it.
        if (0 == pItem.MonsterCard)
        {
            m_TxtMonsterCard.text = "";
        }
        else
        {
            m_TxtMonsterCard.text = string.Format(ND.GET_STR(30289), pItem.MonsterCard);
        }

        m_TxtQualityLev.text = pItem.GetMonsterQualityLevName();
    }

    /// <summary>
    /// True when the last decimal digit of the item type is nonzero or the monster has been reborn
    /// at least once. For example, type 12340 with 0 rebirths gives false, while 12341 gives true.
    /// </summary>
    bool CheckIsRebornOrEvolve(Item pItem)
    {
        if(null != pItem)
        {
            if(0 < pItem.m_idItemType % 10 || 0 < pItem.MonsterReborTimes)
            {
                return true;
            }
        }

        return false;
    }

    void FlushSize()
    {
        // The layout is rebuilt first so that the rect height already includes the panels just
        // shown or hidden.
        LayoutRebuilder.ForceRebuildLayoutImmediate(m_PanelInfo);
        float fNewHeight = -m_PanelInfo.anchoredPosition.y;
        fNewHeight += m_PanelInfo.rect.height;
        m_Panel.sizeDelta = new Vector2(m_Panel.sizeDelta.x, fNewHeight);

        RectTransform pTrans = transform as RectTransform;
        // The spare height is the window height minus the return button's y offset and the content
        // height. The panel moves down by a third of that and never moves up: window 800, button y
        // -20 and content 340 give 480 spare and a y of -160, while content taller than the space
        // gives 0.
        float fY = pTrans.rect.height - m_BtnReturn.anchoredPosition.y - fNewHeight;
        fY = -fY / 3.0f;
        fY = Mathf.Min(0, fY);
        m_Panel.anchoredPosition = new Vector2(m_Panel.anchoredPosition.x, fY);
    }
}
