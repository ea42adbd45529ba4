/*
 * Converts text between the GB2312 code page and .NET's UTF-16 strings, and re-encodes text
 * through UTF-8. Every GB2312 conversion uses the one shared static encoding instance.
 */
using System;
using System.Text;

namespace Network
{
	#region StringEncodingConvert
	/// 字符串编码转换
	internal class StringEncodingConvert
	{
		/// <summary>
		/// Shared GB2312 encoding used by every GB conversion in this class.
		/// </summary>
		public static Encoding m_gbEncoding = Encoding.GetEncoding("gb2312");

		/// <summary>
		/// 将gb编码的byte数组转为unicode串 (建议使用)
		/// </summary>
		/// <param name="gbBytes">gb编码的byte[]数组</param>
		/// <returns>返回unicode字符串</returns>
		public static string 
            GetUniStr(byte[] gbBytes)
		{
			// A null array gives an empty string rather than an exception.
			if (gbBytes == null)
				return "";

			int nMax = gbBytes.Length;
			// The buffer is treated as NUL-terminated, so only the bytes before the first zero are
			// decoded. For example, {0x41,0x42,0x00,0x43} yields "AB". With no zero byte, the
			// whole array is decoded.
			for (int i=0;i<gbBytes.Length;i++)
			{
				if (gbBytes[i]==0)
				{
					nMax=i;
					break;
				}
			}
			byte[] uniBytes = Encoding.Convert(m_gbEncoding,Encoding.Unicode,gbBytes,0,nMax);
			return Encoding.Unicode.GetString(uniBytes);
		}

		/// <summary>
		/// 将字符串转化为unicode格式的字符串 (建议使用)
		/// </summary>
		/// <param name="str">原字符串</param>
		/// <returns>返回已转换编码的unicode字符串</returns>
		public static string GetUniStr(string str)
		{
			// This goes through the byte overload, so text after an embedded '\0' is dropped.
			// Characters GB2312 cannot represent come back as the encoding's fallback character.
			byte[] gbBytes = m_gbEncoding.GetBytes(str);
			return GetUniStr(gbBytes);
		}


		/// <summary>
		/// 字符串Unicode转GB编码编码
		/// </summary>
		/// <param name="strSource">字符串</param>
		/// <returns>GB编码格式的byte数组</returns>
		public static byte[] ConvertToGb(string strSource)
		{
			// The result carries no terminating zero byte.
			byte[] bBytes = Encoding.Unicode.GetBytes(strSource);
			byte[] gbBytes;
			gbBytes = Encoding.Convert(  Encoding.Unicode,
				m_gbEncoding, bBytes, 0, bBytes.Length);
			return gbBytes;
		}

		/// <summary>
		/// 字符串从Unicode转UTF-8Unicode编码
		/// </summary>
		/// <param name="strSource">字符串</param>
		/// <returns>UTF-8Unicode编码格式的字符串</returns>
		public static string ConvertToUTF8(string strSource)
		{
			byte[] bBytes = Encoding.Unicode.GetBytes(strSource);
			byte[] gbBytes;
			gbBytes = Encoding.Convert(  Encoding.Unicode,
				Encoding.UTF8, bBytes, 0, bBytes.Length);
				
			// Decoding the UTF-8 bytes straight back returns a .NET string, not the UTF-8 bytes
			// themselves.
			return Encoding.UTF8.GetString(gbBytes);
		}
	}


	#endregion

	#region StructAndBtyesConverter
	internal class StructAndBtyesConverter
	{
	}
	#endregion StructAndBtyesConverter
}
