// Stand-in for the UniWebView plugin's small types: the message a page sends, the view's insets,
// the screen orientation, the transition edge, and the helper's pixel-to-point scale (1 on this
// desktop stand-in; a test may set another).
public class UniWebViewMessage
{
    public string rawMessage;

    public UniWebViewMessage(string rawMessage)
    {
        this.rawMessage = rawMessage;
    }
}

public class UniWebViewEdgeInsets
{
    public int top;
    public int left;
    public int bottom;
    public int right;

    public UniWebViewEdgeInsets(int aTop, int aLeft, int aBottom, int aRight)
    {
        top = aTop;
        left = aLeft;
        bottom = aBottom;
        right = aRight;
    }
}

public enum UniWebViewOrientation
{
    Portrait,
    LandScape
}

public enum UniWebViewTransitionEdge
{
    None
}

public static class UniWebViewHelper
{
    public static float PixelToPointScale = 1f;
}
