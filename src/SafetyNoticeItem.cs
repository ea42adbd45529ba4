/*
 * Renders one row of the safety notice list and handles taps on it. Each row reads its entry from
 * the shared safetyNoticeData using mIndex. Entries whose state is not ENUM_TYPE_UNREAD are drawn
 * as a short date separator. The rest are drawn as a notice with read or unread styling, a title,
 * body text and a time. ScrollCellIndex assigns the index and calls Flush; Flush picks a layout
 * through FlushState and fills the labels. OnPointerClick marks an unread notice as read, redraws
 * the row and opens the notice detail dialog.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SafetyNoticeItem : MonoBehaviour , IPointerClickHandler
{
	public Text mTitle;
	public Text mText;
	public Text mTimeTitle;
	public Image  mTextIco;
	public Text TimeSplite;

	public Text mTitle_UnRead;
	public Text mText_UnRead;
	public Text mTimeTitle_UnRead;
	public Image  mTextIco_UnRead;
	public Text TimeSplite_UnRead;

	/// <summary>
	/// Separator rows force the unread root on and the read root off. Notice rows pick between the
	/// two by mbRead.
	/// </summary>
	public Transform tfReadPanel;
	public Transform tfUnReadPanel;

	private Selectable selectable;
	private LayoutElement element;
	private Image selectImage;
	/// <summary>
	/// Position of this row in safetyNoticeData, set by ScrollCellIndex. Every lookup in this class
	/// goes through it.
	/// </summary>
	private int mIndex = 0;
	/// <summary>
	/// Read flag cached by the last Flush of a notice row. OnPointerClick checks it so a notice is
	/// marked read only once.
	/// </summary>
	private bool mbRead = false;

	/// <summary>
	/// Selectable, LayoutElement and Image are optional on the row; FlushState null-checks each
	/// one.
	/// </summary>
	void Awake() {

		selectable = GetComponent<Selectable> ();
		element = GetComponent<LayoutElement> ();
		selectImage = GetComponent<Image> ();

	}

   public void OnPointerClick(PointerEventData eventData)
    {

		Debug.Log (mIndex);

		TimeAndData time = Singleton<AppManager>.Instance.safetyNoticeData.GetStateByIndex (mIndex);

		// Only notice rows react to taps. A separator row, whose state differs from
		// ENUM_TYPE_UNREAD, does nothing.
		if (time.state == (int)ENUM_NOTICE_DATA_STATE.ENUM_TYPE_UNREAD) {
		

			if (mbRead == false) {
			
				// The state is changed before Flush, so the redraw and the top panel indicator
				// both see the notice as read.
				Singleton<AppManager>.Instance.safetyNoticeData.ModifyStateByIndex (time.timeStamp);

				Flush ();
			
				AppLogic.MainScene.Common.GuiMainTopPanel.FlashNoticeState ();

			}
			   
			// The detail dialog receives the notice timestamp, as a string, as its only init
			// entry. This runs whether or not the notice was already read.
			CppMsg.CppMsgStrInfo initData = new CppMsg.CppMsgStrInfo ();
			initData.infos.Add (time.timeStamp + "");
			AppLogic.AppMainScene.ShowAppCommonDlg (AppLogic.AppMainScene.EnumSubDlgAppCommon.NoticeInfoDlg, initData,AppLogic.AppMainScene.EnumSubDlgAppCommon.SafetyNoticeDlg, false);
	
		} 
		
	}
	
	/// <summary>
	/// Names the GameObject "Cell" plus the index, then redraws from the new entry.
	/// </summary>
	private void ScrollCellIndex(int idx)
	{

		mIndex = idx;
		string cellName = "Cell " + idx.ToString ();
		this.gameObject.name = cellName;

		Flush ();
	}

	public void Flush()
	{
	

		TimeAndData time = Singleton<AppManager>.Instance.safetyNoticeData.GetStateByIndex (mIndex);


		// Separator branch: only the date label is shown, in the unread root, and the row becomes
		// a short, non-interactive strip.
		if (time.state != (int)ENUM_NOTICE_DATA_STATE.ENUM_TYPE_UNREAD) {

			tfReadPanel.gameObject.SetActive (false);
			tfUnReadPanel.gameObject.SetActive (true);

			FlushState(true);
		

			int times = time.timeStamp;

			DateTime dt =  Base.TimeStamp.StampToDateTime (times.ToString ());

			// Same-day and previous-day timestamps get fixed labels. Older ones show
			// year/month/day without leading zeros.
			if (dt.Date == DateTime.Now.Date) {
				TimeSplite_UnRead.text = "今天";
			} else if (dt.Date == DateTime.Now.Date.AddDays (-1)) {
				TimeSplite_UnRead.text = "昨天";
			} else {
				TimeSplite_UnRead.text = Base.TimeStamp.StampToDateTime (time.timeStamp.ToString ()).ToString ("yyyy/M/d ");
			}

		} else
		{

			// Notice branch: the full layout is shown, and the notice is looked up by the entry's
			// timestamp.
			FlushState(false);
			
			SafetyNotice notice = Singleton<AppManager>.Instance.safetyNoticeData.GetSafetyNoticebByIndex (time.timeStamp);



			if (notice != null) {
			

				
				// A notice State other than 0 or 1 leaves mbRead as it was from the previous
				// Flush.
				if (notice.State == 0) {
					mbRead = false;
				} else if (notice.State == 1) {
					mbRead = true;
				}
			
				tfReadPanel.gameObject.SetActive (mbRead);
				tfUnReadPanel.gameObject.SetActive (!mbRead);


				// The time is shown as 24-hour HH:mm in both the read and unread labels.
				DateTime dt = Base.TimeStamp.StampToDateTime (notice.TimeStamp);

				string time1 = "";

				time1 = dt.ToString ("HH:mm");

				mTimeTitle.text = time1;
				mTimeTitle_UnRead.text = time1;


				string time2 = "";
			
				SafetyNoticeType itype = (SafetyNoticeType)notice.NotifyType;
			
				// Each notice type picks a title string id by mbRead (a read id or an unread id)
				// and a body format. Several types share ids; Bind, UBind, Replay and
				// UnbindFromWeb use the same titles. Most bodies format the passport name through
				// TransForShow. Some also add notice.Param, and a few use only Param.
				switch (itype) {
				
				case SafetyNoticeType.NotifyType_Offline:
				{
						int id1 = mbRead?30040:30045;

					mTitle.text = string.Format (Singleton<GameContents>.Instance.strDefConfig.GetStrById ((uint)id1), time2);

						mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30016), notice.Param);
						
						break;
					}
				case SafetyNoticeType.NotifyType_Bind:
					{
						int id2 = mbRead?30041:30046;
						mTitle.text = string.Format( Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)id2), time2);
						mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30018),AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(notice.Passport), notice.Param);
						break;
					}
				case SafetyNoticeType.NotifyType_UBind:
					{
						int id3 = mbRead?30041:30046;
						mTitle.text = string.Format ( Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)id3), time2);
						mText.text = string.Format (Singleton<GameContents>.Instance.strDefConfig.GetStrById(30020),AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(notice.Passport), notice.Param);
						break;
					}
				case SafetyNoticeType.NotifyType_lockGame:
					{
							int id4 = mbRead?30043:30048;
						mTitle.text = string.Format (  Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)id4), time2);
							mText.text = string.Format (Singleton<GameContents>.Instance.strDefConfig.GetStrById(30031),AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(notice.Passport));
						break;
					}
				case SafetyNoticeType.NotifyType_lockLogin:
					{
							int id5 = mbRead?30043:30048;
							mTitle.text = string.Format ( Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)id5), time2);
							mText.text = string.Format (Singleton<GameContents>.Instance.strDefConfig.GetStrById(30032),AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(notice.Passport));
						break;
					}
				case SafetyNoticeType.NotifyType_UnlockGame:
					{
							int id6 = mbRead?30043:30048;
							mTitle.text = string.Format (  Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)id6), time2);
							mText.text = string.Format ( Singleton<GameContents>.Instance.strDefConfig.GetStrById(30033),AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(notice.Passport));
							break;
					}
				case SafetyNoticeType.NotifyType_UnlockLogin:
					{
							int id7 = mbRead?30043:30048;
							mTitle.text = string.Format ( Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)id7), time2);
							mText.text = string.Format (Singleton<GameContents>.Instance.strDefConfig.GetStrById(30034),AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(notice.Passport));
						break;
					}
				case SafetyNoticeType.NotifyType_Replay:
					{
						int id8 = mbRead?30041:30046;
						mTitle.text = string.Format (  Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)id8), time2);
							mText.text = string.Format (Singleton<GameContents>.Instance.strDefConfig.GetStrById(30018),AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(notice.Passport), notice.Param);
						break;
					}
				case SafetyNoticeType.NotifyType_SetEmail:
					{
							int id9 = mbRead?30042:30047;
							mTitle.text = string.Format ( Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)id9), time2);
							mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30022),AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(notice.Passport));
						break;
					}
				case SafetyNoticeType.NotifyType_SetQuestion:
					{
							int id10 = mbRead?30042:30047;
							mTitle.text = string.Format (  Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)id10), time2);
							mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30023),AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(notice.Passport));
						break;
					}
				case SafetyNoticeType.NotifyType_ChangeSecurePhoneApplay:
					{
						int id11 = mbRead?30042:30047;
						mTitle.text = string.Format ( Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)id11), time2);
							mText.text = string.Format (Singleton<GameContents>.Instance.strDefConfig.GetStrById(30024),AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(notice.Passport));
						break;
					}
				case SafetyNoticeType.NotifyType_ChangeSecurePhone:
					{
						int id12 = mbRead?30042:30047;
						mTitle.text = string.Format ( Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)id12), time2);
							mText.text = string.Format ( Singleton<GameContents>.Instance.strDefConfig.GetStrById(30025), notice.Param);
						break;
					}
				case SafetyNoticeType.NotifyType_ChangeEmail:
					{
						int id13 = mbRead?30042:30047;
						mTitle.text = string.Format ( Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)id13), time2);
							mText.text = string.Format (Singleton<GameContents>.Instance.strDefConfig.GetStrById(30026),AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(notice.Passport));
						break;
					}
				case SafetyNoticeType.NotifyType_ChangeQuetion:
					{
						int id14 = mbRead?30042:30047;
						mTitle.text = string.Format (  Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)id14), time2);
							mText.text = string.Format (Singleton<GameContents>.Instance.strDefConfig.GetStrById(30027),AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(notice.Passport));
						break;
					}
				case SafetyNoticeType.NotifyType_ChangePassword:
					{
						int id15 = mbRead?30044:30049;
						mTitle.text = string.Format (  Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)id15), time2);
						mText.text = string.Format (Singleton<GameContents>.Instance.strDefConfig.GetStrById(30028),AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(notice.Passport));
						break;
					}
				case SafetyNoticeType.NotifyType_AutoUnlockGame:
					{
						int id16 = mbRead?30043:30048;
						mTitle.text = string.Format ( Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)id16), time2);
						mText.text = string.Format (Singleton<GameContents>.Instance.strDefConfig.GetStrById(30030),AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(notice.Passport));
						break;
					}
				case SafetyNoticeType.NotifyType_UnbindFromWeb:
					{
						int id17 = mbRead?30041:30046;
						mTitle.text = string.Format ( Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)id17), time2);
						mText.text = string.Format (Singleton<GameContents>.Instance.strDefConfig.GetStrById(30020),AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(notice.Passport), notice.Param);
						break;
					}
				// An unknown type writes nothing, so the labels keep whatever text they last held.
				default:
						break;
				}




				// Unread notices are shown in the unread root, so its labels get copies of the
				// texts just built.
				if (mbRead == false) {
				
					mTitle_UnRead.text = mTitle.text;
					mText_UnRead.text = mText.text;
				
				}


			}
		}

	}

	/// <summary>
	/// true selects the separator layout: only the TimeSplite labels are enabled, the row cannot be
	/// selected, and its background image is hidden. false selects the notice layout.
	/// </summary>
	private void FlushState(bool bTimeSplit)
	{
		
		mTitle.enabled = !bTimeSplit;
		mText.enabled = !bTimeSplit;
		mTimeTitle.enabled = !bTimeSplit;
		mTextIco.enabled = !bTimeSplit;
		TimeSplite.enabled = bTimeSplit;

		mTitle_UnRead.enabled = !bTimeSplit;
		mText_UnRead.enabled = !bTimeSplit;
		mTimeTitle_UnRead.enabled = !bTimeSplit;
		mTextIco_UnRead.enabled = !bTimeSplit;
		TimeSplite_UnRead.enabled = bTimeSplit;



		if (selectable != null) {

			selectable.interactable = !bTimeSplit;

		}


		if (selectImage != null) {
		
			selectImage.enabled = !bTimeSplit;
		
		}


		if (element != null) {
		
			// The separator row is 74 high and the notice row is 134; the LayoutElement passes
			// this height to the list layout.
			if (bTimeSplit == true) {
				element.preferredHeight = 74f;
			} else {
				element.preferredHeight = 134f;
			}

		}



	}
	
}
