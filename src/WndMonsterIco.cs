/*
 * Shows or hides three badge images on a monster icon according to an item's rank and soul-pet
 * flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndMonsterIco : MonoBehaviour

{
    public Image m_ImgKingIco;
    public Image m_ImgMainSould;
    public Image m_ImgSubSould;
    public void Flush(Item pItem)
    {
        
        // Everything is hidden first, so a reused icon drops the badges of its previous item.
        m_ImgKingIco.gameObject.SetActive(false);
        m_ImgMainSould.gameObject.SetActive(false);
        m_ImgSubSould.gameObject.SetActive(false);

        if (1 == pItem.DynamicRank )
        {
            m_ImgKingIco.gameObject.SetActive(true);
        }

        if( pItem.IsSouldMainPet )
        {
            m_ImgMainSould.gameObject.SetActive(true);
        }

        if (pItem.IsSoulPet())
        {
            m_ImgSubSould.gameObject.SetActive(true);
        }

    }
}
