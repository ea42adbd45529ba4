/*
 * Switches a passport avatar between its normal and its invalid image set according to the
 * passport's state.
 */
using UnityEngine;
using UnityEngine.UI;
using CppMsg;

namespace AppLogic.MainScene.Common
{
    public class GuiPassportHead : MonoBehaviour {
        public Image imgCurr;
        public Image imgCurrUnvalid;
        public Image imgHead;
        public Image imgHeadUnvalid;
        public Image imgHeadBg;
        public Image imgHeadBgUnvalid;

        public void SetPassportInfo( CppMsgPassportInfo info ) {
            // Nothing changes unless all six images are assigned. Only the NORMAL state counts as
            // valid; each head and background pair shows exactly one image, and the current marker
            // shows only for the current passport, in the variant matching validity.
            if (imgCurr != null && imgCurrUnvalid != null
                && imgHead != null && imgHeadUnvalid != null
                && imgHeadBg != null && imgHeadBgUnvalid != null             
                ) {
                bool bValid = info.state == CppMsgPassportInfo.PassportState.NORMAL;

                imgCurr.gameObject.SetActive(bValid && info.bIsCurrPassport);
                imgCurrUnvalid.gameObject.SetActive(!bValid && info.bIsCurrPassport);

                imgHead.gameObject.SetActive(bValid);
                imgHeadUnvalid.gameObject.SetActive(!bValid);

                imgHeadBg.gameObject.SetActive(bValid);
                imgHeadBgUnvalid.gameObject.SetActive(!bValid);
            }
        }
    }
}
