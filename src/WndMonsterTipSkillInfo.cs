/*
 * Shows up to five talent icons for a monster, reordered so that set talents come first, then
 * entries of 255, then empty slots, which show a lock image.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


public class WndMonsterTipSkillInfo : MonoBehaviour 
{
    private const int MAX_TALENT_NUM = 5;
    private const string ImgDefName = "WndTip/lock.png";

    public ImageLoading m_Img1;
    public ImageLoading m_Img2;
    public ImageLoading m_Img3;
    public ImageLoading m_Img4;
    public ImageLoading m_Img5;

    /// <summary>
    /// Filled in Awake in slot order. FlushItem indexes it by list position, so Awake must have run
    /// first.
    /// </summary>
    List<ImageLoading> m_ListImage = new List<ImageLoading>();

    void Awake()
    {
        m_ListImage.Add(m_Img1);
        m_ListImage.Add(m_Img2);
        m_ListImage.Add(m_Img3);
        m_ListImage.Add(m_Img4);
        m_ListImage.Add(m_Img5);
    }

    public void FlushItem(Item pItem)
    {
        uint[] pTalent = new uint[MAX_TALENT_NUM] 
        {
            pItem.GetMonsterTalent1(),
            pItem.GetMonsterTalent2(),
            pItem.GetMonsterTalent3(),
            pItem.GetMonsterTalent4(),
            pItem.GetMonsterTalent5()
        };

        List<uint> pListTalent = new List<uint>();

        // Talents are gathered in three passes that keep their original order. For example, {0,
        // 12, 255, 7, 0} becomes {12, 7, 255, 0, 0}, so images 1–2 show talents 12 and 7, image 3
        // shows the icon for 255, and images 4–5 show the lock.
        for(int i = 0; i < MAX_TALENT_NUM; ++i)
        {
            if(pTalent[i] > 0 && pTalent[i] < 255)
            {
                pListTalent.Add(pTalent[i]);
            }
        }

        for(int i = 0; i < MAX_TALENT_NUM; ++i)
        {
            if(pTalent[i] == 255)
            {
                pListTalent.Add(pTalent[i]);
            }
        }

        for (int i = 0; i < MAX_TALENT_NUM; ++i)
        {
            // The values are unsigned, so this matches only 0.
            if (pTalent[i] <= 0)
            {
                pListTalent.Add(pTalent[i]);
            }
        }

        for(int i = 0; i < pListTalent.Count; ++i)
        {
            if(pListTalent[i] > 0)
            {
                m_ListImage[i].SetPetTantleIcon(pListTalent[i]);
            }else 
            {
                m_ListImage[i].SetImage(ImgDefName);
            }
        }
    }
}
