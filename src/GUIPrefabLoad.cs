/*
 * Keeps one instance of each prefab in Prefabs as a child UI element. Unless EditorPrefabs is set,
 * LoadPrefab destroys the instances tracked in PrefabsObject and builds fresh ones. When
 * EditorPrefabs is set, it returns null and leaves the existing instances alone.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUIPrefabLoad : MonoBehaviour
{
    public GameObject[] Prefabs;
    public List<Object> PrefabsObject;
    public bool TrunEditorPrefabs           = true;
    public bool EditorPrefabs;

    public List<Object> LoadPrefab()
    {
        if (EditorPrefabs)
        {
            return null;
        }

        DelAllPrefabObject();
        return AddAllPrefabObject();
    }

    public void DelPrefabObject(int index)
    {
        // Indices at or above Count are ignored. DestroyImmediate lets removal work outside play
        // mode too.
        if (index < PrefabsObject.Count)
        {
            if (PrefabsObject[index] != null)
            {

                DestroyImmediate(PrefabsObject[index]);
            }
            PrefabsObject.RemoveAt(index);
        }
    }

    public Object AddPrefabObject(Object ob, int index)
    {
        Object item = (Object)Instantiate(ob);
        // The instance is tracked only when TrunEditorPrefabs is set, and only tracked instances
        // are destroyed by later reloads. The list AddAllPrefabObject returns gets the instance
        // either way.
        if (TrunEditorPrefabs)
        {
            PrefabsObject.Insert(index, item);
        }
        GameObject obj = item as GameObject;
        if (obj != null)
        {
            RectTransform temp = obj.GetComponent<RectTransform>();
            temp.SetParent(transform);
            temp.localPosition = Vector3.zero;
            temp.localScale = Vector3.one;
            temp.sizeDelta = Vector2.zero;
        }
        return obj;
    }

    public void DelAllPrefabObject()
    {
        // Walking backwards keeps RemoveAt from shifting entries not yet visited.
        for (int i = PrefabsObject.Count - 1; i >= 0; i--)
        {
            DelPrefabObject(i);
        }
        PrefabsObject.Clear();
    }

    public List<Object> AddAllPrefabObject()
    {
        List<Object> list = new List<Object>();
        for (int i = 0; i < Prefabs.Length; i++)
        {
            list.Add(AddPrefabObject(Prefabs[i], i));
        }
        return list;
    }
}
