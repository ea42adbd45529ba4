/*
 * Warning panel that tracks connectivity: Update keeps it active only while
 * Application.internetReachability is NotReachable, and the button opens the system settings.
 */
using UnityEngine;

namespace MyGUI.CommonDlg
{
    public class GuiNotNetwork : MonoBehaviour
    {
        public void BtnClick()
        {
            CppInterface.CppInfoGetter.OpenSystemSetDlg();
        }

        /// <summary>
        /// Update stops once the panel hides itself, so it reappears only after Show.
        /// </summary>
        public void Update()
        {
            gameObject.SetActive(Application.internetReachability == NetworkReachability.NotReachable);
        }

        /// <summary>
        /// 显示对话框
        /// </summary>
        public void Show()
        {
            gameObject.SetActive(true);
        }

        /// <summary>
        /// 关闭对话框
        /// </summary>
        public void Close()
        {
            gameObject.SetActive(false);
        }
    }
}
