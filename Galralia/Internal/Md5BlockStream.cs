/*
 * Passes data to an inner stream while hashing it in 4 MiB chunks. Each full chunk's MD5 is
 * appended to a list, and the reported value is a CRC32 over those MD5s in order. Data can come
 * through Write, through Read from the inner stream, or straight through Update. The parameterless
 * constructor leaves the inner stream unset until Stream attaches one. Reading Value closes off
 * any partial last chunk, so it must come after all data has passed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;

namespace Galralia.Internal {
    // for download
    internal class Md5BlockStream : ValueProviderStream {
        /// <summary>
        /// 4,194,304 bytes per hashed chunk.
        /// </summary>
        private const int ChunkSize = 4 * 1048576; // Chunk size must match server

        private PStream _s;

        public List<byte[]> _md5list = new List<byte[]>();
        private MD5CryptoServiceProvider _md5c = new MD5CryptoServiceProvider();
        /// <summary>
        /// Bytes already fed into the current chunk, from 0 up to ChunkSize.
        /// </summary>
        private int _done = 0;

        public Md5BlockStream() {
            Name = "Md5BlockStream";
        }

        public Md5BlockStream(PStream stream) {
            Name = "Md5BlockStream";
            Debug.Assert(stream != null);
            _s = stream;
        }

        /// <summary>
        /// The resume state is the decimal text of Value, as GetResumeState writes it.
        /// </summary>
        public override void Init(string resumeState) {
            Init(uint.Parse(resumeState));
        }
        /// <summary>
        /// Reading Value here finalizes any partial chunk.
        /// </summary>
        public override string GetResumeState(string resumeState) {
            return Value.ToString();
        }
        public override uint Value {
            get { return GetValue(); }
        }
        /// <summary>
        /// Covers only completed chunks; a partial chunk is not finalized here.
        /// </summary>
        public override string ToString() {
            return CalcCrc32(_md5list).ToString("x");
        }

        public uint GetValue() {
            // A partial chunk becomes the last list entry and the hasher is dropped, so no Update
            // may follow; data ending exactly on a chunk boundary adds nothing.
            if (_done != 0) {
                _md5c.TransformFinalBlock(new byte[0], 0, 0);
                _md5list.Add(_md5c.Hash);
                Debug.WriteLine("md5 " + new Guid(_md5c.Hash));
                _done = 0;
                _md5c = null;
            }
            return CalcCrc32(_md5list);
        }

        private static uint CalcCrc32(List<byte[]> md5s) {
            var crc32 = new Crc32();
            foreach (var b in md5s) {
                if (b.Length != 16)
                    throw new Exception("MD5 not 16 bytes??");
                crc32.Update(b, 0, 16);
            }
            return crc32.Value;
        }

        public void Update(byte[] buffer, int offset, int count) {
            while (count > 0) {
                // Take what is left to fill the chunk, capped by the remaining input: 100 bytes
                // short of a chunk with 300 to go, 100 finish it and the loop puts 200 into the
                // next.
                var gently = ChunkSize - _done;
                if (count < gently)
                    gently = count;
                _md5c.TransformBlock(buffer, offset, gently, null, 0);
                offset += gently;
                count -= gently;
                _done += gently;
                if (_done == ChunkSize) {
                    // A zero-byte final block just completes the hash; Initialize then readies the
                    // same hasher for the next chunk.
                    _md5c.TransformFinalBlock(buffer, 0, 0);
                    _md5list.Add(_md5c.Hash);
                    Debug.WriteLine("md5 " + new Guid(_md5c.Hash));
                    _done = 0;
                    _md5c.Initialize();
                }
            }
        }

        /// <summary>
        /// Attaches the inner stream after the parameterless constructor; only one may be attached.
        /// </summary>
        public override PStream Stream(PStream stream) {
            Debug.Assert(_s == null);
            Debug.Assert(stream != null);
            _s = stream;
            return this;
        }
        /// <summary>
        /// Hashes first, then forwards if an inner stream is attached; without one the stream only
        /// hashes.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count) {
            Update(buffer, offset, count);
            if (_s != null)
                _s.Write(buffer, offset, count);
        }
        public override int Read(byte[] buffer, int offset, int count) {
            // Only the bytes actually read are hashed, so a 0 at end of stream hashes nothing.
            count = _s.Read(buffer, offset, count);
            Update(buffer, offset, count);
            return count;
        }
        public override void Close() {
            if (_s != null) {
                _s.Close();
                _s = null;
            }
        }
        public override void Flush() {
            if (_s != null)
                _s.Flush();
        }
        public override long Position {
            get {
                return _s.Position;
            }
            // Setting the position is refused; data must pass in order.
            set {
                throw new NotSupportedException();
            }
        }
        public override long Length {
            get {
                return _s.Length;
            }
        }
    }
}
