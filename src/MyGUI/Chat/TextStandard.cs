/*
 * Scene component that registers itself as the static instance in Awake and supplies text metrics
 * for chat layout. It gives a full-width character width, a font height equal to the size, and a
 * seed string of two ideographic spaces.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MyGUI.Chat{
// ------------------------------
// 用于找标准字符
// ------------------------------
public class TextStandard : MonoBehaviour {

    public Text txt26SBCCase;       // ㄓ字

    static TextStandard instance;

    public static TextStandard Instance
    {
        get 
        {
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

    // -------------------
    // 返回种子字体的宽度（中文和无英文）
    public float GetSbcCaseWidth( int nFontSize )
    {
        // Only size 26 has a measured sample. Any other size, or a missing Text, falls back to the
        // size itself, so 20 gives 20.
        if ( nFontSize == 26 && txt26SBCCase != null )
        {
            return txt26SBCCase.preferredWidth;
        }
        return nFontSize;
    }

    // -------------------------------
    //  获取字符的高度
    public float GetFontHeight( int nFontSize )
    {
        return nFontSize;
    }

    // ----------------------
    // 获取一个种子字符
    public string GetSbcCase()
    {
        return "\u3000\u3000";      // 两个全角空格。
    }

}

}
