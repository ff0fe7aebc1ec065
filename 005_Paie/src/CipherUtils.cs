using System;
using System.IO;
using System.Security.Cryptography;

public static class CipherUtils
{
    public static byte[] DecryptPayload(byte[] data)
    {
        using (var rijndael = new RijndaelManaged())
        {
            rijndael.BlockSize = 128;
            rijndael.Mode = CipherMode.CBC;

            rijndael.GenerateKey();
            rijndael.GenerateIV();

            using (var input = new MemoryStream(data))
            {
                var key = new byte[rijndael.Key.Length];
                var iv = new byte[rijndael.IV.Length];

                input.Read(key, 0, key.Length);
                input.Read(iv, 0, iv.Length);

                using (var decryptor = rijndael.CreateDecryptor(key, iv))
                using (var cryptoStream = new CryptoStream(input, decryptor, CryptoStreamMode.Read))
                {
                    var result = new byte[input.Length - input.Position];

                    int bytesRead = cryptoStream.Read(result, 0, result.Length);
                    Array.Resize(ref result, bytesRead);

                    return result;
                }
            }
        }
    }
}
