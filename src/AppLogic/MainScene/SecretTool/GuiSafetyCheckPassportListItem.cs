/*
 * A list row for one bound passport in the safety check passport dropdown. It shows the passport's
 * display name and head, flags passports not in the NORMAL state, and on click asks
 * AppSafetyCheckDlg to switch to that passport. GUISafetyCheckPassportList fills rows through
 * SetPassPortInfo and SetBgPic.
 */
using UnityEngine;
using UnityEngine.UI;
using AppLogic.MainScene.Common;

namespace AppLogic.MainScene.SecretTool
{
    class GuiSafetyCheckPassportListItem : MonoBehaviour
    {
        public Text txtPassportName = null;
        public Text txtUnValidTip = null;
        public GuiPassportHead guiHead = null;
        public Image imgBg = null;

        /// <summary>
        /// Set by SetPassPortInfo and read by ItemClick; it stays null until the first call, and
        /// until then clicks are ignored.
        /// </summary>
        CppMsg.CppMsgPassportInfo m_infoPassport = null;

        public void SetPassPortInfo(CppMsg.CppMsgPassportInfo infoPassport)
        {
            txtPassportName.text = Passport.PassportInfoMgr.TransForShow(infoPassport.passportName);
            txtUnValidTip.gameObject.SetActive(infoPassport.state != CppMsg.CppMsgPassportInfo.PassportState.NORMAL);

            if (guiHead != null)
            {
                guiHead.SetPassportInfo(infoPassport);
            }

            m_infoPassport = infoPassport;

        }

        // 0:top,1:bottom,2:center
        public void SetBgPic(int nBgType)
        {
            Sprite spite = null;
            if (nBgType == 0)
            {
                spite = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemTop.png");
            }
            else if (nBgType == 1)
            {
                spite = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemBottom.png");
            }else
            {
                spite = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemCenter.png");
            }

            // A failed load leaves the previous background sprite in place.
            if (spite != null)
            {
                imgBg.sprite = spite;
            }
        } 

        public void ItemClick()
        {
            if (m_infoPassport == null)
            {
                return;
            }

            // The tip shows for every non-NORMAL state, but only UNVALID blocks switching.
            if (m_infoPassport.state == CppMsg.CppMsgPassportInfo.PassportState.UNVALID)
            {
                return;
            }

            AppSafetyCheckDlg.TempleChangeCurrPassport(m_infoPassport);
        }
    }
}
