using UnityEngine;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;
using AppLogic.MainScene.ScoreMall;

/// <summary>
/// This cell shows one entry of the point history.
/// </summary>
public class ScoreInfoListItemCellView : EnhancedScrollerCellView
{
	// these are properties set on the prefab that will show in the inspector
	public Text itemNameText;
	public Text itemDateText;
	public Text itemChangeText;

    void Start()
    {
    }
    void Update()
    {
    }
	
	
	public void SetData(ScoreInfoListItemData itemData)
	{        
		itemNameText.text = itemData.name;
		// The timestamp string is shown as a date with no padding, for example 2023-5-7.
		itemDateText.text = Base.TimeStamp.StampToDateTime (itemData.timestamp).ToString ("yyyy-M-d");
		itemChangeText.text = itemData.change.ToString ();
	}
}
