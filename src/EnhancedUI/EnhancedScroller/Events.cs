using UnityEngine;

namespace EnhancedUI.EnhancedScroller 
{
	#region ScrollerSnappedDelegate
	/// <summary>
	/// This delegate is fired when the cell gets snapped into place
	/// </summary>
	public delegate void ScrollerSnappedDelegate (EnhancedScroller scroller, int cellIndex, int dataIndex);
	#endregion
	
	#region ScrollerScrolledDelegate
	/// <summary>
	/// This delegate is fired when the scroller has changed
	/// </summary>
	public delegate void ScrollerScrolledDelegate(EnhancedScroller scroller, Vector2 val, float scrollPosition);
	#endregion
	
	#region ScrollerScrollingChangedDelegate
	/// <summary>
	/// This delegate is fired when the scroller starts or stops scrolling
	/// </summary>
	public delegate void ScrollerScrollingChangedDelegate (EnhancedScroller scroller, bool scrolling);
	#endregion
	
	#region ScrollerTweeningChangedDelegate
	/// <summary>
	/// This delegate is fired when the scroller starts or stops tweening
	/// </summary>
	public delegate void ScrollerTweeningChangedDelegate(EnhancedScroller scroller, bool tweening);
	#endregion
	
	#region CellViewVisibilityChangedDelegate
	/// <summary>
	/// This delegate is fired when a cell view visibility changes
	/// </summary>
	public delegate void CellViewVisibilityChangedDelegate(EnhancedScrollerCellView cellView);
	#endregion
}
