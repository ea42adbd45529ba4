/*
 * Creates top-bar panels from a prefab and keeps each created panel in a static list, so one call
 * can update the new-notice flag on all of them. AddTop parents the instance, sets its flag once
 * and registers it; FlashNoticeState later re-reads the notice state for every registered panel.
 * The buttons open the safety notice and settings dialogs.
 */
using UnityEngine;
using UnityEngine.UI;
using AppLogic;
using CppInterface;
using CppMsg;
using System.Collections.Generic;

namespace AppLogic.MainScene.Common
{
    public class GuiMainTopPanel : MonoBehaviour
    {
        /// <summary>
        /// Static, so shared by all panels; entries are added only in AddTop.
        /// </summary>
        static List<GuiMainTopPanel> listPanels = new List<GuiMainTopPanel>();
        public Image imgNotice;
        public Image imgHasNoticeFlag;
        public static GuiMainTopPanel AddTop( Transform tfParent )
        {
            GameObject go = ResManager.LoadAsset<GameObject>(@"Prefab/GUI/AppMainScene/Common/MainTopPanel.prefab");
            if (go != null) {
                GameObject ngo = GameObject.Instantiate(go) as GameObject;
                if (ngo != null) {
                    RectTransform rtThis = ngo.GetComponent<RectTransform>();
                    rtThis.SetParent(tfParent);
                    rtThis.localScale = Vector3.one;

                    // Zero anchored position and zero size delta make the panel match its parent's
                    // anchor rectangle.
                    rtThis.anchoredPosition = new Vector2( 0, 0 );
                    rtThis.gameObject.SetActive( true );
                    rtThis.sizeDelta = new Vector2( 0, 0 );
                    GuiMainTopPanel panel = ngo.GetComponent<GuiMainTopPanel>();
                    // Shows the current flag state at creation instead of waiting for the next
                    // FlashNoticeState.
                    panel.FlashNoticeStateInner();
                    listPanels.Add(panel);
                    return panel;
                }                            
            }
            // Null when the prefab fails to load or to instantiate.
            return null;
        }

        public static void FlashNoticeState() 
        {
            foreach (var it in listPanels)
                it.FlashNoticeStateInner();
        }
        void FlashNoticeStateInner() 
        {
            // Exceptions from reading the notice state are logged rather than thrown, so
            // FlashNoticeState still reaches the remaining panels.
            try
            {
                // 是否还显示新消息标志
                bool bNeedFlashNewNotice = AppManager.Instance.safetyNoticeData.GetNoticeState();
                if (imgHasNoticeFlag != null)
                    imgHasNoticeFlag.gameObject.SetActive(bNeedFlashNewNotice);
            }
            catch(System.Exception e) 
            {
                LogModule.Error("FlashNoticeStateInner Exception:{0}, stack:{1}", e.Message, e.StackTrace);
            }
        }
        
        public void BtnNoticeClick() 
        {
            AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.SafetyNoticeDlg, null);
        }

        public void BtnMenuClick() 
        {
			CppMsgStrInfo info = new CppMsgStrInfo ();
			info.infos.Add ("http://www.baidu.com");
        }

        public void BtnShowSettingsDlg() {
            CppMsgStrInfo info = new CppMsgStrInfo();
            // The account goes in infos[0]; AppSettingsDlg.Init reads it from there and masks it.
            info.infos.Add( CppInterface.CppInfoGetter.GetCurrBoxAccount() );
            AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.SettingsDlg, info, AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn);
        }
    }
}
