// Part of the service-cloud server stand-in: issues the account certificates. The serial number
// holds the licence key, so the client reads it back reversed as UTF-8 (its "Atlantik format").
using System;
using System.Security.Cryptography;
using System.Text;
using Mono.Security.X509;

namespace CloudServer
{
    internal static class CertificateAuthority
    {
        public static byte[] Issue(string issuerName, string licenseKey)
        {
            using (var key = new RSACryptoServiceProvider(2048))
            {
                var builder = new X509CertificateBuilder(3)
                {
                    SerialNumber = Encoding.UTF8.GetBytes(licenseKey),
                    IssuerName = "CN=" + issuerName,
                    SubjectName = "CN=" + licenseKey,
                    NotBefore = DateTime.UtcNow.AddDays(-1),
                    NotAfter = DateTime.UtcNow.AddYears(1),
                    SubjectPublicKey = key,
                    Hash = "SHA256"
                };
                return builder.Sign(key);
            }
        }
    }
}
