/*
 * Implements the shared popups: an OK box with an optional auto-close countdown, a server address
 * editor that saves IP, port and a debug flag, a two-button OK/Cancel box, a timed tip, and a wait
 * panel with a timeout phase. Each dialog shows by activating its own GameObject and hides by
 * deactivating it. Choices go back through a GuiCommonDlg.CommonDlgCallBack with an
 * EnumCommonDlgResult. Timers advance in Update from stored start times or remaining durations,
 * and Update only runs while the dialog is active.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 游戏公共对话框
/// </summary>
namespace MyGUI.CommonDlg
{
    #region OK对话框
    /// <summary>
    /// OK对话框
    /// </summary>
    public class GuiCommonDlg_Ok : MonoBehaviour
    {
        public Text txtMsg;
        public RectTransform rectBtnOk;
        public RectTransform rectBg;
        public Text txtOkBtn;

        /// <summary>
        /// Replaced on each show that passes the reference check, including with null, so a
        /// callback from an earlier show is not called for a later one.
        /// </summary>
        private GuiCommonDlg.CommonDlgCallBack delCallBack;
        private float m_FTxtMinHeigth;
        private string m_StrBtnTitle;
        /// <summary>
        /// Auto-close length in whole seconds; zero or less means no countdown. Update zeroes it
        /// when time runs out, so the close fires once.
        /// </summary>
        private int m_NCloseAfterSeconds;
        /// <summary>
        /// Whole seconds left, shown on the button; recomputed each frame from m_FShowBeginTime
        /// rather than decremented.
        /// </summary>
        private int m_NSecondRemaind;
        /// <summary>
        /// Real time since startup, so the countdown ignores Time.timeScale.
        /// </summary>
        private float m_FShowBeginTime;

        /// <summary>
        /// Records the message text's initial height from its RectTransform.
        /// </summary>
        public void Awake()
        {
            RectTransform rectTxtMsg = txtMsg.gameObject.GetComponent<RectTransform>();
            m_FTxtMinHeigth = rectTxtMsg.sizeDelta.y;
        }

        #region 操作
        /// <summary>
        /// 显示对话框
        /// </summary>
        /// <param name="strMsg">提示的字符串</param>
        /// <param name="dele">显示完回调参数</param>
        public void ShowMsg(string strMsg,GuiCommonDlg.CommonDlgCallBack dele = null, string btnTitle ="", int nCloseAfterSeconds = 0)
        {
            // The shared CloseAll runs before this dialog is activated, so the activation below
            // comes last.
            GuiCommonDlg.Instance.CloseAll();
         
            //窗口显示
            gameObject.SetActive(true);


            // The dialog is already active here. If any of the three references is missing, it
            // stays visible with the previous text, callback and timer.
            if (txtMsg != null && rectBtnOk != null && rectBg != null)
            {
                delCallBack = dele;
                txtMsg.text = strMsg;
                m_StrBtnTitle = btnTitle;
                m_NCloseAfterSeconds = nCloseAfterSeconds;
                m_NSecondRemaind = m_NCloseAfterSeconds;
                m_FShowBeginTime = Time.realtimeSinceStartup;

                SetBtnTitle();
            }
                      
        }

        /// <summary>
        /// Chooses the label base, either default string 10300 or the caller's title. While seconds
        /// remain, it passes the base and the count to format string 10302; e.g. title "Retry" with
        /// 5 seconds left gives Format(str10302, "Retry", 5). Only an exact empty string selects
        /// the default, so a null title takes the custom branch.
        /// </summary>
        private void SetBtnTitle()
        {
            // 没有btnTitle参数，就使用默认字段显示button
            if (m_StrBtnTitle == "")
            {              

                if (m_NSecondRemaind <= 0)
                {
                    txtOkBtn.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10300);
                }
                else
                {
                    string strToShow = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10302),
                        Singleton<GameContents>.Instance.strDefConfig.GetStrById(10300), m_NSecondRemaind);
                    txtOkBtn.text = strToShow;
                }                
            }
            //有btnTitle就使用btnTitle显示button
            else
            {
                if (m_NSecondRemaind <= 0)
                {
                    txtOkBtn.text = m_StrBtnTitle;
                }
                else
                {
                    string strToshow = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10302), m_StrBtnTitle, m_NSecondRemaind);
                    txtOkBtn.text = strToshow;
                }
                
            }
        }

        /// <summary>
        /// 显示对话框
        /// </summary>
        /// <param name="uStrIndex">对话框字符串的index</param>
        /// <param name="dele">显示完回调函数</param>
        public void ShowMsg(uint uStrIndex, GuiCommonDlg.CommonDlgCallBack dele = null,string btnTitle ="")
        {
            // This overload passes no countdown, so a dialog opened by string id never
            // auto-closes.
            string strMsg = Singleton<GameContents>.Instance.strDefConfig.GetStrById(uStrIndex);
            ShowMsg(strMsg, dele,btnTitle);
        }

        /// <summary>
        /// 关闭对话框
        /// </summary>
        public void Close()
        {
            gameObject.SetActive(false);
            
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// oK按钮点击事件
        /// </summary>
        public void OnBtnOkClick()
        {           
            // Close runs before the callback, so a callback that shows this dialog again leaves it
            // visible.
            Close();

            //返回对话框选项Ok
            if (delCallBack != null)
            {
                delCallBack(GuiCommonDlg.EnumCommonDlgResult.Ok);
            }
        }

        #endregion

        /// <summary>
        /// E.g. 5 seconds shown at t=100.0: at t=102.7 the label shows 5-(int)2.7=3. At t=105.0 it
        /// reaches 0, and OnBtnOkClick closes the dialog and reports Ok as though clicked.
        /// </summary>
        void Update()
        {
            if (m_NCloseAfterSeconds > 0)
            {
                m_NSecondRemaind = m_NCloseAfterSeconds - (int)(Time.realtimeSinceStartup - m_FShowBeginTime);
                //刷新button文本显示
                SetBtnTitle();
                if (m_NSecondRemaind <= 0)
                {
                    // Cleared before the click handler, so this block cannot run again even if the
                    // callback keeps the dialog active.
                    m_NCloseAfterSeconds = 0;
                    OnBtnOkClick();
                }
            }
        }
    }
    #endregion

    #region 服务器连接设置

    /// <summary>
    /// 服务器连接设置对话框
    /// </summary>
    public class GuiCommonDlg_OkCancel_ChangeServer : MonoBehaviour
    {
        public InputField inputIp;
        public InputField inputPort;
        public RectTransform rectBtnOk;
        public RectTransform rectBtnOk_Cancel;
        public RectTransform rectBg;
        public Text txtOkCancelTitleText;
        public Text txtOkCancelbtnOkText;
        public Text txtOkCancelbtnCancelText;
        public Toggle toggle;

        /// <summary>
        /// Callback for this show. Cancel always reports; OK reports only after a successful save.
        /// </summary>
        private GuiCommonDlg.CommonDlgCallBack m_DelCallBack;

        #region 唤醒
        /// <summary>
        /// Refills IP, port and the debug toggle from current settings every time the object
        /// becomes active, so unsaved edits from an earlier show are dropped.
        /// </summary>
        public void OnEnable()
        {
            inputIp.text = AppLogic.GUIConnectServer.Instance.MyBoxServerIp;
            inputPort.text = AppLogic.GUIConnectServer.Instance.MyBoxServerPort.ToString();
            toggle.isOn = Singleton<AppManager>.Instance.IsDebug;
        }

        public void Awake()
        {
        }
        #endregion

        #region 操作
        /// <summary>
        /// 显示对话框
        /// </summary>
        /// <param name="dele">显示完回调参数</param>
        public void ShowMsg(GuiCommonDlg.CommonDlgCallBack dele = null, string strTitle = "",
                            string strOkTitle = "", string strCancelTitle = "")
        {
            // When any reference is missing, the dialog is neither shown nor given the callback.
            if (rectBtnOk != null && rectBg != null && rectBtnOk_Cancel != null)
            {
                //窗口显示
                gameObject.SetActive(true);

                m_DelCallBack = dele;
            }
        }

        /// <summary>
        /// 关闭对话框
        /// </summary>
        public void Close()
        {
            gameObject.SetActive(false);
        }

        #endregion

        #region 按钮事件
        /// <summary>
        /// oK按钮点击事件
        /// </summary>
        public void OnBtnOkClick()
        {
            //如果出现错误则不关闭对话框
           
            bool bSaved = SaveChangeToIniFile();
            // Invalid input keeps the dialog open and fires no callback; SaveChangeToIniFile has
            // already shown the format tip.
            if (bSaved)
            {
                Close();
                DetectFingers.isReady = true;
            }

            //返回对话框选项Ok
            if (bSaved && m_DelCallBack != null)
            {
                m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.Ok);
            }
        }

        /// <summary>
        /// Cancel按钮点击事件
        /// </summary>
        public void OnBtnCancelClick()
        {
            Close();

            //返回对话框选项Cancel
            if (m_DelCallBack != null)
            {
                m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.Cancel);
            }
        }

        /// <summary>
        /// Applies the toggle to AppManager.IsDebug at once, apart from OK and Cancel; Cancel does
        /// not restore the earlier value.
        /// </summary>
        public void ChangeLocalServerList()
        {
            Singleton<AppManager>.Instance.IsDebug = toggle.isOn;
        }

        #endregion
        /// <summary>
        /// 将Ip和端口信息写入Ini文件中
        /// </summary>
        bool SaveChangeToIniFile()
        {
            // Both checks run before anything is written, so a bad IP or port leaves the file
            // untouched.
            bool ipCheck = IPCheck(inputIp.text);
            bool portCheck = IsNumeric(inputPort.text);
            if (ipCheck && portCheck)
            {
                string filename = Base.PahtUtils.PersistentDataPath() + "/BoxServer.ini";
                string writeStr = inputIp.text + "\r\n" + inputPort.text + "\r\n"+ toggle.isOn;
                FileUtils.WriteStringToFile(filename, writeStr);
                return true;
            }
            else
            {
                GuiCommonDlg.Instance.dlgTip.ShowMsg("请输入正确格式的IP地址和端口");
            }
            return false;
        }
        /// <summary>
        /// IP地址验证
        /// </summary>
        /// <param name="input">IP地址</param>
        /// <returns></returns>
        bool IPCheck(string input)
        {
            System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(@"^\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}$");
            return regEx.IsMatch(input);
        }

        /// <summary>
        /// 是否是纯数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        bool IsNumeric(string str)
        {
            System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(@"^[0-9]\d*$");
            return regEx.IsMatch(str);
        }
    }
    #endregion

    #region OK CANCEL对话框
    /// <summary>
    /// OK CANCEL对话框
    /// </summary>
    public class GuiCommonDlg_OkCancel : MonoBehaviour
    {
        public Text txtMsg;
        public RectTransform rectBtnOk;
        public RectTransform rectBtnOk_Cancel;
        public RectTransform rectBg;
        public Text txtOkCancelTitleText;
        public Text txtOkCancelbtnOkText;
        public Text txtOkCancelbtnCancelText;

        /// <summary>
        /// Replaced on each show that passes the reference check; used by both buttons.
        /// </summary>
        private GuiCommonDlg.CommonDlgCallBack m_DelCallBack;
        private float m_FTxtMinHeigth;

        #region 唤醒
        public void Awake()
        {
            RectTransform rectTxtMsg = txtMsg.gameObject.GetComponent<RectTransform>();
            m_FTxtMinHeigth = rectTxtMsg.sizeDelta.y;
        }
        #endregion

        #region 操作
        /// <summary>
        /// 显示对话框
        /// </summary>
        /// <param name="strMsg">提示的字符串</param>
        /// <param name="dele">显示完回调参数</param>
        public void ShowMsg(string strMsg, GuiCommonDlg.CommonDlgCallBack dele = null, string strTitle = "",
                            string strOkTitle = "", string strCancelTitle = "")
        {
            // Without all four references nothing happens, not even activation.
            if (txtMsg != null && rectBtnOk != null && rectBg != null && rectBtnOk_Cancel != null)
            {
                //窗口显示
                gameObject.SetActive(true);

                m_DelCallBack = dele;

                txtMsg.text = strMsg;

                // An empty title, OK or Cancel label keeps whatever that Text last showed, so text
                // set by an earlier call carries into later shows that omit it.
                if (strTitle != "")
                {
                    txtOkCancelTitleText.text = strTitle;
                }

                if (strOkTitle != "")
                {
                    txtOkCancelbtnOkText.text = strOkTitle;
                }

                if (strCancelTitle != "")
                {
                    txtOkCancelbtnCancelText.text = strCancelTitle;
                }
            }
        }

        /// <summary>
        /// 关闭对话框
        /// </summary>
        public void Close()
        {
            gameObject.SetActive(false);
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// oK按钮点击事件
        /// </summary>
        public void OnBtnOkClick()
        {
            // Hides before the callback, so the callback can reopen this dialog.
            Close();

            //返回对话框选项Ok
            if (m_DelCallBack != null)
            {
                m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.Ok);
            }
        }

        /// <summary>
        /// Cancel按钮点击事件
        /// </summary>
        public void OnBtnCancelClick()
        {
            // Same order as OK, reporting Cancel.
            Close();

            //返回对话框选项Cancel
            if (m_DelCallBack != null)
            {
                m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.Cancel);
            }
        }
        #endregion
    }
    #endregion

    #region 提示对话框
    /// <summary>
    /// 提示对话框
    /// </summary>
    public class GuiCommonDlg_Tip : MonoBehaviour
    {
        /// <summary>
        /// Padding added at both the top and bottom of the text when AdjustBg sizes the background;
        /// fHorizontalOffSet does the same for left and right.
        /// </summary>
        public float fVericalOffSet = 32;
        public float fHorizontalOffSet = 60;
        public Text txtMsg;
        public RectTransform rtfText;
        public RectTransform rectBg;

        /// <summary>
        /// True from ShowMsg until Update or Close hides the tip; Update counts down only while it
        /// is set.
        /// </summary>
        private bool m_BIsShowingTipDlg;
        /// <summary>
        /// 剩余时间
        /// </summary>
        private float m_FTipDlgRemindTime;



        #region 唤醒
        public void Awake()
        {
        }
        #endregion

        #region 操作
        /// <summary>
        /// 显示对话框
        /// </summary>
        /// <param name="nStrIndex">对话框字符串的Index</param>
        /// <param name="fRemainTime">持续时间，默认2，单位S</param>
        public void ShowMsg(int nStrIndex, float fRemainTime = 2.0f)
        {
            // Resolves the string id and forwards it with the same duration.
            string strMsg = Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)nStrIndex);

            ShowMsg(strMsg, fRemainTime);
        }

        /// <summary>
        /// 显示对话框
        /// </summary>
        /// <param name="strMsg">对话框字符串</param>
        /// <param name="fRemainTime">持续时间，默认2，单位S</param>
        public void ShowMsg(string strMsg, float fRemainTime = 2.0f)
        {
            // Without txtMsg nothing is shown. A call while a tip is visible replaces the text and
            // restarts the duration.
            if (txtMsg != null)
            {
                //窗口显示
                gameObject.SetActive(true);

                txtMsg.text = strMsg;

                // Runs after the text is set, because the background size comes from the new
                // text's preferred size.
                AdjustBg();

                m_BIsShowingTipDlg = true;
                m_FTipDlgRemindTime = fRemainTime;
            }
        }

        /// <summary>
        /// 关闭对话框
        /// </summary>
        public void Close()
        {
            gameObject.SetActive(false);

            m_BIsShowingTipDlg = false;
            m_FTipDlgRemindTime = 0;
        }

        #endregion

        #region 更新
        /// <summary>
        /// 更新
        /// </summary>
        protected void Update()
        {
            //如果正在显示提示对话框
            if (m_BIsShowingTipDlg)
            {
                //更新剩余显示时间
                m_FTipDlgRemindTime -= Time.deltaTime;

                //如果达到显示时间上限
                if (m_FTipDlgRemindTime <= 0)
                {
                    //隐藏对话框
                    gameObject.SetActive(false);

                    // Cleared so later frames skip the countdown. The countdown above uses
                    // Time.deltaTime, so unlike the other timers here it follows Time.timeScale: 2
                    // seconds at 60 fps ends after about 120 frames.
                    m_BIsShowingTipDlg = false;
                }
            }
        }
        #endregion
        /// <summary>
        /// Width is the text's preferred width clamped to rtfText's width, plus fHorizontalOffSet
        /// on both sides. Height is the preferred height plus fVericalOffSet twice. E.g. preferred
        /// width 500 in a 400-wide rect, with offsets 60 and 32 and preferred height 40, gives 520
        /// by 104.
        /// </summary>
        private void AdjustBg()
        {
            if (rectBg != null && txtMsg != null && rtfText != null)
            {

                float fAddWidth = txtMsg.preferredWidth;
                if (fAddWidth > rtfText.sizeDelta.x)
                {
                    fAddWidth = rtfText.sizeDelta.x;
                }
                rectBg.sizeDelta = new Vector2(fAddWidth + fHorizontalOffSet * 2, txtMsg.preferredHeight + fVericalOffSet * 2);

            }
        }
    }
    #endregion

    #region 等待对话框
    /// <summary>
    /// 等待对话框
    /// </summary>
    public class GuiCommonDlg_Wait : MonoBehaviour
    {
        // 顶部
        public float fVericalOffSet = 32;
        /// <summary>
        /// Left and right padding used by AdjustPanel; fVericalOffSet above is the top and bottom
        /// padding.
        /// </summary>
        public float fHorizontalOffSet = 60;
        //----中部----
        public Text txtMsg;
        public Transform dlgWait;//本体

        public RectTransform rtfText;
        public RectTransform rectPanel;
        public RectTransform rectFlower;
        /// <summary>
        /// 回调函数
        /// </summary>
        private GuiCommonDlg.CommonDlgCallBack m_DelCallBack;
        /// <summary>
        /// 超时时显示的字符串
        /// </summary>
        private string m_StrMsgWhenTimeOut;
        /// <summary>
        /// Wait phase flag. After a timeout with a tip text, m_BIsShowingTimeOutTip takes over, and
        /// Update runs only one of the two branches.
        /// </summary>
        private bool m_BIsShowingWaitMsg;
        /// <summary>
        /// Not the show time after the first frame: Update resets it to now every frame, so it
        /// marks the previous update.
        /// </summary>
        private float m_FWaitBeginTime;

        /// <summary>
        /// 等待信息剩余显示时间
        /// </summary>
        private float m_FWaitMsgRemindTime;

        /// <summary>
        /// Timeout tip phase; its duration counts down in m_FTipMsgRemaindTime.
        /// </summary>
        private bool m_BIsShowingTimeOutTip;
        /// <summary>
        /// 超时提示剩余显示时间
        /// </summary>
        private float m_FTipMsgRemaindTime;

        /// <summary>
        /// True while the panel is held hidden at the start of a wait; m_FEscapeTime totals elapsed
        /// time until it reaches 0.5 seconds.
        /// </summary>
        private bool m_BHideTemp;
        /// <summary>
        /// 累积时间
        /// </summary>
        private float m_FEscapeTime;

        #region 操作
        /// <summary>
        /// 显示对话框
        /// </summary>
        /// <param name="unStringIndex">等待的字符串Index</param>
        /// <param name="unStringIndexWhenTimeOut">超时提示语的字符串Index</param>
        /// <param name="delWhenTimeOut">超时时的回调函数</param>
        /// <param name="fMaxWaitTime">最大等待时间</param>
        /// <param name="fShowTipTime">超时提示显示时间</param>
        public void ShowMsg(uint unStringIndex, uint unStringIndexWhenTimeOut = 0, GuiCommonDlg.CommonDlgCallBack delWhenTimeOut = null, float fMaxWaitTime = 20, float fShowTipTime = 1)
        {
            string strMsg = Singleton<GameContents>.Instance.strDefConfig.GetStrById(unStringIndex);

            //如果没有超时提示语
            string strMsgWhenTimeOut = "";
            // String id 0 means no timeout text, which later makes a timeout close the dialog
            // instead of showing a tip.
            if (unStringIndexWhenTimeOut != 0)
            {
                strMsgWhenTimeOut = Singleton<GameContents>.Instance.strDefConfig.GetStrById(unStringIndexWhenTimeOut);
            }

            ShowMsg(strMsg, strMsgWhenTimeOut, delWhenTimeOut, fMaxWaitTime, fShowTipTime);
        }

        /// <summary>
        /// 显示对话框
        /// </summary>
        /// <param name="strMsg">等待的字符串</param>
        /// <param name="strMsgWhenTimeOut">超时提示语的字符串</param>
        /// <param name="delWhenTimeOut">超时时的回调函数</param>
        /// <param name="fMaxWaitTime">最大等待时间</param>
        /// <param name="fShowTipTime">超时提示显示时间</param>
        public void ShowMsg(string strMsg, string strMsgWhenTimeOut = "", GuiCommonDlg.CommonDlgCallBack delWhenTimeOut = null, float fMaxWaitTime = 20, float fShowTipTime = 1)
        {
            //窗口显示
            bool bIsShow = gameObject.activeInHierarchy;

            // Without txtMsg nothing changes. A call during a wait resets the callback, both
            // timers and the delayed panel, so the wait restarts in full.
            if (txtMsg != null)
            {

                //窗口显示
                gameObject.SetActive(true);

                m_DelCallBack = delWhenTimeOut;

                m_StrMsgWhenTimeOut = strMsgWhenTimeOut;

                txtMsg.text = strMsg;

                m_BIsShowingWaitMsg = true;
                m_FWaitBeginTime = Time.realtimeSinceStartup;

                m_FWaitMsgRemindTime = fMaxWaitTime;

                m_BIsShowingTimeOutTip = false;
                m_FTipMsgRemaindTime = fShowTipTime;
                {
                    // The panel stays hidden until about half a second has passed, so short waits
                    // show nothing on screen.
                    rectPanel.gameObject.SetActive(false);
                    m_BHideTemp = true;
                    m_FEscapeTime = 0;
                }
            }
        }

        /// <summary>
        /// 关闭对话框
        /// </summary>
        /// <param name="bCallDel">是否要调用回调函数</param>
        public void Close(bool bCallDel = false)
        {
            // bCallDel true reports WaitTimeOut to the stored callback after hiding; the default
            // false hides without calling it.
            gameObject.SetActive(false);

            m_BIsShowingWaitMsg = false;

            m_FWaitMsgRemindTime = 0;

            m_BIsShowingTimeOutTip = false;

            m_FTipMsgRemaindTime = 0;


            //是否要调用回调函数
            if (bCallDel)
            {
                if (m_DelCallBack != null)
                {
                    m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.WaitTimeOut);
                }
            }

        }

        #endregion

        #region 更新
        /// <summary>
        /// 更新
        /// </summary>
        protected void Update()
        {
            //如果正在显示等待对话框
            if (m_BIsShowingWaitMsg)
            {
                //更新剩余等待时间
                float fEscapeTime = Time.realtimeSinceStartup - m_FWaitBeginTime;

                // fEscapeTime above is the real time since the previous update, since
                // m_FWaitBeginTime is reset to now below each frame.
                if (m_BHideTemp)
                {
                    m_FEscapeTime += fEscapeTime;

                    if (m_FEscapeTime >= 0.5f)
                    {
                        // Panel and flower appear together and are sized to the current text with
                        // the flower's height included.
                        rectPanel.gameObject.SetActive(true);
                        rectFlower.gameObject.SetActive(true);
                        AdjustPanel();
                        m_BHideTemp = false;
                    }

                }

                // Reset after the delta is used, so the next frame measures only its own interval.
                m_FWaitBeginTime = Time.realtimeSinceStartup;
                // E.g. fMaxWaitTime 20 with updates 0.1 seconds apart reaches zero after about 200
                // updates.
                m_FWaitMsgRemindTime -= fEscapeTime;


                //如果达到显示时间上限
                if (m_FWaitMsgRemindTime <= 0)
                {
                    // Cleared first, so this timeout block runs only once; later frames go to the
                    // tip branch or do nothing.
                    m_BIsShowingWaitMsg = false;

                    //断开连接
                    if (Singleton<AppManager>.Instance.appNetwork != null)
                    {
                        LogModule.LogDebug("Disconnect when timeout");
                        Singleton<AppManager>.Instance.appNetwork.DisconnectServer();
                    }

                    //进行相关操作设置，调用回调函数
                    if (m_DelCallBack != null)
                    {
                        // The callback fires before the tip replaces the text or the dialog
                        // closes.
                        m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.WaitTimeOut);
                    }

                    //如果有超时提示语要提示，则进行超时提示显示
                    if (m_StrMsgWhenTimeOut != "")
                    {
                        // The tip phase starts now: m_FWaitBeginTime was set this frame, so
                        // m_FTipMsgRemaindTime counts from here. The flower is hidden, so
                        // AdjustPanel drops its height.
                        m_BIsShowingTimeOutTip = true;
                        rectFlower.gameObject.SetActive(false);
                        txtMsg.text = m_StrMsgWhenTimeOut;

                        AdjustPanel();


                    }
                    //没有则直接关闭
                    else
                    {
                        // Plain Close, since the callback was already called above; Close(true)
                        // would call it a second time.
                        Close();
                    }
                }
            }
            //如果正在显示超时提示
            else if (m_BIsShowingTimeOutTip)
            {
                //更新剩余等待时间
                float fEscapeTime = Time.realtimeSinceStartup - m_FWaitBeginTime;
                m_FWaitBeginTime = Time.realtimeSinceStartup;
                m_FTipMsgRemaindTime -= fEscapeTime;

                //如果达到显示时间上限,则关闭
                if (m_FTipMsgRemaindTime <= 0)
                {
                    // Hides without the callback, which already ran when the wait timed out.
                    Close();
                }
            }
        }
        #endregion
        /// <summary>
        /// rtfText takes the preferred height. The panel takes the clamped preferred width plus
        /// side padding, and the text height plus top and bottom padding, plus the flower's height
        /// while it is visible. The text is then moved down by half the flower height (e.g. a
        /// flower 80 tall puts it at y -40), or set back to 0 without the flower.
        /// </summary>
        private void AdjustPanel()
        {
            if (rectPanel != null && txtMsg != null && rtfText != null)
            {

                float fAddWidth = txtMsg.preferredWidth;
                if (fAddWidth > rtfText.sizeDelta.x)
                {
                    fAddWidth = rtfText.sizeDelta.x;
                }
                rtfText.sizeDelta = new Vector2(rtfText.sizeDelta.x, txtMsg.preferredHeight);
                float fHeight = txtMsg.preferredHeight + fVericalOffSet * 2;
                if (rectFlower.gameObject.activeInHierarchy)
                {
                    fHeight += rectFlower.sizeDelta.y;
                }
                rectPanel.sizeDelta = new Vector2(fAddWidth + fHorizontalOffSet * 2, fHeight);
                if (rectFlower.gameObject.activeInHierarchy)
                {
                    rtfText.anchoredPosition = new Vector2(rtfText.anchoredPosition.x, -rectFlower.sizeDelta.y / 2);
                }
                else
                {
                    rtfText.anchoredPosition = new Vector2(rtfText.anchoredPosition.x, 0);
                }
            }
        }
    }
    #endregion
}
