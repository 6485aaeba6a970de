using System;

using System.Diagnostics.CodeAnalysis;

using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Tallatix.Common.Exceptions;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Exceptions
{
    #region Using Directives

    #endregion

    /// <summary>
    /// Provides the basic implementation of all <see cref="TallatixOnlineBackupException"/>s.
    /// </summary>
    /// <remarks>
    /// Each Tallatix application project should use this class as basis for more specific exceptions.
    /// </remarks>
    [Serializable]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Tallatix")]
    [CLSCompliant(false)]
    public class TallatixOnlineBackupException : BaseException
    {
        #region Fields

        /// <summary>
        /// Logger for logging purposes.
        /// </summary>
        private static readonly Logger 
            Logger = LogManager.GetCurrentClassLogger();
        
        /// <summary>
        /// Stores an error description object.
        /// </summary>
        private readonly ErrorDescription 
            _detailedErrorDescription;
        
        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="TallatixOnlineBackupException"/> class.
        /// </summary>
        public TallatixOnlineBackupException()
        {
            this._detailedErrorDescription = ErrorDescription.DefaultErrorDescription;
            Logger.Error(this, this._detailedErrorDescription.ToString());
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TallatixOnlineBackupException"/> class with an specified <paramref name="message"/>.
        /// </summary>
        /// <param name="message">An error message to display to the docuemnt data suppliers.</param>
        /// <remarks>
        /// This constructor is needed by serialization frameworks.
        /// </remarks>
        public TallatixOnlineBackupException(string message) : base(message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            this._detailedErrorDescription = ErrorDescription.DefaultErrorDescription;
            this._detailedErrorDescription.Description = message;

            Logger.Error(this, this._detailedErrorDescription.ToString());
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TallatixOnlineBackupException"/> class.
        /// </summary>
        /// <param name="message">An error message to display to the docuemnt data suppliers.</param>
        /// <param name="innerException">If set holds the inner <see cref="Exception"/>.</param>
        /// <remarks>
        /// Argument <paramref name="innerException"/> could be <see langword="null"/> when the exception was not derived from another one.
        /// </remarks>
        public TallatixOnlineBackupException(string message, Exception innerException) : 
            base(message, innerException)
        {
            this._detailedErrorDescription = ErrorDescription.DefaultErrorDescription;
            if (message != null)
            {
                this._detailedErrorDescription.Description = message;
            }

            Logger.Error(this, this._detailedErrorDescription.ToString());
        }

        public TallatixOnlineBackupException(ErrorDescription errorDescription)
        {
            if (errorDescription == null)
            {
                throw new ArgumentNullException("errorDescription");
            }

            this._detailedErrorDescription = errorDescription;
            Logger.Error(this, this._detailedErrorDescription.ToString());
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TallatixOnlineBackupException"/> class with serialized data.
        /// </summary>
        /// <param name="serializationInfo">The object that holds the serialized object data.</param>
        /// <param name="streamingContext">The contextual information about the source or destination.</param>
        protected TallatixOnlineBackupException(System.Runtime.Serialization.SerializationInfo serializationInfo,
                                  System.Runtime.Serialization.StreamingContext streamingContext) :
            base(serializationInfo, streamingContext)
        {
            _detailedErrorDescription = ErrorDescription.DefaultErrorDescription;
            Logger.Error(this, this._detailedErrorDescription.ToString());
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the error description.
        /// </summary>
        /// <value>The error description.</value>
        public ErrorDescription DetailedErrorDescription
        {
            get { return _detailedErrorDescription; }
        }

        #endregion

        #region Virtual methods

        /// <summary>
        /// Gets the object data.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand,
                                SerializationFormatter = true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
                                       System.Runtime.Serialization.StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            if (_detailedErrorDescription != null)
            {
                info.AddValue("detailedErrorDescription", _detailedErrorDescription.ToString());
            }

            base.GetObjectData(info, context);
        }

        #endregion
}
}
