using UnityEngine;
using EnhancedUI;

namespace EnhancedUI.EnhancedScroller
{
	/// <summary>
    /// 增强滚动条单元格视图：这是视图使用，以 代表每个单元格
	/// This is the view used to represent each cell
	/// </summary>
	public class EnhancedScrollerCellView : MonoBehaviour
	{
		/// <summary>
		/// 如果你使用不同的滚动条细胞，您将需要标识所使用的值
		/// If you are using different scroller cells, you will need to identify the values used
		/// </summary>
		public string cellIdentifier;

		/// <summary>
		/// 视图单元格的序号，在列表
		/// The order number of the view cell in the list
		/// </summary>
		[System.NonSerialized]
		public int cellIndex;

        /// <summary>
        /// 细胞数据索引，这是从源数组的数据是谁
        /// The data index of the cell, this is who the data is from in the source array
        /// </summary>
		[System.NonSerialized]
		public int dataIndex;

		/// <summary>
        /// true本表示该细胞是可见的，如不，这意味着它被大胆的
		/// true means the cell is visible, false means means it is recycled
		/// </summary>
		[System.NonSerialized]
		public bool active;



        /// <summary>
        /// 当细胞视图刷新滚动条时的回调函数
        /// This is a callback for when the cell view refreshes by the scroller
        /// </summary>
        public virtual void RefreshCellView()
        {
            
        }
	}
}
