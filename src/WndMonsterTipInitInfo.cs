/*
 * Fills the initial-stat labels of the monster tooltip from an Item, each through string.Format
 * with the string ND.GET_STR returns for its id; the attack lines get a minimum and a maximum.
 * WndMonsterTip refreshes it on every FlushItem without changing its visibility.
 */
using UnityEngine;
using UnityEngine.UI;


public class WndMonsterTipInitInfo : MonoBehaviour 
{
    public Text m_TxtInitLef;
    public Text m_TxtInitAttack;
    public Text m_TxtInitMAttack;
    public Text m_TxtInitDef;
    public Text m_TxtInitMDef;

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
        m_TxtInitLef.text = string.Format(ND.GET_STR(30308), pItem.GetInitLife());
        m_TxtInitAttack.text = string.Format(ND.GET_STR(30309), pItem.GetInitMinPhy(), pItem.GetInitMaxPhy());
        m_TxtInitMAttack.text = string.Format(ND.GET_STR(30310), pItem.GetInitMinMagic(), pItem.GetInitMaxMagic());
        m_TxtInitDef.text = string.Format(ND.GET_STR(30311), pItem.GetInitPhyDef());
        m_TxtInitMDef.text = string.Format(ND.GET_STR(30312), pItem.GetInitMangicDef());
    }
}
