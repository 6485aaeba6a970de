/*
 * Uploads one file in encrypted form, sending only what the server lacks. The constructor chains
 * the file, a raw CRC stream, an encryptor and an MD5-per-block stream, fetches the server's block
 * MD5 list, and opens an AzureWebPut3. Start loads the encrypted data into _buf one block at a
 * time. It skips blocks whose MD5 matches the server's and sends the rest as plain bytes or as
 * DeltaStreamer commands, refilling _buf behind the send position so the next block's hash is
 * ready. Do and DoAll call Start repeatedly until _cur reaches _len or the upload aborts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Security.Cryptography;

namespace Galralia.Internal
{
	/// <summary>
	/// A netfile upload that
	///  * MD5s all blocks on read, to check if they are in the cloud already
	///  * Sends delta commands for the blocks that differ from the cloud
	/// </summary>

	internal class NetFile3UploadAzure : NetFile2Base
	{
        public static string UploadURl { get { return Urls.BaseUrl + "/files/au/3"; } }
		/// <summary>
		/// Blocks are compared with the server at this alignment; Start throws if a block begins at
		/// any other offset.
		/// </summary>
		public const int ChunkSize = 4 * 1024 * 1024;
		/// <summary>
		/// Encrypted lengths at or below this are sent without asking the server for block MD5s.
		/// </summary>
		public const int SmallFileLimit = 1024;
		public const int DeltaBlockSize = 1024;

        readonly string _url;
		/// <summary>
		/// Same object as CrcEncryptedContent, which the constructor also uses as the
		/// Md5BlockStream.
		/// </summary>
		public readonly ValueProviderStream CrcEncryptedDelta;

        DateTime _lastwrite;

		DeltaStreamer _deltaStreamer;
		DateTime _start;

        #region INPUT
        PClosableFileStream _fileWrapper = null;
		PStream _input = null;
        Md5BlockStream _md5es;
		#endregion

        #region OUTPUT
        AzureWebPut3 _put = null;
        PStream _output = null;
        PStream _customOutput = null;
        #endregion

        #region OTHER
        byte[] _buf = BufferHolder.Get();
		/// <summary>
		/// One MD5 per ChunkSize block of the server copy, indexed by block number. Empty means
		/// there is nothing to compare, so every block is sent normally.
		/// </summary>
		Guid[] _servMd5s = new Guid[0];
		/// <summary>
		/// _bufPos is the next byte of _buf to send and _bufValid the end of the current block;
		/// _bufValid2 counts bytes of the next block already read into the front of _buf while
		/// sending.
		/// </summary>
		int _bufPos = 0;
		int _bufValid = 0;
		int _bufValid2 = 0;
		int _deltaBlockSize = DeltaBlockSize;
        #endregion
        /// <summary>
        /// Builds an upload with retry 0 and no custom output; construction failures are traced and
        /// rethrown.
        /// </summary>
        public static NetFile3UploadAzure Create(ChangedHead ch)
        {
            Exception exception = null;
            NetFile3UploadAzure ret;
            try
            {
                ret = new NetFile3UploadAzure(ch, 0, null);
            }
            catch (Exception e)
            {
                exception = e;
                Trace.WriteLine(e);
                throw exception;
            }

            return ret;
        }
        #region Constructor & Destructor

        /// <summary>
        /// A customOutput replaces the network target and turns off the delta lookup. Open failures
        /// become CantOpen errors; other failures become Unknown ones and also make the next upload
        /// check for a locked file first.
        /// </summary>
        public NetFile3UploadAzure(ChangedHead ch, int retry, PStream customOutput)
            : base(ch, true, new Md5BlockStream())
        {
            _customOutput = customOutput;

            FolderInfo foldInfo = ch.FInfo;

            try
            {
                //File to put
                CrcEncryptedDelta = CrcEncryptedContent;

                long refLen = 0;
                long ctLen = 0;

                if (!File.Exists(_path))
                    throw new NetFile2Exception(NetFile2Exception.Error.DontExist, _path + " don't exists");

                _lastwrite = File.GetLastWriteTime(_path);

              
				try
                {
                    _fileWrapper = new PClosableFileStream(_path);

					PStream raw = CrcRawContent.Stream(_fileWrapper);
					// Data is pulled in read mode: reading _input reads the file, records its CRC,
					// encrypts it, then records the MD5 of each block of ciphertext.
					PStream crypt = _crypto2.GetEncryptor(ch.EncFileKey, raw, CryptoStreamMode.Read, ctLen);

                    //Get localfile size
					refLen = _crypto2.CalcEncyptedLength(_fileWrapper.Length);

                    //file contents encrypted
					PStream output = CrcEncryptedContent.Stream(crypt);

                    _input = output;

                    _len = _crypto2.CalcEncyptedLength(_input.Length);

                    _ch.CheckForLockedFileBeforeNextUpload = false;

                    _md5es = (Md5BlockStream)CrcEncryptedContent;
                }
                catch (Exception e)
                {
                    throw new NetFile2Exception(NetFile2Exception.Error.CantOpen, e.Message);
                }

                // An empty encrypted file is finished at once, and no request is built.
                if (_len == 0)
                {
                    SetFinished(true, "9");
                    _start = DateTime.Now;
                    return;
                }

                _url = UploadURl;

                #region PARTIAL UPLOAD

                System.Diagnostics.Debug.WriteLine("Put2: " + _url);

                // Delta lookup is used only when sending to the server and the file is over
                // SmallFileLimit; a non-empty MD5 list starts DeltaStreamer fetching at offset 0.
                if (_customOutput == null && _len > SmallFileLimit)
                {
                    _servMd5s = AzCommitSvc.InitDeltaGetMd5s(_finfo.AccountId, _finfo.FolderId, _ch.PathId, ch.RefId);

                    if (_servMd5s.Length != 0)
                    {
                        _deltaStreamer = new DeltaStreamer()
                        {
                            DeltaBlockSize = _deltaBlockSize,
                            AccountId = _finfo.AccountId,
                            FolderId = _finfo.FolderId,
                            PathId = _ch.PathId,
                        };

                        _deltaStreamer.StartAsync(0);
                    }
                }

                #endregion

                long putRefId = 0;
                _put = new AzureWebPut3(_url, refLen, putRefId, ChunkSize, _ch.FInfo.AccountId, _ch.FInfo.FolderId, _ch.PathId);

                _put._customOutput = _customOutput;

                _output = _put;
            }
            catch (NetFile2Exception e)
            {
                Trace.WriteLine(e);
                throw e;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                _ch.CheckForLockedFileBeforeNextUpload = true;
                throw new NetFile2Exception(NetFile2Exception.Error.Unknown, e.Message);
            }

            _start = DateTime.Now;
        }
        #endregion

        public void ReleaseFile()
        {
            _fileWrapper.Close();
        }

        /// <summary>
        /// Runs under the object lock. Each resource is released once and then nulled, so repeated
        /// calls are harmless. An aborted upload aborts the put before closing it, and close
        /// failures are only traced.
        /// </summary>
        protected override void Close()
        {
            lock (this)
            {
                SetFinished(true, "10");

                if (_buf != null)
                {
                    BufferHolder.Release(_buf);
                    _buf = null;
                }
               
                if (_input != null)
                {
                    try
                    {
                        _input.Close();
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e);
                    }
                    _input = null;
                }

                if (_put != null)
                {
                    if (_aborted)
                        _put.Abort();

                    try
                    {
                        _put.Close();
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e);
                    }
                    _put = null;
                }
                
            }
        }

        /// <summary>
        /// Reads the next block into _buf from its start. The read makes the MD5 stream add exactly
        /// one hash, which is returned as a Guid. The asserts require all of _buf to have been sent
        /// first.
        /// </summary>
        private Guid FillBuffer()
        {
            int blockIdx = _md5es._md5list.Count;
            Debug.Assert(_bufPos == _bufValid);

            _bufValid = _input.BlockedRead(_buf, 0, _buf.Length);
            _bufPos = 0;

            _md5es.GetValue();

            Debug.Assert(blockIdx + 1 ==  _md5es._md5list.Count);

            Guid g = new Guid( _md5es._md5list[blockIdx] );

            return g;
        }
        /// <summary>
        /// Used when sending has already read the next block into _buf: it finishes that block's
        /// hash and returns the last one in the list.
        /// </summary>
        private Guid FilledBuffer()
        {
            _md5es.GetValue();

            int blockIdx = _md5es._md5list.Count - 1;

            Guid g = new Guid( _md5es._md5list[blockIdx] );

            return g;
        }
        /// <summary>
        /// Scans s in _deltaBlockSize pieces, hashing each one, and writes a debug line with the
        /// end offset of any piece whose MD5 equals g. It overwrites _buf, so it must not run while
        /// a block is pending.
        /// </summary>
        private void TestSearchFor(Guid g, PStream s)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

	        long cnt = 0;
	        while (true)
            {
		        int l = s.Read(_buf, 0, _deltaBlockSize);
                cnt += l;
                if (l == 0)
                    return;
                
                Guid g2 = new Guid( md5.ComputeHash(_buf, 0, l));
		        if (g2 == g)
                    {
                        System.Diagnostics.Debug.WriteLine("Found at " + cnt);
                        System.Diagnostics.Debug.WriteLine("Found at " + s.Position);
                    }

            }
        }

        void Start()
        {
            Guid md5 = Guid.Empty;
            int blockCnt = 0;
            Guid[] possDeltaMd5 = null;

            try
            {
                // A changed file ends this pass before anything is read.
                if (CheckChanged())
                    return;

                // Each pass loads one block. Blocks identical to the server's are skipped and the
                // loop goes on, so it stops at the first block with bytes to send or at the end.
                while (_bufPos == _bufValid && _cur < _len)
                {
                    // Example: _cur 8388608 with 4 MB chunks gives block 2.
                    blockCnt = (int)(_cur / ChunkSize);

                    long misalign = (_cur % ChunkSize);
                    if (misalign != 0)
                        throw new Exception("Misaligned stream!");

                    if (_bufValid2 == 0)
                        md5 = FillBuffer();
                    else
                    {
                        md5 = FilledBuffer();
                        _bufValid = _bufValid2;
                    }

                    Guid md5Serv = md5;

                    // The file position must equal _cur + _bufValid unless the file is already at
                    // its end.
                    if (_fileWrapper.Position != _cur + _bufValid && (_fileWrapper.Position != _fileWrapper.Length))
                        throw new Exception("Stream out of sync!");

                    _put.deltaCompSize = -1;
                    _bufPos = 0;
                    _bufValid2 = 0;

                    _put.Skip(0);

                    if (_servMd5s.Length > blockCnt)
                    {
                        // Matching MD5: the whole block is counted as sent, and the put is told to
                        // skip it.
                        if (_servMd5s[blockCnt] == md5Serv)
                        {
                            System.Diagnostics.Debug.WriteLine("Skipping " + blockCnt + " " + md5);
                            _cur += _bufValid;
                            _bufPos = _bufValid;
                            _put.Skip(_bufValid);
                        }
                        else
                        {
                            System.Diagnostics.Debug.WriteLine("Delta " + blockCnt + " " + md5 + " != " + _servMd5s[blockCnt]);
                            // Differing MD5: candidate block hashes for this offset let the
                            // sending loop try a delta.
                            possDeltaMd5 = _deltaStreamer.GetMd5s(_cur);

                            if (_servMd5s.Length > blockCnt + 1 && _cur + ChunkSize > _len)
                                _deltaStreamer.StartAsync(_cur + ChunkSize);
                        }
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("Normal " + blockCnt + " " + md5);
                    }
                }

                try
                {
                    bool _lastChank = true;

                    _bufValid2 = 0;

                    // Sends the block in pieces of the size the put suggests, clamped to what is
                    // left in _buf.
                    while (_bufPos < _bufValid)
                    {
                        if (_aborted)
                            return;

                        int putLen = _put.GetSuggestedPutLen();

                        if (_bufPos + putLen > _bufValid) 
                            putLen = _bufValid - _bufPos;

                        int endPos = _bufPos + putLen;

                        int deltaSkipLen;

                        // If a delta fits, putLen becomes the number of block bytes it covers and
                        // deltaLen the size of its command stream, which may not exceed the
                        // original piece. Init then tells the put which kind of piece follows.
                        if (possDeltaMd5 != null && _deltaStreamer.CalcDelta(_buf, _bufPos, putLen, _bufValid - _bufPos, possDeltaMd5, out deltaSkipLen))
                        {
                            int deltaLen = _deltaStreamer._calcStreamLength;

                            if (deltaLen > putLen)
                                throw new Exception("CalcDelta len exceededd limit!");

                            putLen = deltaSkipLen;
                            endPos = _bufPos + putLen;

                            _put.Init(deltaLen, putLen, _cur); //Indicate a delta
                        }
                        else
                            _put.Init(-1, putLen, _cur); //Indicate a normal block

                        int _count = 0x4000;
                        int _cmdRead = 0;
                        // Command bytes are used only when Init has left a positive deltaCompSize.
                        List<byte> lateCnt = _put.deltaCompSize <= 0 ? null : _deltaStreamer._commands;

                        while (_bufPos < endPos)
                        {
                            if (_aborted)
                                return;

                            unchecked
                            {
                                //Are there delta commands??
                                if (lateCnt != null)
                                {
                                    // Each command byte is written to the output first, then read
                                    // as a signed count of 1024-byte units. Example: 0x02 sends
                                    // the next 2048 bytes; 0xFD, which is -3, passes over 3072
                                    // bytes without sending them; 0 ends the commands, and plain
                                    // 16384-byte pieces follow.
                                    byte cb = lateCnt[_cmdRead++];
                                    _output.WriteByte(cb);
                                    int c = (sbyte)cb;

                                    if (c == 0)
                                    {
                                        lateCnt = null; //End of delta comands
                                        continue;
                                    }

                                    _count = 1024 * c;
                                }
                                else
                                    _count = 0x4000;
                            }

                            // A negative count moves the positions past bytes without writing
                            // them, but all of those bytes must lie inside this piece.
                            if (_count < 0)
                            {
                                _count = -_count;

                                if (endPos - _bufPos < _count)
                                    throw new Exception("Did not expect end of buffer in delta");

                                //No output - same as sending the data - but for dels onle we send no data
                            }
                            else
                            {
                                // Plain pieces may be shortened at the end of the buffer; a delta
                                // run that would pass the end is an error.
                                if (endPos - _bufPos < _count)
                                {
                                    if (lateCnt != null)
                                        throw new Exception("Did not expect end of buffer in delta");

                                    _count = endPos - _bufPos;
                                }

                                _output.Write(_buf, _bufPos, _count);
                            }

                            _cur += _count;
                            _bufPos += _count;

                            // Reads into the part of _buf already sent, so the next block builds
                            // up behind the send position; once a read returns 0, refilling stops
                            // for this pass.
                            if (_lastChank)
                            {
                                int l = _bufPos - _bufValid2;

                                l = _input.BlockedRead(_buf, _bufValid2, l);
                                _bufValid2 += l;

                                if (l == 0)
                                    _lastChank = false;

                                if (l == 0 && _fileWrapper.Position != _fileWrapper.Length)
                                    throw new Exception("Can't read, but not EOF??");
                            }
                        }

                        // A delta piece must end with exactly one unsent command byte and an open
                        // connection. Writing that byte must close the connection, or the upload
                        // fails.
                        if (lateCnt != null)
                        {
                            if (_cmdRead + 1 != lateCnt.Count || !_put.IsConnected)
                                throw new Exception("End of Delta1: " +
                                    _cmdRead + "/" + lateCnt.Count + " Con " + _put.IsConnected);

                            Debug.Assert(_cmdRead + 1 == lateCnt.Count);
                            Debug.Assert(_put.IsConnected);

                            _output.WriteByte(lateCnt[_cmdRead++]);

                            if (_put.IsConnected)
                                throw new Exception("End of Delta2: Still connected");
                        }

                    }
                }
                catch (Exception e)
                {
                    //This looks bad - a general read exception will stop upload of this file!!
                    Trace.WriteLine(e);
                    Abort(e.Message, NetFile2Exception.Error.Unknown);
                    return;
                }


                // With a custom output, the file is only released and the upload is not marked
                // finished. Otherwise the input must be drained, and the upload is finished,
                // closed and its throughput written to debug.
                if (_cur == _len)
                {
                    #region Success

                    if (_customOutput != null)
                    {
                        ReleaseFile();

                        return;
                    }

                    int zeroReadCheck;
                    Debug.Assert((zeroReadCheck = _input.Read(_buf, 0, 1024)) == 0);

                    SetFinished(true, "11");

                    Close();

                    TimeSpan dur = DateTime.Now - _start;
                    System.Diagnostics.Debug.WriteLine("Upload                                   :               \t Total: " + dur.TotalMilliseconds + "    \t Length " + _len + "   \t Bps " + Util.FormatSize((long)(_len / dur.TotalSeconds)));

                    return;

                    #endregion
                }

            }
            catch (Exception e)
            {
                // Any other error marks the upload aborted and logs it; nothing is closed here.
                Trace.WriteLine(e);
                _aborted = true;
                Error.Log(e);

                return;
            }
        }
        /// <summary>
        /// Moves progress to a fraction of the length, e.g. 0.25 of 4000 gives 1000, and closes
        /// when that reaches the whole length.
        /// </summary>
        public void SetFractionDone(float frac)
        {
            _cur = (int)(frac * _len);

            if (_cur == _len)
                Close();
        }

        /// <summary>
        /// Calls Start until every byte is sent; returns false as soon as this upload or its folder
        /// is aborted.
        /// </summary>
        public bool DoAll()
        {
            while (_cur < _len)
            {
                Start();
                if (_aborted || _finfo.Aborted)
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Calls Start while the upload is unfinished, unchanged and not aborted. After each pass
        /// it loops again only if Status.Activated is set and either the folder is active or five
        /// seconds have not passed. Otherwise it returns without closing, and a later call carries
        /// on from _cur. The upload is closed when the loop ends or breaks on abort; an exception
        /// only marks it aborted and logs it.
        /// </summary>
        public override void Do()
        {
            try
            {
                //We always wait 5 seconds
                DateTime notBefore = DateTime.Now + TimeSpan.FromSeconds(5);

                while (!IsFinished() && !CheckChanged() && !_aborted)
                {
                    Start();
                    Debug.Assert(_ch != null);

                    if (_aborted || _finfo.Aborted)
                    {
                        break;
                    }

                    //we need this delay so we don't kill our bandwidth roundtriping in small files
                    if (Status.Activated && (_finfo.Active || DateTime.Now <= notBefore))
                        continue;

                    return;
                }
            }
            catch (Exception e)
            {
                _aborted = true;
                Error.Log(e);
                return;
            }

            Close();
        }

	}

}
