/*
 * Draws one backpack slot and reports clicks on it. FlushItem resets every layer through Clear,
 * then shows the empty background for a null item, or else the item background and icon with an
 * optional count and crystal value. A click passes the slot index and this grid to the backpack
 * dialog, which is looked up once and cached.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using AppLogic;

public class WndItemGrid : MonoBehaviour, IPointerClickHandler {
    public Image ItemSelectBg;	//	选择层
    public Image ItemNoneBg;	    //	空物格背景层
    public Image ItemBg;	    //	物格背景层

    public ImageLoading ItemImg;	//	物格图标

    public GameObject numObj;
    public Text m_txtNum;
    public Text m_txtData;		//  显示经验结晶经验等
    int     mIndex = 0;

    /// <summary>
    /// Set only by FlushItem, so it holds the index from the last flush.
    /// </summary>
    public int Index { get { return mIndex; } }

    private BackPackage m_backPackage;

    public void Clear()
    {
        ItemSelectBg.gameObject.SetActive(false);
        ItemNoneBg.gameObject.SetActive(false);
        ItemBg.gameObject.SetActive(false);
        ItemImg.gameObject.SetActive(false);
        numObj.gameObject.SetActive(false);
        m_txtNum.text = "";
        m_txtData.text = "";
    }

    public void Awake()
	{
    }
    					    	
	public void  SetSelect(bool bSelect)
	{
        ItemSelectBg.gameObject.SetActive(bSelect);
    }

    public void   FlushItem(Item pItem, int nIndex)
    {
        Clear();
        mIndex = nIndex;

        if (pItem != null)
        {
     		if ( pItem.m_ItemInfo != null )
     		{
                ItemBg.gameObject.SetActive(true);
                ItemImg.gameObject.SetActive(true);
                ItemImg.SetItemImage(pItem.m_idItemType);

                if ( pItem.IsNumberAble() )
                {
                     if ( pItem.IsXoMonsterCoupons() )
                    {
                        // The count shown is half the amount, so 5 shows as 2.5 and 4 as 2.
                        float fNum = pItem.Amount / 2.0f;

                        numObj.gameObject.SetActive(true);
                        m_txtNum.text = fNum.ToString();
                    }
                    else if ( pItem.AmountLimit > 1 )
                    {
                        // Stackable items show a count only above 1, so a single item has no
                        // number.
                        if ( pItem.Amount > 1 ) 
                        { 
                            numObj.gameObject.SetActive(true);
                            m_txtNum.text = pItem.Amount.ToString();				
                        }
                    }
                }
			
				//	处理结晶类数值
			    if ( pItem.IsExpCrystal() )
				{
                    if ( pItem.Data > 0 )
                    {
                        m_txtData.text = pItem.Data.ToString();
                    }	
				}

            } else
            {
                // Without item info the background and icon are shown, but no image type is set on
                // the icon here.
                ItemBg.gameObject.SetActive(true);
                ItemImg.gameObject.SetActive(true);
            }
        } else
        {
            ItemNoneBg.gameObject.SetActive(true);
		}
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        var pBackPackage = GetBackPackage();
        if (pBackPackage)
        {
            pBackPackage.SelectCallBack(mIndex, this);
        }
    }

    BackPackage    GetBackPackage()
    {
        if ( m_backPackage == null)
        {
            GUIBaseWindow dig = AppMainScene.GetDlg(AppMainScene.EnumSubDlg.GameBackPackageDlg);
            // The cast gives null if the dialog is not a BackPackage, so the lookup repeats on the
            // next click.
            if ( dig != null ) m_backPackage = dig as BackPackage;
        }

        if ( m_backPackage == null)
        {
            return null;
        }

        return m_backPackage;
    }
}
