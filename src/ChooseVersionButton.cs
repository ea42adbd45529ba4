/*
 * Labels a button with a version entry and, on click, opens the server section dialog with that
 * entry's data; with no entry set the click does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using AppLogic;

public class ChooseVersionButton : MonoBehaviour {

	public Text nameText;


	private VersionScrollerData vdata;

	public void SetData(string name){
		nameText.text = name;
	}
	public void SetData(VersionScrollerData data){
		vdata = data;
		if (vdata != null) {
			nameText.text = data.name;
		} else {
			nameText.text = "";
		}
	}

	public void OnClicked(){
		if(vdata == null)
			return;
		CppMsg.CppMsgStrInfo info = new CppMsg.CppMsgStrInfo();
		// The strings go in as id, name, comment, with the id formatted as text, so 3 becomes "3".
		info.infos.Add(string.Format("{0}",vdata.id));
		info.infos.Add(vdata.name);
		info.infos.Add(vdata.comment);
		AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameChooseServerSection, info, AppMainScene.EnumSubDlg.GameChooseServerVersion, false);
	}
}
