using System.Collections.Generic;

/// <summary>
/// 对话框管理: the dialogs open at a time, keyed by their prefab path (DialogConst).
/// </summary>
public class DialogManager : Singleton<DialogManager>
{
    private Dictionary<string, object> m_Dialogs = new Dictionary<string, object>();

    public bool CheckDialogExist(string path)
    {
        return m_Dialogs.ContainsKey(path);
    }

    /// <summary>
    /// Null when no dialog of that path is open.
    /// </summary>
    public object GetDialog(string path)
    {
        object dialog = null;
        m_Dialogs.TryGetValue(path, out dialog);
        return dialog;
    }
}
