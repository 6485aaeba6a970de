namespace Lannetra.Components.Elster.Interfaces
{
    /// <summary>
    /// Possible Types of a certificate
    /// </summary>
    public enum CertificateType
    {
        /// <summary>
        /// SoftwareZertifikat, Roh
        /// </summary>
        SoftwareCertificate,

        /// <summary>
        /// Sicherheitsstick
        /// </summary>
        SecurityStick,

        /// <summary>
        /// Unbekannt
        /// </summary>
        Unknown,

        // The names the objects part (063) uses.
        Software = SoftwareCertificate,
        Stick = SecurityStick
    }
}
