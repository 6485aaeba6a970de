namespace BACComponents.Shared
{
    /// <summary>
    /// Values that scrapers write into account and balance segments.
    /// </summary>
    public static class KeyValues
    {
        public const string currencyCode = "EUR";
        // debit / credit mark of a balance (SollHaben)
        public const string loanMarkerCode = "D";
        public const string balanceMarkerCode = "C";
    }
}
