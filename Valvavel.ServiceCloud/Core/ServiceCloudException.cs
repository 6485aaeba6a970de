using System;
using System.Runtime.Serialization;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Error of the service cloud. The error identifier is the name of an <see cref="ErrorCode"/> or
    /// a server-defined text; its last dot-separated part names the code.
    /// </summary>
    [Serializable]
    public class ServiceCloudException : Exception
    {
        public ServiceCloudException(ErrorCode errorCode, string developerMessage)
            : this(errorCode, developerMessage, null, null)
        {
        }

        public ServiceCloudException(ErrorCode errorCode, string developerMessage, Exception innerException)
            : this(errorCode, developerMessage, innerException, null)
        {
        }

        public ServiceCloudException(ErrorCode errorCode, string developerMessage, Exception innerException, ServiceCloudExceptionData additionalData)
            : this(errorCode.ToString(), developerMessage, innerException, additionalData)
        {
        }

        public ServiceCloudException(string errorIdentifier, string developerMessage)
            : this(errorIdentifier, developerMessage, null, null)
        {
        }

        public ServiceCloudException(string errorIdentifier, string developerMessage, Exception innerException)
            : this(errorIdentifier, developerMessage, innerException, null)
        {
        }

        public ServiceCloudException(string errorIdentifier, string developerMessage, Exception innerException, ServiceCloudExceptionData additionalData)
            : base(developerMessage, innerException)
        {
            ErrorIdentifier = errorIdentifier ?? string.Empty;
            AdditionalData = additionalData ?? new ServiceCloudExceptionData();
        }

        protected ServiceCloudException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ErrorIdentifier = info.GetString("ErrorIdentifier");
            AdditionalData = new ServiceCloudExceptionData();
        }

        public string ErrorIdentifier { get; private set; }

        public ServiceCloudExceptionData AdditionalData { get; private set; }

        public ErrorCode ErrorIdentifierEnumeration
        {
            get
            {
                string[] parts = ErrorIdentifier.Split('.');
                ErrorCode code;
                return Enum.TryParse(parts[parts.Length - 1], out code) ? code : ErrorCode.Undefined;
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ErrorIdentifier", ErrorIdentifier);
        }
    }
}
