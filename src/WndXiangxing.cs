/*
 * Shows one of five images for an Item's damage type (earth, water, fire, wind and thunder, in
 * that order) and hides the whole widget for any other type.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndXiangxing : MonoBehaviour
{
    public Image m_ImgMain1;
    public Image m_ImgMain2;
    public Image m_ImgMain3;
    public Image m_ImgMain4;
    public Image m_ImgMain5;

    public void Flush(Item pItem)
    {
        // All five images are hidden first so an earlier monster's image does not stay on when the
        // widget is reused.
        m_ImgMain1.gameObject.SetActive(false);
        m_ImgMain2.gameObject.SetActive(false);
        m_ImgMain3.gameObject.SetActive(false);
        m_ImgMain4.gameObject.SetActive(false);
        m_ImgMain5.gameObject.SetActive(false);

        // The widget is turned on before the check because the final else is the only path that
        // hides it again.
        gameObject.SetActive(true);

        if (pItem.MonsterDamageType ==  EUDEMON_DAMAGE_TYPE.DAMAGE_EARTH)
        {
            m_ImgMain1.gameObject.SetActive(true);
        }
        else if (pItem.MonsterDamageType ==  EUDEMON_DAMAGE_TYPE.DAMAGE_WATER)
        {
            m_ImgMain2.gameObject.SetActive(true);
        }
        else if (pItem.MonsterDamageType ==  EUDEMON_DAMAGE_TYPE.DAMAGE_FIRE)
        {
            m_ImgMain3.gameObject.SetActive(true);
        }
        else if (pItem.MonsterDamageType ==  EUDEMON_DAMAGE_TYPE.DAMAGE_WIND)
        {
            m_ImgMain4.gameObject.SetActive(true);
        }
        else if (pItem.MonsterDamageType ==  EUDEMON_DAMAGE_TYPE.DAMAGE_THUNDER)
        {
            m_ImgMain5.gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
}
