/*
 * Fills the item detail panel. A null item shows the placeholder image and empty text; otherwise
 * it builds multi-line text from the name, ownership marker, monopoly note, stack count and
 * description, then shows the item's icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemInfo : MonoBehaviour {

    /// <summary>
    /// 无物品时显示的图片
    /// </summary>
    public Image m_ImgNoneItem;
    /// <summary>
    /// 物品底图
    /// </summary>
    public Image m_ImgItemBg;

    //物品图标ID
    public ImageLoading m_ImgItem;

    public MyText m_TxtInfo;


    /// <summary>
    /// The null case hides the icon and its background, shows the placeholder and returns before
    /// any text is built.
    /// </summary>
    public void Flush(Item pItem)
    {
        if (pItem == null)
        {
            m_TxtInfo.text = "";
            m_ImgItem.gameObject.SetActive(false);
            m_ImgItemBg.gameObject.SetActive(false);
            m_ImgNoneItem.gameObject.SetActive(true);
            return;
        }

        string strInfo = "";
        // Identified equipment and new mounts get the quality name formatted with the quality
        // colour string. Unidentified items and all other items show only szName.
        if (pItem.IsEquipment() || pItem.IsNewMount())
        {
            if (pItem.TestStatus(eItemStatus._ITEM_STATUS_NOT_IDENT) == false)
            {
                strInfo = string.Format(pItem.GetQualityNameColor(), pItem.GetQualityName(false, false, pItem.GetAddition()!=0));
            }
            else
            {
                strInfo = string.Format("{0}", pItem.m_ItemInfo.szName);
            }
        }
        else
        {
            strInfo = string.Format("{0}",pItem.m_ItemInfo.szName);
        }

        // Any of the four ownership flags tested here appends marker 30139 after the name.
        if (pItem.TestOwnMonopolyType(1L) ||
            pItem.TestOwnMonopolyType(16777216L))
        {
            strInfo += ND.GET_STR(30139u);
        }
        else if (pItem.TestOwnMonopolyType(2L) ||
            pItem.TestOwnMonopolyType(33554432L))
        {
            strInfo += ND.GET_STR(30139u);
        }

        // The whole name line, including any marker, is then wrapped in format 30155.
        strInfo =string.Format(ND.GET_STR(30155u), strInfo);

        strInfo += "\n";

        if (pItem.IsMonopolyItem() || pItem.TestMonoplyItem(16u))
        {
            strInfo += ND.GET_STR(30140u);
            strInfo += "\n";
        }

        if (pItem.IsNumberAble())
        {
            // For this item kind the amount is halved: Amount 7 shows as 3.5 of AmountLimit. Other
            // items show a count only when the limit exceeds 1, so single items show no count.
            if (pItem.IsXoMonsterCoupons())//水晶图标特殊处理
            {
                  float taoi = pItem.Amount / 2.0f;
                  strInfo += string.Format(ND.GET_STR(30141u),taoi, pItem.AmountLimit);
                   strInfo += "\n";
            }
            else if (pItem.AmountLimit > 1)
            {
                strInfo += string.Format(ND.GET_STR(30141u), pItem.Amount, pItem.AmountLimit);
                strInfo += "\n";
            }

        }

        // The blank line separates the header lines from the description block that follows.
        strInfo += "\n";

        strInfo += ND.GET_STR(30157u);
        strInfo += "\n";
        strInfo += string.Format(ND.GET_STR(30156u), pItem.GetItemInfo());
        m_ImgItem.gameObject.SetActive(true);
        m_ImgItemBg.gameObject.SetActive(true);
        m_ImgNoneItem.gameObject.SetActive(false);
        m_ImgItem.SetItemImage(pItem.m_idItemType);
        m_TxtInfo.text = strInfo;
    }
    

}
