/*
 * One row of the passport switch list. It shows a passport's name, head and a tip for any state
 * other than NORMAL, and it can swap in a top, center or bottom background. Clicking it passes the
 * passport to GuiSecretLockDlg.TempleChangeCurrPassport.
 */
using MyGUI;
using CppMsg;
using ProtoBuf;
using UnityEngine;
using NetMsg;
using AppLogic.MainScene.Passport;
using UnityEngine.UI;
using AppLogic.MainScene.Common;


namespace AppLogic.MainScene.SecretTool
{

    class GuiSecretLockPassportListItem : MonoBehaviour
    {
        public Text txtPassportName;
        public Text txtUnValidTip;
        public GuiPassportHead guiHead;
        public Image imgBg;

        private CppMsgPassportInfo m_infoPassport;

        public void SetPassPortInfo(CppMsgPassportInfo infoPassport)
        {
            txtPassportName.text = PassportInfoMgr.TransForShow(infoPassport.passportName);
            txtUnValidTip.gameObject.SetActive(!(infoPassport.state == CppMsgPassportInfo.PassportState.NORMAL));
            if (guiHead != null)
            {
                guiHead.SetPassportInfo(infoPassport);
            }
            // Kept for ItemClick, which does nothing until this has been set.
            m_infoPassport = infoPassport;
        }

        /// <summary>
        /// 0 selects top, 1 bottom, and any other value center. If the sprite fails to load, the
        /// previous one is kept.
        /// </summary>
        public void SetBgPic(int nBgType)
        {
            Sprite imgLoad = null;
            if (nBgType == 0)
            {
                imgLoad = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemTop.png");
            }
            else if (nBgType == 1)
            {
                imgLoad = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemBottom.png");
            }
            else
            {
                imgLoad = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemCenter.png");
            }

            if (imgLoad != null)
            {
                imgBg.sprite = imgLoad;
            }
        }

        public void ItemClick()
        {
            if (m_infoPassport == null)
            {
                return;
            }

            // UNVALID passports are shown in the list but cannot be selected.
            if (m_infoPassport.state == CppMsgPassportInfo.PassportState.UNVALID)
            {
                return;
            }

            GuiSecretLockDlg.TempleChangeCurrPassport(m_infoPassport);
        }
    }
}
