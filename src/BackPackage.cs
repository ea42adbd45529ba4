/*
 * Runs a two-tab inventory window that switches between the hero's bag container and storage
 * container, both taken from heroDataPool. Init and the tab handlers set m_PackageState and call
 * FlushTop to restyle the tabs. They then call Flush, which sizes the grid cells, clears the
 * selection, writes the capacity label and money, and calls FlushPackage to rebuild the item
 * grids. Grid clicks come back through SelectCallBack, which sets m_pCurrentItem; UseItem,
 * CheckIn, CheckOut, BtnComItem and OpenTips act on that item, and FlushBtnState decides which
 * action buttons show. Server updates arrive as the BGPACKAGEEx message, which is registered in
 * Awake, removed in OnDestroy and handled by FlushNetwork.
 */
using UnityEngine;
using System.Collections.Generic;
using Network.StructMsg;
using Network;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

public class BackPackage : GUIBaseWindow
{
    public ScrollRect m_ScrollRect;
    public ItemMenu m_ItemMenu;
    public ItemInfo m_ItemInfo;
    public UnityEngine.UI.Image m_btnPackage;
    public UnityEngine.UI.Image m_btnStorgePackage;
    public Text m_TxtPackage;
    public Text m_TxtStorgePackage;
    public GridLayoutGroup m_Group;

    public Text m_TxtPackageSize;
    

    public Text m_TxtMoney;
    public Text m_TxtEmoney;
    public Text m_TxtTokenmoney;
    public GameObject m_PanelMoney;
    public GameObject m_PanelEMoney;
    public GameObject m_PanelTokenMoney;

    public GameObject m_ScrollView;

    public UnityEngine.UI.Button m_BtnStorage;//存入仓库按钮
    public UnityEngine.UI.Button m_BtnUseItem;//使用按钮
    public UnityEngine.UI.Button m_BtnCheckOut;//取出按钮
    public UnityEngine.UI.Button m_BtnComItem;//合并物品

    /// <summary>
    /// Pool of grid cells indexed by slot. FlushPackage reuses cells by index and only ever grows
    /// the list; cells beyond the needed count are hidden, not destroyed.
    /// </summary>
    List<WndItemGrid> m_ItemGridList = new List<WndItemGrid>();
    /// <summary>
    /// Item that the action buttons, the info panel and OpenTips work on. Flush resets it to null,
    /// then FlushPackage sets it to slot 0 if that slot holds an item; SelectCallBack replaces it
    /// on click.
    /// </summary>
    Item m_pCurrentItem = null;

    /// <summary>
    /// Cell prefab, loaded once in Awake and instantiated by FlushPackage whenever the pool has
    /// fewer cells than slots to show.
    /// </summary>
    GameObject petItemGridPre = null;

    public enum PACKAGE_STATE
    {
        PACKAGE_BG,
        PACKAGE_STORGE
    }
    /// <summary>
    /// Active tab. GetItemContainer, FlushTop, FlushMoney, FlushBtnState and the capacity label in
    /// Flush all branch on it.
    /// </summary>
    PACKAGE_STATE m_PackageState = PACKAGE_STATE.PACKAGE_BG;

    /// <summary>
    /// Highlighted cell, kept so that SelectCallBack can clear its highlight before it highlights
    /// another.
    /// </summary>
    WndItemGrid selectChildGrid = null; 

    /// <summary>
    /// Maps the active tab to its container. Only SelectCallBack checks the result for null; Flush
    /// and FlushPackage use it directly.
    /// </summary>
    public ItemContainer GetItemContainer()
    {
        GameManager gm=GameManager.Instance;
        ItemContainer itemContainer = null;

        if (m_PackageState == PACKAGE_STATE.PACKAGE_BG)
        {
            itemContainer = gm.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
        }
        else if (m_PackageState == PACKAGE_STATE.PACKAGE_STORGE)
        {
            itemContainer = gm.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE);
        }

        return itemContainer;
    }


    /// <summary>
    /// The window always opens on the bag tab, whatever initInfo holds. OpenStorage is called
    /// before Flush, in the same order as OnBtnStorgePackage.
    /// </summary>
    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        if (m_ItemMenu != null)
        {
            m_ItemMenu.gameObject.SetActive(false);
        }


        m_PackageState = PACKAGE_STATE.PACKAGE_BG;

        FlushTop();
        GameManager.Instance.heroDataPool.OpenStorage();
        Flush();
    }
    /// <summary>
    /// The active tab is shown by enabling only its background image, and each state sets its own
    /// pair of label strings.
    /// </summary>
    void FlushTop()
    {
        if (m_PackageState == PACKAGE_STATE.PACKAGE_BG)
        {
            m_btnPackage.enabled = true;
            m_btnStorgePackage.enabled = false;
            m_TxtPackage.text = ND.GET_STR(30170u);
            m_TxtStorgePackage.text = ND.GET_STR(30173u);
        }
        else if (m_PackageState == PACKAGE_STATE.PACKAGE_STORGE)
        {
            m_btnPackage.enabled = false;
            m_btnStorgePackage.enabled = true;
            m_TxtPackage.text = ND.GET_STR(30171u);
            m_TxtStorgePackage.text = ND.GET_STR(30172u);
        }
    }
    
    /// <summary>
    /// The listener added here is removed in OnDestroy, so BGPACKAGEEx messages reach FlushNetwork
    /// only while this window exists.
    /// </summary>
    void Awake()
    {
        MessageHelper.AddListener<int>(MessageName.BGPACKAGEEx, FlushNetwork);
        string PrefabPath = "Prefab/GUI/Package/WndItemGrid.prefab";
        petItemGridPre = ResManager.LoadAsset<GameObject>(PrefabPath);

        if (m_ItemMenu != null)
        {
            m_ItemMenu.gameObject.SetActive(false);
        }

    }
    void OnDestroy()
    {
        MessageHelper.RemoveListener<int>(MessageName.BGPACKAGEEx, FlushNetwork);
    }

    /// <summary>
    /// A required level of 0 means no limit. Example: required level 30 and hero level 25 shows
    /// message 30178 with 25; hero level 30 sends the use request. The window is not refreshed
    /// here; the refresh comes from a later server message.
    /// </summary>
    public void UseItem()
    {
        if (m_pCurrentItem != null)
        {
            if ((m_pCurrentItem.m_ItemInfo.ucRequiredLevel != 0) && (Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.ucLevel < m_pCurrentItem.m_ItemInfo.ucRequiredLevel))
            {
                ND.ADD_MSG(30178u, new object[] { Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.ucLevel });
            }
            else
            {
                MsgItem.CreateForUseItem(m_pCurrentItem.m_id, 0, 4, 0, 0);
            }            
        }     
    }

    /// <summary>
    /// Two checks run in order before the request is sent. Storage counts as full when its amount
    /// is at least its size, and items passing TestMonoplyItem(2u) are refused; that same flag
    /// disables the storage button in FlushBtnState.
    /// </summary>
    public void CheckIn()
    {
        if (m_pCurrentItem != null)
        {
            GameManager gm = GameManager.Instance;

            ItemContainer itemContainer = gm.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE);

            if (itemContainer.GetItemAmount() >= itemContainer.ContainerSize)
            {
                ND.ADD_MSG(30144u);
                return;
            }

            if (m_pCurrentItem.TestMonoplyItem(2u))
            {
                ND.ADD_MSG(30145u);
                return;
            }


            MsgPackage.CheckInItem(m_pCurrentItem.m_id);
        }
    }

    /// <summary>
    /// Only the bag's free space is checked, using the same amount &gt;= size rule as CheckIn; the
    /// move and the refresh are left to the server response.
    /// </summary>
    public void CheckOut()
    {
        if (m_pCurrentItem != null)
        {
            GameManager gm = GameManager.Instance;
            ItemContainer itemContainer = gm.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);

            if (itemContainer.GetItemAmount() >= itemContainer.ContainerSize)
            {
                ND.ADD_MSG(30146u);
                return;
            }

            MsgPackage.CheckoutItem(m_pCurrentItem.m_id);
        }
    }

   
    /// <summary>
    /// All four buttons are hidden first, so with no selection nothing shows. The bag tab shows
    /// store, use and merge; the storage tab shows only check-out, always interactable.
    /// </summary>
    void FlushBtnState()
    {
        m_BtnStorage.gameObject.SetActive(false);
        m_BtnUseItem.gameObject.SetActive(false);
        m_BtnCheckOut.gameObject.SetActive(false);
        m_BtnComItem.gameObject.SetActive(false);

        if (m_pCurrentItem == null)
        {
            return;
        }

        if (m_PackageState == PACKAGE_STATE.PACKAGE_BG)
        {
            m_BtnStorage.gameObject.SetActive(true);
            m_BtnUseItem.gameObject.SetActive(true);
            m_BtnComItem.gameObject.SetActive(true);

            // For a type that IsUseItem accepts, use stays enabled, and storing is disabled only
            // for items with monopoly flag 2.
            if (GameManager.Instance.myGameData.IsUseItem(m_pCurrentItem.m_idItemType))
            {
                if (m_pCurrentItem.TestMonoplyItem(2u))
                {
                    m_BtnUseItem.interactable = true;
                    m_BtnStorage.interactable = false;
                }
                else
                {
                    m_BtnStorage.interactable = true;
                    m_BtnUseItem.interactable = true;
                }

            }
            else
            {
                // For other types, use is disabled, and storing is also disabled for flag-2 items
                // or null items.
                if (m_pCurrentItem.TestMonoplyItem(2u) || 
				    m_pCurrentItem.IsNullItem())
                {
                    m_BtnUseItem.interactable = false;
                    m_BtnStorage.interactable = false;
                }
                else
                {
                    m_BtnUseItem.interactable = false;
                    m_BtnStorage.interactable = true;
                }              
            }
        }
        else
        {
            m_BtnCheckOut.gameObject.SetActive(true);
            m_BtnCheckOut.interactable = true;                
        }


    }
    /// <summary>
    /// The previous highlight is cleared even when the new slot is empty. In that case
    /// selectChildGrid still moves to the empty cell, while m_pCurrentItem, the info panel and the
    /// buttons keep the earlier item.
    /// </summary>
    public void SelectCallBack(int nSelectIndex, WndItemGrid seletWndItemGrid)
    {
        if (selectChildGrid != null)
        {
            selectChildGrid.SetSelect(false);
        }

        WndItemGrid pGrid = seletWndItemGrid;

        if (pGrid != null)
        {
            ItemContainer itemContainer = GetItemContainer();

            if (itemContainer == null)
            {
               return;
            }

            Item pItem = itemContainer.GetItemByIndex(nSelectIndex);
            if (pItem != null)
            {
                pGrid.SetSelect(true);               
                m_ItemInfo.Flush(pItem);
                m_pCurrentItem = pItem;
                FlushBtnState();
            }
            selectChildGrid = pGrid;
        }
    }

    /// <summary>
    /// The money panels are visible only on the bag tab, but all three amounts are rewritten on
    /// either tab.
    /// </summary>
    void FlushMoney()
    {
        if (m_PackageState == PACKAGE_STATE.PACKAGE_BG)
        {
            m_PanelMoney.SetActive(true);
            m_PanelEMoney.SetActive(true);
            m_PanelTokenMoney.SetActive(true);
        }
        else
        {
            m_PanelMoney.SetActive(false);
            m_PanelEMoney.SetActive(false);
            m_PanelTokenMoney.SetActive(false);
        }
        GameManager gm = GameManager.Instance;
        m_TxtMoney.text = gm.heroDataPool.m_Money.ToString();
        m_TxtEmoney.text = gm.heroDataPool.m_EMoney.ToString();
        m_TxtTokenmoney.text = gm.heroDataPool.m_TokenMoney.ToString();
    }

    /// <summary>
    /// The info panel is cleared first, then cells are sized to fill the scroll view's width
    /// exactly.
    /// </summary>
    public override void Flush()
    {
        m_ItemInfo.Flush(null);

        RectTransform rectTranScrollView = m_ScrollView.transform as RectTransform;

        Vector2 v2Size = new Vector2(rectTranScrollView.rect.width, rectTranScrollView.rect.height);
        Vector2 ssss = new Vector2(rectTranScrollView.rect.width, rectTranScrollView.rect.height);
        Debug.Log(ssss);

        int count = m_Group.constraintCount;

        // Square cell side is (view width − left and right padding − spacing × (columns − 1)) /
        // columns. Example: width 500, padding 10 + 10, spacing 5, 4 columns gives (500 − 20 − 15)
        // / 4 = 116.25.
        float width = v2Size.x - m_Group.padding.left - m_Group.padding.right - (m_Group.spacing.x * (count - 1));
        width = (width / count);

        RectTransform rt = m_Group.transform as RectTransform;

        // Resetting the content's y position scrolls the list back to the top on every refresh.
        rt.anchoredPosition = new Vector2(rt.anchoredPosition.x, 0);

        this.m_Group.cellSize = new Vector2(width, width);

        ItemContainer itemContainer = GetItemContainer();
        // The selection is cleared here so that FlushPackage can choose slot 0 again.
        selectChildGrid = null;
        m_pCurrentItem = null;

        // One of four format strings is chosen by tab and fullness; each receives the item amount
        // and the container size.
        if (m_PackageState == PACKAGE_STATE.PACKAGE_BG)
        {
            if (itemContainer.IsFull() == true)
            {
                m_TxtPackageSize.text = string.Format(ND.GET_STR(30163u), itemContainer.GetItemAmount(), itemContainer.ContainerSize);
            }
            else
            {
                m_TxtPackageSize.text = string.Format(ND.GET_STR(30161u), itemContainer.GetItemAmount(), itemContainer.ContainerSize);
            }
        }
        else
        {
            if (itemContainer.IsFull() == true)
            {
                m_TxtPackageSize.text = string.Format(ND.GET_STR(30164u), itemContainer.GetItemAmount(), itemContainer.ContainerSize);
            }
            else
            {
                m_TxtPackageSize.text = string.Format(ND.GET_STR(30162u), itemContainer.GetItemAmount(), itemContainer.ContainerSize);
            }
        }

     


        FlushMoney();

        FlushPackage();

               
    }

    public void OnBtnBgPackage()
    {
        m_PackageState = PACKAGE_STATE.PACKAGE_BG;
        FlushTop();
        Flush();
    }
    public void OnBtnStorgePackage()
    {
        m_PackageState = PACKAGE_STATE.PACKAGE_STORGE;
        FlushTop();
        GameManager.Instance.heroDataPool.OpenStorage();
        Flush();
    }

    /// <summary>
    /// Type 0 always refreshes, type 1 refreshes only while the storage tab is shown, and any other
    /// value is ignored.
    /// </summary>
    public void FlushNetwork(int nType)
    {
        if (nType == 0)
        {
            Flush();
        }
        else if (nType == 1)
        {
            if (m_PackageState == PACKAGE_STATE.PACKAGE_STORGE)
            {
                Flush();
            }
        }
    }

    /// <summary>
    /// The container is sorted before the cells are filled, so cell index i matches
    /// GetItemByIndex(i), which SelectCallBack later uses.
    /// </summary>
    void FlushPackage()
    {
        ItemContainer itemContainer = GetItemContainer();
        itemContainer.SortItem();

        // Shows at least the container size, or more if the container holds more items than that.
        // Example: size 40 with 42 items gives 42 cells.
        int nShowMax = Mathf.Max(itemContainer.ContainerSize, itemContainer.GetItemAmount());

        for (int i = nShowMax; i < m_ItemGridList.Count; i++)
        {
            m_ItemGridList[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < nShowMax; i++)
        {
            Item pItem = itemContainer.GetItemByIndex(i);

            WndItemGrid pItemGrid = null;
            if (i < m_ItemGridList.Count)
            {
                pItemGrid = m_ItemGridList[i];
            }
            else
            {
                // worldPositionStays is false so the new cell takes its placement from the grid
                // layout rather than keeping the prefab's world transform.
                pItemGrid = GameObject.Instantiate(petItemGridPre).GetComponent<WndItemGrid>();
                pItemGrid.transform.SetParent(m_Group.transform, false);

                m_ItemGridList.Add(pItemGrid);
            }

            if (pItemGrid.gameObject.activeSelf == false)
            {
                pItemGrid.gameObject.SetActive(true);
            }

            pItemGrid.FlushItem(pItem, i);

            // Only slot 0 is selected automatically, and only when it holds an item; every other
            // cell is unhighlighted.
            if (pItem!=null&& i == 0)
            {
                pItemGrid.SetSelect(true);
                selectChildGrid = pItemGrid;
                m_ItemInfo.Flush(pItem);
                m_pCurrentItem = pItem;
            }
            else
            {
                pItemGrid.SetSelect(false);
            }
        }


        // Button state is recomputed after the loop, so it reflects either the slot-0 item or no
        // selection.
        FlushBtnState();
    }

    public void OpenTips()
    {
        if(m_pCurrentItem==null)
        {
            ND.ADD_MSG("没有物品");
            return ;
        }

        ND.OpenTip(m_pCurrentItem);
    }

    public override void Leave()
    {
        ND.CloseTips();
    }
    /// <summary>
    /// Merging runs only on the bag tab, for a countable item that is below its stack limit. The
    /// scan takes the first other bag item with the same type that is below its own limit and has
    /// an equal monopoly type, lock status, deadline and status. It sends one combine request for
    /// that pair and stops.
    /// </summary>
    public void BtnComItem()
    {
        GameManager gm = GameManager.Instance;
        ItemContainer itemContainer = null;
        bool IsCombin = false; ;

        if (m_PackageState == PACKAGE_STATE.PACKAGE_BG && m_pCurrentItem !=null)
        {
            itemContainer = gm.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);

            if (m_pCurrentItem.IsCountAble())
            {
                if (m_pCurrentItem.GetAmount() < m_pCurrentItem.GetAmountLimit())
                {
                    Item pTempItem = null;
                    for (int i = 0; i < itemContainer.GetItemAmount(); ++i)
                    {
                        pTempItem = itemContainer.GetItemByIndex(i);

                        //重复的不算
                        if (pTempItem == m_pCurrentItem)
                        {
                            continue;
                        }

                        // CombinItem条件
                        if ((m_pCurrentItem.m_idItemType == pTempItem.m_idItemType)
                            && (pTempItem.GetAmount() < pTempItem.GetAmountLimit())
                            && (m_pCurrentItem.GetOwnMonopolyType() == pTempItem.GetOwnMonopolyType())
                            && (m_pCurrentItem.GetEquipmentLockedStatus() == pTempItem.GetEquipmentLockedStatus())
                            && (m_pCurrentItem.GetDeadLineTimes() == pTempItem.GetDeadLineTimes())
                            && (m_pCurrentItem.GetStatus() == pTempItem.GetStatus()))
                        {

                            if (m_pCurrentItem == null || pTempItem == null)
                            {
                                break;
                            }

                            IsCombin = true;

                            MsgItem.CombinItem(m_pCurrentItem.m_id, pTempItem.m_id);
                            break;
                        }
                    }
                }
            }

        }

        // When no pair was sent, the window refreshes itself right away.
        if (IsCombin == false)
        {
            Flush();//鸭蛋 没有合并的可以 在协议mfcupdate里面进行刷新
        }
    }
}
