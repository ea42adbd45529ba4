// Stand-in for the LoopScrollRect plugin's vertical list (a ScrollRect that fills itself with
// cells taken from an EasyObjectPool); it sits in the program beside DrabeNex's pool, which it
// uses. RefillCells puts back the cells it holds, then takes one cell for each of the totalCount
// indexes from the pool's first entry, in order, into the content, and hands each its index by
// calling its ScrollCellIndex(int) by name, as the plugin's SendMessage does. The plugin keeps
// only the cells in view; this one keeps all of them, as no renderer measures the view.
// ClearCells puts every cell back into the pool.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class LoopVerticalScrollRect : ScrollRect
{
    public DrabeNex.EasyObjectPool prefabPool;

    public int totalCount;

    private readonly List<GameObject> m_Cells = new List<GameObject>();

    public void ClearCells()
    {
        foreach (GameObject cell in m_Cells)
        {
            prefabPool.ReturnObjectToPool(cell);
        }
        m_Cells.Clear();
    }

    public void RefillCells()
    {
        ClearCells();
        if (content == null)
        {
            GameObject go = new GameObject("Content");
            go.transform.SetParent(transform, false);
            content = go.AddComponent<RectTransform>();
        }
        for (int i = 0; i < totalCount; i++)
        {
            GameObject cell = prefabPool.GetObjectFromPool(prefabPool.poolInfo[0].poolName);
            cell.transform.SetParent(content, false);
            cell.transform.SetSiblingIndex(i);
            m_Cells.Add(cell);
            SendCellIndex(cell, i);
        }
    }

    private static void SendCellIndex(GameObject cell, int index)
    {
        foreach (MonoBehaviour script in cell.GetComponentsInChildren<MonoBehaviour>(true))
        {
            if (script.gameObject != cell)
            {
                continue;
            }
            MethodInfo info = null;
            for (Type type = script.GetType(); type != null && info == null; type = type.BaseType)
            {
                info = type.GetMethod("ScrollCellIndex", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, new Type[] { typeof(int) }, null);
            }
            if (info != null)
            {
                info.Invoke(script, new object[] { index });
            }
        }
    }
}
