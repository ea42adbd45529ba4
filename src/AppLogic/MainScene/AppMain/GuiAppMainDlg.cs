/*
 * Runs the app's main window. Init attaches the shared top and bottom bars once, draws the current
 * passport from local data, then asks PassportInfoMgr for fresh data. When PassportInfoHadReflash
 * arrives, the window redraws from the manager, but only while it is active. ShowPassportInfo
 * switches between the info panel and a lazily created no-passport panel, and fills a pool of list
 * items, cloning the template as needed and hiding any surplus.
 */
using System.Collections.Generic;
using UnityEngine;
using CppMsg;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.Passport;

namespace AppLogic.MainScene.AppMain
{
    /// <summary>
    /// 应用主界面: 当前通行证的信息面板, 其他已绑定通行证的列表(点击改为默认), 没有当前通行证时显示添加通行证面板
    /// </summary>
    class GuiAppMainDlg : GUIBaseWindow
    {
        public GuiPassportInfoPanel guiPassportInfoPanel;
        public GuiAppMainPassportListItem passportListItem;     // 列表项模板, 其余的项在它旁边克隆

        private GuiMainTopPanel m_GuiMainTopPanel;
        private GuiMainBottomPanel m_GuiMainBottomPanel;
        private GuiNoPassportPanel m_GuiNoPassportPanel;
        private List<GuiAppMainPassportListItem> m_ListItems = new List<GuiAppMainPassportListItem>();

        void Awake()
        {
            // The template itself is the first pooled item, so it is reused rather than left
            // hidden, and clones are added after it.
            m_ListItems.Add(passportListItem);
            // The listener is added here and removed in OnDestroy, so a destroyed window gets no
            // more refresh calls.
            MessageHelper.AddListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);
        }

        void OnDestroy()
        {
            MessageHelper.RemoveListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);
        }

        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
        {
            //附加上下栏
            RectTransform rectTransform = gameObject.GetComponent<RectTransform>();
            // The null checks mean repeated Init calls, such as on returning to this window,
            // attach each bar only once.
            if (m_GuiMainTopPanel == null)
            {
                m_GuiMainTopPanel = GuiMainTopPanel.AddTop(rectTransform);
            }
            if (m_GuiMainBottomPanel == null)
            {
                m_GuiMainBottomPanel = GuiMainBottomPanel.AddBottom(rectTransform);
                if (m_GuiMainBottomPanel != null) m_GuiMainBottomPanel.SelectButton(GuiMainBottomPanel.EnumButtomType.AppMain);
            }

            // 先显示本地的通行证信息, 服务器的信息到了由 PassportInfoHadReflash 刷新
            ShowPassportInfo(true);
            Singleton<PassportInfoMgr>.Instance.ReqPassportInfo(false);
        }

        void ReflashPassportInfo()
        {
            // A refresh that arrives while the window is hidden is dropped; the next Init redraws
            // from the manager anyway.
            if (!gameObject.activeInHierarchy)
            {
                return;
            }
            ShowPassportInfo(false);
        }

        void ShowPassportInfo(bool bInitByLocalInfo)
        {
            CppMsgPassportInfo curr = Singleton<PassportInfoMgr>.Instance.GetCurrPassport();
            guiPassportInfoPanel.gameObject.SetActive(curr != null);
            if (curr != null)
            {
                guiPassportInfoPanel.SetInfo(curr, bInitByLocalInfo);
            }
            else if (m_GuiNoPassportPanel == null)
            {
                // The no-passport panel is built the first time no current passport is found, and
                // after that it is only shown or hidden.
                m_GuiNoPassportPanel = GuiNoPassportPanel.AddNoPassportPanel(gameObject.GetComponent<RectTransform>(), AppMainScene.EnumSubDlg.AppMainDlg);
            }
            if (m_GuiNoPassportPanel != null)
            {
                m_GuiNoPassportPanel.gameObject.SetActive(curr == null);
            }

            // 当前通行证以外的通行证各占一项
            int nItem = 0;
            for (int i = 0; i < Singleton<PassportInfoMgr>.Instance.GetBingPassportCount(); i++)
            {
                CppMsgPassportInfo info = Singleton<PassportInfoMgr>.Instance.GetInfo(i);
                // The current passport is skipped by reference. With three bound passports and one
                // of them current, items 0 and 1 are filled and any further pooled items are
                // hidden.
                if (info == curr)
                {
                    continue;
                }
                if (nItem >= m_ListItems.Count)
                {
                    GameObject obj = (GameObject)GameObject.Instantiate(passportListItem.gameObject);
                    obj.transform.SetParent(passportListItem.transform.parent);
                    // The scale is reset because SetParent keeps the world scale by default.
                    obj.transform.localScale = Vector3.one;
                    m_ListItems.Add(obj.GetComponent<GuiAppMainPassportListItem>());
                }
                m_ListItems[nItem].gameObject.SetActive(true);
                m_ListItems[nItem].SetPassPortInfo(info);
                nItem++;
            }
            for (; nItem < m_ListItems.Count; nItem++)
            {
                m_ListItems[nItem].gameObject.SetActive(false);
            }
        }
    }
}
