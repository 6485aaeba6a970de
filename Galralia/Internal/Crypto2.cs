/*
 * Derives three key/IV pairs from one master key by repeated SHA-256 hashing. The first pair
 * unwraps per-file keys, the second encrypts path strings, and the third leaves its IV on the
 * shared Rijndael instance for file content. Path and name strings go through CBC with PKCS7 and
 * come back as Base64. File streams get a transform keyed with the per-file key decrypted by the
 * session transform, stacked with a PseudoCBT layer around the caller's stream. Per-file keys are
 * set on the one shared algorithm object, so setting the key and creating the transform run under
 * a lock on it.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Galralia.Internal {
    internal class Crypto2 : CryptoBase {
        /// <summary>
        /// ECB transforms without padding under the first derived key; SetKey runs the decryptor
        /// over a 16-byte GUID to get a file's content key.
        /// </summary>
        private ICryptoTransform _seskenc;
        private ICryptoTransform _seskdec;

        // for path and password
        private readonly ICryptoTransform _pathenc;
        private readonly ICryptoTransform _pathdec;

        /// <summary>
        /// GetCryptoProvider returns RijndaelManaged, so this is true for every instance built by
        /// this constructor.
        /// </summary>
        public bool PseudoCPT = false;
        public Crypto2(Duid key) : base(key, GetCryptoProvider()) {
            // b is changed in place by each PermKey call, so each XOR builds on the ones before.
            var b = key.ToB32();

            // A 128-bit key makes Key 16 bytes, which is how many bytes PermKey and SetKey copy
            // into it.
            _encryptor.KeySize = 128;

            PseudoCPT = _encryptor is RijndaelManaged;

            // session key encryption
            PermKey(b, 0, 54);
            _encryptor.Mode = CipherMode.ECB;
            _encryptor.Padding = PaddingMode.None; // session key must be a full chunk
            // A created transform keeps the Key, IV and mode current at creation, so each pair
            // keeps its own key although _encryptor is reconfigured right after.
            _seskenc = _encryptor.CreateEncryptor();

            _seskdec = _encryptor.CreateDecryptor();

            // paths are encrypted separately with different key
            PermKey(b, 1, 113);
            // Second derivation: byte 1 is XORed on top of the earlier change to byte 0, so this
            // key and IV differ from the session pair.
            _encryptor.Mode = CipherMode.CBC;
            _encryptor.Padding = PaddingMode.PKCS7; // path / file can be any length
            _pathenc = _encryptor.CreateEncryptor();
            _pathdec = _encryptor.CreateDecryptor();

            // bugfix: const IV
            PermKey(b, 2, 113);
            // The third derivation stays on _encryptor with ECB and PKCS7; per-file transforms
            // later replace only the key, so this IV is kept.
            _encryptor.Mode = CipherMode.ECB;
            _encryptor.Padding = PaddingMode.PKCS7; // path var for constant IV
        }

        /// <summary>
        /// Ciphertext length for PKCS7 at this provider's block size; CryptoBase does the rounding.
        /// </summary>
        public long CalcEncyptedLength(long rawLength) {
            return CalcEncyptedLength(rawLength, _encryptor.BlockSize);
        }

        /// <summary>
        /// The path key and IV are fixed for a given master key, so the same string always yields
        /// the same Base64 text.
        /// </summary>
        public string EncryptStringBase64(string s) {
            var data = utf8.GetBytes(s);
            var encdata = _pathenc.TransformFinalBlock(data, 0, data.Length);
            return Convert.ToBase64String(encdata);
        }
        /// <summary>
        /// Reverses EncryptStringBase64: Base64 decode, CBC decrypt with padding removed, UTF-8
        /// decode; bad Base64 or bad padding throws.
        /// </summary>
        public string DecryptStringBase64(string s) {
            var encdata = Convert.FromBase64String(s);
            var data = _pathdec.TransformFinalBlock(encdata, 0, encdata.Length);
            return utf8.GetString(data, 0, data.Length);
        }

        public PStream GetEncryptor(Guid encFileKey, PStream s, CryptoStreamMode mode) {
            return GetEncryptor(encFileKey, s, mode, 0);
        }
        /// <summary>
        /// Layer order depends on direction: for Read the crypto wrapper sits outside a PseudoCBT
        /// over s, for Write PseudoCBT sits outside the crypto wrapper; true and offset go to
        /// PseudoCBT.
        /// </summary>
        public PStream GetEncryptor(Guid encFileKey, PStream s, CryptoStreamMode mode, long offset) {
            if (mode == CryptoStreamMode.Read)
                return new PCryptoStreamWrapper(new PseudoCBT(s, true, offset), GetEncryptor(encFileKey), mode);
            else
                return new PseudoCBT(new PCryptoStreamWrapper(s, GetEncryptor(encFileKey), mode), true, offset);
        }

        public PStream GetDecryptor(Guid encFileKey, PStream s, CryptoStreamMode mode) {
            return GetDecryptor(encFileKey, s, mode, 0);
        }

        /// <summary>
        /// Mirror of GetEncryptor with false passed to PseudoCBT: here Write puts the crypto
        /// wrapper outside, Read puts PseudoCBT outside.
        /// </summary>
        public PStream GetDecryptor(Guid encFileKey, PStream s, CryptoStreamMode mode, long offset) {
            if (mode == CryptoStreamMode.Write)
                return new PCryptoStreamWrapper(new PseudoCBT(s, false, offset), GetDecryptor(encFileKey), mode);
            else
                return new PseudoCBT(new PCryptoStreamWrapper(s, GetDecryptor(encFileKey), mode), false, offset);
        }

        // NOTE! If we use chunk encryption AND a common IV, the IV must be there
        // but the key can be changed for each file

        private void SetKey(Guid encFileKey) {
            // Precondition, checked only in debug builds: a non-empty file key. The GUID's 16
            // bytes are decrypted with the session transform and become the content key; mode,
            // padding and IV stay as the constructor left them.
            Debug.Assert(encFileKey != Guid.Empty);
            // Generate decryption file key
            var encKey = _seskdec.TransformFinalBlock(encFileKey.ToByteArray(), 0, 16);
            // PERF
            var key = _encryptor.Key;
            Array.Copy(encKey, key, key.Length);
            _encryptor.Key = key;
            Debug.Assert(_encryptor.Key.Length != 16 || new Guid(_encryptor.Key) != Guid.Empty);
            // we use the constant IV (only KEY is transmitted!)
        }

        private ICryptoTransform GetEncryptor(Guid encFileKey) {
            // SetKey changes the shared _encryptor, so without the lock another thread could swap
            // the key between SetKey and CreateEncryptor and a file would get the wrong key.
            lock (_encryptor) {
                SetKey(encFileKey);
                return _encryptor.CreateEncryptor();
            }
        }

        private ICryptoTransform GetDecryptor(Guid encFileKey) {
            lock (_encryptor) {
                SetKey(encFileKey);
                return _encryptor.CreateDecryptor();
            }
        }

        /// <summary>
        /// Flips byte i of the caller's array, hashes its first 32 bytes with SHA-256, then copies
        /// part a into Key and part b into IV, as many bytes as each holds (16 each with a 128-bit
        /// key and block).
        /// </summary>
        private void PermKey(byte[] keybytes, int i, byte v) {
            keybytes[i] ^= v;
            // double length key as "include IV"
            var hash512 = Sha256(keybytes, 32);
            // PERF
            var key = _encryptor.Key;
            Array.Copy(hash512.a.ToByteArray(), key, key.Length);
            _encryptor.Key = key;
            var IV = _encryptor.IV;
            Array.Copy(hash512.b.ToByteArray(), IV, IV.Length);
            _encryptor.IV = IV;
        }

        /// <summary>
        /// The base class's byte-array and session-key entry points aren't served here: each
        /// override asserts in debug builds and returns null or zero.
        /// </summary>
        public override byte[] EncryptString(string s) {
            Debug.Assert(false, "EncryptString used in v2");
            return null;
        }
        public override string DecryptString(byte[] encdata) {
            Debug.Assert(false, "DecryptString used in v2");
            return null;
        }
        public override int Encrypt(byte[] indata, int inlen, byte[] outdata, out Duid encKey) {
            encKey = null;
            Debug.Assert(false, "Encrypt used in v2");
            return 0;
        }
        public override int Decrypt(Duid encSessionKey, byte[] indata, int inlen, byte[] outdata) {
            Debug.Assert(false, "Decrypt used in v2");
            return 0;
        }
    }
}
