namespace VELSAFEN.Net
{
    /// <summary>The texts and codes of the scrapers' acknowledgements.</summary>
    public static class GosStrings
    {
        /// <summary>The code of a job carried out.</summary>
        public const string BPD_OK = "0010";

        public const string RESULTCODES = "Auftrag ausgeführt.";

        public const string RESULTTEXT = "Hinweis";
    }
}
