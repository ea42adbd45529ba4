/// <summary>
/// TimeAndData.state: 0是安全消息(未读列表里的一条), 1是时间分隔行
/// </summary>
public enum ENUM_NOTICE_DATA_STATE
{
    ENUM_TYPE_UNREAD = 0,
}
