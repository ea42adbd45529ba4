/*
 * Row data for version cells; the cell view shows name and comment.
 */
using EnhancedUI.EnhancedScroller;

public class VersionScrollerData
{
    public int id;
    public string name;
    public string comment;
}
