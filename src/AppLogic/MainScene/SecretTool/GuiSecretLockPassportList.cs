/*
 * Fills the drop-down list of bound passports other than the current one. It uses a pool of row
 * objects that is built once from a template row and reused on every call. Each call hides all
 * rows, shows one per listed passport, picks each row's top, center or bottom background, and
 * sizes the list to the visible rows.
 */
using MyGUI;
using ProtoBuf;
using CppMsg;
using NetMsg;
using UnityEngine;
using AppLogic.MainScene.Passport;
using UnityEngine.UI;


namespace AppLogic.MainScene.SecretTool
{
    class GuiSecretLockPassportList : MonoBehaviour
    {
        public Transform ftListContent;
        public LayoutElement lePassportList;
        public RectTransform rtListItemTemp;
        /// <summary>
        /// Pool of rows; index 0 is the template itself and the rest are clones. Its size is fixed
        /// at the first call.
        /// </summary>
        RectTransform[] ftScrollItemList;

        private float m_FItemHeight = 0.0f;

        public void AddInfoToList(string strIgnorePassport)
        {
            // With fewer than two bound passports there is nothing else to switch to, so the list
            // collapses to zero height.
            if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() < 2)
            {
                lePassportList.preferredHeight = 0.0f;
                return;
            }

            int nMaxScrollItemCount = Singleton<GameContents>.Instance.commonConfig.GetNValue("MaxBindPassportCount");
            if (nMaxScrollItemCount <= 1)
            {
                return;
            }

            if (ftScrollItemList == null)
            {
                // One slot fewer than MaxBindPassportCount, because the current passport is never
                // listed. For example, a value of 5 gives 4 slots: the template plus 3 clones.
                ftScrollItemList = new RectTransform[nMaxScrollItemCount - 1];
                ftScrollItemList[0] = rtListItemTemp;
                LayoutElement tempRect = (rtListItemTemp.gameObject.GetComponent<LayoutElement>());
                if (tempRect != null)
                {
                    // The row height is read from the template's LayoutElement and stays 0 if
                    // there is none.
                    m_FItemHeight = tempRect.preferredHeight;
                }
                for (int i = 1; i < ftScrollItemList.Length; i++)
                {
                    GameObject obj = (GameObject)GameObject.Instantiate(rtListItemTemp.gameObject);
                    ftScrollItemList[i] = obj.GetComponent<RectTransform>();
                    ftScrollItemList[i].SetParent(ftListContent);
                    ftScrollItemList[i].localScale = Vector3.one;
                }
            }

            //隐藏
            for (int i = 0; i < ftScrollItemList.Length; ++i)
            {
                ftScrollItemList[i].gameObject.SetActive(false);
            }

            float fTotalHight = 0.0f;

            // i counts visible rows and j counts bound passports; i advances only when a passport
            // is not skipped.
            for (int i = 0, j = 0; j < Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() && i < ftScrollItemList.Length; ++j)
            {
                if (Singleton<PassportInfoMgr>.Instance.GetInfo(j).passportName != strIgnorePassport)
                {
                    ftScrollItemList[i].gameObject.SetActive(true);
                    fTotalHight += m_FItemHeight;
                    GuiSecretLockPassportListItem tempGuiItem = ftScrollItemList[i].gameObject.GetComponent<GuiSecretLockPassportListItem>();
                    if (tempGuiItem != null)
                    {
                        tempGuiItem.SetPassPortInfo(Singleton<PassportInfoMgr>.Instance.GetInfo(j));
                        // Backgrounds depend on the row index: 0 gets the top image and count-2
                        // gets the bottom image. For example, with 4 bound passports and one
                        // skipped, rows 0, 1 and 2 get top, center and bottom.
                        if (i == 0)
                        {
                            tempGuiItem.SetBgPic(0);
                        }
                        else if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() >= 2 &&
                            i == Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() - 2)
                        {
                            tempGuiItem.SetBgPic(1);
                        }
                        else
                        {
                            tempGuiItem.SetBgPic(2);
                        }
                    }

                    ++i;
                }
            }
            // Height equals the visible rows times the template row height.
            lePassportList.preferredHeight = fTotalHight;
        }
    }
}
