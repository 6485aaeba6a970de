namespace Valvavel.Core.Components
{
    /// <summary>
    /// Chooses the fragment files of a folder that <see cref="Fragments.IConfigReader"/> reads.
    /// </summary>
    public class ConfigurationFileFilter
    {
        /// <summary>Default wildcard: every fragment file.</summary>
        public const string DefaultWildcard = "*.frg";

        public ConfigurationFileFilter()
        {
            FileWildcard = DefaultWildcard;
        }

        /// <summary>Wildcard of the file names to read, e.g. "*.v3.frg".</summary>
        public string FileWildcard { get; set; }
    }
}
