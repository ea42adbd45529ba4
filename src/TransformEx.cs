/*
 * Extension methods on Unity Transforms: one resets local position, rotation and scale to
 * identity, and two find a named transform within a hierarchy.
 */
using UnityEngine;

public static class TransformEx
{
    public static void ResetLocalInfo(this Transform tf)
    {
        tf.localPosition = Vector3.zero;
        tf.localRotation = Quaternion.identity;
        tf.localScale = Vector3.one;
    }

    /// <summary>
    /// Searches depth-first, parent before children, starting with tf itself, and returns the first
    /// match or null.
    /// </summary>
    public static Transform SearchChild(this Transform tf, string name)
    {
        if (tf.name == name)
            return tf;

        for (int i = 0; i < tf.childCount; i ++)
        {
            Transform result = SearchChild(tf.GetChild (i), name);
            if (result)
                return result;
        }
        return null;
    }
		
    public static Transform SearchChild2(this Transform tf, string name)
    {
        if (tf.name == name)
            return tf;

        // GetComponentsInChildren without arguments includes tf itself but skips inactive objects,
        // unlike SearchChild.
        Transform[] arrTf = tf.GetComponentsInChildren<Transform>();

        foreach (Transform myTF in arrTf)
        {
            if (myTF.name == name)
            {
                return myTF;
            }
        }

        return null;
    }
}
