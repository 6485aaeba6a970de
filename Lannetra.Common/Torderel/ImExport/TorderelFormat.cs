namespace Lannetra.Common.Torderel.ImExport
{
    /// <summary>
    /// File formats of the Torderel interchange; the native product passes them as numbers.
    /// </summary>
    public enum TorderelFormat
    {
        Ascii = 2
    }
}
