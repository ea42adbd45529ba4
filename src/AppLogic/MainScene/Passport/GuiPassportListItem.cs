/*
 * Renders one bound passport in the list and turns a long press on it into a request for the
 * list's operation menu. SetPassPortInfo stores the info and sets the name, its color and width,
 * and the state and current-passport markers. SetSelect swaps the plain and selected backgrounds
 * by comparing names. OnPointDown and OnPointUp start and cancel a press, and Update sums the
 * frame time while pressed and calls GuiPassportListDlg.ShowOperMenu once the sum passes
 * LongTouchSpan.
 */
using UnityEngine;
using UnityEngine.UI;
using CppMsg;

namespace AppLogic.MainScene.Passport
{
    class GuiPassportListItem : UnityEngine.MonoBehaviour
    {
        public Text txtPassPortName;
        public Transform tfUnValidTip;
        public Text txtCurrtTip;
        public Image imgHeadCurr;
        public Image imgHeadNormal;
        public Image imgHeadBgNormal;
        public Image imgHeadUnvalid;
        public Image imgHeadBgUnvalid;
        public Image imgItemBg;
        public Image imgItemBg_Select;
        public LayoutElement lePassportName;
        private bool m_BPointDown;
        private float m_FTimeElapse;
        private float m_FLongTouchSpan;
        private CppMsgPassportInfo m_PassportInfo;


        public void SetPassPortInfo(CppMsgPassportInfo info, string strNewAddPassport)
        {
            m_PassportInfo = info;
            if (txtPassPortName != null)
            {
                txtPassPortName.text = PassportInfoMgr.TransForShow(info.passportName);

                // The newly bound passport is drawn green, and every other passport slightly
                // transparent white.
                if (strNewAddPassport == info.passportName)
                {
                    // End: 绿
                    txtPassPortName.color = new Color(0.0f, 1.0f, 0.0f, 1.0f);
                }
                else
                {
                    // End: 白
                    txtPassPortName.color = new Color(1.0f, 1.0f, 1.0f, 0.8f);
                }

                // The layout element takes the text's preferred width so that the row layout fits
                // the displayed name.
                lePassportName.preferredWidth = txtPassPortName.preferredWidth;
            }

            // 设置状态
            tfUnValidTip.gameObject.SetActive(m_PassportInfo.state == CppMsgPassportInfo.PassportState.UNVALID);
            imgHeadNormal.gameObject.SetActive(m_PassportInfo.state == CppMsgPassportInfo.PassportState.NORMAL);
            imgHeadUnvalid.gameObject.SetActive(m_PassportInfo.state == CppMsgPassportInfo.PassportState.UNVALID);
            imgHeadBgNormal.gameObject.SetActive(m_PassportInfo.state == CppMsgPassportInfo.PassportState.NORMAL);
            imgHeadBgUnvalid.gameObject.SetActive(m_PassportInfo.state == CppMsgPassportInfo.PassportState.UNVALID);
            txtCurrtTip.gameObject.SetActive(m_PassportInfo.bIsCurrPassport);
            imgHeadCurr.gameObject.SetActive(m_PassportInfo.bIsCurrPassport);
        }

        public void SetSelect(string strPassportName)
        {
            bool bSelect = false;
            // Before SetPassPortInfo runs, m_PassportInfo is null, so the row shows as unselected.
            if (m_PassportInfo != null && m_PassportInfo.passportName == strPassportName)
            {
                bSelect = true;
            }

            if (imgItemBg != null)
            {
                imgItemBg.gameObject.SetActive(!bSelect);
            }

            if (imgItemBg_Select != null)
            {
                imgItemBg_Select.gameObject.SetActive(bSelect);
            }
        }


        public void OnPointDown()
        {
            m_BPointDown = true;
            m_FTimeElapse = 0.0f;

            // LongTouchSpan is loaded on the first press and kept. A configured 0 is fetched again
            // on every press, and then any frame with positive delta time fires the menu.
            if (System.Math.Abs(m_FLongTouchSpan) < 0.0001f)
            {
                m_FLongTouchSpan = Singleton<GameContents>.Instance.commonConfig.GetNValue("LongTouchSpan");
            }
        }

        public void OnPointUp()
        {
            m_BPointDown = false;
            m_FTimeElapse = 0.0f;
        }

        protected void Update()
        {
            if (m_BPointDown)
            {
                m_FTimeElapse += Time.deltaTime;
                // Uses scaled Time.deltaTime. Example: with a span of 1, the menu opens on the
                // first frame where the total passes 1.0 s, and a release before that resets the
                // total.
                if (m_FTimeElapse > m_FLongTouchSpan)
                {
                    // Fires once per press: the press ends here, so the menu is not reopened.
                    m_BPointDown = false;
                    GuiPassportListDlg.ShowOperMenu(m_PassportInfo);
                }
            }
        }

    }
}
