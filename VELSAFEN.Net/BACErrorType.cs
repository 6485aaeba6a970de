namespace VELSAFEN.Net
{
    /// <summary>The kind of a scraper's error; its name is the key of a scraper's key/value error.</summary>
    public enum BACErrorType
    {
        UnknownError
    }
}
