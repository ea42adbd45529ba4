/*
 * Plain data shapes for security notices: a stored notice record, one row of the scrolling notice
 * list, and the JSON payload of a push notification.
 */
using System;
using UnityEngine;
using CppMsg;
using NetMsg;
using LitJson;

//安全消息结构体
public class SafetyNotice
{
    public Int32 State { get; set; }
    public Int32 NotifyType { get; set; }
    public string Passport { get; set; }
    public string TimeStamp { get; set; }
    public string Param { get; set; }
}

public class TimeAndData
{
    //1是时间 0是SafetyNotice
    public Int32 state { get; set; }
    /// <summary>
    /// Holds the day-start stamp for header rows, or the index into the notice list for notice
    /// rows.
    /// </summary>
    public Int32 timeStamp { get; set; }
}

public class UMNoticeData
{
    public string Text { get; set; }
    public string SecureNotifyType { get; set; }
    public string timeStamp { get; set; }
    public string passport { get; set; }
    public string param { get; set; }
}
