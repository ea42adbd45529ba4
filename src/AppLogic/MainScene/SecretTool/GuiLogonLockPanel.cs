/*
 * Drives the logon lock switch and its status text. SetWaitingStatus and SetQueryingStatus put the
 * switch into Waiting while a request is pending. SetLockStatue and SetUnLockStatue show the final
 * state, each with its own text and colour. There is no countdown here.
 */
using UnityEngine;
using UnityEngine.UI;
using CppMsg;
using MyGUI;
using MyGUI.GUICtrl;


namespace AppLogic.MainScene.SecretTool
{
    class GuiLogonLockPanel : MonoBehaviour
    {

		public CtrlSwitch ctrlSwitch;
		public Text txtDesc;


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

		public void SetLockStatue()		
		{
			ctrlSwitch.SwitchState = CtrlSwitch.EnumSwitchState.On;
			txtDesc.text =  Singleton<GameContents>.Instance.strDefConfig.GetStrById(10204);
			txtDesc.color = new Color(0.59f,  0.933f,  0.101f,  1.0f);
		}


		public void SetUnLockStatue()
		{
			ctrlSwitch.SwitchState = CtrlSwitch.EnumSwitchState.Off;
			txtDesc.text =  Singleton<GameContents>.Instance.strDefConfig.GetStrById(10205);
			txtDesc.color =  new Color(1f,1f,1f,0.5f);
		}

	    /// <summary>
	    /// Taps are ignored while the switch is in Waiting, so no change request is sent then.
	    /// Otherwise the request goes to GuiSecretLockDlg.
	    /// </summary>
	    public void BtnSwitchClick()
		{
			if(ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.Waiting)
			{
				return;
			}

			GuiSecretLockDlg.SendChangeLogonLockStateReq();
		}



    }
}
