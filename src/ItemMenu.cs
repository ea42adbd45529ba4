/*
 * A popup with up to two buttons, each tied to an optional callback. ShowMsg activates the popup,
 * stores the callbacks and hides any button whose label is empty. A button click runs its callback
 * and then Close, which hides the popup and clears both callbacks so that old callbacks cannot
 * fire on a later show.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemMenu:MonoBehaviour 
{
    public Button m_btn1;
    public Text m_txt1;
    public Button m_btn2;
    public Text m_txt2;

    public delegate void ItemMenuCallBack();

    ItemMenuCallBack mCallback1 = null;
    ItemMenuCallBack mCallback2 = null ;
    public void Awake()
    {
        m_btn1.onClick.AddListener(Btn1);
        m_btn2.onClick.AddListener(Btn2);
    }

    /// <summary>
    /// The label alone decides whether a button shows; a null callback still shows the button and
    /// just closes the popup on click. Calling with only the first label shows a single button.
    /// </summary>
    public void ShowMsg(string stringBtn1, ItemMenuCallBack callback1 = null, string stringBtn2="", ItemMenuCallBack callback2=null)
    {
        gameObject.SetActive(true);

        mCallback1 = callback1; 
        mCallback2=callback2;

        if (stringBtn1 != "")
        {
            m_btn1.gameObject.SetActive(true);
            m_txt1.text = stringBtn1;
        }
        else
        {
            m_btn1.gameObject.SetActive(false);
        }

        if (stringBtn2 != "")
        {
            m_btn2.gameObject.SetActive(true);
            m_txt2.text = stringBtn2;
        }
        else
        {
            m_btn2.gameObject.SetActive(false);
        }
        
    }

    /// <summary>
    /// The callback runs before Close, so a callback that calls ShowMsg has its new popup hidden
    /// and cleared right after.
    /// </summary>
    public void Btn1()
    {
        if (mCallback1 != null)
        {
            mCallback1();
        }

        Close();
    }

    public void Btn2()
    {
        if(mCallback2!=null)
        {
            mCallback2();
        }

        Close();
    }

    public void Close()
    {
        gameObject.SetActive(false);
        mCallback1=null;
        mCallback2=null;
    }
    
}
