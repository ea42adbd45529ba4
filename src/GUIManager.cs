/*
 * Prepares the UI panels: Initialize takes the panel objects from the GUIPrefabLoad on the same
 * GameObject, hides each one, and keeps and initializes the one carrying a GUILoadingPanel as
 * loadingPanel.
 */
using UnityEngine;
using System.Collections.Generic;



public class GUIManager : MonoBehaviour
{
    /// <summary>
    /// 加载panel
    /// </summary>
    public GUILoadingPanel loadingPanel
    { get; set; }
    void Awake()
	{

	}
	public void Initialize()
	{
        GUIPrefabLoad prefabLoad = GetComponent<GUIPrefabLoad>();
        if (null == prefabLoad)
        {
            LogModule.Error("GUI Manager cannot find component GUIPrefabLoad");
            return;
        }
        List<UnityEngine.Object> Temp = prefabLoad.LoadPrefab();
        // LoadPrefab returns null when EditorPrefabs is set, so the instances already listed in
        // PrefabsObject are used instead.
        if (Temp == null)
        {
            Temp = prefabLoad.PrefabsObject;
        }
        for (int i = 0; i < Temp.Count; i++)
        {
            if (Temp[i])
            {
                GameObject item = Temp[i] as GameObject;
                if (item)
                {
                    item.SetActive(false);
                    GUILoadingPanel panel = item.GetComponent<GUILoadingPanel>();
                    if (panel)
                    {
                        // If several objects carry a GUILoadingPanel, the last one in the list is
                        // kept.
                        loadingPanel = panel;
                        loadingPanel.Initialize();
                    }
                }
            }
        }
	}
	public void ResetGui()
	{
  }
}
