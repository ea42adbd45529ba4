/*
 * Shows the update notes that come with a new version and routes the user's choice. The window
 * sets itself as the static instance when it wakes and stays alive across scene loads. ShowMsg
 * loads the notes text from a URL in a coroutine. Update starts the package install right away on
 * a local network, and asks for confirmation first on mobile data. Ignore and close are refused
 * during a forced update of the flag-0 document. Otherwise a flag-0 document can lead on to the
 * resource notes, shown again with flag 1, and any other case closes the window.
 */
using AppLogic;
using Base;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace MyGUI.CommonDlg
{
    public class AutoUpdateWnd : MonoBehaviour
    {
        private static AutoUpdateWnd m_instance;

        /// <summary>  资源文档的Text  </summary>
        public Text TxtDocument;
        /// <summary>  是否强制更新的标志  </summary>
        private int m_nFlag = 0;

        public static AutoUpdateWnd Instance
        {
            get { return m_instance; }
        }

        public void Awake()
        {
            // The last instance to wake becomes the static Instance.
            m_instance = this;
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>  消息提示  </summary>
        /// <param name="strUrl">下载更新文档的url</param>
        /// <param name="nFlag">是否强制更新 0 强制更新  1 不强制更新</param>
        public void ShowMsg(string strUrl, int nFlag = 0)
        {
            TxtDocument.text = "";
            gameObject.SetActive(true);
            // The flag is stored before the text loads, because the buttons read it to decide what
            // happens next.
            m_nFlag = nFlag;
            StartCoroutine(GetDocument(strUrl));
        }

        /// <summary> 重定向到更新文档text中  </summary>
        /// <param name="strDocumentUrl">下载更新文档的url</param>
        /// <returns></returns>
        IEnumerator GetDocument(string strDocumentUrl)
        {
            // A timestamp query value makes each request URL different, so a cached copy of the
            // notes is not reused.
            string finalUrl = strDocumentUrl + "?t=" + Stopwatch.GetTimestamp();
            WWW versionRemoteWWW = new WWW(finalUrl);
            yield return versionRemoteWWW;
            // On error the text field keeps the empty value that ShowMsg set, and the failure is
            // only logged.
            if (versionRemoteWWW.error != null)
            {
                LogModule.LogDebug("下载远程更新文档说明失败{0}！", versionRemoteWWW.error);
            }
            else
            {
                string strText = versionRemoteWWW.text;
                TxtDocument.text = strText;
                versionRemoteWWW.Dispose();
            }
        }

        /// <summary>  关闭文档  </summary>
        public void Close()
        {
            gameObject.SetActive(false);
            // After closing, the settings window is told to refresh, if it exists.
            GUIBaseWindow wnd = AppMainScene.GetAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.SettingsDlg);
            if (wnd != null)
            {
                wnd.Flush();
            }
        }

        /// <summary> 获取安装包在设备上的路径  </summary>
        private string GetFilePath()
        {
            string strDir = PahtUtils.TemporaryCachePath();
            string strExtension = ".exe";

            string strFileName = Application.bundleIdentifier + PackageManager.Instance.m_BinVersionNumberRemote +
                strExtension;
            string strFilePath = strDir + "/" + strFileName;
            return strFilePath;
        }

        public void BtnUpdate()
        {
            Close();
            // Mobile data asks for confirmation before downloading. A local network goes straight
            // to the install step. Any other reachability state does nothing after the window
            // closes.
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                ShowMessage();
            }
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                OnDown(GuiCommonDlg.EnumCommonDlgResult.Ok);
            }
        }

        /// <summary>  温馨提示  </summary>
        public void ShowMessage()
        {
            GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR(30165), OnDown, ND.GET_STR(10077),
                ND.GET_STR(30166), ND.GET_STR(30167));
        }

        private void OnDown(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                // Only an Ok result continues: the download URL is passed to the installer and the
                // app then quits.
                PlatFormFunc.installApk(PackageManager.Instance.m_strPackageDownUrl);
                Application.Quit();
            }
        }

        /// <summary>  点击 忽略，不再提示  </summary>
        public void BtnIgnore()
        {
            // During a forced update the flag-0 document cannot be dismissed; a message is shown
            // and the window stays open.
            if (PackageManager.Instance.m_bForceUpdate && m_nFlag == 0)
            {
                ND.ADD_MSG(30168);
                return;
            }
            // The version is marked as ignored before the window moves on, with the flag passed
            // along to say which document was dismissed.
            PackageManager.Instance.IgnoreVersion(m_nFlag);
            if (m_nFlag == 0)
            {
                // After the first document, the resource notes are shown in the same way if there
                // are any; otherwise the window closes.
                if (PackageManager.Instance.ShowUpdateRes())
                {
                    GuiCommonDlg.Instance.dlgAudoUpdate.ShowMsg(PackageManager.Instance.m_strResDocumentUrl, 1);
                }
                else
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary> 点击 ×，关闭文档，显示资源文档 </summary>
        public void BtnClose()
        {
            // Same rules as BtnIgnore, except that nothing is marked as ignored.
            if (PackageManager.Instance.m_bForceUpdate && m_nFlag == 0)
            {
                ND.ADD_MSG(30168);
                return;
            }
            if (m_nFlag == 0)
            {
                if (PackageManager.Instance.ShowUpdateRes())
                {
                    GuiCommonDlg.Instance.dlgAudoUpdate.ShowMsg(PackageManager.Instance.m_strResDocumentUrl, 1);
                }
                else
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }
    }
}
