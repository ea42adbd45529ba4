using UnityEngine;
using UnityEngine.UI;
using MyGUI;
using AppLogic.MainScene.ScoreMall;

/// <summary>
/// This window lists the points shop items through EnhancedScroller and shows the current point
/// balance.
/// </summary>
public class GUIScoreMall : GUIBaseWindow, EnhancedUI.EnhancedScroller.IEnhancedScrollerDelegate
{
    public Text scoreNumText;
    public EnhancedUI.EnhancedScroller.EnhancedScroller scoreMallEnhancedScroller;

    protected ScoreMallItemCellView itemPrefab;
    protected EnhancedUI.SmallList<ScoreMallShopItemData> shopItemData;

    void Awake()
    {
        // The balance label refreshes whenever an IntegralChange message is posted. The listener
        // is added in Awake, so it is registered once for each instance.
        MessageHelper.AddListener(MessageName.IntegralChange, RefreshScore);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener(MessageName.IntegralChange, RefreshScore);
    }

    void Start()
    {
    }
    void Update()
    {
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);   

        this.RefreshScore();

        // The delegate is set after base.Init, so the scroller only asks for cells once this
        // window is initialised.
        scoreMallEnhancedScroller.Delegate = this;
        // 请求第一页商品, 返回后刷新列表
        AppLogic.MainScene.Integral.MsgIntegral.SendMsgQueryIntegralShopItemC2S(0, AppLogic.MainScene.Integral.IntegralData.CountPerPageQueryIntegralShopItem);
    }

    /// <summary>
    /// This rebuilds the list from the shop dictionary in the dictionary's enumeration order, then
    /// reloads the scroller.
    /// </summary>
    public void SetData()
    {        
        // The old list is dropped first, so an empty or missing dictionary gives zero cells and
        // not stale rows.
        this.Reset();
        AppLogic.MainScene.Integral.IntegralData integralData = Singleton<AppManager>.Get().integralData;
        if (integralData != null && integralData.shopItemsDic != null)
        {
            foreach(System.Collections.Generic.KeyValuePair<long, ScoreMallShopItemData> element in integralData.shopItemsDic)
            {
                if (this.shopItemData == null)
                {
                    this.shopItemData = new EnhancedUI.SmallList<ScoreMallShopItemData>();
                }
                this.shopItemData.Add(element.Value);
            }
        }

        scoreMallEnhancedScroller.ReloadData();
    }

    public void Reset()
    {
        this.shopItemData = null;
    }

    private void RefreshScore()
    {
        // This assumes integralData is not null. SetData checks for null, but this method does
        // not.
        scoreNumText.text = Singleton<AppManager>.Get().integralData.iTotalIntegral.ToString();
    }


	#region EnhancedScroller Handlers

	/// <summary>
	/// This tells the scroller the number of cells that should have room allocated. This should be the length of your data array.
    /// 告诉该滚动条的单元格的数量应该有剩余空间。此应为您的数据数组的长度
	/// </summary>
	/// <param name="scroller">The scroller that is requesting the data size</param>
	/// <returns>The number of cells</returns>
	public int GetNumberOfCells(EnhancedUI.EnhancedScroller.EnhancedScroller scroller)
	{
        // A null list means no data has been loaded yet. It counts as zero cells.
        if (shopItemData == null)
        {
            return 0;
        }
        else
        {
    		return shopItemData.Count;
        }
	}


	/// <summary>
	/// This returns the size of the cell (height or width) that will be used by the scroller for each cell
    /// 这返回了将其用于滚动条的每个单元格的小区（高度或宽度）的大小
	/// </summary>
	/// <param name="scroller">The scroller that is requesting the cell size</param>
	/// <param name="dataIndex">The index of the data that the scroller is requesting</param>
	/// <returns>The size of the cell</returns>
	public float GetCellViewSize(EnhancedUI.EnhancedScroller.EnhancedScroller scroller, int dataIndex)
	{
		// Every shop cell has the same fixed height of 228, so the prefab has to match this size.
		return 228f;
	}


	
	/// <summary>
	/// Gets the cell to be displayed. You can have panels that span the whole scroller.
    /// 为要显示的细胞。你可以有跨越整个滚动条的面板。
	/// </summary>
	/// <param name="scroller">The scroller requesting the cell</param>
	/// <param name="dataIndex">The index of the data that the scroller is requesting</param>
	/// <param name="cellIndex">The index of the list. This will likely be different from the dataIndex if the scroller is looping</param>
	/// <returns>The cell for the scroller to use</returns>
	/// <remarks>
	/// Some things of note:
    /// 一些值得注意的东西：
    /// - The EnhancedScroller handles the recycling for you. As you scroll, EnhancedScroller is handing you back cells to reuse. Use the cellIdentifier to determine which type of cell you want returned.
    /// - EnhancedScroller的处理回收为你。随着你的滚动，EnhancedScroller正在处理你回来的细胞重复使用。此时cellIdentifier确定返回最想要的类型的细胞。
	/// - If you use different cell prefabs, you should ensure they are the same size as defined in GetCellSize. If your cells are different sizes, use GetCellSize to return the size of the largest one
    /// - 如果你使用不同的细胞预制件，你应该确保他们与GetCellSize定义同样的大小。如果细胞的大小不同，请使用GetCellSize返回最大的一个大小
	/// </remarks>
	public EnhancedUI.EnhancedScroller.EnhancedScrollerCellView GetCellView(EnhancedUI.EnhancedScroller.EnhancedScroller scroller, int dataIndex, int cellIndex)
	{
        // first, we try to get a cell from the scroller by using GetCellView. This will automatically create one if needed, or return an existing one if it is available
        // 首先，我们试着从滚动条使用GetCellView的细胞。如果需要，这将自动创建一个，如果它是可用的，则返回一个现有

        if (itemPrefab == null)
        {
            // The cell prefab is loaded lazily, on the first cell request, and then cached for
            // every later request.
            itemPrefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/ScoreMall/ScoreMallList.prefab").GetComponent<ScoreMallItemCellView>();
        }
        ScoreMallItemCellView cellView = scoreMallEnhancedScroller.GetCellView(itemPrefab) as ScoreMallItemCellView;
	
		// pass in any data needed by the cell. The type of data is completely up to you. We're passing the cell data defined above.
        // 通过单元格任何数据。数据类型完全取决于您。我们在上面定义的传单元格数据。
        cellView.SetData(this.shopItemData[dataIndex]);

		// return the cell to the scroller
        return cellView;
	}
	
	#endregion
}
