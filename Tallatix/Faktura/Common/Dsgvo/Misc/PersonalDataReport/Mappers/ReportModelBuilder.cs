// Own code: missing builder of this part, written from its callers (the report mappers): builds the report model
// step by step; groups and items without content are left out.
using System.Collections.Generic;
using System.Linq;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.Sections;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models.GeneralDataModels;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models.PersonalDataModels;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers
{
    internal static class ReportModelBuilder
    {
        public static ReportModel NewReportModel(string softwareModule)
        {
            return new ReportModel
            {
                GeneralData = new GeneralData { SoftwareModule = softwareModule },
                PersonalData = new PersonalData()
            };
        }

        public static ReportModel WithMapper(this ReportModel model, IDataToModelMapper mapper)
        {
            return mapper.MapDataToModel(model);
        }

        public static ReportModel WithGroup(ReportModel model, Group group)
        {
            model.PersonalData.AddGroup(group);
            return model;
        }

        public static ReportModel WithGroups(ReportModel model, IEnumerable<Group> groups)
        {
            model.PersonalData.AddGroups(groups);
            return model;
        }

        public static Group NewGroup()
        {
            return new Group();
        }

        public static Group WithHeader(Group group, string header)
        {
            group.Header = header;
            return group;
        }

        public static Group WithItem(Group group, Item item)
        {
            group.AddItem(item);
            return group;
        }

        /// <summary>
        /// Ends the group with an empty line, where it has content.
        /// </summary>
        public static Group WithSeparator(Group group)
        {
            if (group.HasContent)
            {
                group.AddItem(WithValue(NewItem(), " "));
            }
            return group;
        }

        public static Item NewItem()
        {
            return new Item();
        }

        public static Item WithLabel(Item item, string label)
        {
            item.Label = label;
            return item;
        }

        /// <summary>
        /// One value made of the parts that have text, separated by spaces.
        /// </summary>
        public static Item WithValue(Item item, params string[] parts)
        {
            item.AddValue(string.Join(" ", parts.Where(p => !string.IsNullOrEmpty(p))));
            return item;
        }

        public static Item WithValues(Item item, IEnumerable<string> values)
        {
            item.AddValues(values);
            return item;
        }
    }
}
