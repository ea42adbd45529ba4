/*
 * Moves pets between the pet backpack and a storage container picked by a row of toggles. A toggle
 * sets m_eCheckState, which is the container id passed to heroDataPool, together with storageType.
 * InitInfo then resets the selection and buttons, asks heroDataPool to open that container and
 * rebuilds both grids from pooled PetItemGrid cells. Clicking a cell routes through ChildCallBack
 * or RepoChildCallBack, which stores the pet in m_MainPet and shows the check-in or check-out
 * button. CheckIn and CheckOut set isChecking behind a wait dialog, and the next Flush_PetPackage
 * notice closes it through FlushInfo and redraws.
 */
using Network;
using Network.StructMsg;
using System.Collections.Generic;
using MyGUI.CommonDlg;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

public class GameMonsterRepository : MonoBehaviour
{
    /// <summary>
    /// These values are not ordinals. Each one is cast to uint and passed as the container id to
    /// OpenEudPackage, GetEudItemContainer, CheckInItem and CheckOutItem.
    /// </summary>
    public enum eCheckState
    {
        CHECK_1 = 1970,
        CHECK_2 = 1502,
        CHECK_3 = 1058,
        CHECK_4 = 2007,
        CHECK_5 = 3012,
        CHECK_VIP = 1830,
    };



    public GridLayoutGroup m_Group;
    public GridLayoutGroup repoGroup;
    /// <summary>
    /// Pool of backpack cells, kept so that list index equals container index. It grows when a
    /// container needs more cells and never shrinks; surplus cells are only hidden.
    /// </summary>
    private List<PetItemGrid> m_ItemGridList = new List<PetItemGrid>();
    /// <summary>
    /// Pool of storage cells, with the same index rule as m_ItemGridList.
    /// </summary>
    private List<PetItemGrid> m_RepoItemGridList = new List<PetItemGrid>();
    private GameObject petItemGridPre;
    public Toggle[] toggles;
    public Toggle toggleVIP;
    public Text txtToggleVip;
    public GameObject arrow;

    /// <summary>
    /// Awake switches this to CHECK_VIP when the panel has no normal toggles.
    /// </summary>
    public eCheckState m_eCheckState = eCheckState.CHECK_1;
    /// <summary>
    /// The pet that CheckIn or CheckOut acts on. When it is null, both return without doing
    /// anything.
    /// </summary>
    public Item m_MainPet;
    public ScrollRect m_ScrollView;
    public ScrollRect scrollViewRepo;
    public RectTransform scrollViewRepoRectTransform;
    public WndMonsterTipMini tipMini;
    public Text storageSize;
    public Text backpackSize;
    public Button btnCheckIn;
    public Button btnCheckOut;
    public Image imgCheckIn;
    public Image imgCheckOut;

    /// <summary>
    /// Kept paired with m_eCheckState: the VIP storage type goes with CHECK_VIP, and the normal
    /// storage type goes with every other state.
    /// </summary>
    public MsgEudPackage.type storageType = MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE;
    /// <summary>
    /// Recomputed on each FlushPackage. It stays true when no slot in the pet backpack holds an
    /// item, and SetButtonsInteractive then disables check-in.
    /// </summary>
    private bool isEudBackpackEmpty = true;
    /// <summary>
    /// Recomputed on each FlushRepoPackage for the current storage container, and used to gate
    /// check-out.
    /// </summary>
    private bool isEudStorageEmpty = true;


    /// <summary>
    /// In this class it only ever holds FLUSH_GRID_NONE. It is handed to every cell's FlushItem.
    /// </summary>
    GameMonsterPackageMain.eFlushState m_eFlushState;
    /// <summary>
    /// One highlighted cell shared by both grids. Every new selection first unhighlights the
    /// previous cell.
    /// </summary>
    private PetItemGrid lastSelected = null;
    /// <summary>
    /// True from sending a check request until the response refresh or the wait timeout. FlushInfo
    /// only acts while it is set.
    /// </summary>
    private bool isChecking = false;

    /// <summary>
    /// Width of the storage scroll view minus 60. fixedWidth is a third of it. For example, a 660
    /// wide view gives 600 here and 200 per toggle.
    /// </summary>
    float scrollViewRepoRectWidth;
    float fixedWidth;

    private void Awake()
    {
        petItemGridPre = ResManager.LoadAsset<GameObject>("Prefab/GUI/MonsterMerge/PetItemGrid.prefab");

        //初始化state按钮
        if (toggles != null && toggles.Length > 0)
        {
            // With normal toggles present, the first toggle starts on and every toggle, the VIP
            // one included, is sized to a third of the usable width.
            toggles[0].isOn = true;//
            scrollViewRepoRectWidth = scrollViewRepo.transform.GetComponent<RectTransform>().rect.size.x - 60;

            fixedWidth = scrollViewRepoRectWidth / 3;
            toggles[0].gameObject.GetComponent<LayoutElement>().preferredWidth = fixedWidth;
            for (int i = 1; i < toggles.Length; ++i)
            {
                toggles[i].isOn = false;//
                toggles[i].gameObject.GetComponent<LayoutElement>().preferredWidth = fixedWidth;
            }
            toggleVIP.isOn = false;
            toggleVIP.gameObject.GetComponent<LayoutElement>().preferredWidth = fixedWidth;
        }
        else if (toggleVIP != null)
        {
            // Without normal toggles the panel is VIP-only, so the state and storage type are
            // forced to the VIP container.
            toggleVIP.isOn = true;
            m_eCheckState = eCheckState.CHECK_VIP;
            storageType = MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE_VIP;
        }
    }

    public void ScrollViewRepoCallback(Vector2 arg0)
    {
        // Hides the arrow once the content has moved left past the usable width. With a width of
        // 600, an x of -601 hides it and -600 shows it.
        if (scrollViewRepoRectTransform.anchoredPosition.x < -scrollViewRepoRectWidth)
        {
            arrow.SetActive(false);
            return;
        }
        arrow.SetActive(true);
    }

    public void ScrollRight()
    {
        // Each call shifts the content one toggle width plus 30 to the left. For example, a
        // fixedWidth of 200 moves it 230.
        scrollViewRepoRectTransform.anchoredPosition = new Vector2(scrollViewRepoRectTransform.anchoredPosition.x - fixedWidth - 30, scrollViewRepoRectTransform.anchoredPosition.y);
    }

    public void Init()
    {
        // In Unity a vertical normalized position of 1 is the top, so both lists reopen scrolled
        // to the start.
        m_ScrollView.verticalNormalizedPosition = 1.0f;
        scrollViewRepo.verticalNormalizedPosition = 1.0f;
        //初始化state按钮
        if (toggles != null && toggles.Length > 0)
        {
            toggles[0].isOn = true;//
            for (int i = 1; i < toggles.Length; ++i)
                toggles[i].isOn = false;
        }
        // InitInfo opens whatever container the current state names. ToggleStorage1 then re-inits
        // only if that state was not CHECK_1, so reopening from CHECK_3 loads CHECK_3 first and
        // then CHECK_1. In VIP-only mode the VIP container stays selected.
        InitInfo();
        if (toggles != null && toggles.Length > 0)
            ToggleStorage1(true);
        CloseTip();
    }

    public void FlushNetwork(GameMonsterPackageMain.NoticeInfo noticeInfo)
    {
        // A hidden panel ignores notices. Init rebuilds everything when the panel is shown again.
        if (gameObject.activeSelf == false)
        {
            return;
        }

        // A package change closes any pending wait through FlushInfo and redraws, without asking
        // heroDataPool to open the container again.
        if (noticeInfo.nType == GameMonsterPackageMain.FlushType.Flush_PetPackage)
        {
            FlushInfo();
            FlushPackage();
            FlushRepoPackage();
            SetButtonsInteractive();
        }
        else if (noticeInfo.nType == GameMonsterPackageMain.FlushType.FLush_Init)
        {
            InitInfo();
        }
    }

    public void InitInfo()
    {
        // Both buttons are hidden, disabled and greyed, and the selection is dropped. A button
        // only reappears when a refresh finds a pet at index 0 or the user clicks a cell.
        btnCheckIn.gameObject.SetActive(false);
        btnCheckIn.interactable = false;

        btnCheckOut.interactable = false;
        btnCheckOut.gameObject.SetActive(false);

        imgCheckIn.color = Color.gray;
        imgCheckOut.color = Color.gray;

        m_MainPet = null;
        m_eFlushState = GameMonsterPackageMain.eFlushState.FLUSH_GRID_NONE;

        if (lastSelected != null)
        {
            lastSelected.SetSelectState(false);
            lastSelected = null;
        }

        ClearImg();

        // The grids below read whatever the container holds right after this call.
        Singleton<GameManager>.Instance.heroDataPool.OpenEudPackage((uint)m_eCheckState, (uint)storageType);
        FlushInfo();
        // FlushRepoPackage runs after FlushPackage. When both hold pets, the first storage pet
        // ends up selected and the check-out button is shown.
        FlushPackage();
        FlushRepoPackage();
        SetButtonsInteractive();
    }

    public void ToggleStorage1(bool flag)
    {
        // Toggles also report false when they turn off, and that call is ignored. Re-clicking the
        // active toggle resets storageType but skips the reload.
        if (flag)
        {
            storageType = MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE;
            if (m_eCheckState != eCheckState.CHECK_1)
            {
                m_eCheckState = eCheckState.CHECK_1;
                InitInfo();
            }
        }
    }

    /// <summary>
    /// Same pattern as ToggleStorage1, for CHECK_2. ToggleStorage3 to ToggleStorage5 repeat it for
    /// their own states.
    /// </summary>
    public void ToggleStorage2(bool flag)
    {
        if (flag)
        {
            storageType = MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE;
            if (m_eCheckState != eCheckState.CHECK_2)
            {
                m_eCheckState = eCheckState.CHECK_2;
                InitInfo();
            }
        }
    }

    public void ToggleStorage3(bool flag)
    {
        if (flag)
        {
            storageType = MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE;
            if (m_eCheckState != eCheckState.CHECK_3)
            {
                m_eCheckState = eCheckState.CHECK_3;
                InitInfo();
            }
        }
    }

    public void ToggleStorage4(bool flag)
    {
        if (flag)
        {
            storageType = MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE;
            if (m_eCheckState != eCheckState.CHECK_4)
            {
                m_eCheckState = eCheckState.CHECK_4;
                InitInfo();
            }
        }
    }

    public void ToggleStorage5(bool flag)
    {
        if (flag)
        {
            storageType = MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE;
            if (m_eCheckState != eCheckState.CHECK_5)
            {
                m_eCheckState = eCheckState.CHECK_5;
                InitInfo();
            }
        }
    }

    public void ToggleStorageVIP(bool flag)
    {
        if (flag)
        {
            // The only toggle that selects the VIP storage type.
            storageType = MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE_VIP;
            if (m_eCheckState != eCheckState.CHECK_VIP)
            {
                m_eCheckState = eCheckState.CHECK_VIP;
                InitInfo();
            }
        }
    }

    public void CheckIn()
    {
        if (m_MainPet == null)
        {
            return;
        }

        // The capacity check uses the selected storage container, not the backpack. The container
        // counts as full when its amount is at least its size.
        ItemContainer pack = Singleton<GameManager>.Get().heroDataPool.GetEudItemContainer((uint)m_eCheckState);
        if (pack.GetItemAmount() >= pack.ContainerSize)
        {
            ND.ShowTip(ND.GET_STR(20041));//仓库满不能放入
            return;
        }

        // The wait dialog and isChecking are set before sending, so that the response refresh can
        // close the dialog.
        ND.ShowWaitWithTimeoutCallback(ND.GET_STR(10156), checkTimeOutCallBack);
        isChecking = true;
        uint nRet = MsgEudPackage.CheckInItem(m_MainPet, (uint)storageType, (uint)m_eCheckState);
        // A nonzero result is handled as an immediate failure, so the wait is closed here. Only
        // results 2 and 3 show a message; other nonzero values close the wait silently.
        if (nRet > 0)
        {
            isChecking = false;
            ND.CloseWait();
            switch (nRet)
            {
                case 2:
                    {
                        ND.ShowOk(20048);//增加点数大于最大限额
                        break;
                    }
                case 3:
                    {
                        ND.ShowOk(20049);//清零小于0
                        break;
                    }
            }
        }
    }

    public void CheckOut()
    {
        if (m_MainPet == null)
        {
            return;
        }

        // Check-out is limited by free space in the pet backpack.
        ItemContainer pack = Singleton<GameManager>.Get().heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);

        if (pack.GetItemAmount() >= pack.ContainerSize)
        {
            ND.ShowTip(ND.GET_STR(20040));//背包满，不能取出
            return;
        }

        ND.ShowWaitWithTimeoutCallback(ND.GET_STR(10156), checkTimeOutCallBack);
        isChecking = true;
        // The return value is not read. The wait stays open until a Flush_PetPackage notice or the
        // timeout.
        MsgEudPackage.CheckOutItem(m_MainPet.m_id, (uint)storageType, (uint)m_eCheckState);
    }

    private void OnScrollViewRepoDrag(PointerEventData eventdata)
    {
       
    }

    /// <summary>
    /// Both timeout overloads only clear isChecking. After a timeout, a late refresh therefore
    /// leaves the dialog and m_MainPet to FlushInfo's normal path.
    /// </summary>
    private void checkTimeOutCallBack(GuiCommonDlg.EnumCommonDlgResult enumresult)
    {
        isChecking = false;
    }

    private void checkTimeOutCallBack()
    {
        isChecking = false;
    }

    /// <summary>
    /// 清空information
    /// </summary>
    private void ClearImg()
    {
        // Passing null empties the pet detail panel.
        tipMini.FlushItem(null);
    }

    /// <summary>
    /// 当发送网络请求后 等待网络收包后，再刷新页面。 
    /// </summary>
    private void FlushInfo()
    {
        // After a pending request completes, the selection is dropped. The refreshes that follow
        // reselect the pet at index 0.
        if (isChecking == true)
        {
            isChecking = false;
            ND.CloseWait();
            m_MainPet = null;
        }
    }

    /// <summary>
    /// Has no body, so every CloseTip call does nothing.
    /// </summary>
    private void CloseTip()
    {
    }

    /// <summary>
    /// 背包里面
    /// </summary>
    /// <param name="nIndex"></param>
    /// <param name="eType"></param>
    private void ChildCallBack(int nIndex, PetItemGrid.ePetItemEvenType eType)
    {
        GameManager gameManager = Singleton<GameManager>.Instance;
        // nIndex refers to the pet backpack container. ChildCallBack looks the item up by the
        // index that FlushPackage sorted, without sorting again.
        ItemContainer pack = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
        Item petItem = pack.GetItemByIndex(nIndex);
        // Empty cells carry no item and cannot be selected.
        if (petItem == null)
        {
            CloseTip();
            return;
        }

        // Press and release do nothing; only a click selects.
        if (eType == PetItemGrid.ePetItemEvenType.EVENT_DOWN)
        {
            return;
        }
        else if (eType == PetItemGrid.ePetItemEvenType.EVENT_UP)
        {
            CloseTip();
            return;
        }
        else if (eType == PetItemGrid.ePetItemEvenType.EVENT_Click)
        {
            if (lastSelected != null)
            {
                lastSelected.SetSelectState(false);
            }
            // Valid because FlushPackage creates cells in index order, so cell nIndex sits at list
            // position nIndex.
            lastSelected = m_ItemGridList[nIndex];
            lastSelected.SetSelectState(true);

            tipMini.FlushItem(petItem);
            m_MainPet = petItem;
            ShowCheckInButton();
            SetButtonsInteractive();
        }
    }

    private void RepoChildCallBack(int nIndex, PetItemGrid.ePetItemEvenType eType)
    {
        GameManager gameManager = Singleton<GameManager>.Instance;
        // Looks up the storage container for the current state, so indices match the last
        // FlushRepoPackage.
        ItemContainer pack = gameManager.heroDataPool.GetEudItemContainer((uint)m_eCheckState);
        Item petItem = pack.GetItemByIndex(nIndex);
        if (petItem == null)
        {
            CloseTip();
            return;
        }

        if (eType == PetItemGrid.ePetItemEvenType.EVENT_DOWN)
        {
            return;
        }
        else if (eType == PetItemGrid.ePetItemEvenType.EVENT_UP)
        {
            CloseTip();
            return;
        }
        else if (eType == PetItemGrid.ePetItemEvenType.EVENT_Click)
        {
            if (lastSelected != null)
            {
                lastSelected.SetSelectState(false);
            }
            // Same index rule as ChildCallBack, using the storage cell pool.
            lastSelected = m_RepoItemGridList[nIndex];
            lastSelected.SetSelectState(true);

            tipMini.FlushItem(petItem);
            m_MainPet = petItem;
            ShowCheckOutButton();
            SetButtonsInteractive();
        }
    }

    private void FlushPackage()
    {
        isEudBackpackEmpty = true;
        RectTransform rectTrans = m_ScrollView.transform as RectTransform;
        Vector2 contentSize = new Vector2(rectTrans.rect.width, rectTrans.rect.height);
        rectTrans.TransformVector(contentSize);

        contentSize = new Vector2(rectTrans.rect.width, rectTrans.rect.height);
        Vector2 screenPoint = new Vector2(rectTrans.rect.xMax, rectTrans.rect.yMax);
        Vector3 screenPointTrans = rectTrans.TransformVector(screenPoint);
        RectTransformUtility.WorldToScreenPoint(Camera.main, screenPointTrans);

        int gridConstraintCount = m_Group.constraintCount;
        // Square cells sized so that constraintCount columns fill the view width. For example, a
        // width of 500, padding of 10 and 10, spacing of 10 and 4 columns give (500-20-30)/4 =
        // 112.5.
        float fCellHeight = contentSize.x - m_Group.padding.left - m_Group.padding.right - m_Group.spacing.x * (gridConstraintCount - 1);
        fCellHeight /= gridConstraintCount;

        RectTransform rt = m_Group.transform as RectTransform;
        // Resetting the content y to 0 scrolls the grid back to the top.
        rt.anchoredPosition = new Vector2(rt.anchoredPosition.x, 0);

        m_Group.cellSize = new Vector2(fCellHeight, fCellHeight);

        // All pooled cells are hidden first. Cells beyond the current loop stay hidden when the
        // container shrinks.
        for (int i = 0; i < m_ItemGridList.Count; i++)
        {
            m_ItemGridList[i].gameObject.SetActive(false);
        }

        GameManager gameManager = Singleton<GameManager>.Instance;
        ItemContainer pack = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
        // The container is sorted before it is read by index.
        pack.Sort();

        // Covers every slot and any item beyond the size. With a size of 20, 5 items draw 5 filled
        // and 15 empty cells, and 22 items draw 22 cells.
        int loopMax = Mathf.Max(pack.ContainerSize, pack.GetItemAmount());
        for (int index = 0; index < loopMax; index++)
        {
            Item petItem = pack.GetItemByIndex(index);
            PetItemGrid sontPetItem = null;
            if (index < m_ItemGridList.Count)
            {
                sontPetItem = m_ItemGridList[index];
            }
            else
            {
                sontPetItem = GameObject.Instantiate(petItemGridPre).GetComponent<PetItemGrid>();
                // With worldPositionStays set to false the cell keeps its prefab-local layout
                // under the grid.
                sontPetItem.transform.SetParent(m_Group.transform, false);
                m_ItemGridList.Add(sontPetItem);
            }

            sontPetItem.gameObject.SetActive(true);

            if (petItem != null)
            {
                sontPetItem.FlushItem(petItem, index, ChildCallBack, m_eFlushState);
                // The first pet is selected automatically, replacing any earlier highlight, and
                // the check-in button is shown.
                if (index == 0)
                {
                    if (lastSelected != null)
                    {
                        lastSelected.SetSelectState(false);
                        lastSelected = null;
                    }
                    lastSelected = sontPetItem;
                    lastSelected.SetSelectState(true);
                    tipMini.FlushItem(petItem);
                    m_MainPet = petItem;
                    ShowCheckInButton();
                }
                isEudBackpackEmpty = false;
            }
            else
            {
                sontPetItem.FlushNone();
            }
        }
        backpackSize.text = string.Format(ND.GET_STR(30161), pack.GetItemAmount(), pack.ContainerSize);
        // The count label turns red once the amount reaches the capacity.
        backpackSize.color = pack.GetItemAmount() >= pack.ContainerSize ? Color.red : Color.white;
    }

    private void FlushRepoPackage()
    {
        // Mirrors FlushPackage for the storage container of the current state, using repoGroup,
        // the storage cell pool and RepoChildCallBack.
        isEudStorageEmpty = true;
        RectTransform rectTrans = scrollViewRepo.transform as RectTransform;
        Vector2 contentSize = new Vector2(rectTrans.rect.width, rectTrans.rect.height);
        rectTrans.TransformVector(contentSize);

        contentSize = new Vector2(rectTrans.rect.width, rectTrans.rect.height);
        Vector2 screenPoint = new Vector2(rectTrans.rect.xMax, rectTrans.rect.yMax);
        Vector3 screenPointTrans = rectTrans.TransformVector(screenPoint);
        RectTransformUtility.WorldToScreenPoint(Camera.main, screenPointTrans);

        int gridConstraintCount = repoGroup.constraintCount;
        float fCellHeight = contentSize.x - repoGroup.padding.left - repoGroup.padding.right - repoGroup.spacing.x * (gridConstraintCount - 1);
        fCellHeight /= gridConstraintCount;

        RectTransform rt = repoGroup.transform as RectTransform;
        rt.anchoredPosition = new Vector2(rt.anchoredPosition.x, 0);

        repoGroup.cellSize = new Vector2(fCellHeight, fCellHeight);

        for (int i = 0; i < m_RepoItemGridList.Count; i++)
        {
            m_RepoItemGridList[i].gameObject.SetActive(false);
        }

        GameManager gameManager = Singleton<GameManager>.Instance;
        ItemContainer pack = gameManager.heroDataPool.GetEudItemContainer((uint)m_eCheckState);
        pack.Sort();

        int loopMax = Mathf.Max(pack.ContainerSize, pack.GetItemAmount());
        for (int index = 0; index < loopMax; index++)
        {
            Item petItem = pack.GetItemByIndex(index);
            PetItemGrid sontPetItem = null;
            if (index < m_RepoItemGridList.Count)
            {
                sontPetItem = m_RepoItemGridList[index];
            }
            else
            {
                sontPetItem = GameObject.Instantiate(petItemGridPre).GetComponent<PetItemGrid>();
                sontPetItem.transform.SetParent(repoGroup.transform, false);
                m_RepoItemGridList.Add(sontPetItem);
            }

            sontPetItem.gameObject.SetActive(true);

            if (petItem != null)
            {
                sontPetItem.FlushItem(petItem, index, RepoChildCallBack, m_eFlushState);

                // Because this runs after FlushPackage, a pet here replaces the backpack pet as
                // the selection and shows check-out.
                if (index == 0)
                {
                    if (lastSelected != null)
                    {
                        lastSelected.SetSelectState(false);
                        lastSelected = null;
                    }
                    lastSelected = sontPetItem;
                    lastSelected.SetSelectState(true);
                    tipMini.FlushItem(petItem);
                    m_MainPet = petItem;
                    ShowCheckOutButton();
                }
                isEudStorageEmpty = false;
            }
            else
            {
                sontPetItem.FlushNone();
            }
        }
        storageSize.text = string.Format(ND.GET_STR(30162), pack.GetItemAmount(), pack.ContainerSize);
        storageSize.color = pack.GetItemAmount() >= pack.ContainerSize ? Color.red : Color.white;
    }

    private void ShowCheckInButton()
    {
        // Only one of the two action buttons is visible at a time.
        btnCheckOut.gameObject.SetActive(false);
        btnCheckIn.gameObject.SetActive(true);
    }

    private void ShowCheckOutButton()
    {
        btnCheckIn.gameObject.SetActive(false);
        btnCheckOut.gameObject.SetActive(true);
    }

    private void SetButtonsInteractive()
    {
        // The VIP container needs a VIP level of at least 5, and other containers need any nonzero
        // level. At level 3, check-in is green in CHECK_2 when the backpack has pets, but grey in
        // CHECK_VIP.
        bool vip = false;
        if (m_eCheckState == eCheckState.CHECK_VIP)
        {
            vip = Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.dwVipLevel >= 5;
        }
        else
        {
            vip = Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.dwVipLevel != 0;
        }

        // Only the visible button is updated. The hidden one keeps the disabled state set by
        // InitInfo.
        if (btnCheckIn.gameObject.activeSelf)
        {
            btnCheckIn.interactable = vip && !isEudBackpackEmpty;
            imgCheckIn.color = vip && !isEudBackpackEmpty ? Color.green : Color.gray;
        }
        if (btnCheckOut.gameObject.activeSelf)
        {
            btnCheckOut.interactable = vip && !isEudStorageEmpty;
            imgCheckOut.color = vip && !isEudStorageEmpty? Color.green : Color.gray;
        }

        // The VIP toggle is available from VIP level 5 regardless of which container is selected,
        // and its label is greyed below that level.
        toggleVIP.interactable = Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.dwVipLevel >= 5;
        txtToggleVip.color = toggleVIP.interactable ? Color.white : Color.gray;

    }

    public void Leave()
    {
        // Closes any tips still open when the window leaves.
        ND.CloseTips();
    }
}
