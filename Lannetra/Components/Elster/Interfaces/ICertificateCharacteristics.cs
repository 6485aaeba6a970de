namespace Lannetra.Components.Elster.Interfaces
{
    /// <summary>
    /// A combined wrapper for a signing certificate and an encoding certificate,
    /// along with some general information. This is used to transfer characteristic
    /// data to and from a caller.
    /// </summary>
    public interface ICertificateCharacteristics
    {
        /// <summary>
        /// signature certificate
        /// </summary>
        ICertificate SignatureCertificate { get; }

        /// <summary>
        /// encoding certificate
        /// </summary>
        ICertificate EncodingCertificate { get; }

        /// <summary>
        /// Certificate type, see output enum definition: CertificateType
        /// </summary>
        CertificateType Type { get; }

        /// <summary>
        /// Certificate path, i.e. location of P12 or place in Security Stick file structure
        /// </summary>
        string CertificatePath { get; }

        /// <summary>
        /// Certificate name. For some, like Elster's Security Stick, this can differ from P12 file (or other sources in the future). 
        /// </summary>
        string CertificateName { get; }
    }
}
