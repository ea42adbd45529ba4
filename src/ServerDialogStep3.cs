/*
 * Lists the servers of one section in an EnhancedScroller and then refreshes the list once online
 * status has been fetched. Init takes section id, name, display name, version name and version id
 * from string message data and passes them to SetData. SetData asks GameManager's server list for
 * the servers under that section, builds one row for each, reloads the scroller and starts the
 * status coroutine. When that fetch finishes, the scroller reloads so its cells are rebuilt.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Data;
using CppMsg;
using EnhancedUI.EnhancedScroller;
using System;
using UnityEngine.UI;


public class ServerDialogStep3 : GUIBaseWindow,IEnhancedScrollerDelegate  {
	public delegate void OnCellClickDelegate(ServerScrollerData data);
	private EnhancedUI.SmallList<ServerScrollerData> _data;
	public EnhancedScroller myScroller;
	public Text versionText;
	public Text label;
	public float cellHeight = 152f;
	public OnCellClickDelegate onCellClick;
	ChooseServerButtonCellView prefab;
	SectionScrollerData sdata;
	float offset;
	AppLogic.MainScene.Common.GuiMainBottomPanel m_GuiMainBottomPanel;
	void Awake()
	{
		offset = this.GetComponent<RectTransform> ().rect.width * 2;
		_data = new EnhancedUI.SmallList<ServerScrollerData>();
		
	}
	
	/// <summary>
	/// Needs at least five entries; a bad integer in the first or fifth entry is logged and SetData
	/// is not called.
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
		if (initInfo != null && initInfo.infos.Count >= 5){
			SectionScrollerData data = new SectionScrollerData();
			try{
				data.id = int.Parse(initInfo.infos[0]);
				data.name = initInfo.infos[1];
				data.showname = initInfo.infos[2];
				data.versionname = initInfo.infos[3];
				data.versionId = int.Parse(initInfo.infos[4]);
				SetData(data);
			}catch(Exception ex){
				LogModule.Warn("Show GameServer SectionView Excepe:{0}" ,ex.Message);
			}
		}
	}


	void SetData(SectionScrollerData data)
	{
		sdata = data;
		versionText.text = data.versionname;
		label.text = data.showname;
		_data.Clear();
		GameManager gmrMng = Singleton<GameManager>.Instance;
		int sectionId = data.id;
		if (gmrMng != null) {
			// The second argument is true only when the version id equals 3.
			List<MyServerXmlData> servers = gmrMng.serverListData.GetServersByParentKey (sectionId, data.versionId == 3);
			if (servers != null && servers.Count > 0) {
				for (int i=0; i< servers.Count; i++) {
					MyServerXmlData server = servers [i];
					_data.Add (new ServerScrollerData () {
						id = server.key,
                        name = server.name,
                        showname = server.name,
                        versionID = data.versionId,
                        sectionID = sectionId
					});
				}
            } 
        }
        myScroller.Delegate = this;
        myScroller.ReloadData();
        myScroller.ScrollRect.verticalNormalizedPosition = 1f;
        // Runs after the first reload, so the list is visible with its initial data while the
        // status fetch is still in progress.
        StartCoroutine(SetOnlineStatus());
    }
	
	
	public int GetNumberOfCells(EnhancedScroller scroller)
	{
		return _data.Count;
	}
	
	public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
	{
		
		return cellHeight;
	}
	
	public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
	{
		if(prefab == null)
			prefab = ResManager.LoadAsset<GameObject> ("Prefab/GUI/ServerDialog/ChooseServerButton.prefab").GetComponent<ChooseServerButtonCellView> ();
		ChooseServerButtonCellView scv = scroller.GetCellView(prefab) as ChooseServerButtonCellView;
		scv.SetData(_data[dataIndex]);
		return scv;
	}

    IEnumerator ReloadForOnlineStatus()
    {
        myScroller.ReloadData();
        yield return null;
    }

    /// <summary>
    /// Waits for GetOnlineStatus to finish as a nested coroutine, then reloads the scroller so
    /// cells are rebuilt after the fetch.
    /// </summary>
    IEnumerator SetOnlineStatus()
    {
        yield return StartCoroutine(
            Singleton<GameManager>.Instance
            .serverConfigXML
            .GetOnlineStatus());
        yield return StartCoroutine(ReloadForOnlineStatus());
    }
}
