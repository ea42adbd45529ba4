using UnityEngine;

/// <summary>
/// 好友聊天视图 (DialogConst.PATH_FRIENDCHATVIEW): the row padding of its list and the height
/// its list wants.
/// </summary>
public class UIFriendView : MonoBehaviour
{
    public float padding;
    public float desireSize;
}
