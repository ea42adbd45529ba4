/*
 * Scrolls a line of text leftward inside its box when the text is wider than the box. Each cycle
 * waits 5 seconds, then scrolls at 50 units per second until the text's right edge reaches the
 * box's. After 5 more seconds it raises isNeedReset, and the next frame resets position and timers
 * so the cycle repeats. Text that fits never moves and stays flagged as finished after about 10
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class RollingText : MonoBehaviour
{
    public RectTransform selfRectTransform;
    public RectTransform textRectTransform;
    public Text showtext;
    float fDeltaTime = 5;
    float fTime;
    float fStartRollTime;

    bool isNeedReset;

    /// <summary>
    /// For scrolling text this is true only from the end-of-scroll pause until the next frame's
    /// Reset.
    /// </summary>
    public bool HasFinished
    {
        get
        {
            return isNeedReset;
        }
    }

    void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    public void LateUpdate()
    {
        if (fStartRollTime < fDeltaTime)
        {          
            fStartRollTime += Time.deltaTime;
            return;
        }

        //若本身大于总共的宽度则不需要滚动
        if (!IsNeedRoll())
        {
            if (fTime >= fDeltaTime)
            {
                isNeedReset = true;
            }
            else
            {
                fTime += Time.deltaTime;
            }
            return;
        }
        else if(isNeedReset)
        {
            Reset();
            return;
        }

        if (CheckIsRolledToEnd())
        {
            fTime += Time.deltaTime;
            if (fTime >= fDeltaTime)
            {
                isNeedReset = true;
            }
        }
        else
        {
            textRectTransform.anchoredPosition = new Vector2(textRectTransform.anchoredPosition.x - Time.deltaTime * 50, textRectTransform.anchoredPosition.y);
        }
    }

    public void Reset()
    {
        textRectTransform.anchoredPosition = new Vector2(0, textRectTransform.anchoredPosition.y);
        isNeedReset = false;
        fTime = 0;
        fStartRollTime = 0;
    }

    public void SetData(string text)
    {
        showtext.text = text;
        Reset();
    }

    //检查是否滚动到最后 若滚动到最后则起始坐标为剩下所有文本到框的差值
    bool CheckIsRolledToEnd()
    {
        // Example: text 300 wide in a box 200 wide stops once x reaches -100, after about 2
        // seconds of scrolling.
        return textRectTransform.anchoredPosition.x <= -Mathf.Abs(textRectTransform.rect.width - selfRectTransform.rect.width);
    }

    //是否需要滚动
    bool IsNeedRoll()
    {
        Rect fText = textRectTransform.rect;
        return fText.width > selfRectTransform.rect.width;
    }
}
