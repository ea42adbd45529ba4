/*
 * Lets the user pick one of their bound passports from a horizontal snapping list, then films with
 * the back camera, crops each frame to the on-screen scan area and passes the crop to a native
 * decoder twice a second. A decoded string is sent as a login command together with the selected
 * passport name. The server reply then opens a confirmation dialog or an error prompt whose
 * dismissal restarts the camera. Init prepares the camera and list and drops the frame rate to 30;
 * Leave restores it. OnUpdate drives touch snapping, scanning and scroll animation each frame,
 * while FixedUpdate animates the scan line. Scanning runs only while the selected passport is in
 * NORMAL state, and it stops after the configured maximum scan time.
 */
using UnityEngine;
using UnityEngine.UI;
using CppMsg;
using System;
using System.Text;
using CppInterface;
using MyGUI.CommonDlg;
using AppLogic.MainScene.QRCodeLogin;
using AppLogic;
using AppLogic.MainScene.Passport;

public class GuiQRCodeLoginDlg : GUIBaseWindow
{
    public RawImage myCameraTexture;
    public RawImage imgDest;
    public RectTransform rtShowImgPanel;
    public RectTransform rtMask;
    public RectTransform rtScanLine;
    public Image imgScanLine;
    public RectTransform rtScanArea;
    public RectTransform rtCenterArea;
    public RectTransform rtCenterAreaCenterPoion;
    public RectTransform rtScrollView;
    public ScrollRect srScrollView;
    public RectTransform rtScrollContent;
    public LayoutElement leListItemTemplate;

    public Button btnTest;
    public InputField edtTestQrcode;
    public InputField edtTestCode;

    public Button btnLeft;
    public Button btnRight;

    public Transform ftUnValidPanel;
    public Text txtUnvalid;

    public Text txtBind99Secret;

    public Transform ftStopScanTipPanel;

    public Transform ftScrollTip;

    public Text result;
    #region move scrollview
    /// <summary>
    /// Speed magnitude in canvas units per second; StartMoveScrollView rewrites only its sign so
    /// the content moves toward the target item.
    /// </summary>
    float fScrolMoveSpeed = 800;
    #endregion

    #region Scan Line
    /// <summary>
    /// The scan line sweeps the full scan area height in this many seconds, then fades out over
    /// m_FScanLineFadeOutTime seconds before it restarts.
    /// </summary>
    float m_FScanLineMoveTime = 4f;
    Vector2 m_VectScanLinePos = new Vector2(0f, 0f);
    float m_FScanLineFadeOutTime = 1f;
    Color m_ScanLineColor = new Color(1f, 1f, 1f, 1f);
    #endregion

    /// <summary>
    /// Captured in Init; it is combined with the camera's videoRotationAngle to rotate the preview
    /// panel.
    /// </summary>
    private Quaternion baseRotation;

    #region ScanQRCode
    WebCamTexture webCameraTexture;
    /// <summary>
    /// Decoded QR text; it is cleared before every decode attempt, and a non-empty value triggers
    /// QrCodeLogin.
    /// </summary>
    string m_SQrCode = "";
    #endregion

    /// <summary>
    /// -1 means nothing is selected yet, so InitListItems falls back to the current passport.
    /// </summary>
    int m_NCurrSelectIndex = -1;

    private LayoutElement[] leListItems;
    private GuiQrPassportItem[] listItems;
    private ScrollRect.MovementType m_BackUpMoveType;
    /// <summary>
    /// Number of list slots currently shown; all selection indices are bounded by it, not by the
    /// pool size.
    /// </summary>
    private int m_NActiveItemCount;

    #region Dll
    /// <summary>
    /// Native decoder linked into the executable. The return value is logged, and it is also used
    /// as the number of UTF-8 bytes written into resultBuf.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("__Internal")]
    public static extern int Decode(int nWidth, int nHeigth, byte[] imgData, int nLen, byte[] resultBuf);
    #endregion

    protected void Awake()
    {
        // Server message handlers are registered here and removed with identical ids in OnDestroy,
        // so the callbacks never outlive the dialog.
        MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>(enMsgType.ProtocolOffset + (int)CppMsg.enMsgType.MSG_TYPE_COWBOY_SUB_REFRESH_SECOND_PASSPORT_STATE, OnQrCodeLoginFinish);
        MessageHelper.AddListener(MessageName.PassportInfoHadReflash,ReflashPassportInfo);

        // If this config value is 0, ScanQrCode stops the camera on the first playing frame,
        // because the elapsed time is already >= 0.
        m_FMaxScanTime = Singleton<GameContents>.Instance.commonConfig.GetNValue("MaxQrCodeScanTime");

        MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>(enMsgType.ProtocolOffset + (int)CppMsg.enMsgType.MSG_TYPE_COWBY_SUB_KICK_BIND, OnPassportKickBind);

    }

    protected void OnDestroy()
    {
        MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>(enMsgType.ProtocolOffset + (int)CppMsg.enMsgType.MSG_TYPE_COWBOY_SUB_REFRESH_SECOND_PASSPORT_STATE, OnQrCodeLoginFinish);
        MessageHelper.RemoveListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);
        MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>(enMsgType.ProtocolOffset + (int)CppMsg.enMsgType.MSG_TYPE_COWBY_SUB_KICK_BIND, OnPassportKickBind);

    }

    /// <summary>
    /// Rebuilds the passport list only while the dialog is visible; a hidden dialog rebuilds it on
    /// its next Init.
    /// </summary>
    private void ReflashPassportInfo()
    {
        if (this.gameObject.activeInHierarchy)
        {
            InitListItems();
        }
    }

    private void OnPassportKickBind(CppMsgStrInfo msg)
    {
        if (this.gameObject.activeInHierarchy)
        {
            StopCamera();
        }
    }

    /// <summary>
    /// Backs up the ScrollRect movement type before InitListItems runs. SelectPassportItem switches
    /// the type to Unrestricted, and a later backup would store that value instead.
    /// </summary>
    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        baseRotation = this.transform.localRotation;

        m_BackUpMoveType = srScrollView.movementType;

        InitCamera();
        InitListItems();

        if (btnTest != null)
        {
            btnTest.gameObject.SetActive(false);
            edtTestCode.gameObject.SetActive(false);
        }

        // The previous frame rate is saved so Leave can restore it.
        m_NBackupFrameRate = Application.targetFrameRate;
        Application.targetFrameRate = 30;
    }


    /// <summary>
    /// Resetting the index to -1 makes the next InitListItems select the current passport again.
    /// </summary>
    public override void Leave()
    {
        srScrollView.movementType = m_BackUpMoveType;
        m_NCurrSelectIndex = -1;
        StopCamera();

        Application.targetFrameRate = m_NBackupFrameRate;
    }


    protected void FixedUpdate()
    {
        DoMoveScanLine();
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
        // Mouse and first-touch events are both mapped onto the same press and release handlers.
        if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
        {
            OnTouchDown();
        }

        if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended))
        {
            OnTouchUp();
        }

        ScanQrCode();
        MoveScrollView();
    }

    /// <summary>
    /// Resets the scan and timeout clocks and hides both images until real frames arrive, at which
    /// point ScanQrCode shows them again. An existing WebCamTexture is reused; otherwise one is
    /// created on the first back-facing device. Capture starts only when camera permission is
    /// authorized.
    /// </summary>
    void InitCamera()
    {
        m_SQrCode = "";

        m_FLastScanTime = Time.realtimeSinceStartup;

        m_FStartScanTime = Time.realtimeSinceStartup;

        ftStopScanTipPanel.gameObject.SetActive(false);

        imgDest.gameObject.SetActive(false);
        myCameraTexture.gameObject.SetActive(false);


        // Zeroing this lets the first placeholder frame after each InitCamera trigger one pixel
        // read in ScanQrCode.
        m_FLastFlashIosCameraTime = 0f;

        AVAuthorizationStatus status = CppInfoGetter.GetCameraStatus();

        if (webCameraTexture != null)
        {
            if (status == AVAuthorizationStatus.AVAuthorizationStatusAuthorized)
            {
                imgDest.gameObject.SetActive(true);
                if (!webCameraTexture.isPlaying)
                {
                    webCameraTexture.Play();
                }
            }
        }
        else
        {
            if (WebCamTexture.devices.Length <= 0)
            {
                // With no camera device, the message's callback goes back to the main dialog.
                GuiCommonDlg.Instance.dlgOk.ShowMsg(10248, OnInitCamereFail);
                return;
            }

            for (int i = 0; i < WebCamTexture.devices.Length; i++)
            {
                if (WebCamTexture.devices[i].isFrontFacing == false)
                {
                    // The requested capture size passes the scan area height as the width and the
                    // width as the height, capped at 960 and 640. Example: on a 1080x1920 screen
                    // with anchors 0.1–0.9 and 0.3–0.7, the width is 864, capped to 640, and the
                    // height is 768, giving a request of 768x640.
                    float fScanAreaWidth = (rtCenterArea.anchorMax.x - rtCenterArea.anchorMin.x) * Screen.width;
                    float fScanAreaHeigth = (rtCenterArea.anchorMax.y - rtCenterArea.anchorMin.y) * Screen.height;
                    if (fScanAreaWidth > 640)
                    {
                        fScanAreaWidth = 640;
                    }

                    if (fScanAreaHeigth > 960)
                    {
                        fScanAreaHeigth = 960;
                    }

                    webCameraTexture = new WebCamTexture(WebCamTexture.devices[i].name, (int)fScanAreaHeigth, (int)fScanAreaWidth);
                    myCameraTexture.transform.localScale = new Vector3(1f, 1f, 1f);

                    if (webCameraTexture != null && status == AVAuthorizationStatus.AVAuthorizationStatusAuthorized)
                    {
                        imgDest.gameObject.SetActive(true);
                        webCameraTexture.Play();
                    }
                    break;
                }
            }

            // Reached when devices exist but none is back-facing.
            if (webCameraTexture == null)
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsg(10237, OnInitCamereFail);
            }
        }

        if (webCameraTexture != null)
        {
            // Not-determined and restricted states return silently; only denied prompts the user,
            // and OpenCamera retries once the permission result arrives.
            if (status == AVAuthorizationStatus.AVAuthorizationStatusNotDetermined)
            {
                return;
            }
            else if (status == AVAuthorizationStatus.AVAuthorizationStatusRestricted)
            {
                return;
            }
            else if (status == AVAuthorizationStatus.AVAuthorizationStatusDenied)
            {
                ShowNotAuthorizatedMsg();
                return;
            }
        }

    }

    private void OnNoCameraPerminsion(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        BtnReturnClick();
    }

    void  OnInitCamereFail(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AppMainDlg);
    }

    /// <summary>
    /// Stops capture and hides the scan line but keeps the texture, so InitCamera can play it
    /// again.
    /// </summary>
    void StopCamera()
    {
        if (webCameraTexture != null)
        {
            webCameraTexture.Stop();
        }

        StopMoveScanLine();
    }

    /// <summary>
    /// Time of the last decode attempt; decodes run at most every 0.5 s.
    /// </summary>
    float m_FLastScanTime = 0f;
    /// <summary>
    /// The crop texture and the full-frame texture are created together on the first real frame and
    /// reused afterwards. Both being null means the layout has not been computed yet.
    /// </summary>
    Texture2D textureScanResult = null;
    Texture2D textureSource = null;
    float m_FStartScanTime = 0;
    float m_FMaxScanTime = 0;

    /// <summary>
    /// Runs every frame. It gates on the selected passport and the timeout, computes the layout
    /// once, copies the frame and crop, then decodes on a throttle.
    /// </summary>
    void ScanQrCode()
    {
        if (m_CurrSelectInfo == null || m_CurrSelectInfo.state != CppMsgPassportInfo.PassportState.NORMAL)
        {
            return;
        }

        if (webCameraTexture != null && webCameraTexture.isPlaying)
        {
            float currTime = Time.realtimeSinceStartup;
            if ((currTime - m_FStartScanTime) >= m_FMaxScanTime)
            {
                StopCamera();
                ftStopScanTipPanel.gameObject.SetActive(true);
                return;
            }

            if (textureScanResult == null && textureSource == null)
            {
                // A width of 16 or less means the camera has not delivered real frames yet, so the
                // layout is deferred.
                if (webCameraTexture.width <= 16)
                {
                    if (webCameraTexture.didUpdateThisFrame)
                    {
                        if (Math.Abs(m_FLastFlashIosCameraTime) < 0.0001f || (m_FLastFlashIosCameraTime - Time.time) > 0.5f)
                        {
                            LogModule.LogDebug("Reflash Ios Camera");
                            webCameraTexture.GetPixels32();
                            m_FLastFlashIosCameraTime = Time.time;
                        }
                    }

                    return;
                }

                LogModule.LogDebug("webCameraTexture.videoRotationAngle:{0}, size:({1},{2})", webCameraTexture.videoRotationAngle, webCameraTexture.width, webCameraTexture.height);
                LogModule.LogDebug("myCameraTexture.canvas.scaleFactor:{0}", this.myCameraTexture.canvas.scaleFactor);

                LogModule.LogDebug("Screen Size:{0},{1}", Screen.width, Screen.height);

                textureSource = new Texture2D(webCameraTexture.width, webCameraTexture.height);

                //根据显示的图片大小，屏幕中间点计算扫描图片大小

                //计算扫描图片大小
                RectTransform rtCameraImg = this.myCameraTexture.gameObject.GetComponent<RectTransform>();

                float fScanAreaWidth = (rtCenterArea.anchorMax.x - rtCenterArea.anchorMin.x) * Screen.width;
                float fScanAreaHeigth = (rtCenterArea.anchorMax.y - rtCenterArea.anchorMin.y) * Screen.height;

                // Frame width is compared with scan area height and frame height with scan area
                // width, matching the crossed request in InitCamera. The image is only ever scaled
                // up, so it covers the scan area. Example: a scan area 768 high and 640 wide with
                // a 640x480 frame gives 1.2 and 1.333, so the scale is 1.333; a 1280x720 frame
                // gives 0.6 and 0.889, so the scale stays 1.
                float fScaleX = fScanAreaHeigth / webCameraTexture.width;
                float fScaleY = fScanAreaWidth / webCameraTexture.height;

                this.m_FShowImgScale = 1f;
                if (fScaleX > 1f || fScaleY > 1f)
                {
                    this.m_FShowImgScale = (fScaleX > fScaleY) ? fScaleX : fScaleY;
                }

                // Dividing by the canvas scaleFactor converts screen pixels into canvas units.
                rtCameraImg.sizeDelta = new Vector2(webCameraTexture.width * m_FShowImgScale / this.myCameraTexture.canvas.scaleFactor, webCameraTexture.height * m_FShowImgScale / this.myCameraTexture.canvas.scaleFactor);




                // Vertical centre of rtCenterArea in screen pixels.
                float fRefecctOriCenterY = Screen.height * rtCenterArea.anchorMin.y + fScanAreaHeigth / 2;

                // The image keeps the scan area's y. Its x is shifted by the vertical distance
                // between the scan area and that centre.
                rtCameraImg.transform.position = new Vector3(rtScanArea.transform.position.x + (rtScanArea.transform.position.y - fRefecctOriCenterY), rtScanArea.transform.position.y, 0);

                // The mask is 10 canvas units larger than the image in each dimension.
                rtMask.sizeDelta = new Vector2(rtCameraImg.sizeDelta.x + 10, rtCameraImg.sizeDelta.y + 10);

                rtMask.anchoredPosition = rtCameraImg.anchoredPosition;


                myCameraTexture.texture = textureSource;

                //计算实际截图坐在位置
                //1.计算中间点

                float cameraImageMinX = this.myCameraTexture.transform.position.x - webCameraTexture.width * m_FShowImgScale / 2;
                // Bottom-left corner of the displayed camera image, in screen pixels.
                float cameraImageMinY = this.myCameraTexture.transform.position.y - webCameraTexture.height * m_FShowImgScale / 2;

                // The scan area size converted from canvas units to screen pixels.
                m_FDestWidth = rtScanArea.sizeDelta.x * this.myCameraTexture.canvas.scaleFactor;
                m_FDestHeight = rtScanArea.sizeDelta.y * this.myCameraTexture.canvas.scaleFactor;


                float scanDestMinX = rtScanArea.position.x - m_FDestWidth / 2;
                float scanDestMinY = rtScanArea.position.y - m_FDestHeight / 2;

                // Offset of the scan area's corner from the image's corner, in screen pixels.
                // Dividing it by the scale gives the source pixel offset; for example, 200 at
                // scale 1.333 gives 150.
                this.m_FDestImgX = scanDestMinX - cameraImageMinX;
                this.m_FDestImgY = scanDestMinY - cameraImageMinY;

                m_NPixelDestImgX = (int)(m_FDestImgX / m_FShowImgScale);
                m_NPixelDestImgY = (int)(m_FDestImgY / m_FShowImgScale);

                // RGB24 without mipmaps, so GetRawTextureData yields exactly three bytes per pixel
                // for Decode.
                textureScanResult = new Texture2D((int)(m_FDestWidth / m_FShowImgScale), (int)(m_FDestHeight / m_FShowImgScale), TextureFormat.RGB24, false);

                imgDest.texture = textureScanResult;

                // Rotates the preview by the camera's reported angle on top of the dialog's own
                // rotation.
                rtShowImgPanel.transform.localRotation = baseRotation * Quaternion.AngleAxis(webCameraTexture.videoRotationAngle, Vector3.back);
            }

            // The first playing frame after InitCamera shows the feed, closes any wait dialog and
            // starts the scan line.
            if (!myCameraTexture.gameObject.activeInHierarchy)
            {
                GuiCommonDlg.Instance.dlgWait.Close(false);
                myCameraTexture.gameObject.SetActive(true);
                StartMoveScanLine();
            }

            try
            {
                // Pixel buffers are reallocated only when the frame or crop size changes, so
                // per-frame copying does not allocate.
                if (m_ColorsCameraData == null || m_ColorsCameraData.Length != webCameraTexture.width * webCameraTexture.height)
                {
                    LogModule.LogDebug("Create m_ColorsCameraData,size:{0}", webCameraTexture.width * webCameraTexture.height);
                    m_ColorsCameraData = new Color32[webCameraTexture.width * webCameraTexture.height];
                }

                webCameraTexture.GetPixels32(m_ColorsCameraData);
                textureSource.SetPixels32(m_ColorsCameraData);
                textureSource.Apply();

                if (m_ColorsDestData == null || m_ColorsDestData.Length != textureScanResult.width * textureScanResult.height)
                {
                    LogModule.LogDebug("Create m_ColorsDestData,size:{0}", textureScanResult.width * textureScanResult.height);
                    m_ColorsDestData = new Color32[textureScanResult.width * textureScanResult.height];
                }

                this.CopyRect(m_ColorsCameraData, webCameraTexture.width, webCameraTexture.height, ref m_ColorsDestData, m_NPixelDestImgX, m_NPixelDestImgY, textureScanResult.width, textureScanResult.height);

                textureScanResult.SetPixels32(m_ColorsDestData);
                textureScanResult.Apply();
            }
            catch (Exception ex)
            {
                // A failed copy is logged and the loop continues; the decode below then works on
                // the previous crop.
                LogModule.Warn("Get Sub Pixels When Scan QRCode,Excpetion:{0}", ex.Message);
            }


            if ((currTime - m_FLastScanTime) >= 0.5f)
            {
                m_FLastScanTime = currTime;
                m_SQrCode = "";
                ScanAndParseQrCode();

                // After a successful decode the camera stays stopped until a failure, timeout or
                // tap calls InitCamera again.
                if (!string.IsNullOrEmpty(m_SQrCode))
                {
                    QrCodeLogin();
                    StopCamera();
                }
            }
        }
    }

    /// <summary>
    /// Copies an nWidth by nHeigth block into dest row by row. If any guard fails it returns
    /// without copying, and dest keeps its old pixels.
    /// </summary>
    public void CopyRect(Color32[] sour, int nSourWidth, int nSourHeight, ref Color32[] dest, int x, int y, int nWidth, int nHeigth)
    {
        if (dest.Length > sour.Length)
        {
            return;
        }

        //参数检查
        if (x + nWidth > nSourWidth)
            return;

        if (y + nHeigth > nSourHeight)
            return;

        // The incoming y is mirrored. Example: a 640x480 source with y=100 and height 200 starts
        // at row 180 and copies rows 180 to 379.
        y = nSourHeight - y - nHeigth;
        if (y <= 0)
            return;

        for (int i = 0; i < nHeigth; i++)
        {
            Array.Copy(sour, (i + y) * nSourWidth + x, dest, i * nWidth, nWidth);
        }
    }


    /// <summary>
    /// Decodes the current crop into m_SQrCode. The result stays empty when nothing is found or
    /// when the call throws.
    /// </summary>
    protected void ScanAndParseQrCode()
    {
        if (textureScanResult != null)
        {
            try
            {
                if (m_ArrZbarResult == null)
                {
                    m_ArrZbarResult = new byte[1024];
                }

                // Clearing the buffer on every call makes two leading zero bytes a reliable sign
                // that the decoder wrote nothing.
                Array.Clear(m_ArrZbarResult, 0, m_ArrZbarResult.Length);

                byte[] img = textureScanResult.GetRawTextureData();
                int ret = Decode(textureScanResult.width, textureScanResult.height, img, img.Length, m_ArrZbarResult);

                if (m_ArrZbarResult[0] == 0 && m_ArrZbarResult[1] == 0)
                {
                    if (ret != 4)
                    {
                        LogModule.LogDebug("ScanAndParseQRCode Zbar Return :{0}", ret);
                    }
                }
                else
                {

                    // The decoder's return value is taken as the text's byte length.
                    m_SQrCode = System.Text.Encoding.UTF8.GetString(m_ArrZbarResult, 0, ret);
                }
            }
            catch (System.Exception e)
            {
                LogModule.LogDebug("ScanAndParseQRCode Except:" + e.ToString());
                m_SQrCode = "";
            }
        }
    }

    private Color32[] m_ColorsCameraData = null;
    private Color32[] m_ColorsDestData = null;
    private byte[] m_ArrZbarResult = null;

    float m_FLastFlashIosCameraTime;




    #region 计算扫描图片大小
    /// <summary>
    /// 扫描图片位置
    /// </summary>
    float m_FDestImgX, m_FDestImgY;
    /// <summary>
    /// 实际扫描图片大小
    /// </summary>
    int m_NPixelDestImgX, m_NPixelDestImgY;

    float m_FDestWidth, m_FDestHeight;

    /// <summary>
    /// 缩放比例
    /// </summary>
    float m_FShowImgScale = 1f;

    #endregion

    /// <summary>
    /// Placeholder value only; Init always overwrites it before Leave reads it.
    /// </summary>
    int m_NBackupFrameRate = 15;

    public void BtnTest()
    {
    }

    /// <summary>
    /// Left moves to the next, higher index. SelectPassportItem hides this button on the last item.
    /// </summary>
    public void BtnLeftClick()
    {
        if (m_NCurrSelectIndex < m_NActiveItemCount - 1)
        {
            m_NCurrSelectIndex++;
            SelectPassportItem(m_NCurrSelectIndex);
        }
    }

    /// <summary>
    /// Right moves to the previous index and is hidden on item 0.
    /// </summary>
    public void BtnRightClick()
    {
        if (m_NCurrSelectIndex > 0)
        {
            m_NCurrSelectIndex--;
            SelectPassportItem(m_NCurrSelectIndex);
        }
    }


    /// <summary>
    /// The index is valid here because ScanQrCode only runs after SelectPassportItem has set
    /// m_CurrSelectInfo from a checked index.
    /// </summary>
    void QrCodeLogin()
    {
        if (m_NActiveItemCount > 0 && !string.IsNullOrEmpty(m_SQrCode))
        {
            var info = this.listItems[m_NCurrSelectIndex].GetInfo();
            if (info != null)
            {
                MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_QRCodeLoginDlg, EnumGuiEventType.Command, new String[] { "login", info.passportName, m_SQrCode});

                // If the server does not answer, the wait dialog's callback reopens the camera.
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10230), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012), new MyGUI.CommonDlg.GuiCommonDlg.CommonDlgCallBack(this.OnWaitServerReturnTimeOut), 20, 1);
            }
        }
    }

    private void OnWaitServerReturnTimeOut(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        InitCamera();
    }

    /// <summary>
    /// The reply is ignored while hidden. On "success" with at least three entries, entry 1 is the
    /// head URL and entry 2 is the account name. Any other first entry is treated as an error code.
    /// </summary>
    private void OnQrCodeLoginFinish(CppMsgStrInfo msg)
    {
        if (!this.gameObject.activeInHierarchy)
        {
            return;
        }

        MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close();

        if (msg != null && msg.infos.Count >= 1)
        {
            if (msg.infos[0] == "success")
            {
                if (msg.infos.Count >= 3)
                {
                    String sHeadUrl = msg.infos[1];

                    try
                    {
                        // 获取utf8编码对象
                        Encoding utf8 = Encoding.UTF8;

                        // Round-trips the URL through UTF-8 bytes and UTF-16; on an exception the
                        // original string is kept.
                        byte[] utfBytes = utf8.GetBytes(sHeadUrl);

                        byte[] bytes = Encoding.Convert(utf8, Encoding.Unicode, utfBytes, 0, utfBytes.Length);

                        sHeadUrl = Encoding.Unicode.GetString(bytes);

                    }
                    catch (Exception e)
                    {
                        LogModule.Error("OnQrCodeLoginFinish Translate GBK to Uni Except:{0}", e.ToString());
                    }

                    String sAccName = msg.infos[2];

                    // The confirmation dialog receives the passport name, head URL and account
                    // name in this order, and it returns to this dialog.
                    CppMsgStrInfo initInfo = new CppMsgStrInfo();
                    initInfo.infos.Add(this.listItems[m_NCurrSelectIndex].GetInfo().passportName);
                    initInfo.infos.Add(sHeadUrl);
                    initInfo.infos.Add(sAccName);

                    AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.QRCodeLoginConfirmDlg, initInfo, AppMainScene.EnumSubDlg.QRCodeLoginDlg,false);
                }
            }
            else
            {
                String sErrTip = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10231), TranslateErrorCode.TranslateQrCodeLoginErrCode(msg.infos[0]));
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(sErrTip, new MyGUI.CommonDlg.GuiCommonDlg.CommonDlgCallBack(this.OnQrCodeLoginFail), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10239));
            }
        }

    }

    void OnQrCodeLoginFail(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        InitCamera();
    }


    #region 中间动态扫描线
    float m_FScanLineMoveBeginTime;
    float m_FScanLineMoveSpeed;

    float m_FScanFadeOutSpeed;

    /// <summary>
    /// Speed is the scan area height divided by the sweep time; for example, 600 units over 4 s
    /// gives 150 units per second. The colour and position are reset for each sweep.
    /// </summary>
    private void StartMoveScanLine()
    {
        this.imgScanLine.gameObject.SetActive(true);
        this.m_FScanLineMoveBeginTime = Time.time;
        this.m_FScanLineMoveSpeed = this.rtScanArea.sizeDelta.y / this.m_FScanLineMoveTime;

        this.m_FScanFadeOutSpeed = 1f / this.m_FScanLineFadeOutTime;

        //reset m_ScanLineColor
        this.m_ScanLineColor.a = 1f;
        this.imgScanLine.color = this.m_ScanLineColor;

        //reset pos
        this.m_VectScanLinePos.y = 0f;
        this.rtScanLine.anchoredPosition = m_VectScanLinePos;
    }

    private void StopMoveScanLine()
    {
        // A zero begin time is the stopped flag that DoMoveScanLine tests.
        this.m_FScanLineMoveBeginTime = 0f;
        this.imgScanLine.gameObject.SetActive(false);
    }

    /// <summary>
    /// Three phases: moving down for 4 s, clamped at the area's bottom; holding at the bottom while
    /// alpha falls for 1 s; then restarting. At 4.25 s the alpha is 1 - 0.25 = 0.75.
    /// </summary>
    private void DoMoveScanLine()
    {
        if (Math.Abs(this.m_FScanLineMoveBeginTime) > 0.001)
        {
            float fMoveDuration = Time.time - this.m_FScanLineMoveBeginTime;
            if (fMoveDuration < this.m_FScanLineMoveTime)
            {
                this.m_VectScanLinePos.y = -(fMoveDuration * this.m_FScanLineMoveSpeed);
                if (this.m_VectScanLinePos.y < this.rtScanArea.sizeDelta.y * -1)
                {
                    this.m_VectScanLinePos.y = this.rtScanArea.sizeDelta.y * -1;
                }
                this.rtScanLine.anchoredPosition = this.m_VectScanLinePos;
            }
            else if(fMoveDuration < (this.m_FScanLineMoveTime + this.m_FScanLineFadeOutTime))
            {
                this.m_VectScanLinePos.y = -(this.rtScanArea.sizeDelta.y);
                this.rtScanLine.anchoredPosition = this.m_VectScanLinePos;

                this.m_ScanLineColor.a = 1f - this.m_FScanFadeOutSpeed * (fMoveDuration - this.m_FScanLineMoveTime);
                if (this.m_ScanLineColor.a < 0f)
                {
                    this.m_ScanLineColor.a = 0f;
                }

                this.imgScanLine.color = this.m_ScanLineColor;
            }
            else
            {
                StartMoveScanLine();
            }
        }
    }
    #endregion



    #region 底部滚动条
    /// <summary>
    /// With no bound passports, it shows a message whose OK leaves the dialog. Otherwise it fills a
    /// pooled list and reselects an item.
    /// </summary>
    public void InitListItems()
    {
        if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() <= 0)
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(10180, new GuiCommonDlg.CommonDlgCallBack(DoReturn));
            return;
        }


        // The pool is built once with MaxBindPassportCount slots. The template is slot 0 and the
        // clones are parented under the scroll content.
        if (leListItems == null && listItems == null)
        {
            int nMaxBindCount = Singleton<GameContents>.Instance.commonConfig.GetNValue("MaxBindPassportCount");
            if (nMaxBindCount >= 1)
            {
                // Each item is as wide as the scroll view, so one item fills the view and
                // positions are multiples of this width.
                this.leListItemTemplate.preferredWidth = this.rtScrollView.rect.width;
                this.leListItems = new LayoutElement[nMaxBindCount];
                this.listItems = new GuiQrPassportItem[nMaxBindCount];

                this.leListItems[0] = this.leListItemTemplate.gameObject.GetComponent<LayoutElement>();
                this.listItems[0] = this.leListItemTemplate.gameObject.GetComponent<GuiQrPassportItem>();

                for (int i = 1; i < nMaxBindCount; i++)
                {
                    GameObject go = GameObject.Instantiate(this.leListItemTemplate.gameObject) as GameObject;

                    this.leListItems[i] = go.GetComponent<LayoutElement>();
                    this.listItems[i] = go.GetComponent<GuiQrPassportItem>();

                    Transform goTransform = go.GetComponent<Transform>();
                    if (goTransform != null)
                    {
                        var parent = rtScrollContent;
                        goTransform.SetParent(parent);
                        goTransform.localScale = Vector3.one;
                    }
                }
            }
        }

        //先清空active属性
        for (int i = 0; i < this.leListItems.Length; i++)
        {
            this.leListItems[i].gameObject.SetActive(false);
        }

        m_NActiveItemCount = 0;

        int nDefSelect = 0;
        // Non-null infos are packed into consecutive slots until the pool is full, and the current
        // passport becomes the default.
        for (int i = 0; i < Singleton<PassportInfoMgr>.Instance.GetBingPassportCount(); i++)
        {
            var info = Singleton<PassportInfoMgr>.Instance.GetInfo(i);
            if (info != null && m_NActiveItemCount < listItems.Length)
            {
                this.listItems[m_NActiveItemCount].gameObject.SetActive(true);

                this.listItems[m_NActiveItemCount].SetInfo(Singleton<PassportInfoMgr>.Instance.GetInfo(i));

                if (info.bIsCurrPassport)
                {
                    nDefSelect = m_NActiveItemCount;
                }

                m_NActiveItemCount++;
            }
        }

        // A previous selection survives a refresh while it is below the bound passport count;
        // SelectPassportItem then checks it against the active count.
        if (m_NCurrSelectIndex == -1 || m_NCurrSelectIndex >= Singleton<PassportInfoMgr>.Instance.GetBingPassportCount())
        {
            SelectPassportItem(nDefSelect);
        }
        else
        {
            SelectPassportItem(m_NCurrSelectIndex);
        }
        if (m_NActiveItemCount >= 2)
        {
            // Only the key's presence matters; BtnHideScroolTip creates it.
            if (PlayerPrefs.HasKey("QrLogin_HideScroolTip"))
            {
                this.ftScrollTip.gameObject.SetActive(false);
            }
            else
            {
                this.ftScrollTip.gameObject.SetActive(true);
            }
        }
        else
        {
            this.ftScrollTip.gameObject.SetActive(false);
        }
    }

    private float m_ScrolContentDestX = 0;

    private bool m_BIsTouchInScrollView = false;

    private void OnTouchDown()
    {
        // A press inside the list cancels any auto-scroll and restores the normal movement type,
        // so the user can drag freely.
        m_BIsTouchInScrollView = RectTransformUtility.RectangleContainsScreenPoint(rtScrollView, Input.mousePosition);
        LogModule.LogDebug("result:{0}", m_BIsTouchInScrollView);
        if (m_BIsTouchInScrollView)
        {
            StopMoveScrollView();
        }
    }

    /// <summary>
    /// Snaps to the item nearest the release position. Example with 600-unit items: x = -1000 gives
    /// nSelect 1 and remainder 400, which is over 300, so index 2; x = -800 gives remainder 200, so
    /// index 1.
    /// </summary>
    private void OnTouchUp()
    {
        if (m_BIsTouchInScrollView && this.m_NActiveItemCount > 0 && rtScrollContent != null)
        {
            this.m_NCurrSelectIndex = 0;

            float fItemWidth = this.leListItems[0].preferredWidth;
            // This branch and the next snap straight to the first or last item.
            if (this.rtScrollContent.anchoredPosition.x >= 0)
            {
                this.m_NCurrSelectIndex = 0;
                SelectPassportItem(m_NCurrSelectIndex);
                return;
            }
            else if (this.rtScrollContent.anchoredPosition.x <= -(fItemWidth * (this.m_NActiveItemCount - 1)))
            {
                this.m_NCurrSelectIndex = this.m_NActiveItemCount - 1;
                SelectPassportItem(m_NCurrSelectIndex);
                return;
            }
            else
            {
                int nSelect = (int)(this.rtScrollContent.anchoredPosition.x * -1 / fItemWidth);
                float fRemainder = this.rtScrollContent.anchoredPosition.x * -1 - nSelect * fItemWidth;

                if (fRemainder > fItemWidth / 2)
                {
                    this.m_NCurrSelectIndex = nSelect + 1;
                }
                else
                {
                    this.m_NCurrSelectIndex = nSelect;
                }
            }

            SelectPassportItem(m_NCurrSelectIndex);
        }
    }

    /// <summary>
    /// Null unless a valid item is selected; ScanQrCode does nothing while it is null.
    /// </summary>
    CppMsgPassportInfo m_CurrSelectInfo = null;

    /// <summary>
    /// Centres the chosen item, toggles the arrows, and either stops the camera for an UNVALID
    /// passport or restarts it. Restarting also resets the scan timeout.
    /// </summary>
    void SelectPassportItem(int nIndex)
    {
        m_CurrSelectInfo = null;
        if (this.m_NActiveItemCount > 0 && nIndex < this.m_NActiveItemCount)
        {
            this.m_NCurrSelectIndex = nIndex;

            // Target content x is minus the item width times the index; for example, index 2 with
            // 600-unit items gives -1200.
            this.m_ScrolContentDestX = this.leListItems[0].preferredWidth * nIndex * -1f;

            StartMoveScrollView();

            if (this.m_NCurrSelectIndex == this.m_NActiveItemCount - 1)
            {
                this.btnLeft.gameObject.SetActive(false);
            }
            else
            {
                this.btnLeft.gameObject.SetActive(true);
            }

            if (this.m_NCurrSelectIndex == 0)
            {
                this.btnRight.gameObject.SetActive(false);
            }
            else
            {
                this.btnRight.gameObject.SetActive(true);
            }

            m_CurrSelectInfo = listItems[m_NCurrSelectIndex].GetInfo();
            if (m_CurrSelectInfo.state == CppMsgPassportInfo.PassportState.UNVALID)
            {
                ftUnValidPanel.gameObject.SetActive(true);
                txtUnvalid.gameObject.SetActive(true);
                txtBind99Secret.gameObject.SetActive(false);
                this.StopCamera();
            }
            else
            {
                ftUnValidPanel.gameObject.SetActive(false);
                InitCamera();
            }
        }
    }

    #region move scroll
    float m_fMoveScrollBeginTime = 0;
    float m_fScrollContentBeginX = 0;


    /// <summary>
    /// Direction comes from comparing the start and target x. Unrestricted keeps the ScrollRect
    /// from clamping or springing the content while this code positions it.
    /// </summary>
    void StartMoveScrollView()
    {
        m_bScrolAutoMoving = true;

        m_fMoveScrollBeginTime = Time.realtimeSinceStartup;
        m_fScrollContentBeginX = rtScrollContent.anchoredPosition.x;

        if (m_fScrollContentBeginX > m_ScrolContentDestX)
        {
            fScrolMoveSpeed = Math.Abs(fScrolMoveSpeed) * -1;
        }
        else
        {
            fScrolMoveSpeed = Math.Abs(fScrolMoveSpeed);
        }

        srScrollView.movementType = ScrollRect.MovementType.Unrestricted;
    }

    void StopMoveScrollView()
    {
        m_bScrolAutoMoving = false;
        srScrollView.movementType = m_BackUpMoveType;
    }

    private bool m_bScrolAutoMoving = false;
    /// <summary>
    /// Moves linearly from the start x and clamps at the target, which ends the animation. At 800
    /// units per second, going from 0 to -1200 takes 1.5 s. When start equals target, the first
    /// call ends the move.
    /// </summary>
    void MoveScrollView()
    {
        if (!m_bScrolAutoMoving)
        {
            return;
        }

        float fMoveTime = Time.realtimeSinceStartup - m_fMoveScrollBeginTime;
        float fnewX = m_fScrollContentBeginX + fMoveTime * fScrolMoveSpeed;

        bool bMoveEnd = false;

        if (fScrolMoveSpeed > 0)
        {
            if (fnewX > this.m_ScrolContentDestX)
            {
                bMoveEnd = true;
                fnewX = this.m_ScrolContentDestX;
            }
        }
        else if (fnewX < this.m_ScrolContentDestX)
        {
            bMoveEnd = true;
            fnewX = this.m_ScrolContentDestX;
        }

        rtScrollContent.anchoredPosition = new Vector2(fnewX, rtScrollContent.anchoredPosition.y);

        if (bMoveEnd)
        {
            StopMoveScrollView();
        }
    }
    #endregion

    /// <summary>
    /// Stores the key read by InitListItems so the tip stays hidden in later sessions.
    /// </summary>
    public void BtnHideScroolTip()
    {
        this.ftScrollTip.gameObject.SetActive(false);
        PlayerPrefs.SetInt("QrLogin_HideScroolTip", 0);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Tapping the timeout panel starts a new scan window.
    /// </summary>
    public void OnTouchStopScanTipPanel()
    {
        this.ftStopScanTipPanel.gameObject.SetActive(false);
        InitCamera();
    }

    #endregion

    /// <summary>
    /// Only an OK result leaves the dialog.
    /// </summary>
    private void DoReturn(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if(enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            this.BtnReturnClick();
        }
    }

    /// <summary>
    /// Receives the camera permission result as a string; "success" retries the camera setup.
    /// </summary>
    public void OpenCamera(string strStatus)
    {
        if ("success" == strStatus)
        {
            InitCamera();
        }
        else
        {
            ShowNotAuthorizatedMsg();
        }
    }

    /// <summary>
    /// Found lazily on the first logout call; while none is found, each call searches again.
    /// </summary>
    static GuiQRCodeLoginDlg instanceCodeLoginDlg = null;
    public static void DoWhenLogout()
    {
        if (instanceCodeLoginDlg == null)
        {
            instanceCodeLoginDlg = GameObject.FindObjectOfType(typeof(GuiQRCodeLoginDlg)) as GuiQRCodeLoginDlg;
        }

        if (instanceCodeLoginDlg != null)
        {
            instanceCodeLoginDlg.StopCamera();
        }
    }

    public void ShowNotAuthorizatedMsg()
    {
        // Dismissing this prompt leaves the dialog through OnNoCameraPerminsion.
        MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(ND.GET_STR(10268), new GuiCommonDlg.CommonDlgCallBack(this.OnNoCameraPerminsion));
    }
}
