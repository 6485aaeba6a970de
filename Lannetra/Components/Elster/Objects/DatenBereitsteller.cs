using System.Globalization;
using System.Xml;
using Lannetra.Components.Elster.Interfaces;

namespace Lannetra.Components.Elster.Objects
{
    /// <summary>
    /// The data provider (Datenbereitsteller) as the Elster module stores it: one element per field under
    /// &lt;DatenBereitsteller&gt;, read back by ElsterWrapper.GetDataProvider.
    /// </summary>
    public class DatenBereitsteller : IDatenBereitsteller
    {
        public string Name { get; set; }

        public string NameSecondLine { get; set; }

        public string Street { get; set; }

        public string StreetNumber { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }

        public string Telephone { get; set; }

        public string Email { get; set; }

        public string Web { get; set; }

        public bool ProviderIsCompany { get; set; }

        public XmlDocument ToXml()
        {
            var document = new XmlDocument();
            var root = document.AppendChild(document.CreateElement("DatenBereitsteller"));
            string[][] fields =
            {
                new[] { "Name", Name }, new[] { "NameSecondLine", NameSecondLine }, new[] { "Street", Street },
                new[] { "StreetNumber", StreetNumber }, new[] { "PostalCode", PostalCode }, new[] { "City", City },
                new[] { "Telephone", Telephone }, new[] { "Email", Email }, new[] { "Web", Web },
                new[] { "ProviderIsCompany", ProviderIsCompany.ToString(CultureInfo.InvariantCulture) }
            };
            foreach (var field in fields)
            {
                root.AppendChild(document.CreateElement(field[0])).InnerText = field[1] ?? string.Empty;
            }
            return document;
        }
    }
}
