namespace Valvavel.ServiceCloud.Services.TaxIdNumber
{
    /// <summary>
    /// State of one address field in a qualified result; the service's state plus 1.
    /// </summary>
    public enum TaxIdResultFieldState
    {
        Unknown = 0,

        Equals = 1,

        NotEquals = 2,

        NotRequested = 3,

        NotDelivered = 4,

        StateNotChecked = 5,

        QualifiedNonParticle = 6,

        ResultOfEstimation = 7,

        Valid = 8
    }
}
