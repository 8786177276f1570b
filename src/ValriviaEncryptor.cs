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
                if (len > saltBytes.Length)
                {
                    len = saltBytes.Length;
                }
                Array.Copy(keyBytes, saltBytes, len);
                RijndaelManaged r_key = new RijndaelManaged();
                r_key.Mode = CipherMode.CBC;
                r_key.Padding = PaddingMode.PKCS7;
                r_key.KeySize = 128;
                r_key.BlockSize = 128;
                r_key.Key = saltBytes;
                r_key.IV = saltBytes;

                ICryptoTransform des = r_key.CreateEncryptor();
                byte[] dataByteArray = System.Text.Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(des.TransformFinalBlock(dataByteArray, 0, dataByteArray.Length));
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public string DecryptText(string publickey)
        {
            if (string.IsNullOrEmpty(publickey))
                return string.Empty;
            try
            {
                var keyBytes = Convert.FromBase64String(publickey);
                var privatekeyBytes = Encoding.UTF8.GetBytes(_privateKey);
                var saltBytes = Encoding.UTF8.GetBytes(_salt);
                int len = privatekeyBytes.Length;
                if (len > saltBytes.Length)
                {
                    len = saltBytes.Length;
                }
                Array.Copy(privatekeyBytes, saltBytes, len);
                RijndaelManaged r_key = new RijndaelManaged();
                r_key.Mode = CipherMode.CBC;
                r_key.Padding = PaddingMode.PKCS7;
                r_key.KeySize = 128;
                r_key.BlockSize = 128;
                r_key.Key = saltBytes;
                r_key.IV = saltBytes;

                byte[] plainText = r_key.CreateDecryptor().TransformFinalBlock(keyBytes, 0, keyBytes.Length);
                return System.Text.Encoding.UTF8.GetString(plainText);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
