/*
 * Shows one passport in the passport picker list: its display name, a tip when the passport is not
 * in the normal state, and a head icon. It also swaps its background for its position in the list.
 * A click switches the dialog to this passport, unless the passport is missing or invalid.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.SecretTool
{
    internal class GuiConnectionLogPassportListItem : MonoBehaviour
    {
        public Text txtPassportName;
        public Text txtUnValidTip;
        public AppLogic.MainScene.Common.GuiPassportHead guiHead;
        public Image imgBg;

        private CppMsg.CppMsgPassportInfo m_infoPassport;

        public void SetPassPortInfo(CppMsg.CppMsgPassportInfo infoPassport)
        {
            txtPassportName.text = AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(infoPassport.passportName);
            // The tip appears for any state other than NORMAL. This is wider than the UNVALID
            // check in ItemClick.
            txtUnValidTip.gameObject.SetActive(infoPassport.state != CppMsg.CppMsgPassportInfo.PassportState.NORMAL);
            guiHead.SetPassportInfo(infoPassport);
            // The passport info is stored last; ItemClick uses it later.
            m_infoPassport = infoPassport;
        }

        public void SetBgPic(int nBgType)
        {
            Sprite sprite = null;

            // Code 0 means the first row and 1 the last row; any other value gets the middle-row
            // background.
            if (nBgType == 0)
            {
                sprite = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemTop.png");
            }
            else if (nBgType == 1)
            {
                sprite = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemBottom.png");
            }
            else
            {
                sprite = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemCenter.png");
            }

            // If the sprite fails to load, the current background is kept.
            if (sprite != null)
            {
                imgBg.sprite = sprite;
            }
        }

        public void ItemClick()
        {
            if (m_infoPassport == null)
            {
                return;
            }
            if (m_infoPassport.state == CppMsg.CppMsgPassportInfo.PassportState.UNVALID)
            {
                return;
            }
            // Valid passports are passed to the dialog's static switch method.
            AppConnectionLogDlg.TempleChangeCurrPassport(m_infoPassport);
        }
    }
}
