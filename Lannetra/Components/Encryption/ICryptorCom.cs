/*
 * Declares the dual COM interface that CryptorCom implements, so late-bound and early-bound
 * clients reach the same members, with keys, IVs and data crossing as strings.
 */
using System.Runtime.InteropServices;

namespace Lannetra.Components.Encryption
{
  [ComVisible(true)]
  [Guid("72DAC36E-E3DC-4FFB-8BA0-F51221060202")]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  public interface ICryptorCom
  {
    /// <summary>
    /// Forwarded to the wrapped cryptor's buffer size.
    /// </summary>
    int BufferSize { get; set; }
    string GenerateKey(string value);
    string GenerateIV(string value);
    string EncryptString(string inputData, string key, string iv);
    string DecryptString(string inputData, string key, string iv);
    void EncryptTextToFile(string inputData, string filePath, string key, string iv);
    string DecryptTextFromFile(string filePath, string key, string iv);
    void EncryptFileToFile(string inputFilePath, string outputFilePath, string key, string iv);
    void DecryptFileToFile(string inputFilePath, string outputFilePath, string key, string iv);
  }
}
