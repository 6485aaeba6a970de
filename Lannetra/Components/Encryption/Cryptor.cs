namespace Lannetra.Components.Encryption
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security;
    using System.Security.Cryptography;
    using System.Text;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Provides functions for symmetric encryption and decryption.
    /// </summary>
    public class Cryptor : ICryptor
    {
        private const int _symmCryptBlockSize = 128;
        private const PaddingMode _symmCryptPaddingMode = PaddingMode.PKCS7;
        private const CipherMode _symmCryptCipherMode = CipherMode.CBC;
        private const int _symmCryptKeySizeInBits = 256;
        private const int _defaultBufferSize = 10240;

        /// <summary>
        /// Initializes a new instance of the <see cref="Cryptor"/> class.
        /// </summary>
        public Cryptor()
        {
            this.BufferSize = _defaultBufferSize;
        }

        /// <summary>
        /// Gets or sets the buffer size that is used while en- or decryption .
        /// </summary>
        /// <value>The size of the buffer.</value>
        /// <remarks>Increasing this value may increase the performance, but decreasing it may decrease memory consumption.</remarks>
        public int BufferSize { get; set; }

        /// <summary>
        /// Generates a 256 bit key from the specified input value.
        /// </summary>
        /// <param name="value">The value from which the key is generated (i.e. a password).</param>
        /// <returns>A 256 bit key.</returns>
        /// <exception cref="System.ArgumentNullException">value</exception>
        public SecureString GenerateKey(SecureString value)
        {
            if (value == null) throw new ArgumentNullException("value");

            var staticSalt = "protected virtual void Dispose(bool disposing)";
            var staticSaltBytes = Encoding.Unicode.GetBytes(staticSalt);

            var bytes = ConvertToBytes(value).Concat(staticSaltBytes);
            using (var sha256 = new SHA256Managed())
            {
                return ConvertToSecureString(sha256.ComputeHash(bytes.ToArray()));
            }
        }

        /// <summary>
        /// Generates the iv for the specified input value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public SecureString GenerateIV(SecureString value)
        {
            if (value == null) throw new ArgumentNullException("value");

            var bytes = ConvertToBytes(value);

            // Use the first 128 bit of the hash as iv.
            using (var sha256 = new SHA256Managed())
            {
                return ConvertToSecureString(new List<byte>(sha256.ComputeHash(bytes)).GetRange(0, 16).ToArray());
            }
        }

        /// <summary>
        /// Encrypts the specified data -which is a utf-16 string- with the given key and iv.
        /// </summary>
        /// <param name="inputData">The data that should be encrypted.</param>
        /// <param name="key">The key that should be used for encryption.</param>
        /// <param name="iv">The iv that should be used for encryption.</param>
        /// <returns>The encrypted form of the specified data.</returns>
        public string Encrypt(string inputData, SecureString key, SecureString iv)
        {
            if (string.IsNullOrWhiteSpace(inputData)) return inputData;

            using (var inputStream = new MemoryStream(Encoding.Unicode.GetBytes(inputData)))
            {
                using (var outputStream = new MemoryStream())
                {
                    this.Encrypt(inputStream, outputStream, key, iv);
                    return Convert.ToBase64String(outputStream.ToArray());
                }
            }
        }

        /// <summary>
        /// Encrypts the specified data with the given key and iv.
        /// </summary>
        /// <param name="inputData">The data that should be encrypted.</param>
        /// <param name="outputData">The output data.</param>
        /// <param name="key">The key that should be used for encryption.</param>
        /// <param name="iv">The iv that should be used for encryption.</param>
        /// <exception cref="System.ArgumentNullException">key
        /// or
        /// iv</exception>
        /// <exception cref="System.ArgumentException">The given key has an invalid length!</exception>
        public void Encrypt(Stream inputData, Stream outputData, SecureString key, SecureString iv)
        {
            if (key == null) throw new ArgumentNullException("key");

            var keyArray = Convert.FromBase64String(ConvertToString(key));
            if (keyArray.Length != (_symmCryptKeySizeInBits / 8)) throw new ArgumentOutOfRangeException("key", keyArray.Length, "The given key has an invalid length!");
            
            if (iv == null) throw new ArgumentNullException("iv");

            var ivArray = Convert.FromBase64String(ConvertToString(iv));
            if (ivArray.Length != (_symmCryptBlockSize / 8)) throw new ArgumentOutOfRangeException("iv", ivArray.Length, "The given iv has an invalid length!");

            Crypt(inputData, outputData, keyArray, ivArray, this.BufferSize, true);
        }

        /// <summary>
        /// Decrypts the specified utf-16 string with the given key and iv.
        /// </summary>
        /// <param name="inputData">The data that should be decrypted.</param>
        /// <param name="key">The key that should be used for decryption.</param>
        /// <param name="iv">The iv that should be used for decryption.</param>
        /// <returns>The decrypted form of the specified data.</returns>
        public string Decrypt(string inputData, SecureString key, SecureString iv)
        {
            if (string.IsNullOrWhiteSpace(inputData)) return inputData;

            using (var inputStream = new MemoryStream(Convert.FromBase64String(inputData)))
            {
                using (var outputStream = new MemoryStream())
                {
                    this.Decrypt(inputStream, outputStream, key, iv);
                    return Encoding.Unicode.GetString(outputStream.ToArray());
                }
            }
        }

        /// <summary>
        /// Decrypts the specified data with the given key and iv.
        /// </summary>
        /// <param name="inputData">The data that should be decrypted.</param>
        /// <param name="outputData">The output data.</param>
        /// <param name="key">The key that should be used for decryption.</param>
        /// <param name="iv">The iv that should be used for decryption.</param>
        /// <exception cref="System.ArgumentNullException">key
        /// or
        /// iv</exception>
        /// <exception cref="System.ArgumentException">The given key has an invalid length!</exception>
        public void Decrypt(Stream inputData, Stream outputData, SecureString key, SecureString iv)
        {
            if (key == null) throw new ArgumentNullException("key");

            var keyArray = Convert.FromBase64String(ConvertToString(key));
            if (keyArray.Length != (_symmCryptKeySizeInBits / 8)) throw new ArgumentOutOfRangeException("key", keyArray.Length, "The given key has an invalid length!");
            
            if (iv == null) throw new ArgumentNullException("iv");

            var ivArray = Convert.FromBase64String(ConvertToString(iv));
            if (ivArray.Length != (_symmCryptBlockSize / 8)) throw new ArgumentOutOfRangeException("iv", ivArray.Length, "The given iv has an invalid length!");

            Crypt(inputData, outputData, keyArray, ivArray, this.BufferSize, false);
        }

        /// <summary>
        /// Encrypts the text of a utf-16 string and writes it into a file.
        /// </summary>
        /// <param name="inputData">The input data.</param>
        /// <param name="filePath">The path of the file that should be created by the encryption method.</param>
        /// <param name="key">The key that should be used for encryption.</param>
        /// <param name="iv">The iv that should be used for encryption.</param>
        public void EncryptTextToFile(string inputData, string filePath, SecureString key, SecureString iv)
        {
            if (string.IsNullOrWhiteSpace(inputData)) throw new ArgumentException("input data can not be empty!", "inputData");
            if (string.IsNullOrWhiteSpace(filePath)) throw new ArgumentException("the path to the file has to be specified!", "filePath");

            using (var inputStream = new MemoryStream(Encoding.Unicode.GetBytes(inputData)))
            {
                using (var outputStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    this.Encrypt(inputStream, outputStream, key, iv);                                                                             
                }
            }
        }

        /// <summary>
        /// Decrypts the text of a file which contains encrypted text.
        /// </summary>
        /// <param name="filePath">The path of the file which contains the encrypted text.</param>
        /// <param name="key">The key that should be used for decryption.</param>
        /// <param name="iv">The iv that should be used for decryption.</param>
        /// <returns>The decrypted text from the specified file.</returns>
        public string DecryptTextFromFile(string filePath, SecureString key, SecureString iv)
        {
            if (string.IsNullOrWhiteSpace(filePath)) throw new ArgumentException("the path to the file has to be specified!", "filePath");
            if (!File.Exists(filePath)) throw new ArgumentException("the specified file '" + filePath + "'does not exist!", "filePath");

            using (var inputStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                using (var outputStream = new MemoryStream())
                {
                    this.Decrypt(inputStream, outputStream, key, iv);
                    return Encoding.Unicode.GetString(outputStream.ToArray());
                }
            }            
        }      

        /// <summary>
        /// Encrypts the content of a file to another file.
        /// </summary>
        /// <param name="inputFilePath">The path of the file that should be encrypted.</param>
        /// <param name="outputFilePath">The path of the file where the encrypted content should be written.</param>
        /// <param name="key">The key that should be used for encryption.</param>
        /// <param name="iv">The iv that should be used for encryption.</param>
        public void EncryptFileToFile(string inputFilePath, string outputFilePath, SecureString key, SecureString iv)
        {
            this.EncryptDecryptFile(inputFilePath, outputFilePath, key, iv, true);
        }

        /// <summary>
        /// Decrypts the content of a file to another file.
        /// </summary>
        /// <param name="inputFilePath">The path of the file that should be decrypted.</param>
        /// <param name="outputFilePath">The path of the file where the decrypted content should be written.</param>
        /// <param name="key">The key that should be used for decryption.</param>
        /// <param name="iv">The iv that should be used for decryption.</param>
        public void DecryptFileToFile(string inputFilePath, string outputFilePath, SecureString key, SecureString iv)
        {
            this.EncryptDecryptFile(inputFilePath, outputFilePath, key, iv, false);
        }

        private void EncryptDecryptFile(string inputFilePath, string outputFilePath, SecureString key, SecureString iv, bool encrypt)
        {
            if (string.IsNullOrWhiteSpace(inputFilePath)) throw new ArgumentException("the path to the input file has to be specified!", "inputFilePath");
            if (string.IsNullOrWhiteSpace(outputFilePath)) throw new ArgumentException("the path to the output file has to be specified!", "outputFilePath");

            using (var inputStream = new FileStream(inputFilePath, FileMode.Open, FileAccess.Read))
            {
                using (var outputStream = new FileStream(outputFilePath, FileMode.Create, FileAccess.Write))
                {
                    if (encrypt)
                    {
                        this.Encrypt(inputStream, outputStream, key, iv);
                    }
                    else
                    {
                        this.Decrypt(inputStream, outputStream, key, iv);
                    }                    
                }
            }
        }

        private static void Crypt(Stream inputData, Stream outputData, byte[] key, byte[] iv, int bufferSize, bool encrypt)
        {
            using (var cryptoService = CreateCryptoServiceProvider())
            {
                using (var transform = encrypt ? cryptoService.CreateEncryptor(key, iv) : cryptoService.CreateDecryptor(key, iv))
                {
                    using (var cryptoStream = new CryptoStream(outputData, transform, CryptoStreamMode.Write))
                    {
                        var buffer = new byte[bufferSize];
                        while (true)
                        {
                            var readCount = inputData.Read(buffer, 0, bufferSize);
                            if (readCount == 0)
                            {
                                cryptoStream.FlushFinalBlock();
                                break;
                            }

                            cryptoStream.Write(buffer, 0, readCount);
                        }
                    }
                }
            }
        }

        private static SymmetricAlgorithm CreateCryptoServiceProvider()
        {
            SymmetricAlgorithm provider = null;

            try
            {
                provider = new AesCryptoServiceProvider();
                provider.Mode = _symmCryptCipherMode;
                provider.Padding = _symmCryptPaddingMode;
                provider.BlockSize = _symmCryptBlockSize;
                provider.KeySize = _symmCryptKeySizeInBits;

                return provider;
            }
            catch
            {
                if (provider != null)
                {
                    provider.Dispose();
                    provider = null;
                }
                throw;
            }
        }

        private static byte[] ConvertToBytes(SecureString secureValue)
        {
            var value = ConvertToString(secureValue);
            return Encoding.Unicode.GetBytes(value);
        }

        private static string ConvertToString(SecureString valueSecure)
        {
            IntPtr unmanagedValue = IntPtr.Zero;

            try
            {
                unmanagedValue = Marshal.SecureStringToBSTR(valueSecure);
                return Marshal.PtrToStringBSTR(unmanagedValue);
            }
            finally
            {
                if (unmanagedValue != IntPtr.Zero)
                    Marshal.ZeroFreeBSTR(unmanagedValue);
            }
        }

        private static SecureString ConvertToSecureString(byte[] bytes)
        {
            var value = Convert.ToBase64String(bytes);

            SecureString ss = null;

            try
            {
                ss = new SecureString();
                foreach (char c in value)
                    ss.AppendChar(c);

                return ss;
            }
            catch
            {
                if (ss != null)
                {
                    ss.Dispose();
                    ss = null;
                }
                throw;
            }
        }
    }
}
