namespace Valvavel.Core.Components.Fragments
{
    /// <summary>
    /// Reads fragment files into the kernel's registry. A fragment is an XML file:
    /// <code>
    /// &lt;fragment&gt;
    ///   &lt;component id="Standard.Ns.IManager" type="Ns.Manager, Library" lifestyle="transient|singleton" /&gt;
    /// &lt;/fragment&gt;
    /// </code>
    /// The id is the key the kernel answers to; without an id the component is registered under the full name of its
    /// <c>service</c> attribute. A later registration of the same id replaces the earlier one.
    /// </summary>
    public interface IConfigReader
    {
        /// <summary>Reads every fragment file (<see cref="ConfigurationFileFilter.DefaultWildcard"/>) of a folder.</summary>
        void RegisterFragments(string path);

        /// <summary>Reads the fragment files of a folder that match <paramref name="filter"/>.</summary>
        void RegisterFragments(string path, ConfigurationFileFilter filter);

        /// <summary>Reads one fragment file.</summary>
        void RegisterFragment(string fileName);
    }
}
