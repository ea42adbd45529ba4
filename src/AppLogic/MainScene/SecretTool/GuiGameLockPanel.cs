/*
 * Drives the game lock switch, its status text, and a countdown of the time left on an active
 * lock. SetWaitingStatus and SetQueryingStatus both put the switch into Waiting, and
 * BtnSwitchClick ignores taps in that state. SetLockStatue and SetUnLockStatue show the final
 * result. While the lock is On with time left, Update runs DoCountDown every frame. DoCountDown
 * redraws the text only when the shown value changes, and asks GuiSecretLockDlg to refresh once
 * the time runs out.
 */
using UnityEngine;
using UnityEngine.UI;
using CppMsg;
using MyGUI;
using MyGUI.GUICtrl;


namespace AppLogic.MainScene.SecretTool
{
    class GuiGameLockPanel : MonoBehaviour
    {

		public CtrlSwitch ctrlSwitch;
		public Text txtDesc;


		/// <summary>
		/// Countdown base: the real time when counting began and the seconds left at that moment.
		/// m_NRemindTime is the live remainder derived from the two.
		/// </summary>
		private float m_FCountDownBeginTime;
		private int m_NRemindTimeInit;
		private int m_NRemindTime;

		public void SetWaitingStatus()
		{
			ctrlSwitch.SwitchState = CtrlSwitch.EnumSwitchState.Waiting;	
			txtDesc.text =  Singleton<GameContents>.Instance.strDefConfig.GetStrById(10156);	
			txtDesc.color =  new Color(1f,1f,1f,0.5f);
		}


		public void SetQueryingStatus()
		{
			ctrlSwitch.SwitchState = CtrlSwitch.EnumSwitchState.Waiting;
			txtDesc.text =  Singleton<GameContents>.Instance.strDefConfig.GetStrById(10164);	
			txtDesc.color =  new Color(1f,1f,1f,0.5f);
		}


		/// <summary>
		/// m_NRemindTime must be set before GetShowText, which reads it. A value of zero or less
		/// draws the text once and starts no countdown.
		/// </summary>
		public void SetLockStatue(int nRemindTime)		
		{
			ctrlSwitch.SwitchState = CtrlSwitch.EnumSwitchState.On;
			m_NRemindTime = nRemindTime;
			txtDesc.color = new Color(1.0f,  0.258f,  0.0f,  1.0f);			
			txtDesc.text = GetShowText();

			if(nRemindTime > 0)
			{
				StartCountDown();
			}
		}

		public void SetUnLockStatue()						
		{
			ctrlSwitch.SwitchState = CtrlSwitch.EnumSwitchState.Off;
			txtDesc.text =  Singleton<GameContents>.Instance.strDefConfig.GetStrById(10154);	
			txtDesc.color =  new Color(1f,1f,1f,0.5f);
		}


		void Update()
		{
			DoCountDown();
		}


		/// <summary>
		/// Waiting covers both the waiting and querying states, so no change request is sent while
		/// either is shown.
		/// </summary>
		public void BtnSwitchClick()
		{
			if(ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.Waiting)
			{
				return;
			}

			GuiSecretLockDlg.SendChangeGameLockStateReq();
		}




		private void StartCountDown()
		{
			txtDesc.text = GetShowText();
			m_NRemindTimeInit = m_NRemindTime;
			m_FCountDownBeginTime = Time.realtimeSinceStartup;
		}



		private void DoCountDown()
		{
			if(ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.On
				&& m_NRemindTime > 0)
			{
				// The remainder is recomputed from the start point rather than decremented each
				// frame, so rounding never accumulates. Above one day, the text changes only when
				// the whole-day count drops.
				int nDayOld = m_NRemindTime/(3600*24);
				if(nDayOld >= 1)
				{
					m_NRemindTime = m_NRemindTimeInit - (int)(Time.realtimeSinceStartup - m_FCountDownBeginTime);
					int nDayNew = m_NRemindTime/(3600*24);

					if(nDayNew != nDayOld)
					{
						txtDesc.text = GetShowText();
					}
				}
				else
				{
					int nHourOld = m_NRemindTime/3600;
					int nMinuteOld = (m_NRemindTime - nHourOld*3600)/60;
					int nSecondOld = m_NRemindTime - nMinuteOld*60 - nHourOld*3600;

					m_NRemindTime = m_NRemindTimeInit - (int)(Time.realtimeSinceStartup - m_FCountDownBeginTime);
					if(m_NRemindTime < 0)
					{
						m_NRemindTime = 0;
					}

					int nHourNew = m_NRemindTime/3600;
					int nMinuteNew = (m_NRemindTime - nHourOld*3600)/60;
					int nSecondNew = m_NRemindTime - nMinuteOld*60 - nHourOld*3600;
				
					if(nHourOld != nHourNew || nMinuteOld != nMinuteNew || nSecondOld != nSecondNew)
					{
						txtDesc.text = GetShowText();
					}
				}

				// After zero is reached the outer check fails on later frames, so the refresh
				// request goes out once per countdown.
				if(m_NRemindTime <= 0)
				{
					GuiSecretLockDlg.ReflashLockState();
				}
			}
		}


		/// <summary>
		/// At one day or more only the day count is shown; otherwise hours, minutes and seconds.
		/// For example, 3725 gives 1, 2 and 5, and 90000 gives 1 day.
		/// </summary>
		private string GetShowText()
		{
			int nDay = m_NRemindTime/(3600*24);
			if(nDay >= 1)
			{
				string szTxt = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10155), nDay);
				return szTxt;
			}

			int nHour = m_NRemindTime/3600;
			int nMinute = (m_NRemindTime - nHour*3600)/60;
			int nSecond = m_NRemindTime - nMinute*60 - nHour*3600;

			string szShow = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10157), nHour, nMinute, nSecond);

			return szShow;
		}
		




    }
}
