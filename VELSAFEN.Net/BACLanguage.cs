namespace VELSAFEN.Net
{
    /// <summary>The return codes under which a scraper's acknowledgement lines stand: the error's text and the explanation to the user.</summary>
    public static class BACLanguage
    {
        public const string ERRORTEXT = "9010";
        public const string ACKNOWLEDGEMENT = "9010";
    }
}
