/*
 * One row in the safety check list. SetData reads the passport's PassportExamData from the manager
 * and picks the row's title, icon, status text, colour and link by item id, returning whether that
 * check passed. Show then reveals the row, optionally behind a timed loading spinner, and
 * OnClicked opens the login lock dialog or an instruction panel. Rows share static background
 * sprites and a static login-lock result. The login-lock row's SetData must therefore run before
 * the secret-key row's Show, or that row's visibility will not match current data.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using AppLogic;
using AppLogic.MainScene.AppSafetyCheck;

public class AppSafetyCheckItem : MonoBehaviour {
	/// <summary>
	/// Status strings are looked up by item id times Prefix plus the raw value; for example, item 4
	/// with value 1 uses string 4001.
	/// </summary>
	private const uint Prefix = 1000;
	public Image imgItem;

	public Text nameText;

	public Text statusText;

	public GameObject arrow;

	public LayoutElement layoutElement;

	public GameObject loadingImage;

	public Image backgroundImage;

	public bool bItemMovedToSuggestedFlag = false;

	/// <summary>
	/// Show sets this to 1, the middle position.
	/// </summary>
	public int ListPositionType {
        get;
		set;
	}

	// 列表中的位置, 即ChangeBgState的背景序号(1是中间的条目, Show时设置)
	public static class ListItemPositionType {
		public const int Begin = 0;
		public const int End = 2;
		public const int OnlyOne = 3;
	}

	/// <summary>
	/// Static, so each sprite is loaded once and shared by every row.
	/// </summary>
	private static Sprite item0Sprite;
	private static Sprite item1Sprite;
	private static Sprite item2Sprite;
	private static Sprite item3Sprite;

	private uint itemId;
	private string url;
	private string passportName;
	public uint ItemID { get { return itemId; } }

    /// <summary>
    /// Kept per row; SetData sets it for the secret-key row and Show reads it.
    /// </summary>
    private bool isSecKeyItemPassed = false;
    /// <summary>
    /// Static, so the value written by the login-lock row's SetData is seen by every row, including
    /// the secret-key row's Show.
    /// </summary>
    private static bool isLoginLockItemPassed = false;
	
	void Start () {}

	void Update () {}

	/// <summary>
	/// Returns false both when no data exists and when the check fails. An unknown id skips the
	/// switch, so only the name and icon are set and the result is false.
	/// </summary>
	public bool SetData(uint id, string passport) {
		PassportExamData data = PassportExamDataManager.Instance.GetExamData(passport);
		if (null == data)
			return false;
		
		itemId = id;
		passportName = passport;

		bool bPass = false;

		nameText.text = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetStrById(id);

        imgItem.sprite = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppSafetyCheck/" + id + ".png");
		loadingImage.SetActive(false);
		// The status text stays hidden until Show or LoadFinish reveals it.
		statusText.gameObject.SetActive(false);

		// Resets the colour to white with the current alpha, because the failing branches below
		// tint it.
		statusText.color = new Color(1, 1, 1, statusText.color.a);

		switch (id) {
			case AppSafetyCheckDlg.itemSecretKey: {
				int secData = data.secKey;

				statusText.text = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetStrById((uint)(id * Prefix + secData));
				bPass = data.issecKeyPass;

                    isSecKeyItemPassed = bPass;
                    if (bPass == false)
                    {
                        // An orange tint marks a failed check; the ID card branch uses red
                        // instead.
                        statusText.color = new Color(1, 0.612f, 0, statusText.color.a);
                    }

				url = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetUrlById(id);
			}
			break;

			case AppSafetyCheckDlg.itemLoginLock: {
				int lockData = data.loginLock;

				statusText.text = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetStrById((uint)(id * Prefix + lockData));

                    bPass = data.isloginLockPass;
                    if (bPass == false)
                    {
                        statusText.color = new Color(1, 0.612f, 0, statusText.color.a);
                    }

                    isLoginLockItemPassed = bPass;
			}
				break;

			case AppSafetyCheckDlg.itemIdCard: {
				int idCardData = data.idCardStatus;

				statusText.text = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetStrById((uint)(id * Prefix + idCardData));
				bPass = data.isidCardStatusPass;

				statusText.color = bPass ? new Color(1, 1, 1, statusText.color.a)
					: new Color(1, 0, 0, statusText.color.a);

				url = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetUrlById(id);
			}
				break;

			case AppSafetyCheckDlg.itemSuggestSecretKey: {
				string phoneData = data.secPhone;
				bPass = data.issecPhonePass;

				// A missing phone shows empty text instead of a config string.
				if (!bPass) {
					statusText.text = string.Empty;
					statusText.color = new Color(1, 0.612f, 0, statusText.color.a);
				}
				else {
					statusText.text = phoneData;
				}

				url = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetUrlById(id);
			}
			break;

			case AppSafetyCheckDlg.itemSuggestQuestion: {
				int questionData = data.secQuestion;

				statusText.text = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetStrById((uint)(id * Prefix + questionData));
				bPass = data.issecQuestionPass;

				if (!bPass) {
					statusText.color = new Color(1, 0.612f, 0, statusText.color.a);
				}

				url = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetUrlById(id);
			}
				break;

			case AppSafetyCheckDlg.itemSuggestEmail:
			{
				string email = data.secEmail;
				bPass = data.issecEmailPass;

				if (!bPass) {
					// Uses id times Prefix with nothing added, which is the string slot for value
					// 0.
					statusText.text = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetStrById(id * Prefix);
					statusText.color = new Color(1, 0.612f, 0, statusText.color.a);
				}
				else {
					statusText.text = email;
				}

				url = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetUrlById(id);
			}
			break;

			case AppSafetyCheckDlg.itemSafetyLevel: {
				int level = data.pwdLevel;

				statusText.text = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetStrById((uint)(id * Prefix + level));
				bPass = data.ispwdLevelPass;

				if (!bPass) {
					statusText.color = new Color(1, 0.612f, 0, statusText.color.a);
				}
				// This row hides its arrow and sets no url, and OnClicked ignores it.
				arrow.SetActive(false);
			}
			break;
		}

		return bPass;
	}

	public void OnClicked() {
		// Login lock opens SecretLockDlg with the passport name. The marker string is added only
		// the first time, and the preference is then set to 1 so later clicks skip the instruction
		// screen.
		if (ItemID == AppSafetyCheckDlg.itemLoginLock) {
            // open new window
            CppMsg.CppMsgStrInfo info = new CppMsg.CppMsgStrInfo();
            info.infos.Add(passportName);

            // 如果为第一次进入该功能，需要显示功能说明界面
            int haveShow = PlayerPreferenceData.HaveShownLoginLockInstruction;
            if (haveShow == 0)
            {
                info.infos.Add("isShowFromAppSafetyCheck");
                PlayerPreferenceData.HaveShownLoginLockInstruction = 1;
            }

            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretLockDlg, info, AppMainScene.EnumSubDlg.AppSafetyCheckDlg);
		}
		else if (ItemID != AppSafetyCheckDlg.itemSafetyLevel)
        {
            CppMsg.CppMsgStrInfo info = new CppMsg.CppMsgStrInfo();

            // Each remaining id passes an InstructionsDlgPanelIndex value as a string, which
            // InstructionsDlg.Init parses to pick a panel. Ids without a case open nothing.
            switch (ItemID)
            {
                case AppSafetyCheckDlg.itemLoginLock:
                    break;
                case 2:
                    info.infos.Add(((int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.GetEmail).ToString());
                     AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.InstructionsDlg, info,
                        AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn);

                     break;
                case 3:
                    info.infos.Add(((int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.GetQuestion).ToString());
                     AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.InstructionsDlg, info,
                        AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn);

                     break;
                case 4:
                    info.infos.Add(((int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.GetPhone).ToString());
                     AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.InstructionsDlg, info,
                        AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn);

                     break;
                case 5:
                    info.infos.Add(((int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.GetValidation).ToString());
                     AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.InstructionsDlg, info,
                        AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn);

                     break;
                case AppSafetyCheckDlg.itemSecretKey:
                    info.infos.Add(((int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.GetPasswordProtect).ToString());
                    AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.InstructionsDlg, info,
                       AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn);
                    break;
            }
			
		}
	}

	/// <summary>
	/// The secret-key row is hidden when the login lock passed or the secret key failed, so it
	/// appears only when the lock is unset and the card passed. SetData must already have run on
	/// both rows.
	/// </summary>
	public void Show(float loadingSeconds, bool isLoading, float height = 90f) {
        // 闸门已设置或密保卡未通过时，不显示此条目
        if (itemId == AppSafetyCheckDlg.itemSecretKey && (isLoginLockItemPassed || !isSecKeyItemPassed || isLoginLockItemPassed))
        {
            gameObject.SetActive(false);
            return;
        }
		ListPositionType = 1;
		layoutElement.preferredHeight = height;
		// The object is activated before StartCoroutine, because Unity cannot start a coroutine on
		// an inactive object.
		gameObject.SetActive (true);
		if (isLoading) {
			StartCoroutine (ShowLoading (loadingSeconds));
		} else {
			loadingImage.SetActive (false);
			statusText.gameObject.SetActive (true);
		}
	}

	IEnumerator ShowLoading(float loadingSeconds) {
		// Waits one frame before showing the spinner.
		yield return null;
		loadingImage.SetActive (true);
		yield return new WaitForSeconds (loadingSeconds);
		LoadFinish ();
	}

	public void LoadFinish() {
		loadingImage.SetActive (false);
		statusText.gameObject.SetActive (true);
	}

	/// <summary>
	/// Indices 0 to 3 pick a background; any other value leaves it unchanged. A sprite that fails
	/// to load stays null and is tried again on the next call.
	/// </summary>
	public void ChangeBgState(int index){
		switch (index) {
			case 0:
			if (item0Sprite == null) {
                item0Sprite = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppSafetyCheck/Item0.png");
				}
			if (item0Sprite != null) {
					backgroundImage.sprite = item0Sprite;
				}
				break;
			case 1:
			if (item1Sprite == null) {
                item1Sprite = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppSafetyCheck/Item1.png");
				}
			if (item1Sprite != null) {
					backgroundImage.sprite = item1Sprite;
				}
				break;
			case 2:
			if (item2Sprite == null) {
                item2Sprite = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppSafetyCheck/Item2.png");
				}
			if (item2Sprite != null) {
					backgroundImage.sprite = item2Sprite;
				}
				break;
			case 3:
			if (item3Sprite == null) {
                item3Sprite = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppSafetyCheck/Item3.png");
				}
			if (item3Sprite != null) {
					backgroundImage.sprite = item3Sprite;
				}
				break;
			default:
				break;
		}
	}
}
