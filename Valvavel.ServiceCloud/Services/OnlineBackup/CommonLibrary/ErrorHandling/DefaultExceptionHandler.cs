using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Exceptions;
using Tallatix.Common.Exceptions;

using Res = Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Properties.Resources;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling
{
    #region Using Directives
    #endregion

    /// <summary>
    /// Provides a custom implementation of <see cref="IExceptionHandler"/>.
    /// </summary>
    public class DefaultExceptionHandler : IExceptionHandler
    {
        #region Fields

        /// <summary>
        /// <see cref="Logger"/> instance to use the logging functionality.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        
        /// <summary>
        /// Used for instance locking.
        /// </summary>
        private readonly object _lockObject = new object();

        /// <summary>
        /// Stores the exceptions.
        /// </summary>
        private readonly Dictionary<int, Stack<TallatixOnlineBackupException>> 
            _onlineBackupExceptions =
                new Dictionary<int, Stack<TallatixOnlineBackupException>>(25);
        #endregion

        #region Methods

        
        /// <summary>
        /// Checks if an exception exists in the logging protocoll for a given Thread.
        /// </summary>
        /// <param name="threadId">System.Threading.Thread.ManagedThreadId of the thread.</param>
        /// <returns><see langword="true"/> if an exception exists; otherwise <see langword="false"/>.</returns>
        public bool ExistsException(int threadId)
        {
            lock (this._lockObject)
            {
                return _onlineBackupExceptions.ContainsKey(threadId) && _onlineBackupExceptions[threadId].Count > 0;
            }
        }

        /// <summary>
        /// Logs an exception.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="System.Exception"/> is holded.</param>
        public void ProtocolException(Exception exception)
        {
            Logger.Error(exception, Res.NoErrorDetailsAvailableString);
        }

        /// <summary>
        /// Logs an exception.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="BaseException"/> is holded.</param>
        public void ProtocolException(BaseException exception)
        {
            Logger.Error(exception, Res.NoErrorDetailsAvailableString);
        }

        /// <summary>
        /// Logs an exception.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="TallatixOnlineBackupException"/> is holded.</param>
        public void ProtocolException(TallatixOnlineBackupException exception)
        {
            if (exception == null)
            {
                return;
            }

            Logger.Error(
                exception, 
                exception.DetailedErrorDescription != null ? exception.DetailedErrorDescription.ToString() : Res.NoErrorDetailsAvailableString);
            
            lock (this._lockObject)
            {
                int threadId = Thread.CurrentThread.ManagedThreadId;
                if (!this._onlineBackupExceptions.ContainsKey(threadId))
                {
                    this._onlineBackupExceptions[threadId] = new Stack<TallatixOnlineBackupException>();
                }

                this._onlineBackupExceptions[threadId].Push(exception);
            }
        }

        /// <summary>
        /// Logs an exception and show s <see cref="MessageBox"/>.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="System.Exception"/> is holded.</param>
        public void ReportException(Exception exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }
            this.ProtocolException(exception);
            this.ReportExceptionWithoutProtocol(exception);
        }

        /// <summary>
        /// Logs an exception and show s <see cref="MessageBox"/>.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="BaseException"/> is holded.</param>
        public void ReportException(BaseException exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            ProtocolException(exception);
            ReportExceptionWithoutProtocol(exception);
        }

        /// <summary>
        /// Logs an exception and show s <see cref="MessageBox"/>.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="TallatixOnlineBackupException"/> is holded.</param>
        public void ReportException(TallatixOnlineBackupException exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            this.ProtocolException(exception);
            this.ReportExceptionWithoutProtocol(exception);
        }

        /// <summary>
        /// Shows a <see cref="MessageBox"/>.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="System.Exception"/> is holded.</param>
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        public void ReportExceptionWithoutProtocol(Exception exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            MessageBox.Show(exception.ToString(), Res.ExceptionTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows a <see cref="MessageBox"/>.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="BaseException"/> is holded.</param>
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        public void ReportExceptionWithoutProtocol(BaseException exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }
            MessageBox.Show(exception.ToString(), Res.ExceptionTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows a <see cref="MessageBox"/>.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="TallatixOnlineBackupException"/> is holded.</param>
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        public void ReportExceptionWithoutProtocol(TallatixOnlineBackupException exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            MessageBox.Show(exception.ToString(), Res.ExceptionTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Resets the exception protocoll.
        /// </summary>
        public void ResetExceptionProtocol()
        {
            lock (this._lockObject)
            {
                this._onlineBackupExceptions.Clear();
            }
        }

        /// <summary>
        /// Resets the exception protocoll for a given thread id.
        /// </summary>
        /// <param name="threadId">System.Threading.Thread.ManagedThreadId of the thread.</param>
        public void ResetExceptionProtocol(int threadId)
        {
            lock (this._lockObject)
            {
                if (this._onlineBackupExceptions.ContainsKey(threadId))
                {
                    this._onlineBackupExceptions[threadId].Clear();
                }
            }
        }

        /// <summary>
        /// Transfer exceptions between two threads.
        /// </summary>
        /// <param name="threadIdTo">Target threadId.</param>
        /// <param name="threadIdFrom">Source threadId.</param>
        public void TransferException(int threadIdTo, int threadIdFrom)
        {
            lock (this._lockObject)
            {
                if (!this._onlineBackupExceptions.ContainsKey(threadIdFrom))
                {
                    // NOTE: Nothing to move
                    return;
                }

                if (!this._onlineBackupExceptions.ContainsKey(threadIdTo))
                {
                    // NOTE: the target thread is untracked, start tracking it.
                    this._onlineBackupExceptions[threadIdTo] = new Stack<TallatixOnlineBackupException>();
                }

                // NOTE: Move the exceptions.
                while (this._onlineBackupExceptions[threadIdFrom].Count > 0)
                {
                    _onlineBackupExceptions[threadIdTo].Push(this._onlineBackupExceptions[threadIdFrom].Pop());
                }
            }
        }
        #endregion
    }
}
