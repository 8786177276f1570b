/*
 * Encrypts and decrypts strings with AES-128 in CBC mode with PKCS7 padding, passing ciphertext as
 * Base64. Both methods build the same 16-byte key from the key and salt fields, and both return an
 * empty string on any failure.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace LibraryReader
{
    public class ValriviaEncryptor
    {
        string _privateKey, _salt;

        public ValriviaEncryptor()
        {
            _privateKey = "~!@qwerty123";
            _salt = "wjicCskimQ1ms2s~";
        }
        /// <summary>
        /// The supplied key replaces the default key, while the salt keeps its default value.
        /// </summary>
        public ValriviaEncryptor(string privateKey)
        {
            _privateKey = "~!@qwerty123";
            _salt = "wjicCskimQ1ms2s~";

            _privateKey = privateKey;
        }
        public string EncryptText(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            try
            {
                var keyBytes = Encoding.UTF8.GetBytes(_privateKey);
                var saltBytes = Encoding.UTF8.GetBytes(_salt);
                int len = keyBytes.Length;
                // The key bytes overwrite the front of the salt bytes. The default 12-byte key
                // replaces the first 12 of the 16 salt bytes and leaves the last 4. A longer key
                // is cut to 16 bytes. Either way the buffer stays 16 bytes, as a 128-bit key
                // needs.
                if (len > saltBytes.Length)
                {
                    len = saltBytes.Length;
                }
                Array.Copy(keyBytes, saltBytes, len);
                RijndaelManaged rijndael = new RijndaelManaged();
                rijndael.Mode = CipherMode.CBC;
                rijndael.Padding = PaddingMode.PKCS7;
                rijndael.KeySize = 128;
                rijndael.BlockSize = 128;
                // The same merged buffer serves as both key and IV, so DecryptText must rebuild it
                // the same way to reverse the result.
                rijndael.Key = saltBytes;
                rijndael.IV = saltBytes;

                ICryptoTransform encryptor = rijndael.CreateEncryptor();
                byte[] dataByteArray = System.Text.Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(dataByteArray, 0, dataByteArray.Length));
            }
            catch (Exception)
            {
                // Any exception yields an empty string, which callers cannot tell apart from empty
                // input.
                return string.Empty;
            }
        }

        public string DecryptText(string encryptedText)
        {
            if (string.IsNullOrEmpty(encryptedText))
                return string.Empty;
            try
            {
                var encryptedBytes = Convert.FromBase64String(encryptedText);
                var privatekeyBytes = Encoding.UTF8.GetBytes(_privateKey);
                var saltBytes = Encoding.UTF8.GetBytes(_salt);
                int len = privatekeyBytes.Length;
                if (len > saltBytes.Length)
                {
                    len = saltBytes.Length;
                }
                Array.Copy(privatekeyBytes, saltBytes, len);
                RijndaelManaged rijndael = new RijndaelManaged();
                rijndael.Mode = CipherMode.CBC;
                rijndael.Padding = PaddingMode.PKCS7;
                rijndael.KeySize = 128;
                rijndael.BlockSize = 128;
                rijndael.Key = saltBytes;
                rijndael.IV = saltBytes;

                // A different key usually makes the PKCS7 padding check fail, which also ends in
                // the empty-string return.
                byte[] plainText = rijndael.CreateDecryptor().TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);
                return System.Text.Encoding.UTF8.GetString(plainText);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
