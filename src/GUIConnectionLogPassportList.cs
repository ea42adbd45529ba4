/*
 * Fills the passport picker with every bound passport except the one named. Rows come from a pool
 * made on the first call from a template row: the template itself plus copies, up to the
 * configured maximum of passports minus one. Each call hides all rows, fills and shows the needed
 * ones with top, middle and bottom backgrounds, and sets the list's preferred height to the row
 * height times the number of rows shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIConnectionLogPassportList : MonoBehaviour
{
    public Transform ftListContent;
    public LayoutElement lePassportList;
    public RectTransform rtListItemTemp;
    RectTransform[] ftScrollItemList = null;
    /// <summary>
    /// The row height read from the template's LayoutElement. It stays 0 if the template has none,
    /// and then the list's height also ends up as 0.
    /// </summary>
    float m_FItemHeight;

    public void AddInfoToList(string strIgnorePassport)
    {
        int Passportconut = Singleton<AppLogic.MainScene.Passport.PassportInfoMgr>.Instance.GetBingPassportCount();
        // With fewer than two bound passports there is nothing to pick, so the list is collapsed
        // to zero height.
        if (Passportconut < 2)
        {
            lePassportList.preferredHeight = 0;
            return;
        }

        int iMaxPassPort = Singleton<GameContents>.Instance.commonConfig.GetNValue("MaxBindPassportCount");
        if (iMaxPassPort <= 1) { return; }		//如果最大通行证只有一个的话，就直接返回
        if (ftScrollItemList == null)
        {
            // The pool is sized once, to the maximum count minus one, because the current passport
            // is never listed. The template fills slot 0 and the copies fill the remaining slots.
            ftScrollItemList = new RectTransform[iMaxPassPort - 1];
            ftScrollItemList[0] = rtListItemTemp;

            LayoutElement le = rtListItemTemp.gameObject.GetComponent<LayoutElement>();
            if (le != null) { m_FItemHeight = le.preferredHeight; }
            for (int i = 1; i < ftScrollItemList.Length; i++)
            {
                GameObject goNew = GameObject.Instantiate(rtListItemTemp.gameObject);
                ftScrollItemList[i] = goNew.GetComponent<RectTransform>();
                ftScrollItemList[i].SetParent(ftListContent);
                ftScrollItemList[i].localScale = Vector3.one;
            }
        }

        for (int i = 0; i < ftScrollItemList.Length; i++)
        {
            ftScrollItemList[i].gameObject.SetActive(false);
        }

        float num = 0;
        // i walks through all bound passports and j counts the rows filled, and the loop stops
        // when either limit is reached.
        for (int i = 0, j = 0; i < Passportconut && j < ftScrollItemList.Length;
            i++)
        {
            if (Singleton<AppLogic.MainScene.Passport.PassportInfoMgr>.Instance.GetInfo(i).passportName != strIgnorePassport)
            {
                ftScrollItemList[j].gameObject.SetActive(true);
                num += m_FItemHeight;

                AppLogic.MainScene.SecretTool.GuiConnectionLogPassportListItem item = ftScrollItemList[j].gameObject.GetComponent<AppLogic.MainScene.SecretTool.GuiConnectionLogPassportListItem>();
                if (item != null)
                {
                    item.SetPassPortInfo(Singleton<AppLogic.MainScene.Passport.PassportInfoMgr>.Instance.GetInfo(i));
                    // Example: with 3 bound passports and one skipped, j=0 gets the top background
                    // and j=1, which equals 3-2, gets the bottom background.
                    if (j == 0)
                    {
                        item.SetBgPic(0);
                    }
                    else if (Passportconut >= 2 && j == Passportconut - 2)
                    {
                        item.SetBgPic(1);
                    }
                    else
                    {
                        item.SetBgPic(2);
                    }
                }

                j++;
            }
        }
        lePassportList.preferredHeight = num;
    }
}
