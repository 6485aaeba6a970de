namespace VELSAFEN.Web.Scraper
{
    /// <summary>
    /// Kind of an OldDorbeZo statement entry; the values are the codes that EntryMark.MarkFromCode reads.
    /// </summary>
    internal enum MarkCode
    {
        DirectDebit = 1,
        Credit = 2,
        Transfer = 3
    }
}
