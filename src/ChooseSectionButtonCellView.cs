/*
 * Shows one section entry in a scroller cell and, on click, asks AppMainScene to show the
 * GameChooseServer dialog, passing this section's fields as strings.
 */
using EnhancedUI.EnhancedScroller;
using UnityEngine.UI;

public class ChooseSectionButtonCellView : EnhancedScrollerCellView
{
    public Text nameText;

    SectionScrollerData sdata;

    public delegate void SectionButtonDelegate(SectionScrollerData data);
    public SectionButtonDelegate clicked;

    /// <summary>
    /// Stores the data that OnClicked reads and shows its showname, so SetData has to run before
    /// any click.
    /// </summary>
    public void SetData(SectionScrollerData data)
    {
        sdata = data;
        this.nameText.text = data.showname;

    }

    public void OnClicked()
    {
        CppMsg.CppMsgStrInfo param = new CppMsg.CppMsgStrInfo();
        // The five strings go in a fixed order: id, name, showname, versionname and versionId,
        // with the numbers turned into text by string.Format.
        param.infos.Add(string.Format("{0}", sdata.id));
        param.infos.Add(sdata.name);
        param.infos.Add(sdata.showname);
        param.infos.Add(sdata.versionname);
        param.infos.Add(string.Format("{0}", sdata.versionId));
        AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.GameChooseServer, param, AppLogic.AppMainScene.EnumSubDlg.GameChooseServerSection, false);
    }
}
