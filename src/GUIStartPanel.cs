/*
 * Drives the startup progress bar and status text by polling ResManager.Instance every frame. When
 * CurUpdateStep changes, Update picks a target progress value and a status line for the new step,
 * and at Finish it maps the result to an error message. During the download and release steps it
 * recomputes the target every frame from totalSizeUpdated and totalSize. The slider then climbs
 * toward m_NextProgressValue by at most m_CurSpeed per frame. The loading text object is hidden
 * once the bar reaches 1 after a Finish with Success.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System;
using Network;

public class GUIStartPanel : MonoBehaviour
{
    public GameObject loadingGo;//"正在加载资源"字体
    public Slider progressSlider;//进度条
    public Text progressText;//显示进度
    /// <summary>
    /// Largest slider increase per frame; at 0.03 a full climb from 0 to 1 takes about 34 frames,
    /// so real time depends on frame rate.
    /// </summary>
    private float m_CurSpeed = 0.03f;//进度条上升速度

    #region //显示的内容
    readonly string StrInitEnviroment = "初始化环境中...";
    readonly string StrCheckVersionInfo = "正在检查资源版本信息";
    readonly string StrGetResFileList = "正在获取资源文件列表";
    readonly string StrCompareRes = "正在比对资源";
    readonly string StrStartDownloadRes = "开始下载资源...";
    readonly string StrPrepareRes = "更新成功，正在准备资源";
    
    readonly string StrErrorDownloadRemoteVersionFile = "下载远程版本文件失败！";
    readonly string StrErrorRemoteVersionFileFormat = "下载远程版本文件失败！";
    readonly string StrErrorLocalDependFile = "下载本地依赖文件失败！";
    readonly string StrErrorLocalFile = "下载本地文件失败！";
    readonly string StrErrorRemoteDependFile = "下载远程依赖文件失败！";
    readonly string StrErrorRemoteUpdateFile = "下载远程信息文件失败！";
    readonly string StrErrorDownloadFile = "下载文件失败！";
    readonly string StrErrorWriteVersionFile = "生成版本文件失败！";
    readonly string StrErrorPrepareRes = "准备资源失败！";
    readonly string StrErrorCacheDependFileFail = "获取缓存依赖文件失败";
    readonly string StrErrorCacheUpdateFileFail = "加载缓存更新文件失败";
    readonly string StrCheckRemoteResNotConsistency = "后台资源更新中，跳过此次更新";
    #endregion

    void Awake()
    {
        // The loading text object stays visible until Update calls SetLoaded(true).
        this.SetLoaded(false);
        //每次载入的时候都将进度条进行重置
        progressSlider.value = 0f;
    }
    IEnumerator Start()
    {
        yield return new WaitForEndOfFrame();
    }

    void SetLoaded(bool loaded)
    {
        loadingGo.SetActive(!loaded);
    }


    /// <summary>
    /// Target set by SetNextProgress; the easing step in Update only ever raises the slider toward
    /// it.
    /// </summary>
    private float m_NextProgressValue = 0f;
    /// <summary>
    /// Set true only at step Finish, and only when the result is Success; it gates hiding the
    /// loading text.
    /// </summary>
    private bool m_UpdatedSuccess = false;
    /// <summary>
    /// Starts at the enum's default value, so the first Update reacts only if CurUpdateStep differs
    /// from that default.
    /// </summary>
    private ResManager.UpdateStep m_LastUpdateStep;

    void SetNextProgress(float value)
    {
        m_NextProgressValue = value;
    }

    void SetProgressText(string text)
    {
        if (progressText)
        {
            // While the step is ReleaseRes, the passed text is replaced by the environment-init
            // line, including the decompress percentage that Update builds every frame.
            if (ResManager.Instance.CurUpdateStep == ResManager.UpdateStep.ReleaseRes)
            {
                progressText.text = StrInitEnviroment;
            }
            else
            {
                progressText.text = text;
            }
            // Sets the rect width to the text's preferred width and keeps its height, so the label
            // grows or shrinks to fit the string.
            progressText.rectTransform.sizeDelta = new Vector2(progressText.preferredWidth, progressText.rectTransform.sizeDelta.y);
        }
    }

    //更新进度条的状态，显示相应的内容
    void Update()
    {
        //更新显示的内容
        if (m_LastUpdateStep != ResManager.Instance.CurUpdateStep)
        {
            // This switch runs once per step change, because m_LastUpdateStep is updated only
            // after it.
            switch (ResManager.Instance.CurUpdateStep)
            {
                case ResManager.UpdateStep.CheckVersion:
                    this.SetNextProgress(0);
                    this.SetProgressText(StrCheckVersionInfo);
                    break;
                case ResManager.UpdateStep.GetFileList:
                    this.SetNextProgress(0.1f);
                    this.SetProgressText(StrGetResFileList);
                    break;
                case ResManager.UpdateStep.CompareRes:
                    this.SetNextProgress(0.2f);
                    this.SetProgressText(StrCompareRes);
                    break;
                // No target is set here; the download block further down recomputes it every frame
                // from byte counts.
                case ResManager.UpdateStep.DownloadRes:
                    LogModule.Info(StrStartDownloadRes);
                    break;
                case ResManager.UpdateStep.PrepareResources:
                    this.SetNextProgress(.95f);
                    this.SetProgressText(StrPrepareRes);
                    break;
                case ResManager.UpdateStep.Finish:
                    this.SetNextProgress(1f);
                    m_UpdatedSuccess = true;
                    // Success and ForceUpdateAppVersion skip this mapping. A result with no case
                    // below leaves error empty, so only the failure prefix is shown.
                    if (ResManager.Instance.CurUpdateResult != ResManager.UpdateResult.Success
                        && ResManager.Instance.CurUpdateResult != ResManager.UpdateResult.ForceUpdateAppVersion)
                    {
                        m_UpdatedSuccess = false;
                        string error = string.Empty;
                        switch (ResManager.Instance.CurUpdateResult)
                        {
                            case ResManager.UpdateResult.GetVersionFileFail:
                                error = StrErrorDownloadRemoteVersionFile;
                                break;
                            case ResManager.UpdateResult.GetVersionFileFormatFail:
                                error = StrErrorRemoteVersionFileFormat;
                                break;
                            case ResManager.UpdateResult.GetLoacalDependFileFail:
                                error = StrErrorLocalDependFile;
                                break;
                            case ResManager.UpdateResult.GetLoacalFileFail:
                                error = StrErrorLocalFile;
                                break;
                            case ResManager.UpdateResult.GetRemoteDependFileFail:
                                error = StrErrorRemoteDependFile;
                                break;
                            case ResManager.UpdateResult.GetRemoteUpdateFileFail:
                                error = StrErrorRemoteUpdateFile;
                                break;
                            case ResManager.UpdateResult.DownloadFail:
                                error = StrErrorDownloadFile;
                                break;
                            case ResManager.UpdateResult.GenerateVersionFileFail:
                                error = StrErrorWriteVersionFile;
                                break;
                            case ResManager.UpdateResult.PrepareResourcesFail:
                                error = StrErrorPrepareRes;
                                break;
                            case ResManager.UpdateResult.GetCacheDependFileFail:
                                error = StrErrorCacheDependFileFail;
                                break;
                            case ResManager.UpdateResult.GetCacheUpdateFileFail:
                                error = StrErrorCacheUpdateFileFail;
                                break;
                            case ResManager.UpdateResult.CheckRemoteVersionNumNotConsistency:
                                error = StrCheckRemoteResNotConsistency;
                                break;
                        }
                        this.SetProgressText("更新失败，原因：" + error);
                    }
                    // A forced app update counts as a failure, so the loading text stays visible
                    // even after the bar reaches 1.
                    if (ResManager.Instance.CurUpdateResult == ResManager.UpdateResult.ForceUpdateAppVersion)
                    {
                        m_UpdatedSuccess = false;
                        this.SetProgressText("请先更新APP程序");
                    }
                    break;
                // Nothing is set when this step begins; the release block below drives progress on
                // every frame.
                case ResManager.UpdateStep.ReleaseRes:
                    break;
            }
            m_LastUpdateStep = ResManager.Instance.CurUpdateStep;
        }

        // 解包
        if (m_LastUpdateStep == ResManager.UpdateStep.ReleaseRes)
        {
            var progress = 0f;
            // Guards the division when totalSize is zero, which leaves progress at 0. For example,
            // 300 of 1200 gives 0.25, shown as 25%.
            if (!Mathf.Approximately((float)ResManager.Instance.totalSize, 0f))
            {
                progress = (float)ResManager.Instance.totalSizeUpdated / ResManager.Instance.totalSize;
            }
            this.SetNextProgress(progress);
            var strShow = string.Format("正在解压{0:0%}", progress);
            this.SetProgressText(strShow);
            // While the target is 1 or more, the slider is reset to 0 every frame before the
            // easing step below.
            if (m_NextProgressValue >= 1f)
            {
                progressSlider.value = 0f;
            }
        }
        // 下载
        if (m_LastUpdateStep == ResManager.UpdateStep.DownloadRes)
        {
            // Download progress maps into the 0.2 to 0.7 band. For example, 512 of 2048 bytes
            // gives 0.2 + 0.5 * 0.25 = 0.325. With totalSize 0 it stays at 0.2.
            var progress = .2f;
            if (!Mathf.Approximately((float)ResManager.Instance.totalSize, 0f))
            {
                progress = 0.2f + 0.5f * ((float)ResManager.Instance.totalSizeUpdated / ResManager.Instance.totalSize);
            }
            this.SetNextProgress(progress);
            // Sizes are shown in whole kilobytes and raised to at least 1, so 500 bytes reads 1K
            // and 5000 bytes reads 4K.
            int curSize = ResManager.Instance.totalSizeUpdated / 1024;
            if (curSize <= 0)
            {
                curSize = 1;
            }
            int totalSize = ResManager.Instance.totalSize / 1024;
            if (totalSize <= 0)
            {
                totalSize = 1;
            }
            String strShow = String.Format("正在下载{0}K/{1}K", curSize, totalSize);
            this.SetProgressText(strShow);
        }


        // Each frame the slider moves up by m_CurSpeed, or by the remaining gap if that is
        // smaller, so it lands on the target without overshooting. For example, a target of 0.2
        // from 0.18 adds 0.02.
        var dis = m_NextProgressValue - progressSlider.value;
        if (dis > 0)
        {
            if (m_CurSpeed > dis)
            {
                progressSlider.value += dis;
            }
            else
            {
                progressSlider.value += m_CurSpeed;
            }

            //当进度条达到了1且之前更新成功了，那么隐藏进度条
            if (progressSlider.value >= 1 && m_UpdatedSuccess)
            {
                // This is reached only on a frame where the bar moved up, so the text hides on the
                // frame the bar reaches 1 after a successful Finish.
                this.SetLoaded(true);
            }
        }
    }
}
