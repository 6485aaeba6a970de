using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// State of the service account; personalized levels carry the Personalized flag.
    /// </summary>
    [Flags]
    public enum AccountState
    {
        None = 0,
        Ok = 1,
        Anonymous = 2,
        AnonymousAccount = Anonymous,
        Configured = 4,
        Personalized = 8,
        PersonalizedLevel1 = 16 | Personalized,
        PersonalizedLevel2 = 32 | Personalized,
        PersonalizedLevel3 = 64 | Personalized,
        PersonalizedLevel4 = 128 | Personalized,
        Partner = 256,
        TallatixCertificate = 512,
        NotLoginable = 1024
    }
}
