/*
 * Shows the current passport's name and head, and lets the user open or close a passport list.
 * SetCurrPassportInfo fills the display and decides whether tapping is allowed. Click toggles the
 * list and swaps the up and down arrows to match it. HidePassportList closes an open list by going
 * through Click.
 */
using UnityEngine;
using UnityEngine.UI;
using CppMsg;
using MyGUI;
using MyGUI.GUICtrl;


namespace AppLogic.MainScene.SecretTool
{
	class GuiSecretLockCurrPassportInfo : MonoBehaviour
	{
		
		public Text txtCurrPassportInfo;
		public AppLogic.MainScene.Common.GuiPassportHead guiHead;
		public Image imgArrowUp;
		public Image imgArrowDown;

		public Transform ftPassportList;
		
		

		/// <summary>
		/// Set only when SetCurrPassportInfo gets a non-null info; while false, Click does nothing.
		/// </summary>
		public bool m_BEnableClick;


		public void SetCurrPassportInfo(CppMsgPassportInfo info, bool bEnableClick)
		{
			if(info != null)
			{
				txtCurrPassportInfo.text = AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(info.passportName);	

				if(guiHead != null)
				{
					guiHead.SetPassportInfo(info);
				}

				m_BEnableClick = bEnableClick;

				imgArrowUp.gameObject.SetActive(false);				

				// The down arrow appears only when clicks are enabled and GetBingPassportCount
				// returns 2 or more.
				if(Singleton<AppLogic.MainScene.Passport.PassportInfoMgr>.Instance.GetBingPassportCount() >= 2)
				{
					if(bEnableClick)
					{
						imgArrowDown.gameObject.SetActive(true);
					}
					else
					{
						imgArrowDown.gameObject.SetActive(false);
					}
				}
				else
				{
					imgArrowDown.gameObject.SetActive(false);
				}
			}
			else
			{
				txtCurrPassportInfo.text = "";
				imgArrowUp.gameObject.SetActive(false);		
				imgArrowDown.gameObject.SetActive(false);	
			}
		
		}



		public void Click()
		{
			if(ftPassportList != null && m_BEnableClick == true)
			{
				// The arrows are set from the list's new state: up when it is open, down when it
				// is closed.
				ftPassportList.gameObject.SetActive(!ftPassportList.gameObject.activeInHierarchy);

				imgArrowUp.gameObject.SetActive(ftPassportList.gameObject.activeInHierarchy);
				imgArrowDown.gameObject.SetActive(!ftPassportList.gameObject.activeInHierarchy);

			}
		}

		public void HidePassportList()
		{
			// Routing through Click keeps the arrows in step with the list.
			if(ftPassportList.gameObject.activeInHierarchy == true)
			{
				Click();
			}
		}
		
	}
}
