/*
 * Feeds a version list to myScroller. Start builds four hard-coded entries, only the first with a
 * comment, then makes this object the scroller's delegate and reloads it. Cells come from prefab
 * at a fixed height of 110. Each cell is wired so that a click reaches the optional
 * gotoSectionView callback. Back tweens the panel to local x 1080.
 */
using UnityEngine;
using EnhancedUI;
using System;
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;

public class ChooseVersionScrollerCtrler : EnhancedScrollerCellView, IEnhancedScrollerDelegate
{
    public delegate void GotoSectionViewDelegate();
    public GotoSectionViewDelegate gotoSectionView = null;

    public delegate void BackToPreviousViewDelegate();
    public BackToPreviousViewDelegate back = null;

    List<VersionScrollerData> _data;
    public EnhancedScroller myScroller;
    public VersionButtonCellView prefab;

	void Start () {
	    _data =  new List<VersionScrollerData>();

        _data.Add(new VersionScrollerData { name = "官方正式版", comment = "一句话介绍" });
        _data.Add(new VersionScrollerData { name = "怀旧版" });
        _data.Add(new VersionScrollerData { name = "掉钱版" });
        _data.Add(new VersionScrollerData { name = "BOSS版" });

	    myScroller.Delegate = this;
	    myScroller.ReloadData();
	}
	
	// Update is called once per frame
	void Update () {
	}

    #region dataset methods

    /// <summary>
    /// Returns four after Start.
    /// </summary>
    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        return _data.Count;
    }

    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return 110;
    }

    /// <summary>
    /// The handler is reassigned on each fetch because the scroller recycles cells.
    /// </summary>
    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        VersionButtonCellView cellView = scroller.GetCellView(prefab) as VersionButtonCellView;
        cellView.SetData(_data[dataIndex]);
        cellView.clicked = GotoSectionView;
        return cellView;
    }
    #endregion

    /// <summary>
    /// The chosen version is dropped; only the parameterless callback fires, and nothing happens
    /// when no callback is set.
    /// </summary>
    private void GotoSectionView(VersionScrollerData data)
    {
        if (gotoSectionView != null)
            gotoSectionView();
    }

    public void Back()
    {
        iTween.MoveTo(this.gameObject, iTween.Hash("x", 1080, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeOutSine));
    }

}
