using System;
using System.Security.Cryptography;
using System.Text;

namespace Galralia.Internal
{
    /// <summary>
    /// AES over whole 16-byte blocks with a key made from a passphrase (the job queue's files, the account's
    /// encrypted pass key), and the MD5 of a text as a Guid.
    /// </summary>
    class BasicCrypto
    {
        private readonly RijndaelManaged _aes = new RijndaelManaged();

        public BasicCrypto()
        {
            _aes.Mode = CipherMode.ECB;
            _aes.Padding = PaddingMode.None;
            SetKey(string.Empty);
        }

        public void SetKey(string passphrase)
        {
            using (var sha = new SHA256Managed())
                _aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(passphrase));
        }

        public Guid Hash(string s)
        {
            using (var md5 = new MD5CryptoServiceProvider())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(s)));
        }

        /// <summary>
        /// Encrypts the data, filled up with zeros to whole blocks.
        /// </summary>
        public byte[] Encrypt(byte[] data)
        {
            var blocks = new byte[(data.Length + 15) / 16 * 16];
            Array.Copy(data, blocks, data.Length);
            using (var t = _aes.CreateEncryptor())
                return t.TransformFinalBlock(blocks, 0, blocks.Length);
        }

        public byte[] Decrypt(byte[] data)
        {
            using (var t = _aes.CreateDecryptor())
                return t.TransformFinalBlock(data, 0, data.Length);
        }
    }
}
