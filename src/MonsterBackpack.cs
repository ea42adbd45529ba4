/*
 * Shows the pet package container as a grid of reusable PetItemGrid cells, with a mini tip panel
 * for the selected pet. Init resets the toggles and check state, then InitInfo clears the mini tip
 * and rebuilds the grid through FlushPackage. Each cell reports pointer and click events back by
 * index to ChildCallBack. ChildCallBack looks the item up again in the same container, so cell
 * indexes must match container indexes. Network notices refresh the grid only while the window is
 * active.
 */
using System;
using System.Collections.Generic;
using CppMsg;
using ProtoBuf;
using UnityEngine;
using UnityEngine.UI;

public class MonsterBackpack : GUIBaseWindow
{
	public GridLayoutGroup m_Group;

	public PetTip m_PetTips;

	public ToggleGroup m_Toggles;

	public Toggle m_TogMain;

	public Toggle m_TogGodMain;

	private GameObject petItemGridPre;

	public Item m_MainPet;

	public GameObject m_ScrollView;

	public WndMonsterTipMini tipMini;

	public Text backpackSizeText;

	private GameMonsterPackageMain.eFlushState m_eFlushState = GameMonsterPackageMain.eFlushState.FLUSH_GRID_NONE;

	public MonsterBackpack.eCheckState m_eCheckState;

	/// <summary>
	/// Pool of instantiated cells; it only grows, and cells beyond the current slot count are
	/// hidden.
	/// </summary>
	private List<PetItemGrid> m_ItemGridList = new List<PetItemGrid>();

	/// <summary>
	/// Only one cell is marked selected at a time; the previous one is unmarked before a new one is
	/// set.
	/// </summary>
	private PetItemGrid lastSelected;

	private void Awake()
	{
		this.petItemGridPre = ResManager.LoadAsset<GameObject>("Prefab/GUI/MonsterMerge/PetItemGrid.prefab");
		this.m_TogMain.isOn = true;
		this.m_TogGodMain.isOn = false;
	}

	public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
	{
		this.m_TogMain.isOn = true;
		this.m_TogGodMain.isOn = false;
		this.m_eCheckState = MonsterBackpack.eCheckState.CHECK_BACKPACK;
		this.InitInfo();
		this.CloseTip();
		this.DoWhenStart();
	}

	private void DoWhenStart()
	{
	}

	private void ClearImg()
	{
		this.tipMini.FlushItem(null);
	}

	public void InitInfo()
	{
		this.m_MainPet = null;
		this.m_eFlushState = GameMonsterPackageMain.eFlushState.FLUSH_GRID_NONE;
		this.ClearImg();
		this.FlushInfo();
		this.FlushPackage();
	}

	private void FlushInfo()
	{
	}

	/// <summary>
	/// Clears the merge data on petMgr, and rebuilds with the main-pet flush state only when a main
	/// pet is set.
	/// </summary>
	private void FlushMainInfo()
	{
		Singleton<GameManager>.Instance.petMgr.m_MonsterMergeData.Clear();
		if (this.m_MainPet != null)
		{
			this.m_eFlushState = GameMonsterPackageMain.eFlushState.FLUSH_GRID_MAIN;
			this.ClearImg();
			this.FlushInfo();
			this.FlushPackage();
		}
	}

	private void ShowTip(Item pItem, RectTransform destRect, bool bRight = false)
	{
		this.m_PetTips.OnClose();
		ND.OpenTip(pItem);
	}

	private void CloseTip()
	{
		this.m_PetTips.OnClose();
	}

	private void ChildCallBack(int nIndex, PetItemGrid.ePetItemEvenType eType)
	{
		GameManager instance = Singleton<GameManager>.Instance;
		ItemContainer itemContainer = instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
		Item itemByIndex = itemContainer.GetItemByIndex(nIndex);
		// The slot may be an empty padding cell, and any event on it just closes the tip.
		if (itemByIndex == null)
		{
			this.CloseTip();
			return;
		}
		if (eType == PetItemGrid.ePetItemEvenType.EVENT_DOWN)
		{
			RectTransform component = this.m_ItemGridList[nIndex].GetComponent<RectTransform>();
			int num = this.m_Group.constraintCount;
			num = Mathf.Max(1, num);
			// Marks cells in the last column. With 4 columns, index 3 gives 4 % 4 == 0, so it is
			// true. Max(1, …) keeps the modulo from using zero.
			bool bRight = (nIndex + 1) % num == 0;
			this.ShowTip(itemByIndex, component, bRight);
		}
		else if (eType == PetItemGrid.ePetItemEvenType.EVENT_UP)
		{
			this.CloseTip();
		}
		else if (eType == PetItemGrid.ePetItemEvenType.EVENT_Click)
		{
			if (this.lastSelected != null)
			{
				this.lastSelected.SetSelectState(false);
			}
			this.lastSelected = this.m_ItemGridList[nIndex];
			this.lastSelected.SetSelectState(true);
			this.tipMini.FlushItem(itemByIndex);
		}
	}

	private void FlushPackage()
	{
		RectTransform rectTransform = this.m_ScrollView.transform as RectTransform;
		Vector2 vector = new Vector2(rectTransform.rect.width, rectTransform.rect.height);
		rectTransform.TransformVector(vector);
		vector = new Vector2(rectTransform.rect.width, rectTransform.rect.height);
		Debug.Log(vector);
		Vector2 v = new Vector2(rectTransform.rect.xMax, rectTransform.rect.yMax);
		Vector3 vector2 = rectTransform.TransformVector(v);
		RectTransformUtility.WorldToScreenPoint(Camera.main, vector2);
		int constraintCount = this.m_Group.constraintCount;
		// Cells are square and fill the scroll view width. For example, width 500, padding 10 and
		// 10, spacing 20 and 4 columns give (500 - 20 - 60) / 4 = 105.
		float num = vector.x - this.m_Group.padding.left - this.m_Group.padding.right - this.m_Group.spacing.x * (constraintCount - 1);
		num /= constraintCount;
		RectTransform rectTransform2 = this.m_Group.transform as RectTransform;
		// Resets the grid's vertical scroll offset to the top.
		rectTransform2.anchoredPosition = new Vector2(rectTransform2.anchoredPosition.x, 0f);
		this.m_Group.cellSize = new Vector2(num, num);
		for (int i = 0; i < this.m_ItemGridList.Count; i++)
		{
			this.m_ItemGridList[i].gameObject.SetActive(false);
		}
		GameManager instance = Singleton<GameManager>.Instance;
		ItemContainer itemContainer = instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
		itemContainer.Sort();
		// Shows at least ContainerSize slots, padding with empty cells, and more when the item
		// count exceeds capacity so every item gets a cell.
		int num2 = Mathf.Max(itemContainer.ContainerSize, itemContainer.GetItemAmount());
		for (int j = 0; j < num2; j++)
		{
			Item itemByIndex = itemContainer.GetItemByIndex(j);
			PetItemGrid petItemGrid = null;
			if (j < this.m_ItemGridList.Count)
			{
				petItemGrid = this.m_ItemGridList[j];
			}
			else
			{
				petItemGrid = UnityEngine.Object.Instantiate<GameObject>(this.petItemGridPre).GetComponent<PetItemGrid>();
				petItemGrid.transform.SetParent(this.m_Group.transform, false);
				this.m_ItemGridList.Add(petItemGrid);
			}
			petItemGrid.gameObject.SetActive(true);
			if (itemByIndex != null)
			{
				// Compares references, so only the exact Item object held as main pet is flagged.
				petItemGrid.m_bMainItem = (this.m_MainPet == itemByIndex);
				petItemGrid.FlushItem(itemByIndex, j, new PetItemGrid.PetItemCallBack(this.ChildCallBack), this.m_eFlushState);
				// After every rebuild the first item is selected and shown in the mini tip.
				if (j == 0)
				{
					if (this.lastSelected != null)
					{
						this.lastSelected.SetSelectState(false);
					}
					this.lastSelected = petItemGrid;
					this.lastSelected.SetSelectState(true);
					this.tipMini.FlushItem(itemByIndex);
				}
			}
			else
			{
				petItemGrid.FlushNone();
			}
		}
		this.backpackSizeText.text = string.Format(ND.GET_STR(30161U), itemContainer.GetItemAmount(), itemContainer.ContainerSize);
		// The count turns red once the item amount reaches or passes capacity.
		this.backpackSizeText.color = ((itemContainer.GetItemAmount() < itemContainer.ContainerSize) ? Color.white : Color.red);
	}

	public void CheckMain(bool bCheck)
	{
		// Acts only when the toggle turns on and the state actually changes, so the other toggle's
		// off event does not cause a second rebuild.
		if (bCheck && this.m_eCheckState != MonsterBackpack.eCheckState.CHECK_BACKPACK)
		{
			this.m_eCheckState = MonsterBackpack.eCheckState.CHECK_BACKPACK;
			this.InitInfo();
		}
	}

	public void CheckGod(bool bCheck)
	{
		if (bCheck && this.m_eCheckState != MonsterBackpack.eCheckState.CHECK_HATCHING)
		{
			this.m_eCheckState = MonsterBackpack.eCheckState.CHECK_HATCHING;
			this.InitInfo();
		}
	}

	public void FlushNetwork(GameMonsterPackageMain.NoticeInfo noticeInfo)
	{
		if (!base.gameObject.activeSelf)
		{
			return;
		}
		if (noticeInfo.nType == GameMonsterPackageMain.FlushType.Flush_PetPackage)
		{
			this.FlushInfo();
			this.FlushPackage();
		}
		else if (noticeInfo.nType == GameMonsterPackageMain.FlushType.FLush_Init)
		{
			this.InitInfo();
		}
	}

	public override void Leave()
	{
		ND.CloseTips();
	}

	public enum eCheckState
	{
		CHECK_BACKPACK,
		CHECK_HATCHING
	}
}
