/*
 * Static shortcuts for common UI tasks: config-string lookup, tip, wait and OK dialogs, web and
 * instruction views, and item tooltips. It also extracts decimal digit fields from a look-face
 * value. Text given by id is fetched through GET_STR and then formatted with string.Format.
 */
using UnityEngine;
using MyGUI.CommonDlg;
using CppMsg;
using AppLogic;

public class ND
{
    //根据id返回配置表描述
    public static string GET_STR(uint id)
    {
        // Looks up the text for id in the game's string config.
        return Singleton<GameContents>.Get().strDefConfig.GetStrById(id);
    }

    //根据id打印字段内容
    public static void ADD_MSG(uint id, params object[] args)
    {
        // The config text is used as the format string, so its placeholders must match args or
        // string.Format throws.
        GuiCommonDlg.Instance.dlgTip2.ShowMsg(string.Format(GET_STR(id),args) , 2.0f);
    }

    //关闭消息窗口
    public static void CloseMsg()
    {
        GuiCommonDlg.Instance.dlgTip2.Close();
    }

    public static void ADD_MSG(string format, params object[] args)
    {
        GuiCommonDlg.Instance.dlgTip2.ShowMsg(string.Format(format,args), 2.0f);
    }
    
    //显示等待消息窗口
    public static void ShowWait(string strInfo)
    {
        // Opens the same wait dialog as ShowWaitWithTimeoutCallback, without a callback.
        GuiCommonDlg.Instance.dlgWait.ShowMsg(strInfo, "", null, 20.0f, 1.0f);
    }

    public static void ShowWaitWithTimeoutCallback(string strInfo, GuiCommonDlg.CommonDlgCallBack callback)
    {
        GuiCommonDlg.Instance.dlgWait.ShowMsg(strInfo, "", callback, 20.0f, 1.0f);
    }

    public static void CloseWait()
    {
        GuiCommonDlg.Instance.dlgWait.Close(false);
    }

    public static void ShowWeb(string strUrl, string strTitle, AppMainScene.EnumSubDlgAppCommon returnDlg= AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn)
    {
        CppMsgStrInfo infoToShow = new CppMsgStrInfo();
        // The infos list holds the URL first and the title second.
        infoToShow.infos.Add(strUrl);
        infoToShow.infos.Add(strTitle);
        AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.WebView, infoToShow, returnDlg);
    }

    public static void ShowOk(string format, params object[] args)
    {
        GuiCommonDlg.Instance.dlgOk.ShowMsg(string.Format(format,args), null);
    }

    public static void ShowOk(uint id, params object[] args)
    {
        ShowOk(GET_STR(id),args);
    }

    public static void CloseOk()
    {
        GuiCommonDlg.Instance.dlgOk.Close();
    }

    public static void ShowInstructionDlg(int iPageEnum)
    {
        CppMsgStrInfo infoToShow = new CppMsgStrInfo();
        // The page number is passed as its decimal string.
        infoToShow.infos.Add("" + iPageEnum);
        AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.InstructionsDlg, infoToShow);
    }

    public static void ShowTip ( string content)
    {
        GuiCommonDlg.Instance.dlgTip.ShowMsg(content, 2);
    }

    public static void OpenTip(Item pItem)
    {
        if (pItem != null)
        {
            // Pet-package items use the monster tip even when they are equipment. Other equipment
            // and new mounts use the equipment tip, and anything else uses the item tip. A null
            // item does nothing.
            if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_PET)
            {
                MyGUI.CommonDlg.GuiCommonDlg.Instance.wndMonsterTip.FlushItem(pItem);
            }
            else if ((pItem.IsEquipment()) || (pItem.IsNewMount()))
            {
                MyGUI.CommonDlg.GuiCommonDlg.Instance.wndEquipTip.FlushItem(pItem);
            }
            else
            {
                MyGUI.CommonDlg.GuiCommonDlg.Instance.wndItemTip.FlushItem(pItem);
            }
        }
    }

    public static void CloseTips()
    {
        // All three tip windows are closed, whichever one is open.
        MyGUI.CommonDlg.GuiCommonDlg.Instance.wndMonsterTip.OnClose();
        MyGUI.CommonDlg.GuiCommonDlg.Instance.wndEquipTip.OnClose();
        MyGUI.CommonDlg.GuiCommonDlg.Instance.wndItemTip.OnClose();
    }

    public static uint GetLookField(uint dwLookFace)
    {
        // Fields are taken by decimal position. For 123456789 the look field is 6789, the face
        // field (12345 % 1000) is 345, the sex field is 9 and the transform field is 12; the look
        // and sex fields share the last digit.
        return dwLookFace % 10000;
    }

    public static uint GetFaceField(uint dwLookFace)
    {
        return (dwLookFace / 10000) % 1000;
    }

    public static uint GetSexField(uint dwLookFace)
    {
        return dwLookFace % 10;
    }

    public static uint GetTransformLookField(uint dwLookFace)
    {
        return dwLookFace / 10000000;
    }
}
