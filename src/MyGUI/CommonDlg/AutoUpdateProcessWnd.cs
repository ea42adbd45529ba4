/*
 * Shows progress while an update package downloads on a separate thread, and installs the package
 * when the download finishes. StartDownPackage resets the state and starts the thread. The
 * thread's progress callback only stores the byte counts, and OnUpdate reads them each frame to
 * move the slider and update the percentage text. Pressing pause quits the app when the update is
 * forced; otherwise it stops the download and hides the window.
 */
using AppLogic;
using Base;
using System;
using System.Net;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

namespace MyGUI.CommonDlg
{
    public class AutoUpdateProcessWnd : GUIBaseWindow
    {
        public Slider m_nSlider;
        public Text m_nProcessText;
        public Button btnPause;
        private string m_strFileName = null;
        private long mFileLength;
        private long mCount;

        public void Start()
        {
            btnPause.onClick.AddListener(this.onStop);
        }

        //启动下载进度统计
        public void StartDownPackage(string strFileName)
        {
            PackageManager.Instance.InitDown();
            gameObject.SetActive(true);
            m_strFileName = strFileName;
            m_nProcessText.text = "";
            m_nSlider.value = 0f;
            mCount = 0;
            // DownAsset runs PackageManager.DownPackage on this new thread, so this call returns
            // at once.
            Thread thread = new Thread(new ParameterizedThreadStart(this.DownAsset));
            thread.Start(m_strFileName);
        }

        //下载Asset文件
        private void DownAsset(System.Object obj)
        {
            string strFileName = obj.ToString();
            PackageManager.Instance.DownPackage(strFileName, showPercentage);
        }

        public void onStop()
        {
            // A forced update cannot be skipped, so stopping it closes the application.
            if (PackageManager.Instance.m_bForceUpdate)
            {
                Application.Quit();
                return;
            }
            PackageManager.Instance.onStop();
            gameObject.SetActive(false);
        }

        //显示下载进度
        private void showPercentage(long count, long FileLength)
        {
            mFileLength = FileLength;
            mCount = count;
        }

        //下载进度更新
        protected override void OnUpdate()
        {
            base.OnUpdate();
            // Progress is applied only once some bytes have arrived and the count does not exceed
            // the total. For example, 512 of 1024 gives 0.5.
            if (mCount <= mFileLength && mCount > 0)
            {
                float value = mCount / ((float)mFileLength);
                if (value != m_nSlider.value)
                {
                    m_nSlider.value = value;
                    // A ratio of exactly 1 means the download is complete. The window hides and
                    // the stored file name is passed to the installer; the return skips the status
                    // text for this frame.
                    if (value == 1.0)
                    {
                        gameObject.SetActive(false);
                        PlatFormFunc.installApk(m_strFileName);
                        return;
                    }
                }

            }
            // A timeout shows a message and hides the window. Other failures are only logged, and
            // the window stays open.
            if (PackageManager.Instance.Status != WebExceptionStatus.Success)
            {
                if (PackageManager.Instance.Status == WebExceptionStatus.Timeout)
                {
                    ND.ADD_MSG("下载超时，请检查网络后在试吧");
                    gameObject.SetActive(false);
                }
                LogModule.LogDebug("下载错误:{0}", PackageManager.Instance.Status);
            }
            else
            {
                // The slider value is shown as a percentage, for example 0.5 becomes "50%".
                m_nProcessText.text = (m_nSlider.value * 100) + "%";
            }

        }
    }
}
