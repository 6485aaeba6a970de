using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Valvavel.Core.Diagnostics.Logging;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// The service-cloud certificates in the user's certificate store: those issued by the
    /// registration server. A certificate belongs to the product whose licence key (db guid) or
    /// serial number its serial number holds (see <see cref="IServiceCloudCertificateInfo"/>).
    /// </summary>
    public static class Certificate
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private static string IssuerName
        {
            get { return Properties.Resources.ServicecloudCertificateIssuerName; }
        }

        /// <summary>
        /// All service-cloud certificates of the store.
        /// </summary>
        public static IList<IServiceCloudCertificateInfo> ServiceCloudCertificates
        {
            get
            {
                var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                try
                {
                    return store.Certificates.Cast<X509Certificate2>()
                        .Where(c => c.GetNameInfo(X509NameType.SimpleName, true) == IssuerName)
                        .Select(c => (IServiceCloudCertificateInfo)new ServiceCloudCertificateInfo(c))
                        .ToList();
                }
                finally
                {
                    store.Close();
                }
            }
        }

        private static IServiceCloudCertificateInfo Current
        {
            get
            {
                ProductInfo productInfo = Environment.ProductInfo;
                return ServiceCloudCertificates
                    .Where(c => c.SerialNumberInAtlantikFormat == productInfo.LicenseKey || (!string.IsNullOrEmpty(productInfo.SerialNumber) && c.SerialNumberInAtlantikFormat == productInfo.SerialNumber))
                    .OrderByDescending(c => c.X509Certificate2.NotAfter)
                    .FirstOrDefault();
            }
        }

        public static bool CertificateExists()
        {
            return Current != null;
        }

        public static bool IsValid()
        {
            IServiceCloudCertificateInfo current = Current;
            return current != null && current.IsValid;
        }

        /// <summary>
        /// The raw certificate of the product, or null.
        /// </summary>
        public static byte[] LoadCertificate()
        {
            IServiceCloudCertificateInfo current = Current;
            return current == null ? null : current.X509Certificate2.RawData;
        }

        public static void StoreCertificate(byte[] certificateBytes)
        {
            var certificate = new X509Certificate2(certificateBytes);
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            try
            {
                store.Add(certificate);
                Logger.Info(string.Format(CultureInfo.InvariantCulture, "Stored certificate {0}", certificate.Thumbprint));
            }
            finally
            {
                store.Close();
            }
        }

        public static void DeleteCertificate()
        {
            IServiceCloudCertificateInfo current = Current;
            if (current != null)
            {
                DeleteSCCertificate(current);
            }
        }

        public static bool DeleteSCCertificate(IServiceCloudCertificateInfo certificate)
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadWrite);
                store.Remove(certificate.X509Certificate2);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Could not delete certificate " + certificate.SerialNumber);
                return false;
            }
            finally
            {
                store.Close();
            }
        }

        public static bool DeleteAllServiceCloudCertificates()
        {
            bool result = true;
            foreach (IServiceCloudCertificateInfo certificate in ServiceCloudCertificates)
            {
                result &= DeleteSCCertificate(certificate);
            }
            return result;
        }

        private class ServiceCloudCertificateInfo : IServiceCloudCertificateInfo
        {
            public ServiceCloudCertificateInfo(X509Certificate2 certificate)
            {
                X509Certificate2 = certificate;
            }

            public X509Certificate2 X509Certificate2 { get; private set; }

            public string SerialNumber
            {
                get { return X509Certificate2.SerialNumber; }
            }

            public string SerialNumberInAtlantikFormat
            {
                get
                {
                    byte[] serialNumber = X509Certificate2.GetSerialNumber();
                    Array.Reverse(serialNumber);
                    return Encoding.UTF8.GetString(serialNumber);
                }
            }

            public string IssuingServer
            {
                get { return X509Certificate2.GetNameInfo(X509NameType.SimpleName, true); }
            }

            public bool IsValid
            {
                get { return X509Certificate2.NotBefore <= DateTime.Now && DateTime.Now <= X509Certificate2.NotAfter; }
            }
        }
    }
}
