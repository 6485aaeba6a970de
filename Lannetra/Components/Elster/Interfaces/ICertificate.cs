using System;

namespace Lannetra.Components.Elster.Interfaces
{
    /// <summary>
    /// Wrapper for a single certificate.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public interface ICertificate
    {
        /// <summary>
        /// The certificate's issue date
        /// </summary>
        DateTime IssueDate { get; }

        /// <summary>
        /// The certificate's expiry date
        /// </summary>
        DateTime ValidUntil { get; }

        /// <summary>
        /// The public key's MD5 fingerprint
        /// </summary>
        string PublicKeyMd5 { get; }

        /// <summary>
        /// The public key's SHA1 fingerprint
        /// </summary>
        string PublicKeySha1 { get; }
        
        /// <summary>
        /// Type of identification the certificate stands for
        /// </summary>
        IdentificationType IdentType { get; }

        /// <summary>
        /// The certificate's validation date state
        /// </summary>
        CertificateValidationDateState ValidationDateState { get; }

        /// <summary>
        /// Testserver cert?
        /// </summary>
        bool TestUse { get; }
    }
}
