/*
 * Opens the add-passport dialog from the passport list, unless the bound count has already reached
 * MaxBindPassportCount from common config, in which case message 10069 is shown.
 */
using Base;
using MyGUI.CommonDlg;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.Passport
{
    class GuiPassportAddItem : MonoBehaviour
    {
        public void BtnAddClick()
        {
            int maxBindPassportCount = Singleton<GameContents>.Instance.commonConfig.GetNValue("MaxBindPassportCount");
            // Reaching the limit already blocks: with a limit of 3 and 3 bound, the dialog is not
            // opened.
            if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() >= maxBindPassportCount)
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsg(
                    10069,
                    null);
                return;
            }
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AddPassportDlg, null, AppMainScene.EnumSubDlg.PassportListDlg, false);
        }
    }
}
