/*
 * Builds asset paths for common UI sprites and loads them with ResManager.LoadAssetMulti. It
 * covers player heads by look-face id, falling back to a default head, and channel icons for both
 * the chat window and the main-view chat line.
 */
using static ChatLogic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// 界面常用资源加载
/// </summary>
public class UIResource
{
	public static Sprite GetHeadSprite(uint lookFace)
	{
		// Heads are grouped into folders by integer division. For example, lookFace 1234567 maps
		// to folder 12, giving Avatars_12/1234567.png.
		var folder = lookFace / 100000;
		var path = string.Format("Textures/Atlas/Avatars_{0}/{1}.png", folder, lookFace);
		var sprite = ResManager.LoadAssetMulti<Sprite>(path);
		// Unity's object truth test, so a missing sprite falls through to the default head.
		if (sprite)
		{
			return sprite;
		}

		// head sprite dosen't exist, load a default one
		path = "Textures/Atlas/Avatars_0/0.png";
		return ResManager.LoadAssetMulti<Sprite>(path);
	}

	/// <summary>
	/// 获取聊天窗口的各类频道图标
	/// </summary>
    public static Sprite GetChatChannelSprite(ChatLogic.ChannelType type)
    {
        var path = "Textures/Atlas/Chat/";
        // A channel type with no case leaves path as the bare folder.
        switch (type)
        {
            case ChannelType.System:
                path += "SystemChannel.png";
                break;
            case ChannelType.Faction:
                path += "FactionChannel.png";
                break;
            case ChannelType.Firend:
                path += "FriendChannel.png";
                break;
            case ChannelType.Private:
                path += "PrivateChannel.png";
                break;
        }
        return ResManager.LoadAssetMulti<Sprite>(path);
    }

    /// <summary>
    /// 获取主界面发言的各类频道图标
    /// </summary>
    public static Sprite GetMainViewChatChannelSprite(ChatLogic.ChannelType type)
    {
        var path = "Textures/Atlas/GameMain/";
        // Same channel types as above with different file names; System keeps the same file name
        // but in the GameMain folder.
        switch (type)
        {
            case ChannelType.System:
                path += "SystemChannel.png";
                break;
            case ChannelType.Faction:
                path += "MainViewChatLegion.png";
                break;
            case ChannelType.Firend:
                path += "MainViewChatFriend.png";
                break;
            case ChannelType.Private:
                path += "MainViewChatPrivate.png";
                break;
        }
        return ResManager.LoadAssetMulti<Sprite>(path);
    }
}
