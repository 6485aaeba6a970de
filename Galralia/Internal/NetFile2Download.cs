/*
 * Downloads one file's content into a hidden temp file, then moves it over the local path. The
 * constructor builds a read pipeline: windowed GET, optional delta decoding against the current
 * local file, optional resume from temp data, encrypted-content CRC, then decryption. Do calls
 * Start in a loop, and each Start copies one block into the CRC-wrapped temp file. Finish checks
 * the raw CRC, swaps the files and reports completion to the file list. Errors in the constructor
 * close sources, delete the temp and rethrow as NetFile2Exception.
 */
using System;
using System.IO;
using System.Web;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using Galralia;

namespace Galralia.Internal
{
    class NetFile2Download : NetFile2Base
    {
        #region fields
        WindowedWebGet _get;
        PStream _destination = null, _temp = null;
        string _tempPath = null, _overwrite;
        long _deltaFileId = 0;
        long _resumeOffset = 0;
        PStream _getStream;
        /// <summary>
        /// Transfer buffer; Start reads into it and writes the same bytes to the temp stream.
        /// </summary>
        public byte[] _downloadBuffer = new byte[8192];
        PStream _resumeStream = null;
        #endregion

        public NetFile2Download(ChangedHead ch)
            : base(ch, false)
        {
            try
            {
                if (IsFilePathTooLong(_path))
                {
                    Abort("Path too long", 3600, NetFile2Exception.Error.Unknown);
                }

                // An empty file needs no download: it is created or truncated, dated, reported
                // finished and marked done.
                if (ch.RBytes == 0)
                {
                    _len = 0;
                    File.Open(_path, FileMode.Create).Close();
                    Util.SetFileTime(_path, _ch.Date);
                    _ch.FileList.DownloadFinished(_ch) ;
                    _finished = true;
                    return;
                }

                try
                {
                    #region OpenFiles...
                    if (System.IO.File.Exists(_path))
                    {
                        // The local file serves as a delta base only if its write time matches the
                        // last synced version's date. Its id is then sent with the request, and 0
                        // means a full download. The local file is opened with FileShare.None for
                        // the whole transfer.
                        if (_ch.LastSyncedRef != null && Util.CompareFileTimeEqual(System.IO.File.GetLastWriteTime(_path) - _ch.LastSyncedRef.Date))
                            _deltaFileId = _ch.LastSyncedRef.Id;
                        _destination = new PStreamWrapper(System.IO.File.Open(_path, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None));
                    }

                    _tempPath = ch.FileList.GetDLTempPath(ch.Ref.Id);
                    // Name for the old file while the new one moves in; a temp of x.tmp gives
                    // x.OVR.tmp. A leftover from an earlier run is removed first.
                    _overwrite = Path.ChangeExtension(_tempPath, ".OVR") + Path.GetExtension(_tempPath);

                    if (File.Exists(_overwrite))
                        File.Delete(_overwrite);

                    Util.CheckOrCreatePath(_tempPath);

                    // An existing temp means resume. One read handle re-encrypts its content for
                    // ResumeStream, and a separate write handle feeds diskStream.
                    if (File.Exists(_tempPath))
                    {
                        _resumeStream = PStream.Wrap(File.Open(_tempPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                        _resumeStream = _crypto2.GetEncryptor(ch.EncFileKey, _resumeStream, CryptoStreamMode.Read);
                        diskStream = new PStreamWrapper( File.Open(_tempPath, FileMode.Open, FileAccess.Write, FileShare.Read));
                    }
                    else // create file
                    {
                        try
                        {
                            diskStream = new PStreamWrapper(File.Open(_tempPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read));
                        }
                        catch (Exception e)
                        {
                            throw new NetFile2Exception(NetFile2Exception.Error.CantOpenWrite, e.Message);
                        }
                    }
                    // The resume offset is the number of bytes already in the temp file, and 0 for
                    // a new file.
                    _resumeOffset = diskStream.Length;

                    // Hidden while incomplete; Finish makes it Normal before the rename.
                    File.SetAttributes(_tempPath, FileAttributes.Hidden);

                    _temp = CrcRawContent.Stream(diskStream);
                    #endregion
                }
                catch (NetFile2Exception e)
                {
                    Abort(e.Message, NetFile2Exception.Error.Changed);
                    throw;
                }
                catch (Exception e)
                {
                    if (diskStream != null)
                        diskStream.Close();
                    _ch.CheckForLockedFileBeforeNextUpload = true;
                    Abort(e.Message, NetFile2Exception.Error.Unknown);
                    RemoveTemp();
                    return;
                }

                // URL: files base, folder id as 32 hex digits, a slash, then the ref id as 16 hex
                // digits. The resume offset and delta id go along with it.
                _get = new WindowedWebGet(Urls.Files(_finfo) + _finfo.FolderId.ToString("N") + "/" + _ch.Ref.Id.ToString("x16"), _resumeOffset, 512 * 1024 * 1024, _deltaFileId);
                if (!(_get.Length>0))
                    throw new System.Exception("NetFile2Download: Got " + _get.Length + " bytes for " + _get._url + " , delta " + _deltaFileId.ToString("x16"));

                PStream _getStreamTmp = _get;

                // The local file is encrypted on read so the delta applies to encrypted bytes, and
                // its encrypted length is passed along.
                if (_deltaFileId != 0)
                {
                    PStream _srclocal = _crypto2.GetEncryptor(ch.EncFileKey, _destination, CryptoStreamMode.Read);
                    _getStreamTmp = new DeltaUncompresser(_getStreamTmp, _srclocal, _crypto2.CalcEncyptedLength(_destination.Length));

                    Debug.Assert(((DeltaUncompresser)_getStreamTmp).RefId == _ch.LastSyncedRef.Id);
                }

                if (_resumeOffset > 0)
                    _getStreamTmp = new ResumeStream(_getStreamTmp, _resumeOffset, _resumeStream);

                // The CRC is taken over encrypted bytes before decryption, and the raw CRC over
                // plaintext when it is written through _temp.
                PStream _getStreamWrapped = CrcEncryptedContent.Stream(_getStreamTmp);
                _getStream = _crypto2.GetDecryptor(ch.EncFileKey, _getStreamWrapped, CryptoStreamMode.Read);

                _len = ch.RBytes;
            }
            catch (NetFile2Exception e)
            {
                Trace.WriteLine("NetFile2Download: Failed to download "+Urls.Files(_finfo) + _finfo.FolderId.ToString("N") + "/" + _ch.Ref.Id.ToString("x16") +
                    " deltaId " + _deltaFileId.ToString("x16"));
                Trace.WriteLine(e);
                CloseSources();
                RemoveTemp();
                throw e;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                _ch.CheckForLockedFileBeforeNextUpload = true;
                CloseSources();
                RemoveTemp();
                throw new NetFile2Exception(NetFile2Exception.Error.Unknown, e.Message);
            }
        }

        /// <summary>
        /// Each close is attempted independently; failures are only traced, and both references are
        /// cleared.
        /// </summary>
        private void CloseSources()
        {
            try { if (_destination != null) _destination.Close(); } catch (Exception e) { Trace.WriteLine(e); }
            _destination = null;
            try { if (_get != null) _get.Close(); } catch (Exception e) { Trace.WriteLine(e); }
            _get = null;
        }

        /// <summary>
        /// Closes this object's handles on the temp file before deleting it; any failure is traced
        /// and swallowed.
        /// </summary>
        public void RemoveTemp()
        {
            try
            {
                if (_tempPath != null && File.Exists(_tempPath))
                {
                    if (_temp != null)
                        _temp.Close();

                    if (_resumeStream != null)
                        _resumeStream.Close();

                    File.Delete(_tempPath);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Locked so that closes from different callers do not interleave. _finished is set only
        /// when the temp stream was still open; closing _getStream is not guarded and can throw.
        /// </summary>
        protected override void Close()
        {
            lock (this)
            {
                if (_destination != null)
                {
                    try
                    {
                        _destination.Close();
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e);
                    }
                    _destination = null;
                }
                if (_temp != null)
                {
                    try
                    {
                        _temp.Close();
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e);
                    }
                    _temp = null;
                    _finished = true;
                }
                if (_getStream != null)
                {
                    _getStream.Close();
                    _getStream = null;
                }
            }
        }

        /// <summary>
        /// Reads one step: BlockSize while more than 4096 bytes remain, otherwise exactly the
        /// remainder, so 3000 bytes left means a 3000-byte read. A zero read before the end aborts
        /// as truncated, and reaching _len triggers Finish.
        /// </summary>
        private void Start()
        {
            try
            {
                if (CheckChanged())
                    return;

                long tries = _len - _cur;
                int read = tries > 4096 ? BlockSize : (int)tries;
                try
                {
                    read = _getStream.Read(_downloadBuffer, 0, read);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                    Abort("Error", NetFile2Exception.Error.Unknown);
                    return;
                }

                Debug.Assert(read > 0);
                if (read <= 0)
                {
                    Abort("Truncated file from server?", NetFile2Exception.Error.Unknown);
                    return;
                }

                _temp.Write(_downloadBuffer, 0, read);

                _cur += read;

                if (_cur == _len)
                {
                    Debug.WriteLine("E DL# " + CrcEncryptedContent + " T# " + _ch.Ref.ECrc.ToString("x"));
                    Debug.WriteLine("R DL# " + CrcRawContent + " T# " + _ch.Ref.RCrc.ToString("x"));

                    int tr;

                    Debug.Assert((tr = _getStream.Read(_downloadBuffer, read, 1024)) == 0);

                    Finish();
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                _aborted = true;
                Error.Log(e);
                if(diskStream.LastException!=null)
                    throw new NetFile2Exception(NetFile2Exception.Error.CantWrite, e.Message);
            }
        }

        /// <summary>
        /// Order matters: the old file moves to the .OVR name before the temp is renamed into
        /// place, so a failed rename leaves the old content under .OVR. The .OVR copy is deleted
        /// only afterwards.
        /// </summary>
        private void Finish()
        {
            bool checkTime = true;
            try
            {
                if (CheckChanged())
                    return;

                Close();

                Debug.WriteLine("E DL# " + CrcEncryptedContent + " T# " + _ch.Ref.ECrc.ToString("x"));
                Debug.WriteLine("R DL# " + CrcRawContent + " T# " + _ch.Ref.RCrc.ToString("x"));

                // Abort text: E when the encrypted CRC also differs, then X when resumed, else R.
                // The temp is deleted so the next attempt starts from zero.
                if (CrcRawContent != _ch.Ref.RCrc)
                {
                    Abort("Crc failed " + ( (CrcEncryptedContent != _ch.Ref.ECrc)?"E":"")+
                            (_resumeOffset != 0 ? "X" : (CrcRawContent != _ch.Ref.RCrc ? "R" : "")) + 
                    " Rs: "+_resumeOffset, NetFile2Exception.Error.CrcError);
                    File.Delete(_tempPath);
                }
                else
                {
                    // Cleared during the first ten seconds of a minute; the error path deletes the
                    // temp only while it is still set.
                    if (DateTime.Now.Second < 10)
                        checkTime = false;

                    if (File.Exists(_path))
                    {
                        File.Move(_path, _overwrite);
                    }

                    File.SetAttributes(_tempPath, FileAttributes.Normal);
                    Util.SetFileTime(_tempPath, _ch.Date);

                    File.Move(_tempPath, _path);
                    try
                    {
                        if (File.Exists(_overwrite))
                            File.Delete(_overwrite);
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e);
                    }
                    _ch.FileList.DownloadFinished(_ch);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                Abort(e.Message, NetFile2Exception.Error.Unknown);
                try
                {
                    if (checkTime)
                        File.Delete(_tempPath);
                }
                catch (Exception)
                {
                }
            }

            _finished = true;
        }

        /// <summary>
        /// Loops until finished or aborted. When activation or the folder goes inactive, it returns
        /// without Close, so the streams and progress stay in place. Exceptions are logged, a
        /// NetFile2Exception is kept in _nf2ex, and Close is skipped.
        /// </summary>
        public override void Do()
        {
            try
            {
                while (!IsFinished() && !CheckChanged() && !_aborted)
                {
                    Start();
                    Debug.Assert(_ch != null);
                    if (_aborted || _finfo.Aborted)
                    {
                        break;
                    }

                    if (!Status.Activated || !_finfo.Active)
                        return;
                }
            }
            catch (Exception e)
            {
                _aborted = true;
                Error.Log(e);

                if (e is NetFile2Exception)
                    _nf2ex = e as NetFile2Exception;

                return;
            }

            Close();
        }
        public NetFile2Exception _nf2ex = null;

        /// <summary>
        /// Creates missing parent directories recursively, outermost first.
        /// </summary>
        static void CheckPath(string path)
        {
            string dir = Path.GetDirectoryName(path);
            if (!Directory.Exists(dir))
            {
                CheckPath(dir);
                Directory.CreateDirectory(dir);
            }
        }

        PStreamWrapper diskStream = null;

    }
}
