namespace BACComponents.Shared
{
    /// <summary>
    /// Names of the HBCI segments that scrapers build by name.
    /// </summary>
    public static class BACSegmentNames
    {
        public const string HISAL = "HISAL";
    }
}
