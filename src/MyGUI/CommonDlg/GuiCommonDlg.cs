/*
 * Owns the shared pop-up dialogs and tip windows, and creates each one the first time its property
 * is read. The prefab is loaded through ResManager and instantiated under this object. It is reset
 * to unit scale, zero position and zero size delta, and left inactive for the caller to show. Most
 * dialogs come from the common dialog folder by name; the three tip windows use full paths. Awake
 * registers the static Instance and instantiates the TextStandard prefab without keeping a
 * reference. CloseAll hides only the dialogs already created.
 */
using UnityEngine;

namespace MyGUI.CommonDlg
{
	/// <summary>
	/// 弹出框统一化 代码
	/// </summary>
	public class GuiCommonDlg : MonoBehaviour
	{
		/// <summary>
		/// Each cache stays null until its property loads the prefab. If a load fails, the cache
		/// remains null and the next read tries again.
		/// </summary>
		private GuiCommonDlg_Ok m_dlgOk = null;
		private GuiCommonDlg_OkCancel m_dlgOkCancel = null;
		private GuiCommonDlg_Tip m_dlgTip = null;
		private GuiCommonDlg_Wait m_dlgWait = null;
        private GuiCommonDlg_Tip m_dlgTip2 = null;
		private GuiCommonDlg_OkCancel_ChangeServer m_dlgChangeServer = null;
		private AutoUpdateProcessWnd m_dlgAutoUpdateProcess = null;
		private AutoUpdateWnd m_dlgAudoUpdate = null;

		private GuiCommonDlg_Input_OkCancel m_dlgInputOkCancel = null;

	    /// <summary>
	    /// Unlike the other caches this one is public, so code can read or assign it directly
	    /// without triggering the load.
	    /// </summary>
	    public GuiCommonDlg_Integral m_dlgIntegral = null;
		private GuiNotNetwork m_GuiNotNetwork = null;

		#region 公开属性

        public GuiCommonDlg_Ok dlgOk
		{
			get
			{
				// "MsgBox_OK" resolves to "Prefab/GUI/CommonDlg/MsgBox_OK.prefab". If loading
				// fails the property returns null, so callers must check the result.
				if (m_dlgOk == null) {
                    GameObject dlgObj = this.LoadDlgPrefeb("MsgBox_OK");
                    if (null != dlgObj)
                        m_dlgOk = dlgObj.GetComponent<GuiCommonDlg_Ok>();					
				}
				return m_dlgOk;
			}
		}

        public GuiCommonDlg_OkCancel dlgOkCancel
		{
			get
			{
				if (m_dlgOkCancel == null) {
                    GameObject dlgObj = this.LoadDlgPrefeb("MsgBox_OK_Cancel");				
                    if (null != dlgObj)
                        m_dlgOkCancel = dlgObj.GetComponent<GuiCommonDlg_OkCancel>();
				}
				return m_dlgOkCancel;
			}
		}

        public GuiCommonDlg_Tip dlgTip
		{
			get
			{
				if (m_dlgTip == null) {
					GameObject dlgObj = this.LoadDlgPrefeb("TipBox");
					if (null != dlgObj)
						m_dlgTip = dlgObj.GetComponent<GuiCommonDlg_Tip>();
				}
				return m_dlgTip;
			}
		}

        public GuiCommonDlg_Wait dlgWait
		{
			get
			{
				if (m_dlgWait == null) {
					GameObject dlgObj = this.LoadDlgPrefeb("Waiting");
					if (null != dlgObj)
						m_dlgWait = dlgObj.GetComponent<GuiCommonDlg_Wait>();
				}
				return m_dlgWait;
			}
		}

        /// <summary>
        /// Uses the same component type as dlgTip but a different prefab and its own instance, so
        /// the two are separate objects.
        /// </summary>
        public GuiCommonDlg_Tip dlgTip2
        {
            get
            {
                if (m_dlgTip2 == null)
                {
                    GameObject dlgObj = this.LoadDlgPrefeb("TipBox2");
                    if (null != dlgObj)
                        m_dlgTip2 = dlgObj.GetComponent<GuiCommonDlg_Tip>();
                }
                return m_dlgTip2;
            }
        }

		public GuiCommonDlg_OkCancel_ChangeServer dlgChangeServer
		{
			get
			{
				if (m_dlgChangeServer == null) 
				{
					GameObject dlgObj = this.LoadDlgPrefeb("ChangeServerDlg");
					if (null != dlgObj)
						m_dlgChangeServer = dlgObj.GetComponent<GuiCommonDlg_OkCancel_ChangeServer>();					
				}
				return m_dlgChangeServer;
			}
		}

		public AutoUpdateProcessWnd dlgAutoUpdateProcess
		{
			get
			{
				if (m_dlgAutoUpdateProcess == null) 
				{
					GameObject dlgObj = this.LoadDlgPrefeb("AutoUpdateProcess");
					if (null != dlgObj)
						m_dlgAutoUpdateProcess = dlgObj.GetComponent<AutoUpdateProcessWnd>();					
				}
				return m_dlgAutoUpdateProcess;
			}
		}

		public AutoUpdateWnd dlgAudoUpdate
		{
			get
			{
				if (m_dlgAudoUpdate == null) 
				{
					GameObject dlgObj = this.LoadDlgPrefeb("AutoUpdateWnd");
					if (null != dlgObj)
						m_dlgAudoUpdate = dlgObj.GetComponent<AutoUpdateWnd>();					
				}
				return m_dlgAudoUpdate;
			}
		}

        public GuiCommonDlg_Input_OkCancel dlgInputOkCancel
        {
            get
            {
                if (m_dlgInputOkCancel == null)
                {
                    GameObject dlgObj = this.LoadDlgPrefeb("MsgBoxEditor_OK_Cancel");
                    if (null != dlgObj)
                        m_dlgInputOkCancel = dlgObj.GetComponent<GuiCommonDlg_Input_OkCancel>();					
                }
                return m_dlgInputOkCancel;
            }
        }

	    public GuiCommonDlg_Integral dlgIntegral
	    {
            get
            {
                if(m_dlgIntegral == null)
                {
                    GameObject dlgObj = this.LoadDlgPrefeb("IntegralDlg");
                    if (null != dlgObj)
                        m_dlgIntegral = dlgObj.GetComponent<GuiCommonDlg_Integral>();
                }

                return m_dlgIntegral;
            }

	    }

		public GuiNotNetwork guiNotNetwork 
		{
			get
			{
				if (m_GuiNotNetwork == null) 
				{
					GameObject dlgObj = this.LoadDlgPrefeb("PanelNoNetWork");
					if (null != dlgObj)
						m_GuiNotNetwork = dlgObj.GetComponent<GuiNotNetwork>();					
				}
				return m_GuiNotNetwork;
			}
		}

		/// <summary> 命令行窗口</summary>
		private WndConsole m_WndConsole = null;
		public WndConsole wndConsole 
		{
			get
			{
				if (m_WndConsole == null) 
				{
					GameObject dlgObj = this.LoadDlgPrefeb("WndConsole");
					if (null != dlgObj)
						m_WndConsole = dlgObj.GetComponent<WndConsole>();
				}
				return m_WndConsole;
			}
		}


        /// <summary> 道具tips窗口</summary>
        private WndItemTip m_WndItemTip = null;
        public WndItemTip wndItemTip
        {
            get
            {
                if (m_WndItemTip == null)
                {
                    // A full path is passed straight to LoadDlgForPath, skipping the common dialog
                    // folder prefix.
                    string itemPath = @"Prefab/GUI/WndTips/WndItemTip.prefab";
                    GameObject dlgObj = this.LoadDlgForPath(itemPath);
                    if (null != dlgObj)
                        m_WndItemTip = dlgObj.GetComponent<WndItemTip>();
                }
                return m_WndItemTip;
            }
        }

        /// <summary> 装备tips窗口</summary>
        private WndEquipTip m_WndEquipTip = null;
        public WndEquipTip wndEquipTip
        {
            get
            {
                if (m_WndEquipTip == null)
                {
                    string itemPath = @"Prefab/GUI/WndTips/WndEquipTip.prefab";
                    GameObject dlgObj = this.LoadDlgForPath(itemPath);
                    if (null != dlgObj)
                        m_WndEquipTip = dlgObj.GetComponent<WndEquipTip>();
                }
                return m_WndEquipTip;
            }
        }

        /// <summary> 怪物tips窗口</summary>
        private WndMonsterTip m_WndMonsterTip = null;
        public WndMonsterTip wndMonsterTip
        {
            get
            {
                if (m_WndMonsterTip == null)
                {
                    string itemPath = @"Prefab/GUI/WndTips/WndMonsterTip.prefab";
                    GameObject dlgObj = this.LoadDlgForPath(itemPath);
                    if (null != dlgObj)
                        m_WndMonsterTip = dlgObj.GetComponent<WndMonsterTip>();
                }
                return m_WndMonsterTip;
            }
        }
		#endregion

		#region CommonDlg公开方法

		/// <summary>
		/// Callback types for dialog results. The extended form passes a string along with the
		/// result.
		/// </summary>
		public delegate void CommonDlgCallBack(EnumCommonDlgResult enumResult);
		public delegate void CommonDlgCallBackEx(EnumCommonDlgResult enumResult, string strPassWorld);
		public enum EnumCommonDlgResult : short { Ok, Cancel, WaitTimeOut };


		/// <summary>
		/// Hides all fifteen cached dialogs if they exist. It never loads one, so calling it early
		/// costs nothing.
		/// </summary>
		public void CloseAll()
		{
			if (m_dlgOk != null)
				m_dlgOk.gameObject.SetActive(false);
			if (m_dlgOkCancel != null)
				m_dlgOkCancel.gameObject.SetActive(false);
			if (m_dlgTip != null)
				m_dlgTip.gameObject.SetActive(false);
			if (m_dlgWait != null)
				m_dlgWait.gameObject.SetActive(false);
			if (m_dlgTip2 != null)
				m_dlgTip2.gameObject.SetActive(false);
			if (m_dlgChangeServer != null)
				m_dlgChangeServer.gameObject.SetActive(false);
			if (m_dlgAutoUpdateProcess != null)
				m_dlgAutoUpdateProcess.gameObject.SetActive(false);
			if (m_dlgAudoUpdate != null)
				m_dlgAudoUpdate.gameObject.SetActive(false);
			if (m_dlgInputOkCancel != null)
				m_dlgInputOkCancel.gameObject.SetActive(false);
			if (m_dlgIntegral != null)
				m_dlgIntegral.gameObject.SetActive(false);
			if (m_GuiNotNetwork != null)
				m_GuiNotNetwork.gameObject.SetActive(false);
			if (m_WndConsole != null)
				m_WndConsole.gameObject.SetActive(false);
			if (m_WndItemTip != null)
				m_WndItemTip.gameObject.SetActive(false);
			if (m_WndEquipTip != null)
				m_WndEquipTip.gameObject.SetActive(false);
			if (m_WndMonsterTip != null)
				m_WndMonsterTip.gameObject.SetActive(false);
		}

		#endregion

		private static GuiCommonDlg m_Instance = null;
		/// <summary>
		/// Null until Awake runs. A second GuiCommonDlg would overwrite it.
		/// </summary>
		public static GuiCommonDlg Instance
		{
			get
			{
				return m_Instance;
			}
		}

		#region 私有方法及属性
		private void Awake()
		{
			m_Instance = this;
			// The returned object is not stored, so each Awake creates one more TextStandard
			// instance.
			this.LoadDlgPrefeb("TextStandard");
		}

		/// <summary> 根据名称，得到Dlg资源，生成GameObject </summary>
		private GameObject LoadDlgPrefeb(string strPrefebName)
		{
			string strPath = "Prefab/GUI/CommonDlg/" + strPrefebName + ".prefab";
			return LoadDlgForPath(strPath);
		}

		/// <summary> 根据名称，得到Dlg资源，生成GameObject </summary>
		private GameObject LoadDlgForPath(string strPath)
		{
			// A missing asset logs a warning and the method returns null.
			UnityEngine.Object oPrefab = ResManager.LoadAsset<GameObject>(strPath);
			if (null != oPrefab)
			{
				GameObject newInstance = (GameObject)UnityEngine.Object.Instantiate(oPrefab);

				if (null != newInstance)
				{
					// The prefab root must have a RectTransform; otherwise the SetParent call
					// below throws.
					RectTransform rectTransform = newInstance.GetComponent<RectTransform>();

					// SetParent with one argument keeps the world transform. That is why scale and
					// position are reset right after it.
					rectTransform.SetParent( this.transform );
					rectTransform.localScale = Vector3.one;
					rectTransform.anchoredPosition = new Vector2(0,0);
					// New dialogs start hidden; their own show logic has to activate them.
					rectTransform.gameObject.SetActive (false);
                    // With anchors stretched to the parent's edges, a zero size delta makes the
                    // dialog the same size as this object.
                    rectTransform.sizeDelta = new Vector2(0, 0);

					return newInstance;
				}
				else
				{
					LogModule.Warn("Can not Instantiate prefeb:{0}", strPath);
				}
			}
			else
			{
				LogModule.Warn("Can not load prefeb:{0}", strPath);
			}

			return null;
		}


		#endregion
	}
}
