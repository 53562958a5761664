using System;
using System.Security.Cryptography;
using System.Text;

namespace soldatec
{
    /// <summary>
    /// DES in CBC mode. Key and IV are the bytes of the two strings as they are given.
    /// </summary>
    public class MYdes
    {
        public string IV { get; set; }

        public string Key { get; set; }

        /// <summary>
        /// Decrypts base64 text and returns it as UTF-8. Throws when the text is not base64, when
        /// the key or IV is not 8 bytes, or when the padding does not check out.
        /// </summary>
        public string Decrypt(string text)
        {
            byte[] data = Convert.FromBase64String(text);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                des.Mode = CipherMode.CBC;
                using (ICryptoTransform decryptor = des.CreateDecryptor(Encoding.UTF8.GetBytes(this.Key), Encoding.UTF8.GetBytes(this.IV)))
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
        }
    }
}
