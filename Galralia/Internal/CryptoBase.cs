/*
 * Base for the crypto classes. It holds the symmetric algorithm a subclass configures and a key id
 * derived from the master key, plus static UTF-8, MD5 and SHA-256 helpers and the padded-length
 * formula. Each hash helper uses one static hasher guarded by a lock.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Galralia.Internal {
    internal abstract class CryptoBase {
        /// <summary>
        /// One shared instance per hash; every use locks it, since one hasher can't run two
        /// computations at once.
        /// </summary>
        private static MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        private static SHA256Managed sha = new SHA256Managed();
        protected static UTF8Encoding utf8 = new UTF8Encoding();
        protected SymmetricAlgorithm _encryptor;

        /// <summary>
        /// MD5 of the master key's first 32 bytes, as a GUID.
        /// </summary>
        public Guid _keyId;

        public abstract byte[] EncryptString(string s);
        public abstract string DecryptString(byte[] encdata);
        public abstract int Decrypt(Duid encSessionKey, byte[] indata, int inlen, byte[] outdata);
        public abstract int Encrypt(byte[] indata, int inlen, byte[] outdata, out Duid encKey);
        public static Guid KeyId(Duid key)
        {
            return Md5(key.ToB32(), 32);
        }

        protected CryptoBase(Duid key, SymmetricAlgorithm encryptor) {
            _encryptor = encryptor;

            _keyId = KeyId(key);
        }

        //
        // string, byte, and md5 conversions
        //
        public static byte[] EncodeString(string s)
        {
            return utf8.GetBytes(s);
        }

        public static string DecodeString(byte[] data)
        {
            return utf8.GetString(data, 0, data.Length);
        }

        /// <summary>
        /// len limits hashing to the leading bytes; the 16-byte MD5 result fits a GUID exactly.
        /// </summary>
        public static Guid Md5(byte[] data, int len)
        {
            lock (md5) {
                return new Guid(md5.ComputeHash(data, 0, len));
            }
        }

        public static Guid Md5(byte[] data)
        {
            lock (md5) {
                return new Guid(md5.ComputeHash(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Wraps the 32-byte SHA-256 result in a Duid.
        /// </summary>
        public static Duid Sha256(byte[] data, int len)
        {
            lock (sha) {
                var outdata = sha.ComputeHash(data, 0, len);
                return new Duid(outdata);
            }
        }

        public static Duid Hash(string s)
        {
            var data = utf8.GetBytes(s);
            return Sha256(data, data.Length);
        }
        //
        // Protocol length calculation methods
        //
        public static long CalcEncyptedLength(long rawLength, int blockSizeBits)
        {
            // Rounds up to the next whole block and always adds at least one byte: with 128-bit
            // blocks, 20 bytes give 20+16-4 = 32, and 32 bytes give 48, matching PKCS7 padding.
            var items = blockSizeBits / 8; // blocks
            long rem = rawLength % items;
            return rawLength + items - rem;
        }
        /// <summary>
        /// A new RijndaelManaged each call; Crypto2 sets its key size.
        /// </summary>
        protected static SymmetricAlgorithm GetCryptoProvider()
        {
            return new RijndaelManaged();
        }
    }
}
