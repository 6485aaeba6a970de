/*
 * Top-level list of report groups. AddGroup and AddGroups accept only groups with at least one
 * item and create Groups on the first accepted one, so when nothing qualifies Groups stays null.
 * Duplicates are not checked, so adding the same group twice lists it twice.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models.PersonalDataModels
{    
    public class PersonalData
    {
        [XmlElement("Group")]
        public List<Group> Groups { get; set; }

        public void AddGroup(Group group)
        {
            if (!group.HasContent)
            {
                return;
            }

            if (Groups == null)
            {
                Groups = new List<Group>();
            }

            Groups.Add(group);
        }

        public void AddGroups(IEnumerable<Group> groups)
        {
            foreach (var group in groups.Where(g => g.HasContent))
            {
                if (Groups == null)
                {
                    Groups = new List<Group>();
                }

                Groups.Add(group);
            }
        }
    }
}
