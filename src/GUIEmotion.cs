/*
 * Fills the emotion panel once, in Start, with one item for each emotion index from 0 to 99 that
 * EmotionResource returns frames for. Each item is instantiated from a prefab, parented to
 * viewRectTransform, given its sprite frames for animation, and named with # plus the two-digit
 * index, for example #07 for index 7.
 */
using System;
using UnityEngine;

using UnityEngine.UI;
using System.Collections.Generic;

public class GUIEmotion : MonoBehaviour
{
    public System.Action<string> delegateAction;
    /// <summary>
    /// 装载表情的滚动视图
    /// </summary>
    public UnityEngine.RectTransform viewRectTransform;

    void Awake()
    {
    }

    void Start()
    {
        for (int i = 0; i < 100; i++)
        {
            List<Sprite> arr = EmotionResource.GetInstance().GetEmotionAni(i);

            if (arr != null && arr.Count > 0)
            {
                GameObject prefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/Chat/ChatEmotionItem.prefab");
                GameObject go = GameObject.Instantiate(prefab) as GameObject;

                if (go==null)
                {
                    // A failed instantiate stops the whole fill, so later indices get no item.
                    return;
                }

                go.gameObject.SetActive(true);

                RectTransform cloner = go.GetComponent<RectTransform>();

                cloner.SetParent(viewRectTransform);
                // Scale is reset to one after parenting so the item matches the panel's scale.
                go.transform.localScale = Vector3.one;

                go.GetComponentInChildren<ImageAni>().spriteList = arr;
                ChatEmotionItem item = go.GetComponent<ChatEmotionItem>();
                if (item != null)
                {
                    item.emotionName = string.Format("#{0:00}", i);
                    item.guiEmotion = this;
                }
            }
        }      
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }

}
