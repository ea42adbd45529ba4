using UnityEngine;

// Root的确认窗体
[System.Obsolete]
public class ServerDialogStep1 : MonoBehaviour {

}
