/*
 * Thin helpers that convert between second-based time stamps and local DateTime values through
 * Base.TimeStamp, parse the server's compact time string, and format stamps for display.
 */
using System;
using System.Globalization;

/// <summary>
/// 时间戳(自1970-01-01 UTC的秒数)与本地时间的换算, 与Base.TimeStamp一致
/// </summary>
public static class DateTimeEx
{
    public static DateTime GetTime(ulong timeStamp)
    {
        // The stamp is passed as its decimal text because StampToDateTime takes a string.
        return Base.TimeStamp.StampToDateTime(timeStamp.ToString());
    }

    // 当前时间的时间戳
    public static long GetCreatetime()
    {
        return Base.TimeStamp.DateTimeToStamp(DateTime.Now);
    }

    // 服务器的时间串"yyyyMMddHHmm..."(本地时间)转为时间戳; 不是这种格式时取当前时间
    public static long GetCreatTime_Format1(string strTime)
    {
        DateTime time;
        // Only the first 12 characters are read, so any seconds or further digits after the
        // minutes are ignored.
        if (strTime != null && strTime.Length >= 12
            && DateTime.TryParseExact(strTime.Substring(0, 12), "yyyyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
        {
            return Base.TimeStamp.DateTimeToStamp(time);
        }
        return GetCreatetime();
    }

    // 服务器时间戳显示为本地时间
    public static string ConvertServerTime(ulong timeStamp)
    {
        return GetTime(timeStamp).ToString("yyyy-MM-dd HH:mm:ss");
    }
}
