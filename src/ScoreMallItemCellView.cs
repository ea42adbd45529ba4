using UnityEngine;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;
using AppLogic.MainScene.ScoreMall;

/// <summary>
/// This cell shows one shop item.
/// </summary>
public class ScoreMallItemCellView : EnhancedScrollerCellView
{
    // these are properties set on the prefab that will show in the inspector
    public Text itemNameText;
    public Text itemScorePriceText;
	public Text itemRemainNumberText;

    void Start()
    {
    }
    void Update()
    {
    }
	
	
    public void SetData(ScoreMallShopItemData itemData)
    {        
		// The item is shown by its numeric id, not by a name.
		itemNameText.text = itemData.idItem.ToString ();
		itemScorePriceText.text = itemData.integral.ToString ();
		itemRemainNumberText.text = itemData.remainCount.ToString ();
    }
}
