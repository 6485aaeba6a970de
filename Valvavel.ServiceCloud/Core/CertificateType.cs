using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Kind of the local service-cloud certificate.
    /// </summary>
    public enum CertificateType
    {
        None,
        Anonymous,
        Personalized
    }
}
