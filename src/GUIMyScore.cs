using UnityEngine;
using UnityEngine.UI;
using MyGUI;
using AppLogic.MainScene.ScoreMall;

/// <summary>
/// This window shows the point balance and a scrolling history of point changes.
/// </summary>
public class GUIMyScore : GUIBaseWindow, EnhancedUI.EnhancedScroller.IEnhancedScrollerDelegate
{
	public Text scoreNumText;
	public EnhancedUI.EnhancedScroller.EnhancedScroller scroller;

	protected ScoreInfoListItemCellView itemPrefab;
	protected EnhancedUI.SmallList<ScoreInfoListItemData> infoListItemData;

	void Awake()
	{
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

		scroller.Delegate = this;
    }	

	/// <summary>
	/// This only clears the list. No history entries are filled in here, so the scroller shows zero
	/// cells.
	/// </summary>
	public void SetData()
	{        
        this.Reset();
	}

    private void RefreshScore()
    {
        scoreNumText.text = Singleton<AppManager>.Get().integralData.iTotalIntegral.ToString();
    }

	private void Reset()
	{
        this.infoListItemData = null;
	}
	
	#region EnhancedScroller Handlers
	
	/// <summary>
	/// This tells the scroller the number of cells that should have room allocated. This should be the length of your data array.
	/// </summary>
	/// <param name="scroller">The scroller that is requesting the data size</param>
	/// <returns>The number of cells</returns>
	public int GetNumberOfCells(EnhancedUI.EnhancedScroller.EnhancedScroller scroller)
	{
		if (this.infoListItemData == null)
		{
			return 0;
		}
		else
		{
    		return this.infoListItemData.Count;
		}
	}
	
	
	/// <summary>
	/// This returns the size of the cell (height or width) that will be used by the scroller for each cell
	/// </summary>
	/// <param name="scroller">The scroller that is requesting the cell size</param>
	/// <param name="dataIndex">The index of the data that the scroller is requesting</param>
	/// <returns>The size of the cell</returns>
	public float GetCellViewSize(EnhancedUI.EnhancedScroller.EnhancedScroller scroller, int dataIndex)
	{
		// Every history cell has a fixed height of 122.
		return 122f;
	}
	
	
	
	/// <summary>
	/// Gets the cell to be displayed. You can have panels that span the whole scroller.
	/// </summary>
	/// <param name="scroller">The scroller requesting the cell</param>
	/// <param name="dataIndex">The index of the data that the scroller is requesting</param>
	/// <param name="cellIndex">The index of the list. This will likely be different from the dataIndex if the scroller is looping</param>
	/// <returns>The cell for the scroller to use</returns>
	/// <remarks>
	/// Some things of note:
	/// - The EnhancedScroller handles the recycling for you. As you scroll, EnhancedScroller is handing you back cells to reuse. Use the cellIdentifier to determine which type of cell you want returned.
	/// - If you use different cell prefabs, you should ensure they are the same size as defined in GetCellSize. If your cells are different sizes, use GetCellSize to return the size of the largest one
	/// </remarks>
	public EnhancedUI.EnhancedScroller.EnhancedScrollerCellView GetCellView(EnhancedUI.EnhancedScroller.EnhancedScroller scroller, int dataIndex, int cellIndex)
	{
		// first, we try to get a cell from the scroller by using GetCellView. This will automatically create one if needed, or return an existing one if it is available

		if (this.itemPrefab == null)
		{
			// The prefab is loaded once, on the first request, and then reused.
			this.itemPrefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/ScoreMall/MyScoreList.prefab").GetComponent<ScoreInfoListItemCellView>();
		}
		ScoreInfoListItemCellView cellView = this.scroller.GetCellView(this.itemPrefab) as ScoreInfoListItemCellView;
		
		// pass in any data needed by the cell. The type of data is completely up to you. We're passing the cell data defined above.
		cellView.SetData(this.infoListItemData[dataIndex]);
		
		// return the cell to the scroller
		return cellView;
	}
	
	#endregion
}
