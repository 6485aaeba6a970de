/*
 * Loads the help item list on first access from the "HelpItemDetails" content returned by
 * FileDependencySolver, deserializes it from XML as HelpItemExtended entries, and caches them in a
 * static map keyed by identifier. Later reads return the same dictionary.
 */
namespace Tallatix.HelpProvider
{
    using System.Collections.Generic;
    using Tallatix.ApplicationFrame.Infrastructure;
    using System.IO;
    using System.Xml.Serialization;

    public sealed class HelpProviderParameters
    {
        static Dictionary<string, HelpItem> _helpItemDetails;

        HelpProviderParameters() { } //Constructor suppressed, to prevent an instance of this class

        public static Dictionary<string, HelpItem> HelpItemDetails
        {
            get
            {
				if (_helpItemDetails == null)
				{
					StringReader stringReader = new StringReader(FileDependencySolver.GetContent("HelpItemDetails"));
					XmlSerializer serializer = new XmlSerializer(typeof(List<HelpItemExtended>));
					List<HelpItemExtended> items = (List<HelpItemExtended>)serializer.Deserialize(stringReader);
					_helpItemDetails = new Dictionary<string, HelpItem>();
					foreach (HelpItemExtended item in items)
					{
						// Add throws on a duplicate Identifier, for example two entries both named
						// defaultHelpfile.
						_helpItemDetails.Add(item.Identifier, item.HelpItem);
					}
				}
                return _helpItemDetails;
            }
        }
    }
}
