/*
 * A serializable pool settings record that Unity can show in the inspector, and a component
 * tagging a GameObject with its pool name and pooled flag.
 */
using UnityEngine;
using System;

namespace DrabeNex
{
    [Serializable]
    public class PoolInfo
    {
        public string poolName;
        public GameObject prefab;
        public int poolSize;
        public bool fixedSize;
    }
    public class PoolObject : MonoBehaviour
    {
        public string poolName;
        public bool isPooled;
    }
    
}
