/*
 * A window that lists game versions on a fixed set of buttons. Init adds the bottom panel once and
 * starts RefetchList. RefetchList shows a wait dialog, reloads the server info, fills the buttons
 * through LoadData and then closes the dialog.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MyGUI;
using GameLogic;
using CppMsg;
using MyGUI.CommonDlg;
using AppLogic.MainScene.Common;

public class ServerDialogStep1b:GUIBaseWindow{

public ChooseVersionButton[] buttonList;
GuiMainBottomPanel m_GuiMainBottomPanel = null;

    public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
    {
        var rect = gameObject.GetComponent<RectTransform>();
        // The panel is added only on the first Init, because later calls find m_GuiMainBottomPanel
        // already set.
        if (rect != null && m_GuiMainBottomPanel == null)
        {
            m_GuiMainBottomPanel = GuiMainBottomPanel.AddBottom(rect);
            if (m_GuiMainBottomPanel != null)
            {
                m_GuiMainBottomPanel.SelectButton(GuiMainBottomPanel.EnumButtomType.MyGame);
            }
        }

        StartCoroutine(RefetchList());
    }

    public IEnumerator LoadData()
    {
        #region LoadData
        GameManager mgr = Singleton<GameManager>.Instance;
        // Polls every 0.1 seconds until the server config has loaded.
        while (!mgr.serverConfigXML.IsDataLoaded)
        {
            yield return new WaitForSeconds(0.1f);
        }
        if(mgr != null)
        {
            var gamelist = mgr.serverConfigXML.VersionData;
            if (gamelist.Count > 0)
            {
                for (var i = 0; i < gamelist.Count; i++)
                {
                    VersionScrollerData newData = new VersionScrollerData();
                    newData.id = gamelist[i].versionID;
                    newData.name = gamelist[i].versionName;
                    // Versions beyond the number of buttons are skipped; buttons beyond the number
                    // of versions keep their earlier data.
                    if (i < buttonList.Length)
                    {
                        ChooseVersionButton button = buttonList[i];
                        button.SetData(newData);
                    }
                }
            }
        }
        #endregion

        yield return null;
    }

    IEnumerator RefetchList()
    {
        GameManager mgr = Singleton<GameManager>.Instance;
        if (mgr != null)
        {
            GuiCommonDlg.Instance.dlgWait.ShowMsg(20028, 20029, null, 20f, 1.0f);

            // Each step waits for the one before, so the buttons are filled only after loading
            // finishes.
            yield return StartCoroutine(mgr.serverConfigXML.LoadGameServerInfo());
            yield return StartCoroutine(LoadData());
            GuiCommonDlg.Instance.dlgWait.Close();
        }
    }
}
