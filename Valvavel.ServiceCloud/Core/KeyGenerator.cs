using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Crypto of the registration message: the message travels 3DES-encrypted, its key and IV
    /// RSA-encrypted for the registration server. Modulus and Exponent are this client's public key.
    /// </summary>
    public static class KeyGenerator
    {
        /// <summary>
        /// Public key of the registration server.
        /// </summary>
        private const string RegistrationServerPublicKey = "<RSAKeyValue><Modulus>h4X1qXzFNO4FuMWujzzO3U6OQ9MpMuD5f0Ed7XNHbLeHw0/1TapYbJQjbSXjbCSwbJS53ZqQD3Q1b6HrNv59wAyHayBr9BPC43koHC7YOL1N3qSu57purKuzuPFDYagHWqTND6nlf0oBlgOvxWY7jOK1JW0akIKuByovmgO2rHkJBUhnklhjD3n4F4KLMmmizBTb8EAaLbszSXXcxSfk7dXIRQfV3pMyM/xFCNoZmOBAr93+K7Ea2HDIm34iWhVxCcJ5FGreBpQimCTUvYIA/DWr2sGQNdgZKScJD2rXfuVlN7LqCbp78FCAuJAr1guF+4YgWMk6AGykvJY19uUxnw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        private static readonly RSACryptoServiceProvider ClientKey = new RSACryptoServiceProvider(2048);

        public static byte[] Modulus
        {
            get { return ClientKey.ExportParameters(false).Modulus; }
        }

        public static byte[] Exponent
        {
            get { return ClientKey.ExportParameters(false).Exponent; }
        }

        public static byte[] EncryptAssymetric(string text)
        {
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(RegistrationServerPublicKey);
                return rsa.Encrypt(Encoding.UTF8.GetBytes(text), false);
            }
        }

        public static byte[] EncryptSymmetric(byte[] key, byte[] iv, string message)
        {
            using (var tripleDes = TripleDES.Create())
            using (var encryptor = tripleDes.CreateEncryptor(key, iv))
            {
                byte[] plain = Encoding.UTF8.GetBytes(message);
                return encryptor.TransformFinalBlock(plain, 0, plain.Length);
            }
        }

        public static byte[] Decrypt(byte[] key, byte[] iv, byte[] encrypted)
        {
            using (var tripleDes = TripleDES.Create())
            using (var decryptor = tripleDes.CreateDecryptor(key, iv))
            {
                return decryptor.TransformFinalBlock(encrypted, 0, encrypted.Length);
            }
        }
    }
}
