/*
 * Derives deterministic bytes with PBKDF2 (Rfc2898DeriveBytes), using the 16 bytes of lexId as the
 * salt. The same iterations, lexId and input always give the same output.
 */
namespace Galralia.Internal
{
    using System;
    using System.Security.Cryptography;

    static public class DeriveBytes
    {
        static public byte[] GetDerivedBytes(int iterations, Guid lexId, byte[] inbytes, int numOutBytes)
        {
            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(inbytes, lexId.ToByteArray(), iterations);
            return pdb.GetBytes(numOutBytes);
        }

        static public Guid GetDerivedGuid(int iterations, Guid lexId, Guid inGuid)
        {
            // Asks for 128/8 = 16 bytes, exactly the length the Guid constructor requires.
            byte[] b = GetDerivedBytes(iterations, lexId, inGuid.ToByteArray(), 128/8);
            return new Guid(b);
        }
    }
}
