/*
 * Exposes public static wrappers that forward calls to native functions linked into the running
 * binary, passing arguments and results through unchanged; the directory and token getters make no
 * native call and return an empty string.
 */
using System.Runtime.InteropServices;

public class PlatFormFunc
{
    /// <summary>
    /// "__Internal" resolves these entry points from the app's own process image rather than a
    /// separate library, so the native symbols must be linked in.
    /// </summary>
    [DllImport("__Internal")]
    private static extern bool _OpenSystemSetDlg();
    [DllImport("__Internal")]
    private static extern void _MessageBox(string title, string content);
    [DllImport("__Internal")]
    private static extern void _installApk(string strApkName);
    [DllImport("__Internal")]
    private static extern void _CopytoClipboard(string content);


    public static bool OpenSystemSetDlg()
    {
        return _OpenSystemSetDlg();
    }
    public static void MessageBox(string title, string content)
    {
        _MessageBox(title, content);
    }
    public static void installApk(string strApkName)
    {
        _installApk( strApkName);
    }
    public static void CopytoClipboard(string strText)
    {
        _CopytoClipboard(strText);
    }
    /// <summary>
    /// Callers receive an empty string, not a path.
    /// </summary>
    public static string GetCacheDir()
    {
        return "";
    }
    public static string GetExternalCacheDir()
    {
        return "";
    }
    public static string GetFileDir()
    {
        return "";
    }
    public static string GetDeviceToken()
    {
        return "";
    }
}
