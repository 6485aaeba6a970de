/*
 * Lists the outcomes a registration attempt can report; Unknown is the first member, so it is the
 * enum's default value.
 */
using System.Runtime.InteropServices;

namespace Lannetra.Components.Registration
{
    [ComVisible(true)]
    [Guid("F2743677-C76F-4B59-B5DA-68A88F4F1801")]
    public enum RegistrationResult
    {
        Unknown,
        Success,
        Declined,
        Later,
        Canceled,
        Error,
        ErrorWeb
    }
}
