namespace Lannetra.Components.Encryption
{
    using System.IO;
    using System.Security;

    /// <summary>
    /// Defines a contract for symmetric encryption and decryption.
    /// </summary>
    public interface ICryptor
    {
        /// <summary>
        /// Gets or sets the buffer size that is used while en- or decryption .
        /// </summary>
        /// <value>The size of the buffer.</value>
        /// <remarks>Increasing this value may increase the performance, but decreasing it may decrease memory consumption.</remarks>
        int BufferSize { get; set; }

        /// <summary>
        /// Generates a 256 bit key from the specified input value.
        /// </summary>
        /// <param name="value">The value from which the key is generated (i.e. a password).</param>
        /// <returns>
        /// A 256 bit key.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">value</exception>
        SecureString GenerateKey(SecureString value);

        /// <summary>
        /// Generates an IV for the specified input value.
        /// </summary>
        /// <param name="value">The value from which the IV is generated (i.e. a password).</param>
        /// <returns></returns>
        SecureString GenerateIV(SecureString value);

        /// <summary>
        /// Encrypts the specified data -which is a utf-16 string- with the given key and iv.
        /// </summary>
        /// <param name="inputData">The data that should be encrypted.</param>
        /// <param name="key">The key that should be used for encryption.</param>
        /// <param name="iv">The iv that should be used for encryption.</param>
        /// <returns>
        /// The encrypted form of the specified data.
        /// </returns>
        string Encrypt(string inputData, SecureString key, SecureString iv);

        /// <summary>
        /// Encrypts the specified data with the given key and iv.
        /// </summary>
        /// <param name="inputData">The data that should be encrypted.</param>
        /// <param name="outputData">The output data.</param>
        /// <param name="key">The key that should be used for encryption.</param>
        /// <param name="iv">The iv that should be used for encryption.</param>
        void Encrypt(Stream inputData, Stream outputData, SecureString key, SecureString iv);

        /// <summary>
        /// Decrypts the specified utf-16 string with the given key and iv.
        /// </summary>
        /// <param name="inputData">The data that should be decrypted.</param>
        /// <param name="key">The key that should be used for decryption.</param>
        /// <param name="iv">The iv that should be used for decryption.</param>
        /// <returns>The decrypted form of the specified data.</returns>
        string Decrypt(string inputData, SecureString key, SecureString iv);

        /// <summary>
        /// Decrypts the specified data with the given key and iv.
        /// </summary>
        /// <param name="inputData">The data that should be decrypted.</param>
        /// <param name="outputData">The output data.</param>
        /// <param name="key">The key that should be used for decryption.</param>
        /// <param name="iv">The iv that should be used for decryption.</param>
        void Decrypt(Stream inputData, Stream outputData, SecureString key, SecureString iv);

        /// <summary>
        /// Encrypts the text of a utf-16 string and writes it into a file.
        /// </summary>
        /// <param name="inputData">The input data.</param>
        /// <param name="filePath">The path of the file that should be created by the encryption method.</param>
        /// <param name="key">The key that should be used for encryption.</param>
        /// <param name="iv">The iv that should be used for encryption.</param>
        void EncryptTextToFile(string inputData, string filePath, SecureString key, SecureString iv);

        /// <summary>
        /// Decrypts the text of a file which contains encrypted text.
        /// </summary>
        /// <param name="filePath">The path of the file which contains the encrypted text.</param>
        /// <param name="key">The key that should be used for decryption.</param>
        /// <param name="iv">The iv that should be used for decryption.</param>
        /// <returns>The decrypted text from the specified file.</returns>
        string DecryptTextFromFile(string filePath, SecureString key, SecureString iv);

        /// <summary>
        /// Encrypts the content of a file to another file.
        /// </summary>
        /// <param name="inputFilePath">The path of the file that should be encrypted.</param>
        /// <param name="outputFilePath">The path of the file where the encrypted content should be written.</param>
        /// <param name="key">The key that should be used for encryption.</param>
        /// <param name="iv">The iv that should be used for encryption.</param>
        void EncryptFileToFile(string inputFilePath, string outputFilePath, SecureString key, SecureString iv);

        /// <summary>
        /// Decrypts the content of a file to another file.
        /// </summary>
        /// <param name="inputFilePath">The path of the file that should be decrypted.</param>
        /// <param name="outputFilePath">The path of the file where the decrypted content should be written.</param>
        /// <param name="key">The key that should be used for decryption.</param>
        /// <param name="iv">The iv that should be used for decryption.</param>
        void DecryptFileToFile(string inputFilePath, string outputFilePath, SecureString key, SecureString iv);
    }
}
