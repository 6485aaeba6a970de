#region Using Directives

using System.Runtime.Serialization;

using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Exceptions;

#endregion

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.StatePattern
{
    /// <summary>
    ///     Represents a situation during processing that a transition from the
    ///     current state to the destination state is not allowed, therefore
    ///     cannot be run under any condition.
    /// </summary>
    [System.Serializable]
    [System.CLSCompliant(false)]
    public class ProhibitedTransitionException : TallatixOnlineBackupException
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="ProhibitedTransitionException" /> class.
        /// </summary>
        public ProhibitedTransitionException()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="ProhibitedTransitionException" /> class.
        /// </summary>
        /// <param name="errorDescription">
        ///     The error description.
        /// </param>
        public ProhibitedTransitionException(ErrorDescription errorDescription) : base(errorDescription)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="ProhibitedTransitionException" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message.
        /// </param>
        public ProhibitedTransitionException(string message) : base(message)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="ProhibitedTransitionException" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message.
        /// </param>
        /// <param name="inner">
        ///     The original exception.
        /// </param>
        public ProhibitedTransitionException(string message, System.Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="ProhibitedTransitionException" /> class.
        /// </summary>
        /// <param name="info">
        ///     The serializationInfo receives the data when an instance of the exception is
        ///     sent accross AppDomain boundaries.
        /// </param>
        /// <param name="context">
        ///     The context.
        /// </param>
        protected ProhibitedTransitionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
