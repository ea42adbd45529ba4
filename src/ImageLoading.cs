/*
 * Shows a sprite on a UI Image, taken either from game config lookups for items, pets and pet
 * tantle icons, or from an atlas path by name. Each config setter first applies whatever sprite
 * the lookup returns. When the lookup reports the real asset missing, the setter registers
 * FlushImage on TextureManager's callBack and asks TextureManager for the stored path. FlushImage
 * and the setters unregister once TextureManager returns a sprite, and m_bCallBack records the
 * registration so the handler is never added twice.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageLoading : MonoBehaviour
{
    /// <summary>
    /// Takes the Image from the same GameObject when none was assigned. Each setter repeats this
    /// check because it may be called before Start runs.
    /// </summary>
    void Start()
    {
        if (image == null)
        {
            image = GetComponent<Image>();
        }
    }

    /// <summary>
    /// Handler for TextureManager.callBack. It retries the stored path and, once a sprite comes
    /// back, unregisters itself so later callbacks no longer reach this component.
    /// </summary>
    void FlushImage()
    {
        if (string.IsNullOrEmpty(m_strName))
        {
            return;
        }

        Sprite sprite = TextureManager.Instance.GetSprite(m_strName);
        if (m_bCallBack && sprite != null)
        {
            TextureManager.Instance.callBack -= FlushImage;
            m_bCallBack = false;
        }

        if (sprite != null)
        {
            image.sprite = sprite;
        }

        Debug.Log(i++);
    }

    /// <summary>
    /// bFind true means the config lookup settled the result, either the item sprite or the default
    /// for an unknown id, so nothing waits. bFind false leaves the default sprite shown while
    /// TextureManager is asked for m_strName, first at once and then on each callback.
    /// </summary>
    public void SetItemImage(uint uItemType)
    {
        if (image == null)
        {
            image = GetComponent<Image>();
        }


        bool bFind = false;
        Sprite sprite = GameManager.Instance.myGameData.GetItemSpriteEx(uItemType,out bFind,out m_strName);
        if (sprite != null)
        {
            image.sprite = sprite;
        }
        if (bFind)
        {
            return;
        }

        if (!m_bCallBack)
        {
            TextureManager.Instance.callBack += FlushImage;
            m_bCallBack = true;
        }
        sprite = TextureManager.Instance.GetSprite(m_strName);
        if (sprite != null)
        {
            if (m_bCallBack)
            {
                TextureManager.Instance.callBack -= FlushImage;
                m_bCallBack = false;
            }
            image.sprite = sprite;
        }
    }

    public void SetPetImage(uint idType)
    {
        if (image == null)
        {                  
            image = GetComponent<Image>();
        }

        bool bFind = false;
        Sprite sprite = GameManager.Instance.myGameData.GetPetSpriteEx(idType,out bFind,out m_strName);
        if (sprite != null)
        {
            image.sprite = sprite;
        }

        if (bFind)
        {
            return;
        }

        if (!m_bCallBack)
        {
            TextureManager.Instance.callBack += FlushImage;
            m_bCallBack = true;
        }

        sprite = TextureManager.Instance.GetSprite(m_strName);
        if (sprite != null)
        {
            if (m_bCallBack)
            {
                TextureManager.Instance.callBack -= FlushImage;
                m_bCallBack = false;
            }
            image.sprite = sprite;
        }
    }

    public void SetPetTantleIcon(uint uValue)
    {
        if (image == null)
        {
            image = GetComponent<Image>();
        }

        bool bFind = false;
        Sprite sprite = GameManager.Instance.myGameData.GetPetTantleIcon(uValue,out bFind,out m_strName);
        if (sprite != null)
        {
            image.sprite = sprite;
        }

        if (bFind)
        {
            return;
        }

        if (!m_bCallBack)
        {
            TextureManager.Instance.callBack += FlushImage;
            m_bCallBack = true;
        }
        sprite = TextureManager.Instance.GetSprite(m_strName);
        if (sprite != null)
        {
            if (m_bCallBack)
            {
                TextureManager.Instance.callBack -= FlushImage;
                m_bCallBack = false;
            }
            image.sprite = sprite;
        }

    }

    /// <summary>
    /// Tries the atlas resource Textures/Atlas/&lt;strName&gt; first. On failure it asks
    /// TextureManager but, unlike the other setters, does not register FlushImage.
    /// </summary>
    public void SetImage(string strName)
    {
        if (image == null)
        {
            image = GetComponent<Image>();
        }
        m_strName = strName;
        string szPath = string.Format("Textures/Atlas/{0}", strName);
        Sprite s1 = ResManager.LoadAssetMulti<Sprite>(szPath);
        if (s1 != null)
        {
            image.sprite = s1;
            return;
        }

        Sprite sprite = TextureManager.Instance.GetSprite(m_strName);
        if (sprite != null)
        {
            if (m_bCallBack)
            {
                TextureManager.Instance.callBack -= FlushImage;
                m_bCallBack = false;
            }
            image.sprite = sprite;
        }
    }

    /// <summary>
    /// Clears only the sprite. m_strName and any FlushImage registration stay, so a pending
    /// callback can still set a sprite afterwards.
    /// </summary>
    public void SetNull()
    {
        if (image == null)
        {
            image = GetComponent<Image>();
        }
        image.sprite = null;
    }

    int i = 0;
    public Image image;
    /// <summary>
    /// True while FlushImage is registered on TextureManager.callBack. It is checked before every
    /// += and -= so the handler is added at most once.
    /// </summary>
    public bool m_bCallBack = false;
    /// <summary>
    /// Path from the last config lookup or SetImage call, used by FlushImage as the TextureManager
    /// key.
    /// </summary>
    public string m_strName = string.Empty;
}
