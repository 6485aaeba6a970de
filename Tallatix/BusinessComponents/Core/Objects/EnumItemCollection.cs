using System.Collections.ObjectModel;
using System.Linq;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// The items of an enumeration property: values and their localized names.
    /// </summary>
    public class EnumItemCollection : Collection<EnumItem>
    {
        /// <summary>The localized name of the item with the value, or null.</summary>
        public string GetLocalizedName(int value)
        {
            EnumItem item = this.FirstOrDefault(i => i.Value == value);
            return item == null ? null : item.LocalizedName;
        }

        /// <summary>The value of the item with the localized name.</summary>
        public int GetValue(string localizedName)
        {
            return this.First(i => i.LocalizedName == localizedName).Value;
        }
    }
}
