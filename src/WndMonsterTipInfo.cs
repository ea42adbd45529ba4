/*
 * Shows or hides the combat-stat section of the monster tooltip and fills it from an Item.
 * WndMonsterTip shows it only for evolved or reborn monsters and hides it otherwise. OnShow and
 * OnClose toggle the object only when its state differs.
 */
using UnityEngine;
using UnityEngine.UI;


public class WndMonsterTipInfo: MonoBehaviour 
{
    public Text m_TxtAttack;
    public Text m_TxtMAttack;
    public Text m_TxtDef;
    public Text m_TxtMDef;
    public Text m_TxtLuck;
    public Text m_TxtBorn;
    public Text m_TxtNeiDan;
    public Text m_TxtLDan;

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
        m_TxtAttack.text = string.Format(ND.GET_STR(30292), pItem.GetMonsterMinAtk(), pItem.GetMonsterMaxAtk());
        m_TxtMAttack.text = string.Format(ND.GET_STR(30293), pItem.GetMonsterMagicMinAtk(), pItem.GetMonsterMagicMaxAtk());
        m_TxtDef.text = string.Format(ND.GET_STR(30294), pItem.GetMonsterDef());
        m_TxtMDef.text = string.Format(ND.GET_STR(30295), pItem.GetMonsterMagicDef());
        m_TxtLuck.text = string.Format(ND.GET_STR(30296), pItem.GetMonsterLuck());
        // Shows the current rebirths against the maximum, e.g. 1 and 3.
        m_TxtBorn.text = string.Format(ND.GET_STR(30297), pItem.MonsterReborTimes, pItem.GetMaxRebornTimes());

        // The two core levels are shown only when above zero. At zero or below, the label is
        // blanked so no value remains from a previous monster.
        if(pItem.GetNeiDanLev() > 0)
        {
            m_TxtNeiDan.text = string.Format(ND.GET_STR(30298), pItem.GetNeiDanLev());
        }
        else
        {
            m_TxtNeiDan.text = "";
        }

        if (pItem.GetLianDanLev() > 0)
        {
            m_TxtLDan.text = string.Format(ND.GET_STR(30299), pItem.GetLianDanLev());
        }
        else
        {
            m_TxtLDan.text = "";
        }
    }
}
