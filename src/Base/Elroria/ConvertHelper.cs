/*
 * Converts between hex text and byte arrays. Parsing takes two characters per byte, and an odd
 * trailing character becomes its own byte.
 */
using System;
using System.Text;

namespace Base.Elroria
{
    class ConvertHelper
    {
        /// <summary>
        /// 字符串->固定格式PSD16进制码
        /// </summary>
        /// <param name="hexString">16进制的字符串</param>
        /// <returns></returns>
        public static byte[] GetHexBytesFromString(string hexString)
        {
            // A null or empty input returns this empty array rather than null.
            byte[] returnBytes = new byte[] { };
            if (hexString != null && hexString.Length > 0)
            {
                int bytelen = hexString.Length / 2;
                if ((hexString.Length % 2) != 0)
                {
                    bytelen += 1;
                }
                returnBytes = new byte[bytelen];
                for (int i = 0; i < returnBytes.Length; i++)
                {
                    // True while at least two characters remain. For "ABC", i=0 reads "AB" as
                    // 0xAB. At i=1 the test gives 3-2-1=0, so "C" alone becomes 0x0C.
                    if (hexString.Length - (i * 2) - 1 > 0)
                    {
                        // Non-hex characters make Convert.ToByte throw; nothing here catches it.
                        returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
                    }
                    else
                    {
                        returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 1), 16);
                    }
                }
            }
            return returnBytes;
        }

        /// <summary>
        /// PSD16进制的byte数组->字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string GetStringFromBytes(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte _byte in bytes)
            {
                // Writes two uppercase digits per byte, so 0x0C becomes "0C". A null array throws
                // on enumeration.
                sb.AppendFormat("{0:X2}", _byte);
            }
            return sb.ToString();
        }

    }
}
