/*
 * An instruction dialog that shows one panel from a list. The panel is chosen by the index passed
 * as the first string of the init info. The panel is hidden again when the dialog is hidden or
 * reinitialised.
 */
using System.Collections.Generic;
using UnityEngine;
using AppLogic;

public class InstructionsDlg : GUIBaseWindow 
{

	/// <summary>
	/// Indexed by InstructionsDlgPanelIndex values, so the list order in the scene must match those
	/// values.
	/// </summary>
	public List<GameObject> panels;

    /// <summary>
    /// Only one panel is tracked, so ResetUI can hide the shown panel without scanning the list.
    /// </summary>
    private GameObject lastShowPanel = null;

	// Use this for initialization
	void Start ()
	{
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Hiding the dialog hides its panel, so the next Init starts with every panel off.
    /// </summary>
    protected override void OnShow(bool show)
    {
        base.OnShow(show);
        if (!show)
        {
            ResetUI();
        }
    }

    void ResetUI()
    {
        if (lastShowPanel != null)
        {
            lastShowPanel.gameObject.SetActive(false);
            lastShowPanel = null;
        }
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);

        // Runs before a panel is picked, so a reused dialog never shows two panels at once.
        ResetUI();

        if (initInfo.infos != null && initInfo.infos.Count > 0)
        {
            // int.Parse throws FormatException on non-numeric text; a number that matches no case
            // leaves every panel hidden.
            int index = int.Parse(initInfo.infos[0]);
            switch (index)
            {
                case (int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.GetPasswordProtect:
                    // An index at or beyond panels.Count throws ArgumentOutOfRangeException.
                    lastShowPanel = panels[(int) AppSafetyCheckDlg.InstructionsDlgPanelIndex.GetPasswordProtect];
                    break;
                case (int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.GetEmail:
                    lastShowPanel = panels[(int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.GetEmail];
                    break;
                case (int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.GetQuestion:
                    lastShowPanel = panels[(int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.GetQuestion];
                    break;
                case (int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.GetPhone:
                    lastShowPanel = panels[(int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.GetPhone];
                    break;
                case (int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.GetValidation:
                    lastShowPanel = panels[(int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.GetValidation];
                    break;
                case (int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.AddPassport:
                    lastShowPanel = panels[(int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.AddPassport];
                    break;
                case (int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.ValidatePassport:
                    lastShowPanel = panels[(int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.ValidatePassport];
                    break;
                case (int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.CheckPassport:
                    lastShowPanel = panels[(int)AppSafetyCheckDlg.InstructionsDlgPanelIndex.CheckPassport];
                    break;
            }

            if (lastShowPanel != null)
            {
                lastShowPanel.gameObject.SetActive(true);
            }
        }
    }

}
