/*
 * Puts a prompt panel under a parent when no passport is bound, and sends its add button to the
 * add-passport dialog with a caller-chosen dialog to return to. The factory stores that return
 * target on the new instance; it returns null for a null parent or when the prefab cannot be
 * loaded or instantiated.
 */
using UnityEngine;
using AppLogic;

namespace AppLogic.MainScene.Common
{
    class GuiNoPassportPanel : MonoBehaviour
    {
        public static GuiNoPassportPanel AddNoPassportPanel( RectTransform rtParent,
                                                            AppLogic.AppMainScene.EnumSubDlg subReturnTo )
        {
            if (rtParent == null)
                return null;

            GameObject go = ResManager.LoadAsset<GameObject>(@"Prefab/GUI/AppMainScene/Common/NoPassportPanel.prefab");
            if (go != null) {
                GameObject ngo = GameObject.Instantiate(go) as GameObject;
                if (ngo != null) {
                    RectTransform rtThis = ngo.GetComponent<RectTransform>();
                    rtThis.SetParent( rtParent );
                    rtThis.localScale = Vector3.one;

                    rtThis.anchoredPosition = new Vector2( 0, 0 );
                    rtThis.gameObject.SetActive( true );
                    rtThis.sizeDelta = new Vector2( 0, 0 );
                    GuiNoPassportPanel panel = ngo.GetComponent<GuiNoPassportPanel>();
                    panel.m_SubDlgReturnTo = subReturnTo;
                    return panel;
                }                            
            }
            return null;
        }

        /// <summary>
        /// Holds MaxIndex until AddNoPassportPanel stores the caller's value.
        /// </summary>
        private AppLogic.AppMainScene.EnumSubDlg  m_SubDlgReturnTo = AppLogic.AppMainScene.EnumSubDlg.MaxIndex;
        public void BtnAddPassportClick() {
            // The stored sub dialog is passed as the dialog to return to.
            AppLogic.AppMainScene.ShowDlg( AppLogic.AppMainScene.EnumSubDlg.AddPassportDlg, 
                                            null,
                                            m_SubDlgReturnTo);
        }
    }
}
