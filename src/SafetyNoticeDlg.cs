/*
 * Window that lists security notices in a recycling vertical scroll view, one cell per row of the
 * shared notice data's TimeAndDataList, with an empty-state panel when there are no rows. Leaving
 * through the return button marks the notices read before closing.
 */
using System;
using UnityEngine;

public class SafetyNoticeDlg : GUIBaseWindow
{
    public LoopVerticalScrollRect loopVerticalScrollRect;
    public GameObject panelNone;

    void Start()
    {

        //更新窗口
        Flush();
    }

    void Awake()
    {
        m_SubDlgReturnToAppCommon = AppLogic.AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn;
        
        // With exactly one pool entry, its prefab is replaced by the notice item asset loaded at
        // runtime; other pool setups are left alone.
        DrabeNex.EasyObjectPool temp = loopVerticalScrollRect.prefabPool;
        if (temp.poolInfo.Length == 1)
        {
            string Path = "Prefab/GUI/SafetyNoticeDlg/SafetyNoticeItem.prefab";
            temp.poolInfo[0].prefab = ResManager.LoadAsset<GameObject>(Path);
        }
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        // Returning to the window keeps the current cells; only a fresh open rebuilds them.
        if (!bIsReturn)
        {
            Flush();
        }
    }

    public override void Flush()
    {
        // 无列表
        loopVerticalScrollRect.ClearCells();
        
        // The count includes date header rows as well as notice rows.
        loopVerticalScrollRect.totalCount = Singleton<AppManager>.Instance.safetyNoticeData.TimeAndDataList.Count;
        loopVerticalScrollRect.RefillCells();
        if (loopVerticalScrollRect.totalCount <= 0)
        {
            panelNone.SetActive(true);
            return;
        }

        panelNone.SetActive(false);
    }

    public override void BtnReturnClick()
    {
        // Marked read before closing so the notice state refreshed afterwards sees no unread
        // notices.
        Singleton<AppManager>.Instance.safetyNoticeData.ReadAll();
        base.BtnReturnClick();

        //刷新安全中心红点
        AppLogic.MainScene.Common.GuiMainTopPanel.FlashNoticeState();
    }

    //add data test
    public void TestAddMessage()
    {

        System.Random rand = new System.Random();
        rand.Next(1, 16);


        // Adds seventeen unread sample notices with types 1 to 17, each saved and sorted by its
        // own AddData call.
        for (Int32 i = 1; i < 18; ++i)
        {
            SafetyNotice tempData = new SafetyNotice();
            tempData.State = 0;
            tempData.NotifyType = i;
            tempData.Passport = "sampleuser01";
            tempData.TimeStamp = Base.TimeStamp.GetNowTimeStamp();
            tempData.Param = "sampleuser02";

            Singleton<AppManager>.Instance.safetyNoticeData.AddData(tempData);
        }
        //刷新loopScrollRect
        loopVerticalScrollRect.totalCount = Singleton<AppManager>.Instance.safetyNoticeData.TimeAndDataList.Count;
        loopVerticalScrollRect.RefillCells();
    }

    public void ClearAll()
    {
        Singleton<AppManager>.Instance.safetyNoticeData.ClearAll();
        loopVerticalScrollRect.ClearCells();
    }
}
