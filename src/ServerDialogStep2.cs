/*
 * Shows the sections of one server version in two side-by-side EnhancedScroller columns. Init
 * takes the version id, name and comment from string message data and calls SetData. SetData reads
 * the version's sorted sections from GameManager's server list and puts the first half in the left
 * list and the rest in the right list. The window acts as the delegate for the left scroller, and
 * the nested SecondScrollCtrler serves the right one from the same cell prefab and cell height.
 */
using UnityEngine;
using System.Collections.Generic;
using Data;
using CppMsg;
using EnhancedUI.EnhancedScroller;
using System;
using UnityEngine.UI;

public class ServerDialogStep2 : GUIBaseWindow,IEnhancedScrollerDelegate  {
	private EnhancedUI.SmallList<SectionScrollerData> _data;
	private EnhancedUI.SmallList<SectionScrollerData> _data2;
	private SecondScrollCtrler ctrl2;
	public EnhancedScroller myScroller;
	public EnhancedScroller myScroller2;
	public Text label;
	public float cellHeight = 86f;
	AppLogic.MainScene.Common.GuiMainBottomPanel m_GuiMainBottomPanel;
	ChooseSectionButtonCellView prefab = null;
	VersionScrollerData vdata;
	float offset;
	void Awake()
	{
		offset = this.GetComponent<RectTransform> ().rect.width * 2;
		ctrl2 = new SecondScrollCtrler ();
		_data = new EnhancedUI.SmallList<SectionScrollerData>();
		_data2 = new EnhancedUI.SmallList<SectionScrollerData> ();
		
	}
	
	/// <summary>
	/// Adds the bottom navigation panel only once per window and selects its MyGame button; the
	/// version data needs at least three entries, and a bad integer in the first one is logged
	/// instead of thrown.
	/// </summary>
	public override void Init( CppMsgStrInfo initInfo, bool bIsReturn )
	{
		RectTransform rtf = gameObject.GetComponent<RectTransform>();
		if(rtf != null && m_GuiMainBottomPanel == null)
		{
			m_GuiMainBottomPanel = AppLogic.MainScene.Common.GuiMainBottomPanel.AddBottom(rtf);
			if(m_GuiMainBottomPanel != null)
			{
				m_GuiMainBottomPanel.SelectButton(AppLogic.MainScene.Common.GuiMainBottomPanel.EnumButtomType.MyGame);
			}
		}
		if (initInfo != null && initInfo.infos.Count >= 3){
			VersionScrollerData data = new VersionScrollerData();
			try{
				data.id = int.Parse(initInfo.infos[0]);
				data.name = initInfo.infos[1];
				data.comment = initInfo.infos[2];
				SetData(data);
			}catch(Exception ex){
				LogModule.Warn("Show GameServer SectionView Excepe:{0}" ,ex.Message);
			}
		}
	}


	void SetData(VersionScrollerData data)
	{
		vdata = data;
		label.text = data.name;
		_data.Clear();
		_data2.Clear ();
		GameManager gmrMng = Singleton<GameManager>.Instance;
		int versionId = data.id;
		List<MySectionXmlData> sections = null;
		// If the version has no entry or no sections, both lists stay cleared and the scrollers
		// reload empty.
		if (gmrMng != null && gmrMng.serverListData.SortedSectionData.TryGetValue (versionId, out sections) && sections.Count > 0) {
			// The left column gets the larger half: 5 sections give tmp = 3, so indices 0-2 go
			// left and 3-4 go right; 1 section gives 1 left and none right.
			int tmp = Mathf.CeilToInt (sections.Count * 0.5f);
			for (int i=0; i<tmp; i++) {
				MySectionXmlData section = sections [i];
				_data.Add (new SectionScrollerData () {
					id = section.key,
					name = section.name,
					showname = section.name,
					versionname = data.name,
					versionId = versionId
				});
			}
			if(sections.Count!=1)
			{
				for (int i=tmp; i<sections.Count; i++) {
					MySectionXmlData section = sections [i];
					_data2.Add (new SectionScrollerData () {
						id = section.key,
						name = section.name,
						showname = section.name,
						versionname = data.name,
						versionId = versionId
					});
				}
			}

        }
		myScroller.Delegate = this;
		myScroller.ReloadData();
		// A normalized position of 1 scrolls the ScrollRect to the top.
		myScroller.ScrollRect.verticalNormalizedPosition = 1f;
		// The second scroller is reloaded every time, so a version with one section (or none)
		// leaves the right column empty instead of showing the previous version's sections.
		{
			// The controller holds a reference to _data2, the same list object that SetData clears
			// and refills.
			ctrl2._data2 = _data2;
			// prefab may still be null if the left scroller has not built a cell yet; the
			// controller then loads its own copy on first use.
			ctrl2.prefab = prefab;
			ctrl2.cellHeight = cellHeight;
			myScroller2.Delegate = ctrl2;
			myScroller2.ReloadData ();
			myScroller2.ScrollRect.verticalNormalizedPosition = 1f;
		}

	}
	
	
	public int GetNumberOfCells(EnhancedScroller scroller)
	{
        return _data.Count;
    }
	
	public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
	{
		
		return cellHeight;
	}
	
	/// <summary>
	/// Loads the button prefab only on first use, then takes a recycled or new cell from the
	/// scroller and binds the data at dataIndex.
	/// </summary>
	public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
	{
		if(prefab == null)
			prefab = ResManager.LoadAsset<GameObject> ("Prefab/GUI/ServerDialog/ChooseSectionButton.prefab").GetComponent<ChooseSectionButtonCellView> ();
		ChooseSectionButtonCellView scv = scroller.GetCellView(prefab) as ChooseSectionButtonCellView;
		scv.SetData(_data[dataIndex]);
		return scv;
	}

	/// <summary>
	/// Delegate for the right-hand scroller; its fields are assigned by SetData before each reload.
	/// </summary>
	class SecondScrollCtrler:IEnhancedScrollerDelegate{
		public ChooseSectionButtonCellView prefab;
        public EnhancedUI.SmallList<SectionScrollerData> _data2;
		public float cellHeight;
		public int GetNumberOfCells(EnhancedScroller scroller)
		{
			return _data2.Count;
		}
		
		public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
		{
			return cellHeight;
		}
		
		public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
		{
			if(prefab == null)
				prefab = ResManager.LoadAsset<GameObject> ("Prefab/GUI/ServerDialog/ChooseSectionButton.prefab").GetComponent<ChooseSectionButtonCellView> ();
			ChooseSectionButtonCellView scv = scroller.GetCellView(prefab) as ChooseSectionButtonCellView;
			scv.SetData(_data2[dataIndex]);
			return scv;
		}
	}
}
