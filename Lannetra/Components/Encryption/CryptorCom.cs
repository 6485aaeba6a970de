/*
 * Exposes an encryption component to COM clients by wrapping an ICryptor behind plain string
 * parameters. Each operation checks its key and iv (or the password value) for null. It then
 * copies them into SecureString instances that are disposed when the call returns, and forwards
 * the call to the wrapped cryptor. The cryptor is created on first use through CryptorToUse, so a
 * BufferSize set by a client applies to the instance that later calls use. Generated keys and IVs
 * come back as SecureString and are turned into ordinary strings for the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Lannetra.Components.Encryption
{
  [ComVisible(true)]
  [Guid("32E8909C-02B8-4DB1-A20D-EADE261D9A81")]
  [ClassInterface(ClassInterfaceType.None)]
  public class CryptorCom : ICryptorCom
  {
    /// <summary>
    /// Starts null and is filled only by CryptorToUse, which every member goes through.
    /// </summary>
    private ICryptor _cryptor;

    public int BufferSize
    {
      get { return CryptorToUse.BufferSize; }
      // Setting this before any other call creates the cryptor, and the value persists for later
      // operations on this object.
      set { CryptorToUse.BufferSize = value; }
    }

    public string GenerateKey(string value)
    {
      if (value == null)
      {
        throw new ArgumentNullException("value");
      }

      // The password lives in a SecureString only for this call; the using block disposes it even
      // if key generation throws.
      using (var password = ConvertToSecureString(value))
      {
        return ConvertToString(CryptorToUse.GenerateKey(password));
      }
    }

    public string GenerateIV(string value)
    {
      if (value == null)
      {
        throw new ArgumentNullException("value");
      }

      using (var password = ConvertToSecureString(value))
      {
        return ConvertToString(CryptorToUse.GenerateIV(password));
      }
    }

    /// <summary>
    /// Only key and iv are checked here; inputData is passed to the cryptor as given.
    /// </summary>
    public string EncryptString(string inputData, string key, string iv)
    {
      if (key == null)
      {
        throw new ArgumentNullException("key");
      }

      if (iv == null)
      {
        throw new ArgumentNullException("iv");
      }

      // Nested usings dispose bIv and then bKey, and if building bIv throws, bKey is still
      // disposed.
      using (var bKey = ConvertToSecureString(key))
      using (var bIv = ConvertToSecureString(iv))
      {
        return CryptorToUse.Encrypt(inputData, bKey, bIv);
      }
    }

    public string DecryptString(string inputData, string key, string iv)
    {
      if (key == null)
      {
        throw new ArgumentNullException("key");
      }

      if (iv == null)
      {
        throw new ArgumentNullException("iv");
      }

      using (var bKey = ConvertToSecureString(key))
      using (var bIv = ConvertToSecureString(iv))
      {
        return CryptorToUse.Decrypt(inputData, bKey, bIv);
      }
    }

    public void EncryptTextToFile(string inputData, string filePath, string key, string iv)
    {
      if (key == null)
      {
        throw new ArgumentNullException("key");
      }

      if (iv == null)
      {
        throw new ArgumentNullException("iv");
      }

      using (var bKey = ConvertToSecureString(key))
      using (var bIv = ConvertToSecureString(iv))
      {
        CryptorToUse.EncryptTextToFile(inputData, filePath, bKey, bIv);
      }
    }

    public string DecryptTextFromFile(string filePath, string key, string iv)
    {
      if (key == null)
      {
        throw new ArgumentNullException("key");
      }

      if (iv == null)
      {
        throw new ArgumentNullException("iv");
      }

      using (var bKey = ConvertToSecureString(key))
      using (var bIv = ConvertToSecureString(iv))
      {
        return CryptorToUse.DecryptTextFromFile(filePath, bKey, bIv);
      }
    }

    public void EncryptFileToFile(string inputFilePath, string outputFilePath, string key, string iv)
    {
      if (key == null)
      {
        throw new ArgumentNullException("key");
      }

      if (iv == null)
      {
        throw new ArgumentNullException("iv");
      }

      using (var bKey = ConvertToSecureString(key))
      using (var bIv = ConvertToSecureString(iv))
      {
        CryptorToUse.EncryptFileToFile(inputFilePath, outputFilePath, bKey, bIv);
      }
    }

    public void DecryptFileToFile(string inputFilePath, string outputFilePath, string key, string iv)
    {
      if (key == null)
      {
        throw new ArgumentNullException("key");
      }

      if (iv == null)
      {
        throw new ArgumentNullException("iv");
      }

      using (var bKey = ConvertToSecureString(key))
      using (var bIv = ConvertToSecureString(iv))
      {
        CryptorToUse.DecryptFileToFile(inputFilePath, outputFilePath, bKey, bIv);
      }
    }

    private ICryptor CryptorToUse
    {
      get
      {
        if (_cryptor == null)
        {
          _cryptor = new Cryptor();
        }

        return _cryptor;
      }
    }

    /// <summary>
    /// Copies the string one char at a time, so an empty string yields an empty SecureString. On
    /// failure the partly filled instance is disposed before rethrowing, so the caller never
    /// receives it.
    /// </summary>
    private static SecureString ConvertToSecureString(string value)
    {
      SecureString bValue = null;

      try
      {
        bValue = new SecureString();
        foreach (var letter in value)
        {
          bValue.AppendChar(letter);
        }

        return bValue;
      }
      catch
      {
        if (bValue != null)
        {
          bValue.Dispose();
          bValue = null;
        }

        throw;
      }
    }

    /// <summary>
    /// Marshals the protected contents into an unmanaged BSTR and copies that into a managed
    /// string. The finally block then zeroes and frees the BSTR whether or not the copy succeeded.
    /// </summary>
    private static string ConvertToString(SecureString valueSecure)
    {
      var valuePtr = IntPtr.Zero;

      try
      {
        valuePtr = Marshal.SecureStringToBSTR(valueSecure);
        return Marshal.PtrToStringBSTR(valuePtr);
      }
      finally
      {
        // Stays IntPtr.Zero if SecureStringToBSTR threw, leaving nothing to free.
        if (valuePtr != IntPtr.Zero)
        {
          Marshal.ZeroFreeBSTR(valuePtr);
        }
      }
    }
  }
}
