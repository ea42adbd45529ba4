/*
 * Drives two section lists on one panel. The class itself feeds myScroller from _data, and a
 * private nested source feeds myScroller2 from _data2. Start fills both lists with sixteen
 * hard-coded entries, the same four names cycled four times, then wires each scroller to its
 * source and reloads it. Both scrollers build cells from the shared prefab at a fixed size of 30.
 * Cell clicks route through GotoServerView to the optional gotoServerView callback, and Back
 * slides the panel off with a tween.
 */
using UnityEngine;
using EnhancedUI;
using System;
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;

public class ChooseSectionScrollCtrler : EnhancedScrollerCellView, IEnhancedScrollerDelegate
{
    public delegate void GotoServerViewDelegate();
    public GotoServerViewDelegate gotoServerView = null;

    public delegate void BackToPreviousViewDelegate();
    public BackToPreviousViewDelegate back = null;

    /// <summary>
    /// Rows for myScroller; this list is built in Start before this object becomes that scroller's
    /// delegate.
    /// </summary>
    List<SectionScrollerData> _data;
    /// <summary>
    /// Rows for myScroller2; the same list object is handed to SecondScrollCtrler, so any change to
    /// it shows on that scroller's next reload.
    /// </summary>
    List<SectionScrollerData> _data2;
    public EnhancedScroller myScroller;
    public EnhancedScroller myScroller2;
    public ChooseSectionButtonCellView prefab;



	// Use this for initialization
    void Awake()
	{
	}

    void Start()
	{
        _data = new List<SectionScrollerData>();
        _data2 = new List<SectionScrollerData>();

        _data.Add(new SectionScrollerData { name = "官方正式版1区"});
        _data.Add(new SectionScrollerData { name = "怀旧版1区" });
        _data.Add(new SectionScrollerData { name = "掉钱版1区" });
        _data.Add(new SectionScrollerData { name = "BOSS版1区" });
        _data.Add(new SectionScrollerData { name = "官方正式版1区" });
        _data.Add(new SectionScrollerData { name = "怀旧版1区" });
        _data.Add(new SectionScrollerData { name = "掉钱版1区" });
        _data.Add(new SectionScrollerData { name = "BOSS版1区" });
        _data.Add(new SectionScrollerData { name = "官方正式版1区" });
        _data.Add(new SectionScrollerData { name = "怀旧版1区" });
        _data.Add(new SectionScrollerData { name = "掉钱版1区" });
        _data.Add(new SectionScrollerData { name = "BOSS版1区" });
        _data.Add(new SectionScrollerData { name = "官方正式版1区"});
        _data.Add(new SectionScrollerData { name = "怀旧版1区" });
        _data.Add(new SectionScrollerData { name = "掉钱版1区" });
        _data.Add(new SectionScrollerData { name = "BOSS版1区" });

        _data2.Add(new SectionScrollerData { name = "官方正式版1区" });
        _data2.Add(new SectionScrollerData { name = "怀旧版1区" });
        _data2.Add(new SectionScrollerData { name = "掉钱版1区" });
        _data2.Add(new SectionScrollerData { name = "BOSS版1区" });
        _data2.Add(new SectionScrollerData { name = "官方正式版1区" });
        _data2.Add(new SectionScrollerData { name = "怀旧版1区" });
        _data2.Add(new SectionScrollerData { name = "掉钱版1区" });
        _data2.Add(new SectionScrollerData { name = "BOSS版1区" });
        _data2.Add(new SectionScrollerData { name = "官方正式版1区" });
        _data2.Add(new SectionScrollerData { name = "怀旧版1区" });
        _data2.Add(new SectionScrollerData { name = "掉钱版1区" });
        _data2.Add(new SectionScrollerData { name = "BOSS版1区" });
        _data2.Add(new SectionScrollerData { name = "官方正式版1区" });
        _data2.Add(new SectionScrollerData { name = "怀旧版1区" });
        _data2.Add(new SectionScrollerData { name = "掉钱版1区" });
        _data2.Add(new SectionScrollerData { name = "BOSS版1区" });
        
        // The nested source needs its list, prefab and click handler in place before myScroller2
        // reloads from it.
        SecondScrollCtrler dataSource = new SecondScrollCtrler();
        dataSource._data2 = _data2;
        dataSource.prefab = this.prefab;
        dataSource.dele = new ChooseSectionButtonCellView.SectionButtonDelegate(GotoServerView);

        // Each scroller gets its delegate before ReloadData, because the reload rebuilds the cells
        // from that delegate.
        myScroller.Delegate = this;
        myScroller.ReloadData();

        myScroller2.Delegate = dataSource;
        myScroller2.ReloadData();
	}
	
	// Update is called once per frame
	void Update () {
	}

    #region dataset methods

    /// <summary>
    /// The row count follows _data, which holds 16 entries after Start.
    /// </summary>
    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        return _data.Count;
    }

    /// <summary>
    /// Every row is 30 units tall, whatever its index.
    /// </summary>
    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return 30;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        ChooseSectionButtonCellView cellView = scroller.GetCellView(prefab) as ChooseSectionButtonCellView;
        cellView.SetData(_data[dataIndex]);
        // The handler is reassigned on every fetch because the scroller hands back recycled cells.
        cellView.clicked = GotoServerView;
        return cellView;
    }
    #endregion

    /// <summary>
    /// Drops the clicked data and raises gotoServerView only when a listener is attached.
    /// </summary>
    private void GotoServerView(SectionScrollerData data)
    {
        if (gotoServerView != null)
            gotoServerView();
    }

    public void Back()
    {
        // Only x is given, so the object tweens to local x 1080 over 0.5 seconds with easeOutSine
        // while y and z stay put.
        iTween.MoveTo(this.gameObject, iTween.Hash("x", 1080, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeOutSine));
    }

    // 用于第二个Scroll
    private class SecondScrollCtrler : IEnhancedScrollerDelegate
    {
        /// <summary>
        /// Click handler given to every cell this source builds; the owner sets it to
        /// GotoServerView.
        /// </summary>
        public ChooseSectionButtonCellView.SectionButtonDelegate dele;
        public ChooseSectionButtonCellView prefab;
        /// <summary>
        /// Holds the same list object as the owner's _data2.
        /// </summary>
        public List<SectionScrollerData> _data2;

        #region dataset methods

        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            return _data2.Count;
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            return 30;
        }

        /// <summary>
        /// Works like the owner's GetCellView but reads _data2 and attaches dele.
        /// </summary>
        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            ChooseSectionButtonCellView cellView = scroller.GetCellView(prefab) as ChooseSectionButtonCellView;
            cellView.SetData(_data2[dataIndex]);
            cellView.clicked = dele;
            return cellView;
        }
        #endregion
    }
}
