using System;
using Tallatix.Common.Exceptions;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling
{
    /// <summary>
    /// Provides an interface for an exception handler.
    /// </summary>
    [CLSCompliant(false)]
    public interface IExceptionHandler
    {
        /// <summary>
        /// Checks if an exception exists in the logging protocoll for a given Thread.
        /// </summary>
        /// <param name="threadId">System.Threading.Thread.ManagedThreadId of the thread.</param>
        /// <returns><see langword="true"/> if an exception exists; otherwise <see langword="false"/>.</returns>
        bool ExistsException(int threadId);

        /// <summary>
        /// Logs a <see cref="System.Exception"/>.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="System.Exception"/> is holded.</param>
        void ProtocolException(Exception exception);

        /// <summary>
        /// Logs a <see cref="BaseException"/>.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="BaseException"/> is holded.</param>
        void ProtocolException(BaseException exception);

        /// <summary>
        /// Logs a <see cref="TallatixOnlineBackupException"/>.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="TallatixOnlineBackupException"/> is holded.</param>
        void ProtocolException(Exceptions.TallatixOnlineBackupException exception);

        /// <summary>
        /// Logs a <see cref="System.Exception"/> and shows a message to the user.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="System.Exception"/> is holded.</param>
        void ReportException(Exception exception);

        /// <summary>
        /// Logs a <see cref="BaseException"/> and shows a message to the user.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="BaseException"/> is holded.</param>
        void ReportException(BaseException exception);

        /// <summary>
        /// Logs a <see cref="TallatixOnlineBackupException"/> and shows a message to the user.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="TallatixOnlineBackupException"/> is holded.</param>
        void ReportException(Exceptions.TallatixOnlineBackupException exception);

        /// <summary>
        /// Shows a message to the user for a given <see cref="System.Exception" />.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="System.Exception"/> is holded.</param>
        void ReportExceptionWithoutProtocol(Exception exception);

        /// <summary>
        /// Shows a message to the user for a given <see cref="BaseException" />.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="BaseException"/> is holded.</param>
        void ReportExceptionWithoutProtocol(BaseException exception);

        /// <summary>
        /// Shows a message to the user for a given <see cref="TallatixOnlineBackupException" />.
        /// </summary>
        /// <param name="exception">An exception in which a <see cref="TallatixOnlineBackupException"/> is holded.</param>
        void ReportExceptionWithoutProtocol(Exceptions.TallatixOnlineBackupException exception);

        /// <summary>
        /// Resets the exception protocoll.
        /// </summary>
        void ResetExceptionProtocol();

        /// <summary>
        /// Resets the exception protocoll for a given thread id.
        /// </summary>
        /// <param name="threadId">System.Threading.Thread.ManagedThreadId of the thread.</param>
        void ResetExceptionProtocol(int threadId);

        /// <summary>
        /// Transfer exceptions between two threads.
        /// </summary>
        /// <param name="threadIdTo">Target threadId.</param>
        /// <param name="threadIdFrom">Source threadId.</param>
        void TransferException(int threadIdTo, int threadIdFrom);
    }
}
