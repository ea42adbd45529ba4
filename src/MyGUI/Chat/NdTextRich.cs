using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 高级文本: a Text whose links (&lt;a href=N&gt;, N indexing LinkInfos) report clicks through
/// onHrefClick, clicks beside them through onNoneHrefClick, and that shows emotion images over
/// placeholders in the text.
/// </summary>
public class NdTextRich : Text
{
    public enum PigeonMsgInfoType
    {
        Item = 0,
        Monster = 1,
    }

    public class TextLinkIndexInfo
    {
        public int startIndexPos;
        public int endIndexPos;
        public GameGlobalDefine.LinkType lineType;
        public string stringData = string.Empty;
        public long longData;
    }

    public class TextLinkIndexInfo_Item : TextLinkIndexInfo
    {
        public PigeonMsgInfoType itemtype;
        public string strOwner;
        public uint unItemId;
        public string strItemName;
    }

    public class TextEmotionIndexInfo2
    {
        public int placeholdIndex;
        public string emotionName;
        public int emotionSize;
    }

    [Serializable]
    public class HrefClickEvent : UnityEvent<string> { }

    [Serializable]
    public class NoneHrefClickEvent : UnityEvent<Vector2> { }

    public HrefClickEvent onHrefClick = new HrefClickEvent();
    public NoneHrefClickEvent onNoneHrefClick = new NoneHrefClickEvent();

    /// <summary>
    /// Emotion images cycle their frames (ImageAni) instead of showing the first one.
    /// </summary>
    public bool IsEmotionAni;

    private List<TextLinkIndexInfo> m_LinkInfos = new List<TextLinkIndexInfo>();
    public List<TextLinkIndexInfo> LinkInfos
    {
        get { return m_LinkInfos; }
    }

    private List<TextEmotionIndexInfo2> m_EmotionInfos2 = new List<TextEmotionIndexInfo2>();
    public List<TextEmotionIndexInfo2> EmotionInfos2
    {
        get { return m_EmotionInfos2; }
    }

    private List<GameObject> m_EmotionImgs = new List<GameObject>();

    /// <summary>
    /// Empties the text, its links and its emotions, so a reused row keeps nothing of the last one.
    /// </summary>
    public void ClearTextInfos()
    {
        text = string.Empty;
        m_LinkInfos.Clear();
        m_EmotionInfos2.Clear();
        for (int i = 0; i < m_EmotionImgs.Count; i++)
        {
            if (m_EmotionImgs[i] != null)
            {
                Destroy(m_EmotionImgs[i]);
            }
        }
        m_EmotionImgs.Clear();
    }

    /// <summary>
    /// Adds the image of the last entry of EmotionInfos2 ("#07" is emotion 7) as a child of this
    /// text, emotionSize square.
    /// </summary>
    public void AddEmotionImg()
    {
        if (m_EmotionInfos2.Count == 0)
        {
            return;
        }
        TextEmotionIndexInfo2 info = m_EmotionInfos2[m_EmotionInfos2.Count - 1];
        int index = 0;
        if (string.IsNullOrEmpty(info.emotionName) || !int.TryParse(info.emotionName.TrimStart('#'), out index))
        {
            return;
        }
        List<Sprite> sprites = EmotionResource.GetInstance().GetEmotionAni(index);
        if (sprites == null || sprites.Count == 0)
        {
            return;
        }

        GameObject go = new GameObject(info.emotionName);
        RectTransform rtf = go.AddComponent<RectTransform>();
        rtf.SetParent(rectTransform);
        rtf.localScale = Vector3.one;
        rtf.sizeDelta = new Vector2(info.emotionSize, info.emotionSize);
        Image image = go.AddComponent<Image>();
        image.sprite = sprites[0];
        if (IsEmotionAni)
        {
            go.AddComponent<ImageAni>().spriteList = sprites;
        }
        m_EmotionImgs.Add(go);
    }
}
