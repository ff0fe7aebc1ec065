using System.Security.Cryptography;
using System.Text;

namespace Paie.paie.controle
{
    public static class Crypter_MD5
    {
        /// <summary>The MD5 hash of the UTF-8 text, as hexadecimal digits.</summary>
        public static string GetMd5Hash(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }
    }
}
