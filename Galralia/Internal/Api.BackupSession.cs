/*
 * Runs one logged-in backup session against the online store: the constructor logs in with a
 * passphrase-derived key and loads the remote file list, then Execute performs one queued action
 * at a time. Execute picks a ChangedHead for the file and sends it to Upload, Download or Delete,
 * and it can retry the action if the progress callback asks for that. While a transfer runs,
 * _curNetFile, _curErr, _curOp and _curPercentageDone are shared with a 400 ms timer that reports
 * progress and applies the caller's pause, abort or end command. Results are written as LxEvent
 * control strings, and ControlFileLxEventHandler reads those events back into _events, S_events
 * and _meta.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using Galralia.Tallatix;

namespace Galralia.Internal
{
	class Api : Client, IDisposable
	{
		// Folder specific
		FolderInfo _fi;
		private ControlFiles _cfiles;
		private Files _files;

		/// <summary>
		/// Shared by every Api instance in the process and keyed by commit-date ticks, so
		/// SGetListOfEvents returns them in chronological order.
		/// </summary>
		static SortedList<long, OnlineBackupEvent> S_events =
			new SortedList<long, OnlineBackupEvent>();

		/// <summary>
		/// Events for this session's folder, with the same tick keys as S_events; a key is bumped
		/// by one tick until it is unique.
		/// </summary>
		private SortedList<long, OnlineBackupEvent> _events =
			new SortedList<long, OnlineBackupEvent>();

		/// <summary>
		/// Event metadata keyed by LxEvent.Id, which is later looked up with a ChangedHead.RefId;
		/// only the first event seen for an id is kept.
		/// </summary>
		private Dictionary<long, LxEvent> _meta =
			new Dictionary<long, LxEvent>();

		// User specific
		private JobQueue _jobqueue;

		private Progress _progressCallback;
		/// <summary>
		/// Mirrors whether _timer is currently periodic, so ChangeCb can skip redundant Change
		/// calls.
		/// </summary>
		private bool _timerOn;

		private ProgressInfo _cbProgInfo = new ProgressInfo();
		private Timer _timer = null;

		private NetFile2Base _curNetFile = null;
		private ErrorStatus _curErr = ErrorStatus.NoError;
		private ProgressStatus _curOp = ProgressStatus.AllDone;
		private float _curPercentageDone = 0;

		/// <summary>
		/// Process-wide flag so the global ServicePointManager callback is installed only once.
		/// </summary>
		private static bool setServerCertificateValidationCallback = false;

		public static Exception lastUnspecifiedException = null;

		/// <summary>
		/// The numeric values match the three-digit codes that GetAzEvent extracts from
		/// "(AzErrNNN)" in server error messages.
		/// </summary>
		public enum AzEventEnum
		{
			Undefined = 0,
			Unknown = 100,
			StorageSpace = 101,
			Revision = 102,
			Crc = 103
		};
		
		/// <summary>
		/// Turns the text passphrase into its hashed Guid form and hands it to the Guid
		/// constructor, so both constructors log in the same way.
		/// </summary>
		public Api(string currentPassphrase,
			TallatixAccountToken tallatixAccountToken, bool resetAccount)
		:
			this(InitPassHash(currentPassphrase), tallatixAccountToken,
				resetAccount)
		{
		}

		public Api(Guid currentPassphraseG,
			TallatixAccountToken tallatixAccountToken, bool resetAccount)
		{
			Init(currentPassphraseG, tallatixAccountToken, resetAccount);
		}

		/// <summary>
		/// Maps a file action to the event type written to the control file when Execute logs a
		/// result; any other action throws.
		/// </summary>
		EventType GetEvent(FileActionType action)
		{
			if (action == FileActionType.Download)
			{
				return EventType.DownloadFile;
			}
			else if (action == FileActionType.Restore)
			{
				return EventType.RestoreFile;
			}
			else if (action == FileActionType.Backup)
			{
				return EventType.BackupFile;
			}
			else if (action == FileActionType.Delete)
			{
				return EventType.DeleteFile;
			}
			else
			{
				throw new Exception("Unknown action");
			}
		}

		/// <summary>
		/// Only the four file actions are accepted; each is stored with this session's auth info
		/// and user name, and anything else throws NotSupportedException.
		/// </summary>
		public void Queue(ActionInfo ai)
		{
			switch (ai.FileAction)
			{
				case FileActionType.Delete:
				case FileActionType.Restore:
				case FileActionType.Download:
				case FileActionType.Backup:
					_jobqueue.AddJob(_authInfo, _userName, ai);
					return;
				default:
					throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Lists the remote files after loading the file list and refreshing remote state. A head
		/// is skipped when ch.RE is false. When no event metadata exists for its RefId, the head's
		/// own date and an empty BackupMetaData are used instead.
		/// </summary>
		public ReadOnlyCollection<BackupFileInfo> GetListOfCompletedBackups()
		{
			CheckInit();
			_fi.FileList.RWatcher.Check();

			List<BackupFileInfo> list = new List<BackupFileInfo>();

            FileHead[] heads = this._fi.FileList.Files.Snapshot();
			foreach (FileHead head in heads)
			{
				ChangedHead ch = _files.GetChanged(head);

				if (!ch.RE)
				{
					continue;
				}

				LxEvent meta;
				_meta.TryGetValue(ch.RefId, out meta);

				Debug.Assert(meta != null);

				BackupFileInfo info = new BackupFileInfo();
				info.Bytes = ch.RBytes;
				info.FileName = ch.SubPath;
				info.ServerCommitDate = meta == null ? ch.Date : meta.CommitDate;
				info.BackupMetaData = meta == null ? new BackupMetaData()
					: meta.BackupMeta;
				list.Add(info);
			}

			return new ReadOnlyCollection<BackupFileInfo>(list);
		}

		public ReadOnlyCollection<BackupFileInfo> GetListOfQueuedBackups()
		{
			return _jobqueue.GetListOfQueuedBackups();
		}

		public ReadOnlyCollection<ActionInfo> GetListOfQueuedActions(out int unreadableQueuedActions)
		{
			return _jobqueue.GetListOfQueuedActions(out unreadableQueuedActions);
		}

		/// <summary>
		/// Static, so it returns events gathered by every session in this process, not only this
		/// folder's.
		/// </summary>
		public static ReadOnlyCollection<OnlineBackupEvent> SGetListOfEvents()
		{
			return new ReadOnlyCollection<OnlineBackupEvent>(S_events.Values);
		}

		/// <summary>
		/// Refreshes remote state through RWatcher before copying the events.
		/// </summary>
		public ReadOnlyCollection<OnlineBackupEvent> GetListOfEvents()
		{
			_fi.FileList.RWatcher.Check();
			return new ReadOnlyCollection<OnlineBackupEvent>(_events.Values);
		}

		/// <summary>
		/// Queries by AccountId, which is set only by a successful login in Init.
		/// </summary>
		public StoreInfo GetStoreInfo()
		{
			StoreInfo si = TallatixSvc.GetAccInfo(AccountId);
			return si;
		}

		/**
		 * Initialize file list if needed
		 * 
		 */
		private bool CheckInit()
		{
			if (!_fi.FileList.IsInitialized)
			{
				_fi.FileList.Initialize();

                FileHead[] heads = this._fi.FileList.Files.Snapshot();
				foreach (FileHead head in heads)
				{
					ChangedHead ch = _files.GetChanged(head);

				}
			}

			return _fi.FileList.IsInitialized;
		}

		/// <summary>
		/// Accepts a server certificate only when the SSL policy reports no errors at all.
		/// </summary>
		public static bool RemoteCertificateValidation(object sender,
			X509Certificate certificate, X509Chain chain,
			System.Net.Security.SslPolicyErrors sslPolicyErrors)
		{
			return sslPolicyErrors == SslPolicyErrors.None;
		}

		/// <summary>
		/// The callback is process-wide, so it affects every ServicePointManager connection, not
		/// only this session's.
		/// </summary>
		public static void SetCertificateValidation()
		{
			if (!setServerCertificateValidationCallback)
			{
				ServicePointManager.ServerCertificateValidationCallback =
					RemoteCertificateValidation;
				setServerCertificateValidationCallback = true;
			}
		}

		/// <summary>
		/// Builds the status shown to the caller and returns the caller's command. Being offline
		/// overrides _curOp, and the Paused status overrides both when the session is deactivated
		/// and an unfinished transfer is in progress. The command is applied only while a net file
		/// is current: Abort and End stop the unfinished transfer, End also sets the quitting flag,
		/// and Pause or Continue switch Status.Activated.
		/// </summary>
		private OperationCommand DoProgressCallback()
		{
			Progress progressDelegate = _progressCallback;
			if (progressDelegate == null)
			{
				return OperationCommand.Continue;
			}


			ProgressStatus ps = _curOp;
			if (OnlineChecker.OnlineState == -1)
			{
				ps = ProgressStatus.NoInternetAvailable;
			}
			else if (!OnlineChecker.IsOnline())
			{
				ps = ProgressStatus.ConnectionToServerFailed;
			}

			if (!Status.Activated && _curNetFile != null
				&& !_curNetFile.IsFinished()
				&& _curOp == ProgressStatus.InProgress)
			{
				ps = ProgressStatus.Paused;
			}

			_cbProgInfo.Status = new OperationStatus(_curErr, ps);
			_cbProgInfo.PercentageDone = _curPercentageDone;

			OperationCommand oc = progressDelegate(_cbProgInfo);
			// Keeps a local copy because the field can be cleared by the transfer thread while
			// this runs on the timer thread; comparing it again below makes sure the abort reaches
			// the file that is still current.
			NetFile2Base nf = _curNetFile;
			if (nf != null)
			{
				if ((oc == OperationCommand.Abort || oc == OperationCommand.End)
					&& nf == _curNetFile
					&& !nf.IsFinished())
				{
					if (oc == OperationCommand.Abort)
					{
						nf.SetUserAbort("Aborted by User", NetFile2Exception.Error.Aborted);
					}
					else
					{
						nf.SetAbort("App Terminating", NetFile2Exception.Error.Aborted);
					}
				}

				if (oc == OperationCommand.End) 
				{ 
					Status.Quitting = true; 
				}

				if (oc == OperationCommand.Pause && Status.Activated)
				{
					Status.Activated = false;
				}

				if (oc == OperationCommand.Continue && !Status.Activated)
				{
					Status.Activated = true;
				}
			}

			return oc;
		}

		/// <summary>
		/// Runs on the timer every 400 ms during a transfer. Progress is scaled to at most 95
		/// percent, so a 0.5 fraction reports 47.5, and Execute sets 100 only after the action
		/// succeeds.
		/// </summary>
		private void TimerCb(object o)
		{
			if ((_progressCallback == null 
				|| _cbProgInfo.ActionInfo == null
				|| _curNetFile == null) 
				|| _curNetFile.IsFinished())
			{
				return;
			}

			_curPercentageDone = 95 * (float)_curNetFile.UpdateProgressX();

			DoProgressCallback();
		}

		/**
		 * True => start timer
		 */
		private void ChangeCb(bool run)
		{
			if (run == _timerOn)
			{
				return;
			}

			_timerOn = run;

			if (run)
			{
				_timer.Change(400, 400);
			}
			else
			{
				_timer.Change(Timeout.Infinite, Timeout.Infinite);
			}
		}

		// callback
		private void ControlFileLxEventHandler(string s, RemFile r)
		{
			try
			{
				LxEvent e = LxEvent.FromControlString(s, r.commitDate);
				long kx = e.CommitDate.Ticks;
				while (_events.ContainsKey(kx)) 
				{ 
					kx++; 
				}
                _events.Add(kx, e.GetEvent());

                // S_events gets the event only if that tick key is still free there, because
                // another session may already hold the same key.
                if (!S_events.ContainsKey(kx))
                {
                    S_events.Add(kx, e.GetEvent());
                }

				// An Id of zero means the event has no commit to attach metadata to.
				if (e.Id != 0 && !_meta.ContainsKey(e.Id))
				{
					_meta.Add(e.Id, e);
				}
			}
			catch (Exception exc)
			{
				Trace.WriteLine(exc);
            }
		}

		//
		// Read AzEvent code from exception msg, e.g. (AzErr101)
		//
		public static AzEventEnum GetAzEvent(string exMessage)
		{
			try
			{
				System.Text.RegularExpressions.Regex rex =
					new System.Text.RegularExpressions.Regex(@"\(AzErr<?([0-9]{3})\)");
				System.Text.RegularExpressions.Match m = rex.Match(exMessage);
				if (m.Success)
				{
					int anb = int.Parse(m.Groups[1].Value);
					return (AzEventEnum)anb;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}

			return AzEventEnum.Undefined;
		}

		/// <summary>
		/// Known server codes map straight to error statuses. Any other error checks connectivity
		/// first: offline gives NoInternet, and otherwise the exception is stored in
		/// lastUnspecifiedException.
		/// </summary>
		private ErrorStatus ResolveError(Exception ex)
		{
			AzEventEnum azEvent = GetAzEvent(ex.Message);

			switch (azEvent)
			{
				case AzEventEnum.StorageSpace:
					return ErrorStatus.StoreExceeded;
				case AzEventEnum.Crc:
					return ErrorStatus.CrcError;
				case AzEventEnum.Revision:
					return ErrorStatus.FileChanged;
				case AzEventEnum.Unknown:
					return ErrorStatus.UnspecifiedError;
				default:
					ActionInfo lastAi = _cbProgInfo.ActionInfo;
					OnlineChecker.Check();
					if (!OnlineChecker.IsOnline())
					{
						return ErrorStatus.NoInternet;
					}

					lastUnspecifiedException = ex;

					return ErrorStatus.UnspecifiedError;
			}
		}

		/// <summary>
		/// Hashes a fixed prefix joined with the passphrase into a Guid; the Guid overload below
		/// turns it into 32 hex digits with no hyphens.
		/// </summary>
		public static Guid InitPassHash(string currentPassphrase)
		{
			BasicCrypto hash = new BasicCrypto();
			Guid guid = hash.Hash("EvraToApi" + currentPassphrase);
			return guid;
		}

		public static string InitPassHash(Guid passhash)
		{
			return passhash.ToString("N");
		}

		// Decrypt symmetrically
		public static void InitCrypto(Guid encPassKey, string currentPassphrase, Guid hashSalt, out Crypto2 crypto, out Guid pwHash)
		{
			// The passphrase string keys the cipher that decrypts the stored task key; the Guid
			// constructor needs exactly 16 decrypted bytes.
			BasicCrypto encDec = new BasicCrypto();
			encDec.SetKey(currentPassphrase);

			// TFD pass
			Guid passKeyGuid = new Guid(encDec.Decrypt(encPassKey.ToByteArray()));

			// Hash for matching with server auth pair
			pwHash = encDec.Hash(passKeyGuid.ToString("N"));

			// Stretches the hash with the server-supplied salt; this value is what Login compares
			// on the server.
			pwHash = DeriveBytes.GetDerivedGuid(8000, hashSalt, pwHash);

			// Key for encrypt/decrypt
			Duid cryptoKey = CryptoBase.Hash(passKeyGuid.ToString(""));
			// The cipher key is hashed from the hyphenated ("" gives the default format) text of
			// the task key, while the login hash uses the "N" text, so the two are derived from
			// different strings.
			crypto = new Crypto2(cryptoKey);

		}

		// Decrypt symmetrically
		public static void ReEncryptKey(Guid encPassKey, string currentPassphrase, 
			Guid hashSalt, string newPassphrase, out Guid pwHash, out Guid newEncPassKey)
		{
			// Decrypts the task key with the current passphrase and encrypts the same 16 bytes
			// under the new one, so the file-encryption key itself never changes.
			BasicCrypto currentDec = new BasicCrypto();
			BasicCrypto newEnc = new BasicCrypto();
			currentDec.SetKey(currentPassphrase);
			newEnc.SetKey(newPassphrase);

			Guid passKeyGuid = new Guid(currentDec.Decrypt(encPassKey.ToByteArray()));
			newEncPassKey = new Guid(newEnc.Encrypt(passKeyGuid.ToByteArray()));

			// Hash for matching with server auth pair
			pwHash = currentDec.Hash(passKeyGuid.ToString("N"));

			// Computed exactly as in InitCrypto, so it still matches the hash the server expects
			// for this task key.
			pwHash = DeriveBytes.GetDerivedGuid(8000, hashSalt, pwHash);

		}

		/// <summary>
		/// Logs in, then builds the folder state, job queue and progress timer, in that order,
		/// because FolderInfo needs the folder id and crypto from login. Before building anything
		/// it turns the Guid passphrase back into the "N" string form.
		/// </summary>
		private void Init(System.Guid currentPassphraseG,
			TallatixAccountToken tallatixAccountToken, bool resetAccount)
		{
			Crypto2 crypto = null;
			string currentPassphrase = InitPassHash(currentPassphraseG);

			Status.Quitting = false;
			LoginStatus ls = LoginStatus.WrongPass;
			// Loops until Login reports success. Any GalraliaOnlineBackupException ends the loop
			// at once. Other exceptions are retried after 500 ms, and the fifth failure (atries 4)
			// is wrapped and thrown.
			for (int atries = 0; ls != LoginStatus.Success; atries++)
			{
				OnlineChecker.Check();
				if (!OnlineChecker.IsOnline())
				{
					// Being offline fails at once and is not retried.
					throw new GalraliaOnlineBackupException(
						MobExceptionEnum.LoginFailed_NoInternet, "Unable to connect to server");
				}

				try
				{
					Guid encTaskKey = TallatixSvc.GetEncryptedTaskKeyByToken(
						tallatixAccountToken.GetAccountToken());

					_hashSalt = TallatixSvc.GetKeyHashSaltByToken(
						tallatixAccountToken.GetAccountToken());

					Guid pwHash;
					InitCrypto(encTaskKey, currentPassphrase, _hashSalt, out crypto, out pwHash);

					int errors; string errorTable;
					AccountId = TallatixSvc.Login(ClientVersion, out _userName,
						tallatixAccountToken.GetAccountToken(), pwHash, resetAccount, out ls, 
						out _folderId, out errors, out errorTable);
					if (resetAccount)
					{
						Thread.Sleep(500);
					}

					// Checked before the status checks, so an empty user name is treated as a
					// retryable failure even when ls would explain it.
					if (string.IsNullOrEmpty(_userName))
					{
						throw new Exception("No username supplied!");
					}

					if (ls == LoginStatus.InvalidToken)
					{
						throw new GalraliaOnlineBackupException(
							MobExceptionEnum.LoginFailed_InvalidToken, "Invalid Token");
					}
					else if (ls == LoginStatus.InvalidUsername)
					{
						throw new GalraliaOnlineBackupException(
							MobExceptionEnum.LoginFailed_UnknownUser, "Invalid Usename");
					}
					else if (ls == LoginStatus.WrongPass)
					{
						throw new GalraliaOnlineBackupException(
							MobExceptionEnum.LoginFailed_WrongPassphrase, "Wrong passphrase");
					}
					else if (ls == LoginStatus.UnsupportedClientVersion)
					{
						throw new GalraliaOnlineBackupException(
							MobExceptionEnum.LoginFailed_UnsupportedClient,
							"Unsupported client version, obsolete?");
					}
					else if (ls != LoginStatus.Success)
					{
						throw new GalraliaOnlineBackupException(
							MobExceptionEnum.Unknown, "Unable to log in");
					}
				}
				catch (GalraliaOnlineBackupException ex)
				{
					Trace.WriteLine(ex);
					throw;
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex);
					if (atries > 3)
					{
						throw new GalraliaOnlineBackupException(ex);
					}

					Thread.Sleep(500);
				}
			}

			// Stores the Guid form of the passphrase, which AuthInfo.StartSession later passes
			// back into the Guid constructor.
			_authInfo = new AuthInfo(_userName, tallatixAccountToken.GetAccountToken(),
				currentPassphraseG);

			_fi = new FolderInfo(this, _folderId, crypto);

			_files = _fi.FileList.Files;
			_cfiles = _fi.FileList.ControlFiles;

			// From here on, every control-file event read for the folder goes through
			// ControlFileLxEventHandler into _events, S_events and _meta.
			_cfiles._controlFileLxEventDelegate = ControlFileLxEventHandler;

			_jobqueue = new JobQueue(resetAccount);

			_cbProgInfo.ActionInfo = null;
			_cbProgInfo.FilesInQueue = 0;
			_cbProgInfo.IsUpload = false;
			_cbProgInfo.PercentageDone = 100;
			_cbProgInfo.Status = new OperationStatus(ErrorStatus.NoError, ProgressStatus.AllDone);
			_timer = new Timer(TimerCb);
			// The timer is created stopped; ChangeCb starts it only while a transfer runs.
			_timer.Change(Timeout.Infinite, Timeout.Infinite);

			if (!CheckInit())
			{
				throw new GalraliaOnlineBackupException(
					MobExceptionEnum.Unknown, "Unable to initialize task");
			}

			if (resetAccount)
			{
				JobQueue.RemoveAnySession(_userName);

				// Tries to log the account-reset event up to four times, waiting 500, 1000, 1500
				// and 2000 ms after failures; if all fail, the error is only written to debug
				// output.
				for (int n = 1; n < 5; n++)
				{
					try
					{
						LxEvent ev = new LxEvent(EventType.AccountReset,
							_userName, ErrorStatus.NoError);

						_files.FileList.ControlFiles.SetLxEvent(ev.ToControlString());
						break;
					}
					catch (Exception exn)
					{
						Debug.WriteLine(exn);
						Thread.Sleep(500 * n);
					}
				}
			}
		}

		/**
		 * Check resources and store
		 */
		public ErrorStatus Upload(ChangedHead ch, string dirpath, string filename, string userName,
			BackupMetaData backupMeta)
		{
			string fullname = Path.Combine(dirpath, filename);

			ch.ChangeLocalPath(fullname); // Update local path
			ch.UpdateLocalState(); // Update local info
			// Records the current local file as the upload source before any network check.
			ch.SetUpload(ch.GetLFile()); // Update new local info, no consistency

			OnlineChecker.Check();
			if (!OnlineChecker.IsOnline())
			{
				return ErrorStatus.NoInternet;
			}

			NetFile3UploadAzure nf3 = null;
			// Leaves only on success, on a return for a missing or locked file, or by rethrowing
			// any other create error.
			while (nf3 == null)
			{
				try
				{
					nf3 = NetFile3UploadAzure.Create(ch);
				}
				catch (NetFile2Exception ex)
				{
					if (ex.ErrorEnum == NetFile2Exception.Error.DontExist) 
					{ 
						return ErrorStatus.FileMissing; 
					}
					else if (ex.ErrorEnum == NetFile2Exception.Error.CantOpen) 
					{ 
						return ErrorStatus.LockedFile; 
					}
					else 
					{ 
						throw; 
					}
				}
			}

			// Publishing the file lets the timer and DoProgressCallback report on it and abort it;
			// the finally block clears it and stops the timer.
			_curNetFile = nf3; // Sync!
			ChangeCb(true);
			try
			{
				while (!Status.Quitting && !nf3.IsFinished() && !nf3.AbortedAny)
				{
					// Waits while paused; the quit flag also ends this wait.
					while (!Status.Activated && !Status.Quitting)
					{
						Thread.Sleep(500);
					}

					nf3.Do();
				}

				// An unfinished or aborted transfer is first checked against connectivity, so a
				// network drop reports NoInternet even when the user also aborted.
				if (nf3.AbortedAny || !nf3.IsFinished())
				{
					OnlineChecker.Check();
					if (!OnlineChecker.IsOnline())
					{
						return ErrorStatus.NoInternet;
                    }
				}

				if (nf3.AbortedByUser)
				{
					return ErrorStatus.Aborted;
				}

				if (nf3.AbortedAny || !nf3.IsFinished())
				{
					return ErrorStatus.UnspecifiedError;
				}

				// Syncs the remote list before building the commit entry from the transfer's CRCs.
				ch.FileList.RSync();

				string meta = RemFile.GenerateEntry(nf3._ch, (uint)nf3.CrcEncryptedContent,
					(uint)nf3.CrcRawContent, true);

				try
				{
					Int64 commitId = AzCommitSvc.CommitFile(AccountId, _folderId,
						ch.PathId, ch.RefId, (uint)nf3.CrcEncryptedContent, meta);

					Trace.WriteLine("Upload " + filename + " Id " + commitId);

					Debug.Assert(commitId != 0);
					backupMeta.CommitBytes = nf3._ch.LBytes;
					try
					{
						_fi.FileList.RWatcher.Check();
						// Uses the server's date when the refreshed remote reference already shows
						// this commit id, and local time otherwise.
						if (nf3._ch.Ref != null && nf3._ch.Ref.Id == commitId)
						{
							backupMeta.ServerCommitDate = nf3._ch.Ref.Date;
						}
						else
						{
							backupMeta.ServerCommitDate = DateTime.Now;
						}
						LxEvent ev = new LxEvent(ch, EventType.BackupFile,
							userName, ErrorStatus.NoError, commitId, backupMeta);

						_files.FileList.ControlFiles.SetLxEvent(ev.ToControlString());

						_fi.FileList.RWatcher.Check();

						return ErrorStatus.NoError;
					}
					catch (Exception)
					{
						return ErrorStatus.CompletedOperationButFailedToLogMetadata;
					}
				}
				catch (Exception cex)
				{
					System.Exception ioex = cex.InnerException;
					return ResolveError(cex);
				}
			}
			finally
			{
				ChangeCb(false);
				_curNetFile = null;
			}
		}

		/**
		 * Download file to path + filename or restore
		 */
		public ErrorStatus Download(ChangedHead ch, string dirpath, string filename, string userName,
			FileActionType action, BackupMetaData backupMeta)
		{
			try
			{
				string fullname = Path.Combine(dirpath, filename);

				// Without a remote copy there is nothing to fetch.
				if (!ch.RE)
				{
					return ErrorStatus.FileMissing;
				}

				ch.ChangeLocalPath(fullname); // Update local path
				ch.UpdateLocalState(); // Update local state

				ch.SetDownload(null);
				NetFile2Download nf2 = null;
				try
				{
					nf2 = new NetFile2Download(ch);

					_curNetFile = nf2; // Sync!
					ChangeCb(true);
					while (!Status.Quitting && !nf2.IsFinished() && !nf2.AbortedAny)
					{
						while (!Status.Activated && !Status.Quitting)
						{
							Thread.Sleep(500);
						}

						nf2.Do();
					}
				}
				finally
				{
					if (nf2 != null)
					{
						nf2.RemoveTemp();
					}
				}

				// A write failure recorded on the transfer is checked before connectivity, so a
				// full disk is not reported as a network problem.
				if (nf2._nf2ex != null
					&& nf2._nf2ex.ErrorEnum == NetFile2Exception.Error.CantWrite)
				{
					return ErrorStatus.InsufficientLocalDiskSpace;
				}

				if (nf2.AbortedAny || !nf2.IsFinished())
				{
					OnlineChecker.Check();
					if (!OnlineChecker.IsOnline())
					{
						return ErrorStatus.NoInternet;
                    }
				}

				if (nf2.AbortedByUser)
				{
					return ErrorStatus.Aborted;
				}

				if (nf2.AbortedAny || !nf2.IsFinished())
				{
					return ErrorStatus.UnspecifiedError;
				}

				return ErrorStatus.NoError;
			}
			catch (NetFile2Exception nex)
			{
				if (nex.ErrorEnum == NetFile2Exception.Error.CantOpenWrite)
				{
					return ErrorStatus.NoWriteAccess;
				}
				else if (nex.ErrorEnum == NetFile2Exception.Error.CantWrite)
				{
					return ErrorStatus.InsufficientLocalDiskSpace;
				}
				else
				{
					throw;
				}
			}
			catch (Exception ex)
			{
				return ResolveError(ex);
			}
			finally
			{
				ChangeCb(false);
			}
		}

		/// <summary>
		/// Removes the remote file and then logs the deletion with commit id 0. The local file
		/// state is not touched, and a failure while logging gives
		/// CompletedOperationButFailedToLogMetadata.
		/// </summary>
		private ErrorStatus Delete(ChangedHead ch, string filename, string userName,
			BackupMetaData backupMeta)
		{
			if (!ch.RE)
			{
				return ErrorStatus.FileMissing;
			}

			try
			{
				// Updates fileList But doesn't change localstate
				ch.FileList.RSync();

				string meta = RemFile.GenerateEntry(ch, 0, 0, false);

				AzCommitSvc.RemoveFile(ch.FInfo.FolderId, ch.PathId, ch.RefId,
					meta);
            }
			catch (Exception ex)
			{
				return ResolveError(ex);
			}

			// Log request
			try
			{
				LxEvent ev = new LxEvent(ch,
					EventType.DeleteFile, userName, ErrorStatus.NoError, 0, backupMeta);

				_files.FileList.ControlFiles.SetLxEvent(ev.ToControlString());
				_fi.FileList.RWatcher.Check();

				return ErrorStatus.NoError;
			}
			catch (Exception)
			{
				return ErrorStatus.CompletedOperationButFailedToLogMetadata;
			}
		}

		/// <summary>
		/// Runs one action until the progress callback returns something other than RetryLast. Each
		/// pass sets _curErr and _curOp, and any exception becomes an error status through
		/// ResolveError. The callback then sees the final status. Afterward the shared progress
		/// state is reset to AllDone at 100 percent, so the timer and later callbacks don't report
		/// the finished action.
		/// </summary>
		public OperationStatus Execute(ActionInfo ai, Progress progressDelegate)
		{
			// Clears a quit request left over from an earlier action or callback.
			Status.Quitting = false;

			// Sync
			_progressCallback = progressDelegate;
			_curNetFile = null;

			_cbProgInfo.ActionInfo = ai;
			// Backup and Delete both count as uploads for the progress report.
			_cbProgInfo.IsUpload = ai.FileAction == FileActionType.Backup
				|| ai.FileAction == FileActionType.Delete;

			// Called for each result / progress
			// Timer checking for progress
			OperationCommand oc = OperationCommand.RetryLast;
			OperationStatus os;

			do
			{
				try
				{
					OnlineChecker.Check();
					if (!OnlineChecker.IsOnline())
					{
						_curErr = ErrorStatus.NoInternet;
						_curOp = ProgressStatus.Error;
					}
					else
					{
						_curErr = ErrorStatus.NoError;
						_curOp = ProgressStatus.InProgress;
						_curPercentageDone = 0;

						CheckInit();
						FileActionType fa = ai.FileAction;

						bool delete = fa == FileActionType.Delete;
						// Delete doesn't use ai.DirectoryPath: it combines a fixed root path with
						// the file name and skips SetBasePath.
						string dirpath = delete ? @"C:\" : ai.DirectoryPath;

						string filename = ai.FileName;
						string fullname = Path.Combine(dirpath, filename);

						if (!delete)
						{
							_fi.SetBasePath(dirpath);
						}

						ChangedHead ch = _fi.FileList.Files.GetChangedLocal(filename);

						// Update local path & state
						ch.ChangeLocalPath(fullname);
						ch.UpdateLocalState();

						BackupMetaData backupMeta = ai.BackupMetaData;
						// Non-backup actions reuse the metadata recorded for the remote revision,
						// which is null when no event for that RefId has been seen.
						if (fa != FileActionType.Backup)
						{
							LxEvent meta;
							_meta.TryGetValue(ch.RefId, out meta);
							backupMeta = meta == null ? null : meta.BackupMeta;
						}

						try
						{
							switch (fa)
							{
								case FileActionType.Backup:		// New local file - upload
									_curErr = Upload(ch, dirpath, ai.FileName, _userName, ai.BackupMetaData);
									break;
								case FileActionType.Restore:	// Another file - restore
								case FileActionType.Download:	// Download remote
									_curErr = Download(ch, dirpath, ai.FileName, _userName, ai.FileAction, backupMeta);
									break;
								case FileActionType.Delete:
									_curErr = Delete(ch, filename, _userName, backupMeta);
									break;
								default:
									throw new NotSupportedException();
							}
						}
						catch (Exception ex2)
						{
							_curErr = ResolveError(ex2);
						}

						// Here only failures and Download results are logged. Successful Backup
						// and Delete actions write their own events inside Upload and Delete, and
						// logging errors here are ignored.
						if (_curErr != ErrorStatus.NoError || fa == FileActionType.Download)
						{
							try
							{
								LxEvent ev = new LxEvent(ch, GetEvent(ai.FileAction),
									_userName, _curErr, 0, backupMeta);

								_files.FileList.ControlFiles.SetLxEvent(ev.ToControlString());
							}
							catch (Exception eex)
							{
								Debug.WriteLine(eex.ToString());
							}
						}

						_curOp = _curErr == ErrorStatus.NoError ? ProgressStatus.AllDone : ProgressStatus.Error;

						if (_curErr == ErrorStatus.NoError)
						{
							_curPercentageDone = 100;
						}
					}
				}
				catch (Exception ex)
				{
					_curErr = ResolveError(ex);
					_curOp = ProgressStatus.Error;
				}

				// if oc = End -> Status.Quitting = true;
				// if abort -> SetUserAbort() on the current net file
				oc = DoProgressCallback();

			} while (oc == OperationCommand.RetryLast);
			// Captured before the shared state is reset below.
			os = new OperationStatus(_curErr, _curOp);

			// Clear progress info

			_curNetFile = null;
			_curErr = ErrorStatus.NoError;
			_curOp = ProgressStatus.AllDone;
			_curPercentageDone = 100;
			_cbProgInfo.ActionInfo = null;

			return os;
		}

		/// <summary>
		/// Both passphrases are converted from text to Guid to "N" string, the same form Init
		/// passes to InitCrypto. The key is re-encrypted and stored, and an event is logged. Any
		/// failure logs the same event with CrcError and returns false.
		/// </summary>
		public bool ChangeEncryptionPassphrase(string newPassphrase,
			string currentPassphrase)
		{
			try
			{
				newPassphrase = InitPassHash(InitPassHash(newPassphrase));
				currentPassphrase = InitPassHash(InitPassHash(currentPassphrase));

				System.Guid encPassKey = TallatixSvc.GetEncryptedTaskKey(_userName);

				System.Guid newEncPassKey, pwHash;

				ReEncryptKey(encPassKey, currentPassphrase, _hashSalt, newPassphrase,
					out pwHash, out newEncPassKey);

				TallatixSvc.SetEncryptedTaskKey(AccountId, _folderId, newEncPassKey, pwHash);

				// verify stored key
				System.Guid vEncPassKey = TallatixSvc.GetEncryptedTaskKey(_userName);
				System.Diagnostics.Debug.Assert(newEncPassKey == vEncPassKey);

				LxEvent ev = new LxEvent(
					EventType.EncryptionPasswordChanged, _userName, ErrorStatus.NoError);

				_files.FileList.ControlFiles.SetLxEvent(ev.ToControlString());

				return true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				LxEvent ev = new LxEvent(
					EventType.EncryptionPasswordChanged, _userName, ErrorStatus.CrcError);

				_files.FileList.ControlFiles.SetLxEvent(ev.ToControlString());

				return false;
			}
		}

		/// <summary>
		/// Sets the quit flag, which ends the transfer and pause loops in Upload and Download.
		/// </summary>
		public void Dispose()
		{
			Status.Quitting = true;
		}
	}
}
