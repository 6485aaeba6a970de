/*
 * Keeps a persistent queue of jobs as encrypted files named Q_NNNN.lmj under
 * LocalApplicationData\LxMobJobs. AddJob serializes and encrypts a job into a new file. The
 * FileSystemWatcher and the constructor's startup scan pass each file name to Add, which files it
 * in _jobFiles under the number taken from the name. RunQueue repeatedly takes the lowest-numbered
 * entry, decrypts it in ReadJob, runs it through a per-user Api session with retries, and deletes
 * the file. Progress reports and pause, continue or end commands flow through the Progress
 * callback and the shared Status flags.
 */
namespace Galralia.Internal
{
    /* -------------------------------------------------------------------- */
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Collections;
    using System.Collections.Generic;

    /* -------------------------------------------------------------------- */
    using Galralia;
    using Galralia.Tallatix;
    using System.Collections.ObjectModel;

    /* -------------------------------------------------------------------- */
    internal class JobQueue : IDisposable
    {
        /* -------------------------------------------------------------------- */
        private const string Ext = ".lmj";

        /* -------------------------------------------------------------------- */
        private string _jobDir;
        /// <summary>
        /// Set to "Q" by the constructor; it is the prefix of every job file name and of the
        /// watcher and scan patterns.
        /// </summary>
        private string _userName;
        private FileSystemWatcher _fsWathcer;

        /// <summary>
        /// Written right after the timestamp in every job. ReadJob returns null for any other
        /// header, so changing this value makes already queued files unreadable.
        /// </summary>
        private const string Header10 = "LMJ 1.0";

        /* -------------------------------------------------------------------- */
        public static void RemoveAnySession(string username)
        {
            // Computes the session key from an AuthInfo holding only the user name, then drops
            // that key from every JobQueue ever constructed. ToArray makes the loop walk a copy
            // rather than the live list.
            Guid uh = new AuthInfo(username, "", Guid.Empty).Uh();
            foreach (JobQueue jobQueue in _allQueues.ToArray())
                jobQueue.RemoveAnySession(uh);
        }

        /* -------------------------------------------------------------------- */
        void RemoveAnySession(Guid u)
        {
            // A user with no cached session is simply skipped.
            if (_sessions.ContainsKey(u))
                _sessions.Remove(u);
        }

        /* -------------------------------------------------------------------- */
        Api Api(AuthInfo ai)
        {
            // Returns the cached session for this user, starting one with StartSession on first
            // use. Later jobs with the same Uh reuse it until RemoveAnySession drops it.
            Guid uh = ai.Uh();
            if (!_sessions.ContainsKey(uh))
                _sessions.Add(uh, ai.StartSession());
            return _sessions[uh];
        }

        /* -------------------------------------------------------------------- */
        SortedList<int, string> _jobFiles = new SortedList<int, string>();
        /// <summary>
        /// Number for the next new job file. Add raises it past every number it sees, and AddJob
        /// keeps incrementing it until a free file name turns up.
        /// </summary>
        int _nextIx = 1;

        /// <summary>
        /// Api sessions keyed by AuthInfo.Uh(), filled lazily by Api(ai).
        /// </summary>
        Dictionary<Guid, Api> _sessions = new Dictionary<Guid, Api>();

        /* -------------------------------------------------------------------- */
        BasicCrypto _c = new BasicCrypto();

        /// <summary>
        /// Set by RunQueue. While it is null, idle reports are skipped and ProgressCb answers
        /// Continue.
        /// </summary>
        Progress _callback = null;

        /* -------------------------------------------------------------------- */
        public bool working = false;

        /// <summary>
        /// One instance, reused for every idle report.
        /// </summary>
        ProgressInfo _cbProgInfo = new ProgressInfo();

        /* -------------------------------------------------------------------- */
        public JobQueue(bool reset)
        {
            // Registering here lets the static RemoveAnySession reach this queue. Quitting is
            // cleared because RunQueue exits at once while it is true, for example after an End
            // command sent to an earlier queue.
            _allQueues.Add(this);
            Status.Quitting = false;
            _userName = "Q";
            // The trailing separator matters because AddJob builds file names by plain string
            // concatenation onto this directory.
            _jobDir = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LxMobJobs") + System.IO.Path.DirectorySeparatorChar;
            if (!System.IO.Directory.Exists(_jobDir))
                System.IO.Directory.CreateDirectory(_jobDir);

            // Deletes the files before the scan below, so none of them is loaded.
            if (reset)
                ResetQueue();

            // The watcher is enabled before the scan, so a file created in between is still seen.
            // If both report the same file, the second _jobFiles.Add throws on the duplicate key
            // and Add only logs it.
            _fsWathcer = new System.IO.FileSystemWatcher(_jobDir, _userName + "_*.lmj");
            _fsWathcer.Created += new System.IO.FileSystemEventHandler(_fsWathcer_Created);
            _fsWathcer.EnableRaisingEvents = true;

            // Loads jobs still on disk, such as a job left unfinished when an earlier run quit.
            string[] a = System.IO.Directory.GetFiles(_jobDir, _userName + "_*.lmj");
            foreach (string f in a)
                Add(f);
        }

        /* -------------------------------------------------------------------- */
        void _fsWathcer_Created(object sender, FileSystemEventArgs e)
        {
            // FileSystemWatcher raises this on a thread-pool thread, so Add can run at the same
            // time as RunQueue.
            Add(e.FullPath);
        }

        /* -------------------------------------------------------------------- */
        void Add(string filename)
        {
            try {
                // Takes the text after the "Q_" prefix: "Q_0007.lmj" gives "0007", parsed as 7,
                // which raises _nextIx to 8 if it was lower. A name whose remainder is not an
                // integer throws here and is only logged.
                string name = System.IO.Path.GetFileNameWithoutExtension(filename).Substring(_userName.Length + 1);
                int ix = int.Parse(name);

                if (ix >= _nextIx)
                    _nextIx = ix + 1;

                // Locked because the watcher thread, RunJob and the listing methods all change or
                // read _jobFiles.
                lock (_jobFiles) {
                    _jobFiles.Add(ix, filename);
                }
            }
            catch (Exception e) {
                Trace.WriteLine(e);
            }
        }

        /* -------------------------------------------------------------------- */
        void DoIdleProgressCallback()
        {
            // Reads the callback once into a local, so the check and the call use the same
            // delegate.
            Progress pc = _callback;
            if (pc == null)
                return;

            // Later tests override earlier ones. Precedence is Paused, then the two offline
            // states, then InProgress or AllDone. OnlineState -1 is the value CheckNow sets when
            // no connection exists at all.
            ProgressStatus ps = ProgressStatus.AllDone;
            if (working)
                ps = ProgressStatus.InProgress;
            if (OnlineChecker.OnlineState == -1)
                ps = ProgressStatus.NoInternetAvailable;
            else if (!OnlineChecker.IsOnline())
                ps = ProgressStatus.ConnectionToServerFailed;

            if (!Status.Activated)
                ps = ProgressStatus.Paused;

            ErrorStatus es;

            // Only the two offline states count as an error. Paused and the normal states report
            // NoError.
            bool e = (ps == ProgressStatus.NoInternetAvailable || ps == ProgressStatus.ConnectionToServerFailed);
            es = e ? ErrorStatus.CouldntPing : ErrorStatus.NoError;

            _cbProgInfo.Status = new OperationStatus(es, ps);
            _cbProgInfo.PercentageDone = 0;

            // The answer drives the shared flags. Pause and Continue flip Status.Activated only
            // when it differs. End sets Quitting, which stops RunQueue and any job waiting in
            // BlockUntilOnline.
            OperationCommand cmd = pc(_cbProgInfo);
            if (cmd == OperationCommand.Pause && Status.Activated)
                Status.Activated = false;
            if (cmd == OperationCommand.Continue && !Status.Activated)
                Status.Activated = true;
            if (cmd == OperationCommand.End)
                Status.Quitting = true;
        }

        /* -------------------------------------------------------------------- */
        public void RunQueue(Progress callback)
        {
            // Blocks the calling thread until Status.Quitting is set. The outer loop wakes every
            // second, and the inner loop drains jobs while Status.Activated is true.
            _callback = callback;
            while (!Status.Quitting) {
                while (Status.Activated && _jobFiles.Count > 0) {
                    working = true;
                    try {
                        // SortedList enumerates by key, so the first entry is the lowest-numbered
                        // job. RunJob removes it before running it, so the next pass gets the
                        // following one.
                        IEnumerator<KeyValuePair<int, string>> itr = _jobFiles.GetEnumerator();
                        if (itr.MoveNext()) {
                            RunJob(itr.Current.Key, itr.Current.Value);
                            // Returning here leaves without sending the AllDone report below.
                            if (Status.Quitting)
                                return;
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                    catch (Exception e) {
                        // After an unexpected exception, the loop waits three seconds before
                        // trying the queue again.
                        Trace.WriteLine(e);
                        System.Threading.Thread.Sleep(3000);
                    }
                }
                // Sends one AllDone report at 100 percent right after the queue empties. Later
                // idle passes report the current state through DoIdleProgressCallback.
                if (working) {
                    working = false;
                    ProgressInfo ip = new ProgressInfo();
                    ip.ActionInfo = null;
                    ip.FilesInQueue = 0;
                    ip.PercentageDone = 100;
                    ip.Status = new OperationStatus(ErrorStatus.NoError, ProgressStatus.AllDone);
                    if (_callback != null)
                        _callback(ip);
                }
                else
                    DoIdleProgressCallback();
                System.Threading.Thread.Sleep(1000);
            }
        }

        /* -------------------------------------------------------------------- */
        enum RunJobStatus
        {
            Ok,
            /// <summary>
            /// Returned when the job can't be read or quitting interrupts it. In both cases the job
            /// file stays on disk.
            /// </summary>
            CantOpenJob
        }

        /* -------------------------------------------------------------------- */
        RunJobStatus RunJob(string jpath)
        {
            OperationStatus rus = null;

            AuthInfo authInfo;
            // authInfo is read from the job file itself, so each job runs under the credentials it
            // was queued with.
            ActionInfo info = ReadJob(jpath, out authInfo);

            if (info == null)
                return RunJobStatus.CantOpenJob;

            if (Status.Quitting)
                return RunJobStatus.CantOpenJob;

            // Starts with three attempts. Each failed attempt while offline (NoInternetAvailable,
            // or IsOnline false) raises the limit by one, but only while the limit is below 10.
            int retries = 3;
            for (int t = 0; t < retries; ++t) {
                // Waits here, polling every 500 ms, until online or quitting.
                OnlineChecker.BlockUntilOnline();
                if (Status.Quitting)
                    return RunJobStatus.CantOpenJob;

                rus = Api(authInfo).Execute(info, ProgressCb);
                // On quit, an unfinished job returns before the delete below. Its file remains,
                // and the constructor's scan reloads it on the next start.
                if (Status.Quitting && rus.ProgressStatus != ProgressStatus.AllDone)
                    return RunJobStatus.CantOpenJob;

                if (rus.ProgressStatus == ProgressStatus.AllDone)
                    break;

                if (retries < 10 && (rus.ProgressStatus == ProgressStatus.NoInternetAvailable || !OnlineChecker.IsOnline()))
                    ++retries;
                // Errors listed here end the loop by pushing t to the limit. Any other error first
                // waits (t + 2)² seconds: 4 s after the first attempt, 9 s after the second, 16 s
                // after the third.
                switch (rus.ErrorStatus) {
                    case ErrorStatus.NoError:
                    case ErrorStatus.StoreExceeded:
                    case ErrorStatus.FileMissing:
                    case ErrorStatus.InsufficientLocalDiskSpace:
                    case ErrorStatus.NoWriteAccess:
                    case ErrorStatus.Aborted:
                    case ErrorStatus.CompletedOperationButFailedToLogMetadata:
                        t = retries;
                        break;
                    default:
                        System.Threading.Thread.Sleep(1000 * (t + 2) * (t + 2));
                        break;
                }
            }

            // Reached after success or once the attempts run out; the file is deleted in both
            // cases, so the job does not run again.
            System.IO.File.Delete(jpath);
            return RunJobStatus.Ok;
        }

        /* -------------------------------------------------------------------- */
        public int GetNumberOfQueuedActions()
        {
            // Counts only entries still in the list, so a job that RunJob has taken out is not
            // counted while it runs.
            lock (_jobFiles) {
                return _jobFiles.Count;
            }
        }

        /* -------------------------------------------------------------------- */
        public ReadOnlyCollection<ActionInfo> GetListOfQueuedActions(out int unreadableQueuedActions)
        {
            // Counts both files for which ReadJob returns null and files that throw while being
            // read.
            unreadableQueuedActions = 0;

            List<ActionInfo> l = new List<ActionInfo>();
            // The lock is held while every job file is opened and decrypted, so Add on the watcher
            // thread waits for the whole listing.
            lock (_jobFiles) {
                foreach (string jpath in _jobFiles.Values) {
                    try {
                        AuthInfo authInfo;
                        ActionInfo info = ReadJob(jpath, out authInfo);

                        if (info != null)
                            l.Add(info);
                        else
                            ++unreadableQueuedActions;
                    }
                    catch (Exception e) {
                        ++unreadableQueuedActions;
                        Trace.WriteLine(e);
                    }
                }
            }

            return new ReadOnlyCollection<ActionInfo>(l);
        }

        /* -------------------------------------------------------------------- */
        public ReadOnlyCollection<BackupFileInfo> GetListOfQueuedBackups()
        {
            List<BackupFileInfo> l = new List<BackupFileInfo>();
            lock (_jobFiles) {
                foreach (string jpath in _jobFiles.Values) {
                    try {
                        AuthInfo authInfo;
                        ActionInfo info = ReadJob(jpath, out authInfo);

                        // Lists only readable Backup jobs. Other actions and unreadable files are
                        // skipped without being counted.
                        if (info == null || info.FileAction != FileActionType.Backup)
                            continue;

                        BackupFileInfo bfi = new BackupFileInfo();

                        bfi.Bytes = 0;
                        // The size comes from the file on disk at listing time, not from the job.
                        // It stays 0 if the file no longer exists.
                        string fullpath = System.IO.Path.Combine(info.DirectoryPath, info.FileName);
                        if (System.IO.File.Exists(fullpath))
                            bfi.Bytes = new System.IO.FileInfo(fullpath).Length;
                        bfi.FileName = info.FileName;
                        bfi.BackupMetaData = info.BackupMetaData;

                        l.Add(bfi);
                    }
                    catch (Exception e) {
                        Trace.WriteLine(e);
                    }
                }
            }

            return new ReadOnlyCollection<BackupFileInfo>(l);
        }

        /* -------------------------------------------------------------------- */
        ActionInfo ReadJob(string jpath, out AuthInfo authInfo)
        {
            authInfo = null;

            Stream stm;
            byte[] buff;

            try {
                // FileShare.None makes the open fail while any other handle has the file open. Any
                // open or read error yields null instead of an exception.
                stm = new FileStream(jpath, FileMode.Open, FileAccess.Read, FileShare.None);
                buff = new byte[stm.Length];
                stm.Read(buff, 0, buff.Length);
                stm.Close();
            }
            catch (Exception) {
                return null;
            }

            // Decrypted with _c, the same object AddJob encrypts with, then read back in exactly
            // the order AddJob wrote the fields.
            buff = _c.Decrypt(buff);
            using (BinaryReader br = new BinaryReader(new MemoryStream(buff))) {
                // The timestamp, and the user name below, are read only to keep the reader in step
                // with the written layout.
                long ticks = br.ReadInt64();
                string header = br.ReadString();
                // Any other header gives null, which callers count as unreadable.
                if (header == Header10) {
                    authInfo = new AuthInfo(br);
                    FileActionType fileAction = (FileActionType)br.ReadInt32();
                    string directoryPath = br.ReadString();
                    string fileName = br.ReadString();
                    string userName = br.ReadString();
                    BackupMetaData meta = new BackupMetaData();
                    ReadMeta(meta, br);
                    return new ActionInfo(fileAction, directoryPath, fileName, meta);
                }
            }
            return null;
        }

        /* -------------------------------------------------------------------- */
        private void ReadMeta(MetaDataDictionary meta, BinaryReader br)
        {
            // Layout: the marker "MetaStart", an Int32 count, then that many key and value
            // strings. A missing marker throws, and a repeated key keeps its last value.
            string headerId = br.ReadString();
            if (headerId != "MetaStart")
                throw new Exception("Unknown meta headerId");
            int cnt = br.ReadInt32();
            for (int q = 0; q < cnt; ++q) {
                string s1, s2;
                s1 = br.ReadString();
                s2 = br.ReadString();
                meta[s1] = s2;
            }
        }

        /* -------------------------------------------------------------------- */
        void WriteMeta(MetaDataDictionary meta, BinaryWriter bw)
        {
            bw.Write("MetaStart");
            // A null dictionary is written as count 0, which ReadMeta turns back into an empty
            // BackupMetaData.
            if (meta == null) {
                bw.Write(0);
            }
            else {
                bw.Write(meta.Count);
                foreach (KeyValuePair<string, string> pair in meta) {
                    bw.Write(pair.Key);
                    bw.Write(pair.Value);
                }
            }
        }

        /* -------------------------------------------------------------------- */
        public void RunJob(int ix, string jpath)
        {
            // ix -1 runs a job file without touching _jobFiles. Otherwise the entry is removed
            // first, so it leaves the list whatever the outcome; exceptions from the run are only
            // logged.
            if (ix != -1)
                lock (_jobFiles) {
                    _jobFiles.Remove(ix);
                }
            try {
                RunJob(jpath);
            }
            catch (Exception e) {
                Trace.WriteLine(e);
            }
        }

        /* -------------------------------------------------------------------- */
        OperationCommand ProgressCb(ProgressInfo p)
        {
            if (_callback != null) {
                // Adds the current queue length to each report before forwarding it. With no
                // callback, the job is told to continue.
                p.FilesInQueue = _jobFiles.Count;

                OperationCommand cmd = _callback(p);
                return cmd;
            }
            return OperationCommand.Continue;
        }

        /* -------------------------------------------------------------------- */
        public void AddJob(AuthInfo ai, string userName, ActionInfo ac)
        {
            // Allows up to five attempts. Failures with fails 0 to 3 are logged and retried after
            // 500 ms; the fifth failure (fails 4) is rethrown to the caller.
            for (int fails = 0; fails < 1000; ++fails) {
                try {
                    MemoryStream ms = new MemoryStream();
                    BinaryWriter bw = new BinaryWriter(ms);

                    // Field order must match ReadJob: ticks, header, AuthInfo, action as Int32,
                    // directory (null stored as ""), file name, user name, then the metadata
                    // block.
                    bw.Write(DateTime.Now.Ticks);
                    bw.Write(Header10);

                    ai.Write(bw);
                    bw.Write((int)ac.FileAction);
                    bw.Write(ac.DirectoryPath == null ? "" : ac.DirectoryPath);
                    bw.Write(ac.FileName);
                    bw.Write(userName);

                    WriteMeta(ac.BackupMetaData, bw);

                    bw.Flush();
                    byte[] buff = ms.GetBuffer();
                    buff = _c.Encrypt(buff);

                    string filename;
                    do {
                        // d4 pads to four digits, so 7 gives "Q_0007"; numbers above 9999 just get
                        // more digits. Names that already exist are skipped by incrementing
                        // _nextIx again.
                        filename = _jobDir + _userName + "_" + (_nextIx++).ToString("d4");
                    } while (System.IO.File.Exists(filename + Ext));

                    // CreateNew throws if the file appears after the Exists check, which sends
                    // this attempt into the retry path. Creating the file fires the watcher, and
                    // Add then queues it.
                    using (Stream stm = new FileStream(filename + Ext, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write, FileShare.None)) {
                        stm.Write(buff, 0, buff.Length);
                        return;
                    }
                }
                catch (Exception e) {
                    Trace.WriteLine(e);
                    if (fails > 3)
                        throw;
                    System.Threading.Thread.Sleep(500);
                }
            }
        }

        /* -------------------------------------------------------------------- */
        public void Dispose()
        {
            // Only stops watcher events; files already in _jobFiles stay queued.
            if (_fsWathcer != null)
                _fsWathcer.EnableRaisingEvents = false;
        }

        /* -------------------------------------------------------------------- */
        public void ResetQueue()
        {
            // Deletes every job file with this prefix but does not clear _jobFiles, so the
            // constructor runs this before its scan.
            string[] fl = Directory.GetFiles(_jobDir, _userName + "_*.lmj");
            foreach (string f in fl)
                File.Delete(f);
        }

        /* -------------------------------------------------------------------- */
        static List<JobQueue> _allQueues = new List<JobQueue>();
    }
}
