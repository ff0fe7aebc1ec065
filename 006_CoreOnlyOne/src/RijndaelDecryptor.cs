/*
 * Decrypt reads a key and an IV from the front of its input, then decrypts the remaining bytes
 * with Rijndael in CBC mode with a 128-bit block.
 */
using System.IO;
using System.Security.Cryptography;

public static partial class RijndaelDecryptor
{
    public static byte[] Decrypt(byte[] data)
    {
        using (RijndaelManaged rijndael = new RijndaelManaged())
        {
            rijndael.BlockSize = 128;
            rijndael.Mode = CipherMode.CBC;
            // Only used to learn the key and IV sizes; the real ones lead the data.
            rijndael.GenerateKey();
            rijndael.GenerateIV();

            using (MemoryStream source = new MemoryStream(data))
            {
                // With RijndaelManaged's default 256-bit key and a 128-bit block, the header is 32
                // key bytes followed by 16 IV bytes, so the ciphertext starts at byte 48.
                byte[] storedKey = new byte[rijndael.Key.Length];
                byte[] storedIv = new byte[rijndael.IV.Length];
                source.Read(storedKey, 0, storedKey.Length);
                source.Read(storedIv, 0, storedIv.Length);

                using (ICryptoTransform decryptor = rijndael.CreateDecryptor(storedKey, storedIv))
                using (CryptoStream decrypting = new CryptoStream(source, decryptor, CryptoStreamMode.Read))
                {
                    byte[] plain = new byte[source.Length - source.Position];
                    decrypting.Read(plain, 0, plain.Length);
                    return plain;
                }
            }
        }
    }
}
