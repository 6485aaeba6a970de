namespace BACComponents.Shared
{
    /// <summary>
    /// Types of the bank parameter segments that scrapers read settings from.
    /// </summary>
    public static class BPDParameters
    {
        // parameters of the statement request HKKAZ: how many days back movements are kept
        public const string movementDays = "HIKAZS";
    }
}
