/*
 * Sends raw binary POST bodies to an HTTP endpoint and builds those bodies; it also hashes
 * passwords with a salt, appends log lines and checks TLS certificates. Callers join byte-array
 * fields with GetRequestData, pass the result to Request, and parse the returned bytes themselves.
 * Request installs MyRemoteCertificateValidationCallback on ServicePointManager before every call.
 * That setting is process-wide, so the callback judges every later HTTPS connection made through
 * that manager, not just this one.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Text;
using System.Security.Cryptography;
namespace Base.Elroria
{
    public class Acount99ReqHelper
    {
        #region request
        /// <summary>
        /// Posts requestData unchanged as an octet stream and returns the whole response body.
        /// Network and HTTP errors come out as exceptions from GetRequestStream or GetResponse, and
        /// callers catch them.
        /// </summary>
        public static byte[] Request(string url, byte[] requestData)//没有经过加密
        {
            // Static and global, so this replaces any validation callback other code has assigned.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(MyRemoteCertificateValidationCallback);
            byte[] responseData = new byte[0];
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/octet-stream";
            request.ContentLength = requestData.Length;
            // A null proxy makes the request connect directly instead of through a
            // system-configured proxy.
            request.Proxy = null;
            using (Stream s = request.GetRequestStream())
            {  
                s.Write(requestData, 0, requestData.Length);  
                s.Flush();
            }   //可以不用写，当退出 using 块时，将关闭流
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                using (Stream responseStream = response.GetResponseStream())
                {
                    // With no Content-Length header, ContentLength is -1 and the body is drained
                    // in 4096-byte chunks until Read returns 0. Otherwise an array of exactly the
                    // announced size is allocated and the loop below fills it.
                    if (response.ContentLength < 0)
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            byte[] buffer = new byte[4096];
                            int count;
                            while ((count = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                ms.Write(buffer, 0, count);
                            }
                            responseData = ms.ToArray();
                        }
                    }
                    else
                    {
                        responseData = new byte[response.ContentLength];
                    }
                    // Read may return fewer bytes than asked, so it repeats until the array is
                    // full or the stream ends; example: ContentLength 100 with reads of 60 then 40
                    // moves length 0, 60, 100. In the chunked case the stream is already drained,
                    // so the first Read returns 0 and the loop exits.
                    int length = 0;
                    while (length < responseData.Length)
                    {
                        int read = responseStream.Read(responseData, length, responseData.Length - length);
                        if (read <= 0)
                        {
                            break;
                        }
                        length += read;
                    }
                    responseStream.Close();
                }  
            }
           
            return responseData;
        }

        /// <summary>
        /// Joins the arguments in order into one new array, with no separators or length prefixes,
        /// so callers add their own length fields; {1,2} and {3} give {1,2,3}. Every argument must
        /// be a non-null byte[] or the cast throws. No arguments, or a total of zero bytes, give an
        /// empty array.
        /// </summary>
        public static byte[] GetRequestData(params object[] pars)//请求组合
        {
            byte[] bytes = new byte[0];
            if (pars != null && pars.Length > 0)
            {
                int nLength = 0;
                for (int i = 0; i < pars.Length; i++)
                {
                    nLength += ((byte[])pars[i]).Length;
                }
                if (nLength > 0)
                {
                    bytes = new byte[nLength];
                    int nIndex = 0;
                    for (int i = 0; i < pars.Length; i++)
                    {
                        byte[] t_bytes = (byte[])pars[i];
                        t_bytes.CopyTo(bytes, nIndex);
                        nIndex += t_bytes.Length;
                    }
                }
            }
            return bytes;
        }

        #endregion
        #region 辅助
        /// <summary>
        /// Appends message plus a line terminator to filePath in UTF-8, creating the file if it
        /// does not exist.
        /// </summary>
        public static void Write(string filePath, string message)
        {
            using (StreamWriter streamWriter = new StreamWriter(filePath, true, Encoding.UTF8))
            {
                streamWriter.WriteLine(message);
                streamWriter.Flush();
                streamWriter.Close();
                streamWriter.Dispose();
            }
        }

        /// <summary>
        /// Appends a fixed salt to the password, encodes the text as GB2312, hashes it with MD5,
        /// and returns the 16-byte digest as 32 lowercase hex characters.
        /// </summary>
        public static string MD5ForPassword(string password)
        {
            string key = "PASSWORD_SALT";
            var charset = Encoding.GetEncoding("gb2312");
            var md = new MD5CryptoServiceProvider();
            var buffer = charset.GetBytes(password + key);
            var output = md.ComputeHash(buffer);
            string strMD5 = null;
            for (int i = 0; i < output.Length; i++)
            {

                // The "x" format drops leading zeros, so byte 0x0A gives "a" and is padded to "0a"
                // to keep two characters per byte.
                string temp = output[i].ToString("x");
                if (temp.Length == 1)
                {
                    temp = "0" + temp;
                }
                strMD5 += temp;

            }

            return strMD5;

        }
        /// <summary>
        /// 自定义网页验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns></returns>
        public static bool MyRemoteCertificateValidationCallback(System.Object sender,
                                                            X509Certificate certificate, X509Chain chain,
                                                            SslPolicyErrors sslPolicyErrors)
        {
            // Stays true unless a chain rebuild below fails, so a certificate with no policy
            // errors is accepted.
            bool isOk = true;
            // Masking out RemoteCertificateChainErrors leaves only the other flags, such as a name
            // mismatch or a missing certificate, and any of those rejects at once.
            if ((sslPolicyErrors & ~SslPolicyErrors.RemoteCertificateChainErrors) != SslPolicyErrors.None)
            {
                return false;
            }
            // If there are errors in the certificate chain, look at each error to determine the cause.
            if (sslPolicyErrors != SslPolicyErrors.None)
            {
                // Each status other than RevocationStatusUnknown causes a rebuild: online
                // revocation checks on the whole chain, a one-minute retrieval timeout, unknown
                // revocation ignored. A failed rebuild rejects the certificate.
                for (int i = 0; i < chain.ChainStatus.Length; i++)
                {
                    if (chain.ChainStatus[i].Status != X509ChainStatusFlags.RevocationStatusUnknown)
                    {
                        chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
                        chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
                        chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 1, 0);
                        chain.ChainPolicy.VerificationFlags = X509VerificationFlags.IgnoreCertificateAuthorityRevocationUnknown
                            | X509VerificationFlags.IgnoreEndRevocationUnknown
                            | X509VerificationFlags.IgnoreRootRevocationUnknown;
                        bool chainIsValid = chain.Build((X509Certificate2)certificate);
                        if (!chainIsValid)
                        {
                            isOk = false;
                        }
                    }
                }
            }
            return isOk;

        }
        #endregion
    }
}
