/*
 * Json.NET contract resolver that renames each property by passing its name and the delimiter
 * chosen at construction to the ToDelimitedString extension.
 */
using Newtonsoft.Json.Serialization;

namespace Lannetra.LxInformationService.Resources
{
    public class LowerCaseDelimitedPropertyNamesContractResovler : DefaultContractResolver
    {
        private readonly char _delimiter;

        public LowerCaseDelimitedPropertyNamesContractResovler(char delimiter)
        {
            _delimiter = delimiter;
        }

        protected override string ResolvePropertyName(string propertyName)
        {
            return propertyName.ToDelimitedString(_delimiter);
        }

    }
}
