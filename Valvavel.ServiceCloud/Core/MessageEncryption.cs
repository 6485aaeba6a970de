/*
 * Creates a random per-instance key and IV, exposes them only in asymmetrically encrypted form,
 * and then encrypts and decrypts messages with them through KeyGenerator.
 */
using System.Security.Cryptography;
using System;

namespace Valvavel.ServiceCloud.Core
{
    public class MessageEncryption
    {
        private readonly byte[] _encryptedKeyIV;
        /// <summary>
        /// Returns the stored array itself, not a copy.
        /// </summary>
        public byte[] EncryptedKeyIV() {return _encryptedKeyIV;}
        private readonly byte[] _iv=new byte[8];
        private readonly byte[] _key=new byte[24];

        public MessageEncryption()
        {
            using (var gen=RandomNumberGenerator.Create())
            {
                gen.GetBytes(_iv);
                gen.GetBytes(_key);
            }

            // The packed layout is the IV in bytes 0–7 and the key in bytes 8–31, 32 bytes in all.
            // The Base64 form of this block is what gets encrypted.
            byte[] concatinated = new byte[32];

            Array.Copy(_iv, 0, concatinated, 0, 8);
            Array.Copy(_key, 0, concatinated, 8, 24);

            string base64 = Convert.ToBase64String(concatinated);

            _encryptedKeyIV = KeyGenerator.EncryptAssymetric(base64);
        }

        public byte[] Encrypt(string msg)
        {
            return KeyGenerator.EncryptSymmetric(_key, _iv, msg);
        }

        public byte[] Decrypt(byte[] encrypted)
        {
            return KeyGenerator.Decrypt(_key, _iv, encrypted);
        }
    }
}
