/*
 * Configuration section listing users and their secrets, written as
 * <AutorisationConfigSection><Users><add name=".." secret=".."
 * plain=".."/></Users></AutorisationConfigSection>. Entries are keyed by name and are read by the
 * user validator and its Encrypt routine.
 */
using System.Configuration;

namespace Lannetra.LxInformationService.Resources
{
    public class AutorisationConfigSection : ConfigurationSection
    {
        public const string SectionName = "AutorisationConfigSection";
        private const string EndpointCollectionName = "Users";

        /// <summary>
        /// The collection element is named "Users", and each entry inside it is written as an "add"
        /// element.
        /// </summary>
        [ConfigurationProperty(EndpointCollectionName)]
        [ConfigurationCollection(typeof (AutorisationConfigSectionCollection), AddItemName = "add")]
        public AutorisationConfigSectionCollection ConnectionManagerEndpoints
        {
            get { return (AutorisationConfigSectionCollection) this[EndpointCollectionName]; }
        }
    }

    public class AutorisationConfigSectionCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new AutorisationConfigElement();
        }

        /// <summary>
        /// The name is the element key, so lookup and duplicate detection within the collection go
        /// by name.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((AutorisationConfigElement) element).Name;
        }

        /// <summary>
        /// Public wrapper over the protected BaseAdd, so code outside the collection can append
        /// entries before the configuration is saved.
        /// </summary>
        public void Add(AutorisationConfigElement el)
        {
            BaseAdd(el);
        }

        public AutorisationConfigSectionCollection()
        {
        }
    }

    public class AutorisationConfigElement : ConfigurationElement
    {
        [ConfigurationProperty("name", IsRequired = true)]
        public string Name
        {
            get { return (string) this["name"]; }
            set { this["name"] = value; }
        }

        [ConfigurationProperty("secret", IsRequired = true)]
        public string Secret
        {
            get { return (string) this["secret"]; }
            set { this["secret"] = value; }
        }

        /// <summary>
        /// When false, the default, the validator treats the secret as a Base64 DPAPI blob; when
        /// true it compares the secret as plain text.
        /// </summary>
        [ConfigurationProperty("plain", IsRequired = false, DefaultValue = false)]
        public bool Plain
        {
            get { return (bool) this["plain"]; }
            set { this["plain"] = value; }
        }
    }
}
