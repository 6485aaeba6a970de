namespace VELSAFEN.Net
{
    /// <summary>The piece of the user's data that a site refused; its name is the key of a scraper's key/value error.</summary>
    public enum BACMissingDataType
    {
        Password
    }
}
