/*
 * One labelled entry that holds any number of strings. AddValue and AddValues skip null and empty
 * strings and create the list only when a value is accepted, so an item fed only empty strings
 * keeps Values null, and Group.AddItem then drops it. For example, AddValues of "", "x" and null
 * leaves Values holding only "x".
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models.PersonalDataModels
{    
    public class Item
    {
        [XmlElement("Label")]
        public string Label { get; set; }

        [XmlElement("Value")]
        public List<string> Values { get; set; }

        [XmlIgnore]
        public bool HasContent
        {
            get { return Values != null && Values.Any(v => !string.IsNullOrEmpty(v)); }
        }

        public void AddValue(string value)
        {
            if (!HasValueContent(value))
            {
                return;
            }

            if (Values == null)
            {
                Values = new List<string>();
            }

            Values.Add(value);
        }

        public void AddValues(IEnumerable<string> values)
        {
            foreach (var value in values.Where(HasValueContent))
            {
                if (Values == null)
                {
                    Values = new List<string>();
                }

                Values.Add(value);
            }
        }

        private bool HasValueContent(string value)
        {
            return !string.IsNullOrEmpty(value);
        }
    }
}
