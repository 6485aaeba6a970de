/*
 * Provides the exception type for file transfers, which carries an error category with its text,
 * and an abstract base for one file transfer built from a ChangedHead. The base caches the head's
 * folder info, crypto, local path and path id, and holds the abort flags. Subclasses implement Do,
 * IsFinished, UpdateProgress and Close. The first category recorded by an abort is kept, and later
 * aborts only set the flag again.
 */
using System;
using System.Web;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace Galralia.Internal
{
    /// <summary>
    /// Thrown for transfer failures; ErrorEnum lets callers branch on the category, and ErrorTxt
    /// repeats the message.
    /// </summary>
    class NetFile2Exception : Exception
    {
        public enum Error
        {
            Unknown,
            DontExist,
            CantOpen,
            CantOpenWrite,
            CantWrite,
            Aborted,
            CrcError,
            Changed,
        }

        public readonly Error ErrorEnum;
        public readonly string ErrorTxt;

        public NetFile2Exception(Error error, string txt)
            : base(txt)
        {
            ErrorEnum = error;
            ErrorTxt = txt;
        }
    }

    abstract class NetFileBase
    {
        public bool AbortedByUser
        {
            get { return _userAborted; } 
        }
        
        public bool AbortedAny
        {
            get { return _aborted; }
        }

        bool __aborted = false;
        bool _userAborted = false;
        protected bool _aborted
        {
            get
            {
                return __aborted;
            }
            set
            {
                __aborted = value;
            }
        }
        public NetFile2Exception.Error AbortError = NetFile2Exception.Error.Unknown;

        public ChangedHead _ch;
        protected FolderInfo _finfo;
        protected Crypto2 _crypto;
        protected Guid _pathId;
        protected string _path;

        public abstract bool IsFinished();
        public abstract void Do();
        public abstract void UpdateProgress();
        protected abstract void Close();

        public NetFileBase(ChangedHead ch)
        {
            _ch = ch;
            _crypto = _ch.FInfo.Crypto;
            _finfo = _ch.FInfo;
            _path = _ch.GetLocalPath();
            _pathId = _ch.PathId;
        }

        /// <summary>
        /// Returns true and aborts with category Aborted once the folder info reports an abort;
        /// callers stop their work loops on true.
        /// </summary>
        protected bool CheckChanged()
        {
            if (_finfo.Aborted)
            {
                Abort("Aborted", NetFile2Exception.Error.Aborted);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Also marks the abort as user-initiated, which AbortedByUser reports.
        /// </summary>
        public void SetUserAbort(string error, NetFile2Exception.Error abortError)
        {
            _userAborted = true;
            SetAbort(error,abortError);
        }

        /// <summary>
        /// Only flags the abort; unlike the protected Abort overloads it neither traces nor calls
        /// Close.
        /// </summary>
        public void SetAbort(string error, NetFile2Exception.Error abortError)
        {
            if (AbortError == NetFile2Exception.Error.Unknown)
                AbortError = abortError;

            _aborted = true;
        }

        protected void Abort(string error, NetFile2Exception.Error abortError)
        {
            Abort(error, 30, abortError);
        }

        /// <summary>
        /// Traces the message, keeps the first category, flags the abort and calls the subclass
        /// Close.
        /// </summary>
        protected void Abort(string error, int timeout, NetFile2Exception.Error abortError)
        {
            Trace.WriteLine(error);
            if (AbortError == NetFile2Exception.Error.Unknown)
                AbortError = abortError;
            _aborted = true;
            Close();
        }
    }
}
