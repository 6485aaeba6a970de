namespace Tallatix.BusinessComponents.Core.Objects
{
    using System;
    using System.Transactions;

    using Tallatix.BusinessComponents.Core.Objects.Interfaces;

    /// <summary>
    /// Base class and methods for all Logon service
    /// </summary>
    public abstract class LogOnBase : ILogOn, IDisposable
    {
        private ISessionInstance _instance;

        /// <summary>
        /// Default user ID is -1 (not logged in)
        /// </summary>
        private int _userId = -1;
        /// <summary>
        /// Current company ID
        /// </summary>
        private int _companyId;
        /// <summary>
        /// Connection status
        /// </summary>
        private bool _connected;
        /// <summary>
        /// Attached status
        /// </summary>
        private bool _runningAttached;
        /// <summary>
        /// Disposed status
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Create a new logon service
        /// </summary>
        protected LogOnBase()
        {
        }

        #region ILogOn Members

        /// <summary>
        /// User id
        /// </summary>
        public int UserId
        {
            // -1 until a derived class sets a logged-on user through the protected setter.
            get { return _userId; }
            protected set { _userId = value; }
        }

        public ISessionInstance Instance 
        {
            get { return _instance; }
            // Only this assembly can assign the session instance.
            internal set { _instance = value; }
        }

        /// <summary>
        /// Log on to business database
        /// </summary>
        /// <param name="user">Optional user name</param>
        /// <param name="password">Optional password</param>
        public virtual void LogOn(string user, string password)
        {
            // Every base operation throws NotImplementedException, so a derived service must
            // override each member it supports.
            throw new NotImplementedException();
        }

        public virtual void LogOnWithWindowsUserCredentials(string user, string password)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Log off from business database
        /// </summary>
        public virtual void LogOff()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Start database connection
        /// </summary>
        public virtual void StartDatabase()
        {
            throw new NotImplementedException();
        }

        public virtual void SelectCompany(int id)
        {
            throw new NotImplementedException();
        }

        public virtual void CloseCompany()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Current company Id
        /// </summary>
        public int CompanyId
        {
            // 0 until a derived class sets it.
            get { return _companyId; }
            protected set { _companyId = value; }
        }

        /// <summary>
        /// Indicates if was the business layer created locally
        /// </summary>
        public bool RunningAttached
        {
            get { return _runningAttached; }
            protected set { _runningAttached = value; }
        }

        /// <summary>
        /// Connection status
        /// </summary>
        public virtual bool IsConnected()
        {
            // The base class never sets this flag itself; it changes only through SetConnected.
            return _connected;
        }

        /// <summary>
        /// Reconnect to business database
        /// </summary>
        public virtual void Reconnect()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Indicates that a Company is open
        /// </summary>
        public virtual bool IsConnectedToCompany()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Changes the state of the database connection
        /// </summary>
        protected virtual void SetConnected(bool connected)
        {
            _connected = connected;
        } 

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose this object
        /// </summary>
        public void Dispose()
        {
            // Suppressing finalization stops the finalizer from running Dispose(false) after a
            // full dispose.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose managed and unmanaged assets
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The base only records disposal, so an override must call base for
            // CheckIfObjectIsDisposed to see it.
            _disposed = true;
        }

        /// <summary>
        /// Check if the object has been disposed
        /// </summary>
        protected void CheckIfObjectIsDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(this.GetType().ToString());
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~LogOnBase()
        {
            // The finalizer passes false, so overrides must not touch other managed objects on
            // this path.
            Dispose(false);
        } 

        #endregion

        #region ILogOn Members

        public virtual void AttachToGlobalConnection(int userId)
        {
            throw new NotImplementedException();
        }

        public virtual void AttachToCompanyConnection(int companyId)
        {
            throw new NotImplementedException();
        }

        public virtual void DetachFromCompanyConnection()
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
