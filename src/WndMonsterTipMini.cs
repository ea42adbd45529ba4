/*
 * Compact detail panel for one pet item, filled by FlushItem. A null item hides the panel.
 * Otherwise the panel is shown, the extra info section appears only for reborn or evolved pets,
 * and the name, level, life, race, fidelity, card and quality texts are refreshed. The last item
 * is kept so that ShowDetail can open the full tip.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class WndMonsterTipMini : MonoBehaviour, IPointerClickHandler, IEventSystemHandler
{
	public WndMonsterTipInfo m_Info;

	public WndXiangxing m_Xiangxing;

	public WndMonsterIco m_MonsterIco;

	public GameObject infoPanel;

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

	public bool m_bFlush;

	private Item selectedItem;

	private void Start()
	{
	}

	private void Update()
	{
		if (this.m_bFlush)
		{
			// m_bFlush is set by each FlushItem and cleared on the next frame.
			this.m_bFlush = false;
		}
	}

	public void OnClose()
	{
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// A click anywhere on the panel hides it.
	/// </summary>
	public void OnPointerClick(PointerEventData eventData)
	{
		if (base.gameObject.activeSelf)
		{
			base.gameObject.SetActive(false);
		}
	}

	public void ShowDetail()
	{
		if (this.selectedItem != null)
		{
			ND.OpenTip(this.selectedItem);
		}
	}

	public void FlushItem(Item pItem)
	{
		this.m_bFlush = true;
		if (pItem == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		this.selectedItem = pItem;
		if (!base.gameObject.activeSelf)
		{
			base.gameObject.SetActive(true);
		}
		if (!this.CheckIsRebornOrEvolve(pItem))
		{
			this.m_Info.OnClose();
		}
		else
		{
			this.m_Info.OnShow();
			this.m_Info.FlushItem(pItem);
		}
		this.FlushDefault(pItem);
	}

	private void FlushDefault(Item pItem)
	{
		this.m_ImgPet.SetPetImage(pItem.m_idItemType);
		this.m_Xiangxing.Flush(pItem);
		this.m_MonsterIco.Flush(pItem);
		this.m_TxtName.text = pItem.MonsterName;
		if (pItem.IsNewBind())
		{
			this.m_TxtName.text += ND.GET_STR(30139U);
		}
		this.m_TxtLev.text = string.Format(ND.GET_STR(30285U), pItem.GetMonsterLev());
		// Current life is capped at max life for display, so 120 out of 100 shows as 100/100.
		this.m_TxtLife.text = string.Format(ND.GET_STR(30286U), Mathf.Min((float)pItem.GetMonsterLife(), (float)pItem.GetMonsterMaxLife()), pItem.GetMonsterMaxLife());
		this.m_TxtRace.text = string.Format(ND.GET_STR(30287U), pItem.m_ItemInfo.szName);
		this.m_TxtFidelity.text = string.Format(ND.GET_STR(30288U), pItem.GetMonsterFidelity());
		// A card value of 0 shows no card text.
		if (pItem.MonsterCard == 0U)
		{
			this.m_TxtMonsterCard.text = "";
		}
		else
		{
			this.m_TxtMonsterCard.text = string.Format(ND.GET_STR(30289U), pItem.MonsterCard);
		}
		this.m_TxtQualityLev.text = pItem.GetMonsterQualityLevName();
	}

	private bool CheckIsRebornOrEvolve(Item pItem)
	{
		// True when the item type id's last decimal digit is nonzero or the pet has been reborn;
		// for example, type 12341 is true and type 12340 with no rebirths is false.
		return pItem != null && (pItem.m_idItemType % 10U > 0U || pItem.MonsterReborTimes > 0U);
	}

	private void FlushSize()
	{
		// The panel height reaches the bottom of the info section. An info anchored y of -40 and a
		// height of 200 give 240.
		float num = -this.m_PanelInfo.anchoredPosition.y;
		num += this.m_PanelInfo.rect.height;
		this.m_Panel.sizeDelta = new Vector2(this.m_Panel.sizeDelta.x, num);
	}
}
