/*
 * Looks up a region name for an IP by a synchronous HTTP GET, and formats a uint as dotted IPv4
 * text. Both methods swallow exceptions, falling back to the input IP or an empty string.
 */
using System;
using System.IO;
using System.Net;
using UnityEngine;

namespace Base
{
    class IpTranslate
    {
        public static string GetIpRegion(string strIp)
        {
            string strRegion = "";
            try
            {
                System.Text.Encoding encode = System.Text.Encoding.GetEncoding("gbk");

                string url = Singleton<GameContents>.Instance.commonConfig.GetStrValue("IpTranslateUrl");
                // The configured URL is a format string whose {0} is replaced by the IP.
                url = string.Format(url, strIp);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);   //创建一个http请求报文，此报文是用HTML格式化服务器返回的消息。
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "text/html;charset=GBK";
                // GetResponse blocks the calling thread until the server answers or fails.
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();  //把请示报文发往服务器，并把服务器返回的实际报文返回httpWebResponse。
                Stream myResponseStream = httpWebResponse.GetResponseStream();
                StreamReader myStreamReader = new StreamReader(myResponseStream, encode);//编码设置为GBK
                string strlocation = myStreamReader.ReadToEnd();     //存放服务器返回的消息  
                myStreamReader.Close();
                myResponseStream.Close();


                //获取服务器返回信息数据并进行编码转换，不然会乱码。
                Byte[] sourceBytes = encode.GetBytes(strlocation);
                // Re-encodes the text as GBK and converts it to UTF-16 before decoding again.
                Byte[] ASCIIBytes = System.Text.Encoding.Convert(encode, System.Text.Encoding.Unicode, sourceBytes, 0, sourceBytes.Length);
                strlocation = System.Text.Encoding.Unicode.GetString(ASCIIBytes);

                //对返回结果进行字符串解析。
                char cSplit = (char)10;
                // Splits on line feeds and keeps the trimmed second line; a reply with one line
                // leaves the region empty.
                string[] strln = strlocation.Split(cSplit);
                if (strln.Length > 1)
                {
                    strRegion = strln[1].Trim();
                }
            }
            catch (Exception)
            {
            }

            if (string.IsNullOrEmpty(strRegion))
            {
                // Network errors, bad config or an empty result all return the original IP string.
                return strIp;
            }
            return strRegion;
        }

        public static string TranUintToIp(uint unAddress)
        {
            try
            {
                // BitConverter uses machine byte order, so on little-endian hardware the lowest
                // byte comes first. For example, 0x0100007F prints as 127.0.0.1.
                IPAddress ip = new IPAddress(BitConverter.GetBytes(unAddress));
                string str = ip.ToString();

                return str;
            }
            catch (Exception)
            {
                
            }

            return "";
        }
    }
}
