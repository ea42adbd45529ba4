/*
 * Shows or hides the god-monster section and fills its labels from an Item; WndMonsterTip calls
 * OnShow and FlushItem for god monsters and OnClose otherwise.
 */
using UnityEngine;
using UnityEngine.UI;


public class WndMonsterTipGodInfo: MonoBehaviour 
{
    public Text m_TxtGodLev;
    public Text m_TxtGodName;
    public Text m_TxtGodChaoSha;
    public Text m_TxtSouhun;
    public Text m_TxtLin;
    public Text m_TxtZhihui;

    public void OnShow()
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
    }
    public void OnClose()
    {
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }

    public void FlushItem(Item pItem)
    {
        m_TxtGodLev.text = string.Format(ND.GET_STR(30300), pItem.GodMonsterLev);
        // A god rank of 0 gets a fixed text with no number.
        if(pItem.GodRank == 0)
        {
            m_TxtGodName.text = ND.GET_STR(30301);
        }
        else
        {
            m_TxtGodName.text = string.Format(ND.GET_STR(30302), pItem.GodRank);
        }

        // Values are scaled before formatting: a sec-kill of 2550 shows as 25.5, and a sagacity or
        // wisdom of 1500 shows as 1.5.
        m_TxtGodChaoSha.text = string.Format(ND.GET_STR(30303), pItem.GetSecKill() / 100.0f);
        m_TxtLin.text = string.Format(ND.GET_STR(30304), pItem.GetSagacity() / 1000.0f);
        m_TxtZhihui.text = string.Format(ND.GET_STR(30305), pItem.GetWisdom() / 1000.0f);

        // A value of zero or less shows a fixed text instead of the current and needed soul
        // counts.
        if(pItem.GodRankSoul <= 0)
        {
            m_TxtSouhun.text = ND.GET_STR(30306);
        }
        else
        {
            m_TxtSouhun.text = string.Format(ND.GET_STR(30307), pItem.GodRankSoul, pItem.CurrentNeedGodRankSoul);
        }
    }
}
