using System.Security.Cryptography.X509Certificates;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// A service-cloud certificate as the diagnose tool shows it. SerialNumberInAtlantikFormat is the
    /// reversed serial number read as UTF-8: the product's licence key or serial number.
    /// </summary>
    public interface IServiceCloudCertificateInfo
    {
        X509Certificate2 X509Certificate2 { get; }

        string SerialNumber { get; }

        string SerialNumberInAtlantikFormat { get; }

        string IssuingServer { get; }

        bool IsValid { get; }
    }
}
