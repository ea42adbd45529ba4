/*
 * Encrypts and decrypts short strings with DES in CBC mode using PKCS7 padding, and hashes strings
 * with MD5. Encrypt turns UTF-8 text into cipher bytes and then into text through ConvertHelper;
 * Decrypt reverses this with GetHexBytesFromString and UTF-8 decoding. CreateDes builds a fresh
 * cipher from the key string on each call, and Transform pushes the whole buffer through it in one
 * pass.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Base.Elroria
{
    /// <summary>
    /// 99通行证请求的加解密: 字段用DES加密(密钥取前8字节, 同时作向量), 结果是ConvertHelper的16进制码;
    /// 签名是MD5的16进制码(大写)
    /// </summary>
    public class PDesc
    {
        public static string Encrypt(string strText, string strKey)
        {
            // A null input is encrypted as if it were an empty string.
            byte[] input = Encoding.UTF8.GetBytes(strText ?? string.Empty);
            using (DES des = CreateDes(strKey))
            using (ICryptoTransform transform = des.CreateEncryptor())
            {
                return ConvertHelper.GetStringFromBytes(Transform(transform, input));
            }
        }

        public static string Decrypt(string strText, string strKey)
        {
            byte[] input = ConvertHelper.GetHexBytesFromString(strText);
            using (DES des = CreateDes(strKey))
            using (ICryptoTransform transform = des.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(Transform(transform, input));
            }
        }

        public static string Std_Encrypt_MD5(string strText, string strCharset)
        {
            using (MD5 md5 = MD5.Create())
            {
                // strCharset chooses how the text becomes bytes, so non-ASCII text hashed under
                // two different encodings gives two different digests.
                byte[] hash = md5.ComputeHash(Encoding.GetEncoding(strCharset).GetBytes(strText));
                return ConvertHelper.GetStringFromBytes(hash);
            }
        }

        private static DES CreateDes(string strKey)
        {
            byte[] key = new byte[8];
            byte[] keyBytes = Encoding.UTF8.GetBytes(strKey ?? string.Empty);
            // The key is cut down or zero-padded to 8 bytes: "abc" becomes those three bytes
            // followed by five zero bytes, and any bytes past the eighth are ignored.
            System.Array.Copy(keyBytes, key, System.Math.Min(keyBytes.Length, key.Length));
            DES des = DES.Create();
            des.Key = key;
            des.IV = key;
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }

        private static byte[] Transform(ICryptoTransform transform, byte[] input)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The CryptoStream must be disposed before ToArray, because disposing it flushes
                // the final padded block into ms.
                using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
                {
                    cs.Write(input, 0, input.Length);
                }
                return ms.ToArray();
            }
        }
    }
}
