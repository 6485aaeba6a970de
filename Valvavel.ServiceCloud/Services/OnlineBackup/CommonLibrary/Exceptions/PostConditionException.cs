#region Using Directives

using System.Runtime.Serialization;

using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;

#endregion

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Exceptions
{
    /// <summary>
    ///     Represents a situation during processing that a post condition is not met at the end
    ///     of the operation.
    /// </summary>
    [System.Serializable]
    [System.CLSCompliant(false)]
    public class PostConditionException : TallatixOnlineBackupException
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="PostConditionException" /> class.
        /// </summary>
        public PostConditionException()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PostConditionException" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message.
        /// </param>
        public PostConditionException(string message) : base(message)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PostConditionException" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message.
        /// </param>
        /// <param name="innerException">
        ///     The inner exception.
        /// </param>
        public PostConditionException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PostConditionException" /> class.
        /// </summary>
        /// <param name="errorDescription">
        ///     The error description.
        /// </param>
        public PostConditionException(ErrorDescription errorDescription) : base(errorDescription)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PostConditionException" /> class.
        /// </summary>
        /// <param name="serializationInfo">
        ///     The data that is needed to serialize or deserialize an object.
        /// </param>
        /// <param name="streamingContext">
        ///     The source and destination of a given serialized stream.
        /// </param>
        protected PostConditionException(
            SerializationInfo serializationInfo,
            StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        #endregion
    }
}
