// Stand-in for the EasyObjectPool asset's pool component (its PoolInfo and PoolObject are the
// project's, in PoolManager.cs). Objects of a pool are made from its entry's prefab when none is
// free, marked with a PoolObject, handed out active, and taken back inactive under the pool.
// poolSize and fixedSize are not used: objects are made as asked for.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DrabeNex
{
    public class EasyObjectPool : MonoBehaviour
    {
        public PoolInfo[] poolInfo = new PoolInfo[0];

        private readonly Dictionary<string, Stack<GameObject>> m_Free = new Dictionary<string, Stack<GameObject>>();

        public GameObject GetObjectFromPool(string poolName)
        {
            Stack<GameObject> free;
            GameObject go;
            if (m_Free.TryGetValue(poolName, out free) && free.Count > 0)
            {
                go = free.Pop();
            }
            else
            {
                PoolInfo info = Array.Find(poolInfo, p => p.poolName == poolName);
                go = Instantiate<GameObject>(info.prefab);
                go.AddComponent<PoolObject>().poolName = poolName;
            }
            go.GetComponent<PoolObject>().isPooled = false;
            go.SetActive(true);
            return go;
        }

        public void ReturnObjectToPool(GameObject go)
        {
            PoolObject po = go.GetComponent<PoolObject>();
            po.isPooled = true;
            go.SetActive(false);
            go.transform.SetParent(transform, false);
            Stack<GameObject> free;
            if (!m_Free.TryGetValue(po.poolName, out free))
            {
                free = new Stack<GameObject>();
                m_Free[po.poolName] = free;
            }
            free.Push(go);
        }
    }
}
