/*
 * Row data for section cells; every field is sent on click, and showname is also displayed.
 */
using EnhancedUI.EnhancedScroller;

public class SectionScrollerData
{
    public int id;
    public string name;
    public string showname;
    public string versionname;
    public int versionId;

}
