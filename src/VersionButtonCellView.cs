/*
 * Shows a version's name and comment, and on click passes the stored data to clicked when a
 * handler is set.
 */
using EnhancedUI.EnhancedScroller;
using UnityEngine.UI;

public class VersionButtonCellView : EnhancedScrollerCellView
{
    public Text nameText;
    public Text commentText;

    VersionScrollerData vdata;

    public delegate void VersionButtonDelegate(VersionScrollerData data);
    public VersionButtonDelegate clicked;
    
    /// <summary>
    /// The string overloads set text only and leave vdata as it was, so a later click reports the
    /// older data or null.
    /// </summary>
    public void SetData(string name)
    {
        this.nameText.text = name;
    }

    public void SetData(string name, string comment)
    {
        this.nameText.text = name;
        this.commentText.text = comment;
    }

    public void SetData(VersionScrollerData data)
    {
        vdata = data;
        this.nameText.text = data.name;
        this.commentText.text = data.comment;
    }

    public void OnClicked()
    {
        if (clicked != null)
            clicked(vdata);
    }
}
