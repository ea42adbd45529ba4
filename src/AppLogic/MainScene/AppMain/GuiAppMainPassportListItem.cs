/*
 * Displays one passport entry in the main scene's passport list and lets a tap make it the
 * default. SetPassPortInfo fills the name, switches between normal and invalid visuals and keeps
 * the info for ItemClick. ItemClick either warns about an invalid passport, or shows a wait dialog
 * and sends a ChangeDefaultPassport command with the name to the CppGuiEventHandler.
 */
using UnityEngine;
using UnityEngine.UI;

using AppLogic.MainScene.Passport;
using MyGUI.CommonDlg;

namespace AppLogic.MainScene.AppMain
{
    class GuiAppMainPassportListItem : MonoBehaviour
    {
        public Text             txtPassportName;
        public Text             txtUnValidTip;

        public Image            imgHeadNormal;
        public Image            imgHeadBgNormal;

        public Image            imgHeadUnvalid;
        public Image            imgHeadBgUnvalid;

        private CppMsg.CppMsgPassportInfo m_infoPassport;

        public void SetPassPortInfo(CppMsg.CppMsgPassportInfo infoPassport)
        {
            txtPassportName.text = PassportInfoMgr.TransForShow(infoPassport.passportName);

            // Any state other than NORMAL gets the invalid look here, while ItemClick refuses only
            // UNVALID.
            bool bNormal = (infoPassport.state == CppMsg.CppMsgPassportInfo.PassportState.NORMAL);
            
            txtUnValidTip.gameObject.SetActive(!bNormal);

            imgHeadNormal.gameObject.SetActive(bNormal);
            imgHeadUnvalid.gameObject.SetActive(!bNormal);

            imgHeadBgNormal.gameObject.SetActive(bNormal);
            imgHeadBgUnvalid.gameObject.SetActive(!bNormal);

            m_infoPassport = infoPassport;
        }

        // 修改新的默认账号
        public void ItemClick()
        {
            // Clicks before SetPassPortInfo has run are ignored.
            if (m_infoPassport == null)
            {
                return;
            }

            if (m_infoPassport.state == CppMsg.CppMsgPassportInfo.PassportState.UNVALID)
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10083u), null, "", 0);
            }
            else
            {
                GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10200u), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012u), null, 20.0f, 1.0f);
                MySingleton<CppInterface.CppGuiEventHandler>.Instance.Handle(CppInterface.CrtlIdDef.AppMain_PassportListDlg, CppInterface.EnumGuiEventType.Command, new string[] { "ChangeDefaultPassport", m_infoPassport.passportName });
            }
        }
    }
}
