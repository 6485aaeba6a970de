/*
 * An exception type that adds no state of its own and passes a message and an optional inner
 * exception straight to Exception.
 */
namespace Lannetra.Components.Elster.Objects
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class FalseVersionException : Exception
    {
        public FalseVersionException()
        {
        }

        public FalseVersionException( string message )
            : base( message )
        {
        }

        public FalseVersionException( string message, Exception innerException )
            : base( message, innerException )
        {
        }

        /// <summary>
        /// Restores the exception from serialized data, which the Serializable attribute above
        /// needs for deserialization.
        /// </summary>
        protected FalseVersionException( SerializationInfo serializationInfo, StreamingContext streamingContext )
            : base( serializationInfo, streamingContext )
        {
        }
    }
}
