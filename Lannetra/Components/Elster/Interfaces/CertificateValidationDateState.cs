namespace Lannetra.Components.Elster.Interfaces
{
    /// <summary>
    /// Possible Validation Date States of a certificate
    /// </summary>
    public enum CertificateValidationDateState
    {
        /// <summary>
        /// Zertifikat befindet sich im Gültigkeitszeitraum
        /// </summary>
        Valid,

        /// <summary>
        /// Zertifikat ist nicht gültig
        /// </summary>
        Invalid,

        /// <summary>
        /// Zertifikat ist noch gültig, läuft aber demnächst ab
        /// </summary>
        InvalidityClose
    }
}
