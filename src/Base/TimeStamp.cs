/*
 * Static time helpers that convert between DateTime values and second counts from the Unix epoch.
 * The Utc variants count from the epoch in UTC. The other helpers use DateTime.Now or the current
 * time zone, so their values are local, and callers must pair conversions of the same kind. The
 * class also gives the local offset from UTC in seconds and a compact hour-and-minute value.
 */
using System;

namespace Base
{
	public class TimeStamp
	{
		public const int Onehour = 3600;
		public const int OneMinute = 60;

		/// <summary>
		/// 获取世界标准时间，时间戳格式
		/// </summary>
		/// <returns></returns>
		public static string GetUtcNowTimeStamp()
		{
			// Convert.ToInt64 rounds fractional seconds to the nearest whole second instead of
			// truncating them.
			return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
		}
		/// <summary>
		/// 获得世界标准时间，时间戳类型
		/// </summary>
		/// <returns></returns>
		public static long GetUtcNowTimeStampLong()
		{
			return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds);
		}

		/// <summary>
		/// 获得本地时间的时间戳
		/// </summary>
		/// <returns>时间戳(精确到秒)</returns>
		public static string GetNowTimeStamp()
		{
			// Subtracts the epoch from DateTime.Now, so the count includes the local UTC offset;
			// in UTC+8 it is 28800 larger than GetUtcNowTimeStamp.
			return Convert.ToInt64((DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
		}

		/// <summary>
		/// 时间戳转为C#格式时间
		/// </summary>
		/// <param name="timeStamp">时间戳字符串</param>
		/// <returns></returns>
		public static DateTime StampToDateTime(String timeStamp)
		{
			DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
			//用Ticks(100纳秒)来表示
			long lTime = 0;
			try
			{
				// Appending seven zeros turns seconds into 100-nanosecond ticks, so "60" becomes
				// 600000000 ticks, which is one minute; on a parse failure lTime stays 0 and the
				// local epoch is returned.
				lTime = long.Parse(timeStamp + "0000000");
			}
			catch (Exception ex)
			{
                LogModule.LogDebug("StampToDateTime Excepation, timestamp:{0},long.maxvalue:{1}, Msg:{2}", timeStamp, long.MaxValue, ex.Message);
			}
            
            TimeSpan toNow = new TimeSpan(lTime);
			return dateTimeStart.Add(toNow);
		}

		/// <summary>
		/// 转为时间戳
		/// </summary>
		/// <returns></returns>
		public static int DateTimeToStamp(DateTime time)
		{
			DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
			// Gives whole seconds since the local epoch, truncated by the int cast.
			return (int)(time - dateTimeStart).TotalSeconds;
		}

		/// <summary>
		/// 返回当前时刻TimeOfDay的天数部分
		/// </summary>
		/// <returns></returns>
		public static int GetNowDays()
		{
			return DateTime.Now.TimeOfDay.Days;
		}

		/// <summary>
		/// 获取本地时区到UTC的秒数
		/// </summary>
		/// <returns></returns>
		public static int GetTimeUtcOffset()
		{
			DateTime dtNow = DateTime.Now;
			TimeZone localZone = TimeZone.CurrentTimeZone;

			TimeSpan ts = localZone.GetUtcOffset(dtNow);

			return (int)ts.TotalSeconds;
		}

		public static long SysTimeGetEx()
		{
			return GetUtcNowTimeStampLong();
		}

		public static uint SysTimeGet()
		{
			DateTime dtNow = DateTime.Now;

			// Encodes the local time as hour*100+minute, so 14:05 gives 1405.
			int ltime = dtNow.Hour * 100 + dtNow.Minute;

			return (uint)ltime;
		}
	}
}
