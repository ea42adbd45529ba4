/*
 * Base for the app's GUI windows: return navigation, deferred show notification and shared
 * back-key handling. OnEnable marks a pending show that Update turns into OnShow(true) on the next
 * frame. Update then calls HandleInput and OnUpdate, so overrides of OnUpdate must call the base
 * to keep the back-key logic. On Escape, the active common window's BtnReturnClick runs first,
 * else the current sub dialog's; on the root dialogs a second press while the quit flag is set
 * exits the app.
 */
using UnityEngine;

using MyGUI.CommonDlg;
using AppLogic;

// 窗口基类
public class GUIBaseWindow : MonoBehaviour 
{
    // 直接返回的子界面(通过MaxIndex指定由AppCommon返回)
    protected AppMainScene.EnumSubDlg m_SubDlgReturnTo = AppMainScene.EnumSubDlg.MaxIndex;
    /// <summary>
    /// MaxIndex in either field means no target; BtnReturnClick checks the main sub dialog first.
    /// </summary>
    protected AppMainScene.EnumSubDlgAppCommon m_SubDlgReturnToAppCommon = AppMainScene.EnumSubDlgAppCommon.MaxIndex;

    public AppMainScene.EnumSubDlg SubDlgReturnTo { get {return m_SubDlgReturnTo; } }    

    // 两次按下退出
    private bool m_BQuitFlag = false;
    private float m_FQuitDeltaTime = 2f;
    private float m_FTime = 0;
    /// <summary>
    /// Static, so among all windows running Update only the first to see an Escape release handles
    /// it in that frame.
    /// </summary>
    private static int s_EscapeHandledFrame = -1;

    // 窗口显示延后到Update中处理
    private bool m_WillShow = false;
    public bool IsShow = false;

    public virtual void BtnReturnClick()
    {
        if (m_SubDlgReturnTo != AppMainScene.EnumSubDlg.MaxIndex)
        {
            AppMainScene.ShowDlg(m_SubDlgReturnTo);
        }
        else if (m_SubDlgReturnToAppCommon != AppMainScene.EnumSubDlgAppCommon.MaxIndex)
        {
            // CloseWhenReturn closes this window instead of navigating: Leave runs before the
            // object is deactivated.
            if (m_SubDlgReturnToAppCommon == AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn)
            {
                Leave();
                gameObject.SetActive(false);
            }
            else
            {
                AppMainScene.ShowAppCommonDlg(m_SubDlgReturnToAppCommon);
            }
        }
    }

    // 设置默认返回的界面
    public void SetReturnToDlg(AppMainScene.EnumSubDlg subDlgReturnTo, AppMainScene.EnumSubDlgAppCommon subDlgReturnToAppCommon)
    {
        // MaxIndex arguments leave the stored target unchanged, so this call can set a target but
        // never clear one.
        if (subDlgReturnTo != AppMainScene.EnumSubDlg.MaxIndex)
        {
            m_SubDlgReturnTo = subDlgReturnTo;
        }
        if (subDlgReturnToAppCommon != AppMainScene.EnumSubDlgAppCommon.MaxIndex)
        {
            m_SubDlgReturnToAppCommon = subDlgReturnToAppCommon;
        }
    }

    // 由的应用层来做，启动运行处理数据模型信息等初始化
    public virtual void Init(CppMsg.CppMsgStrInfo initInfo = null, bool bIsReturn = false) { }
    
    // 离开窗口
    public virtual void Leave() { }

    // 处理输入
    public virtual void HandleInput() { }

    // 刷新窗口信息
    public virtual void Flush() { }

    protected virtual void OnShow(bool show) { }

    /// <summary>
    /// Showing is deferred to the next Update, so OnShow(true) runs after Unity finishes enabling;
    /// when the object is disabled, OnDisable reports the window hidden at once.
    /// </summary>
    private void OnEnable()
    {
        // If the object's own active flag is off, the window is reported hidden instead of queuing
        // a show.
        if (gameObject.activeSelf == true)
        {
            m_WillShow = true;
        }
        else
        {
            IsShow = false;
            OnShow(false);
        }     
    }

    private void OnDisable()
    {
        m_WillShow = false;
        IsShow = false;
        OnShow(false);
    }

    private void Update()
    {
        if (m_WillShow == true)
        {
            IsShow = true;
            OnShow(true);
            m_WillShow = false;
        }

        // Runs after the pending show, so a newly shown window's first HandleInput already sees
        // IsShow true.
        HandleInput();

        // 控制退出游戏
        OnUpdate();
    }    

    protected virtual void OnUpdate()
    {
        // 连续两次退出游戏
        if (m_BQuitFlag)
        {
            if (m_FTime < m_FQuitDeltaTime)
            {
                // Advances by the fixed timestep each Update, e.g. at 0.02 per frame it reaches
                // the limit of 2 after 100 frames, when the flag is cleared.
                m_FTime += Time.fixedDeltaTime;
            }
            else
            {
                // 此流程强制把标志清0
                ResetQuitFlag();
            }
        }

        if (Input.GetKeyUp(KeyCode.Escape) && s_EscapeHandledFrame != Time.frameCount)
        {
            s_EscapeHandledFrame = Time.frameCount;
            // 提示框二级弹窗特殊处理
            if (GuiCommonDlg.Instance != null)
            {
                // Escape is swallowed while a wait, OK or OK/Cancel dialog is open; the frame is
                // already marked, so no other window acts on it.
                if ((GuiCommonDlg.Instance.dlgWait != null && GuiCommonDlg.Instance.dlgWait.gameObject.activeInHierarchy)
                || (GuiCommonDlg.Instance.dlgOk != null && GuiCommonDlg.Instance.dlgOk.gameObject.activeInHierarchy)
                || (GuiCommonDlg.Instance.dlgOkCancel != null && GuiCommonDlg.Instance.dlgOkCancel.gameObject.activeInHierarchy))
                {
                    return;
                }
            }

            // 优先看公用界面的模块是否激活，如果激活，则使用公用界面的返回逻辑
            GUIBaseWindow appCommonGCUGAppCommon = AppMainScene.GetAppCommonDlg(AppMainScene.CurrShowDlgAppCommon);
            if (appCommonGCUGAppCommon != null && appCommonGCUGAppCommon.gameObject.activeInHierarchy == true)
            {
                ResetQuitFlag();

                appCommonGCUGAppCommon.BtnReturnClick();
            }
            else
            {
                GUIBaseWindow gcuGWindow = AppMainScene.GetDlg(AppMainScene.CurrShowDlg);
                if (gcuGWindow != null && gcuGWindow.gameObject.activeInHierarchy == true)
                {
                    // 游戏大厅界面，两次退出到系统界面
                    if (AppMainScene.CurrShowDlg == AppMainScene.EnumSubDlg.AppMainDlg ||
                        AppMainScene.CurrShowDlg == AppMainScene.EnumSubDlg.GameMainDlg ||
                        AppMainScene.CurrShowDlg == AppMainScene.EnumSubDlg.InfoDlg ||
                        AppMainScene.CurrShowDlg == AppMainScene.EnumSubDlg.SecretToolMainDlg ||
                        AppMainScene.CurrShowDlg == AppMainScene.EnumSubDlg.LoginDlg ||
                        AppMainScene.CurrShowDlg == AppMainScene.EnumSubDlg.LoginDlg2)
                    {
                        // 第二次执行按键返回流程，退出程序
                        if (m_BQuitFlag == true)
                        {
                            // A second press while the flag is still set quits; the first press
                            // only sets the flag and shows tip 20027.
                            LogModule.LogDebug("APP QUIT");

                            Application.Quit();
                        }
                        else
                        {
                            m_BQuitFlag = true;
							GuiCommonDlg.Instance.dlgTip.ShowMsg(Singleton<GameContents>.Get().strDefConfig.GetStrById(20027u), 2f);
                        }
                    }
                    else
                    {
                        // Any other dialog clears a pending quit before returning to its previous
                        // screen.
                        ResetQuitFlag();

                        // 返回上一个界面
                        gcuGWindow.BtnReturnClick();
                    }
                }
            }
        }
    }

    protected virtual void ResetQuitFlag()
    {
        LogModule.LogDebug("ResetQuitFlag");

        m_BQuitFlag = false;
        m_FTime = 0;
    }
}
