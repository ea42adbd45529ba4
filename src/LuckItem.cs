/*
 * A Unity UI toggle lets the player choose whether to spend a luck item: items in the package bag
 * for which IsRebuildLuckGrass is true, or, without one, 12 of either currency. Init sets the
 * starting state from the bag. Each click flips the state, and Flush redraws the images, cost
 * markers and count from current bag and hero data. After every click the optional luckItemCall
 * delegate fires so other code can react.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LuckItem : MonoBehaviour, IPointerClickHandler 
{
    //整体未选中
    public Image m_ImgLuckItemNone;
    //整体选中
    public Image m_ImgLuckItemSelect;

    //未消耗
    public Image m_ImgStateNone;
    //消耗
    public Image m_ImgStateSelect;

    public Text m_TxtNum;

    public GameObject Emoney;
    public GameObject TokeMoney;
    public GameObject EmoneyNone;
    public GameObject ItemNone;


    public  delegate void LuckItemCallBack();
    public LuckItemCallBack luckItemCall;
    /// <summary>
    /// Whether use is toggled on; only Init and OnPointerClick change it.
    /// </summary>
    bool m_bUseLuck = false;

    public bool IsUseLuck()
    {
        return m_bUseLuck;
    }

    public void Init()
    {
        // Starts on only when the bag already holds a qualifying item, so currency alone never
        // turns it on here.
        m_bUseLuck = IsLuckItem();
        Flush();
    }

    private bool IsLuckItem()
    {
        ItemContainer itemContainer = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
        // Empty slots are skipped, and the loop stops at the first match.
        for (int i = 0; i < itemContainer.GetItemAmount(); i++)
        {
            //物品
            Item item = itemContainer.GetItemByIndex(i);
            if (null == item) continue;

            if (item.IsRebuildLuckGrass())
            {
                return true;
            }

        }
        return false;
    }

    private int LuckItemAmount()
    {
        // Counts matching entries across the bag, giving 0 when none exist.
        int i = 0;
        ItemContainer itemContainer = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
        for (int j = 0; j < itemContainer.GetItemAmount(); j++)
        {
            //物品
            Item item = itemContainer.GetItemByIndex(j);
            if (null == item) continue;

            if (item.IsRebuildLuckGrass())
            {
             i++;
            }

        }
        return  i;
    }
    #region IPointerClickHandler
    public void OnPointerClick(PointerEventData eventData)
    {

        // Turning off always succeeds, while turning on needs an item or at least 12 of either
        // currency. For example, m_EMoney 5 and m_TokenMoney 12 turns it on, but 11 and 11 leaves
        // it off.
        if (m_bUseLuck)
        {
            m_bUseLuck = false;
        }
        else
        {
            if (IsLuckItem())
            {
                m_bUseLuck = true;
            }
            else
            {
                HeroData hero = Singleton<GameManager>.Instance.heroDataPool;
                if (hero.m_EMoney >= 12 || hero.m_TokenMoney >= 12)
                {
                    m_bUseLuck = true;
                }
                else
                {
                    m_bUseLuck = false;
                }

            }

        }
        // Flush runs before the callback, so listeners see the updated visuals and IsUseLuck
        // value.
        Flush();
        if (luckItemCall != null)
        {
            luckItemCall();
        }
    }
    #endregion
    public void Flush()
    {
        // Everything is hidden first, so only the branch below decides what shows.
        m_ImgLuckItemNone.gameObject.SetActive(false);
        m_ImgLuckItemSelect.gameObject.SetActive(false);

        m_ImgStateNone.gameObject.SetActive(false);
        m_ImgStateSelect.gameObject.SetActive(false);

        Emoney.SetActive(false);
        TokeMoney.SetActive(false);
        EmoneyNone.SetActive(false);
        ItemNone.SetActive(false);

        if (m_bUseLuck)
        {
            if (IsLuckItem())
            {
                m_ImgStateSelect.gameObject.SetActive(true);
                m_TxtNum.text=LuckItemAmount().ToString();
            }
            else
            {
                m_ImgStateNone.gameObject.SetActive(true);
                HeroData hero = Singleton<GameManager>.Instance.heroDataPool;
                // Token money is checked before e-money, so with both at 12 or more only the token
                // marker shows, though a click accepts either.
                if (hero.m_TokenMoney >= 12)
                {
                    TokeMoney.SetActive(true);
                }
                else if (hero.m_EMoney >= 12)
                {
                    Emoney.SetActive(true);
                }
                else
                {
                    EmoneyNone.SetActive(true);
                }
            }
            m_ImgLuckItemSelect.gameObject.SetActive(true);

        }
        else
        {
            if (IsLuckItem())
            {
                m_ImgStateSelect.gameObject.SetActive(true);
                // ItemNone appears only in the off state while a qualifying item exists.
                ItemNone.SetActive(true);
            }
            else
            {
                m_ImgStateNone.gameObject.SetActive(true);

                HeroData hero = Singleton<GameManager>.Instance.heroDataPool;
                if (hero.m_TokenMoney >= 12)
                {
                    TokeMoney.SetActive(true);
                }
                else if (hero.m_EMoney >= 12)
                {
                    Emoney.SetActive(true);
                }
                else
                {
                    EmoneyNone.SetActive(true);
                }
            }

        
            m_ImgLuckItemNone.gameObject.SetActive(true);
        }
        // Runs in both states, so the count set earlier in the on branch is simply rewritten with
        // the same value.
        m_TxtNum.text=LuckItemAmount().ToString();

    }

}
