/*
 * Fills the passport dropdown with every bound passport except the one to ignore. It reuses a
 * fixed pool of rows built once from a template. Visible rows get top, centre or bottom
 * backgrounds, and the list height is set to the visible row count times the template height.
 */
using UnityEngine;
using UnityEngine.UI;
using AppLogic;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.Passport;
using AppLogic.MainScene.SecretTool;

public class GUISafetyCheckPassportList : MonoBehaviour
{
    public Transform ftListContent = null;
    public LayoutElement lePassportList = null;		//设置列表高度
    public RectTransform rtListItemTemp = null;		//行项目模板，不用于显示

    RectTransform[] ftScrollItemList = null;		//滚动项目组
    float m_FItemHeight = 0;

    public void AddInfoToList(string strIgnorePassport)
    {
        // With fewer than two bound passports, the list collapses to zero height.
        if (PassportInfoMgr.Instance.GetBingPassportCount() < 2)
        {
            lePassportList.preferredHeight = 0;			//如果只有一个通行证，则不显示列表
            return;
        }
        int nMaxPassportCount = Singleton<GameContents>.Instance.commonConfig.GetNValue("MaxBindPassportCount");
        // A configured maximum of 1 or less returns without touching the rows or the height.
        if (nMaxPassportCount <= 1)
        {
            return;
        }

        // 初始化滚动项目数组， 有多少个就创建多少个（一次性初始化管理）
        if (ftScrollItemList == null)
        {
            // The pool holds the maximum minus one rows, and the template itself fills slot 0.
            // Example: MaxBindPassportCount 5 gives four slots, the template plus three clones.
            // The pool is built only once, so later config changes do not resize it.
            ftScrollItemList = new RectTransform[nMaxPassportCount - 1];		//减去一个，模板不列入

            ftScrollItemList[0] = rtListItemTemp;
            LayoutElement leTemLE = rtListItemTemp.gameObject.GetComponent<LayoutElement>();
            if (leTemLE != null)
            {
                // The height stays 0 when the template has no LayoutElement, which makes the list
                // height 0.
                m_FItemHeight = leTemLE.preferredHeight;
            }

            // 创建出相应项目的对应数量
            for (int i = 1; i < ftScrollItemList.Length; ++i)
            {
                GameObject goNewItem = (GameObject)GameObject.Instantiate(rtListItemTemp.gameObject);
                ftScrollItemList[i] = goNewItem.GetComponent<RectTransform>();
                ftScrollItemList[i].SetParent(ftListContent);
                ftScrollItemList[i].localScale = Vector3.one;
            }
        }

        // 先设置为隐藏
        for (int i = 0; i < ftScrollItemList.Length; ++i)
        {
            ftScrollItemList[i].gameObject.SetActive(false);
        }

        // 重新计算高度，并根据显示通行证数量，显示条目；没有显示的保持隐藏状态
        float newPreferHeight = 0;
        // Stops when the pool is full, so passports beyond the pool size are not shown.
        for (int i = 0, j = 0; i < PassportInfoMgr.Instance.GetBingPassportCount() && j < ftScrollItemList.Length; ++i)
        {
            if (PassportInfoMgr.Instance.GetInfo(i).passportName == strIgnorePassport)
            {
                continue;
            }

            // 根据通行证数量显示相应的条目
            ftScrollItemList[j].gameObject.SetActive(true); 
            
            // 增加高度
            newPreferHeight += m_FItemHeight;

            // 更新条目对应数据
            GuiSafetyCheckPassportListItem itemGuiScript = ftScrollItemList[j].gameObject.GetComponent<GuiSafetyCheckPassportListItem>();
            if (itemGuiScript != null)
            {
                itemGuiScript.SetPassPortInfo(PassportInfoMgr.Instance.GetInfo(i));
                // The j == 0 check wins over the bottom check, so with two bound passports the
                // single row gets the top background. With four bound and one ignored, rows 0, 1
                // and 2 get top, centre and bottom, since bottom is j == count - 2.
                if (j == 0)
                {
                    itemGuiScript.SetBgPic(0);
                }

                else if (PassportInfoMgr.Instance.GetBingPassportCount() >= 2 && j == PassportInfoMgr.Instance.GetBingPassportCount() - 2)
                {
                    itemGuiScript.SetBgPic(1);
                }
                else
                {
                    itemGuiScript.SetBgPic(2);
                }
            }

            j++;
        }

        // Example: three visible rows of height 80 give 240.
        lePassportList.preferredHeight = newPreferHeight;
    }
}
