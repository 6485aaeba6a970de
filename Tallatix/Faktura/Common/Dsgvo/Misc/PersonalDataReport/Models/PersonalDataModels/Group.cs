/*
 * A headed list of label and value items. AddItem drops items without content and creates the list
 * on the first accepted item, so Items stays null until then; HasContent is false for a null list
 * and for an empty one.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models.PersonalDataModels
{    
    public class Group
    {
        [XmlElement("Header")]
        public string Header { get; set; }

        [XmlElement("Item")]
        public List<Item> Items { get; set; }

        [XmlIgnore]
        public bool HasContent
        {
            get { return Items != null && Items.Any(); }
        }

        public void AddItem(Item item)
        {
            if (!item.HasContent)
            {
                return;
            }

            if (Items == null)
            {
                Items = new List<Item>();
            }

            Items.Add(item);
        }
    }
}
