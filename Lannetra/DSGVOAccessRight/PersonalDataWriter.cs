/*
 * Writes the "stored data" section of the report from the single PersonalData element. It adds a
 * bold heading, then for each Group an optional group header, then for each Item a header taken
 * from its Label and a body built by RtfGenerator.AddHeaderAndBody. Nothing is written when
 * PersonalData is missing, and SingleOrDefault throws when there is more than one.
 */
using System.Linq;
using System.Xml.Linq;
using Elistia.DotNetRtfWriter;

namespace Lannetra.DSGVOAccessRight
{
    internal class PersonalDataWriter
    {
        internal static void AddPersonalData(RtfDocument rtfDocument, XElement xElem)
        {
            XElement personalData = xElem.Descendants("PersonalData").SingleOrDefault();
                        
            AddPersonalDataHeader(rtfDocument, personalData);
            
            AddApplicationData(rtfDocument, personalData);
        }

        private static void AddApplicationData(RtfDocument rtfDocument, XElement personalData)
        {
            if (personalData != null)
            {
                // Descendants also returns Group elements nested inside other groups. Because
                // AddGroupItems searches the whole subtree too, items of a nested group are listed
                // under the outer group as well as under their own.
                var groups  = personalData.Descendants("Group")
                                          .Select(grp => grp);


                foreach (var grp in groups)
                {
                    AddGroup(rtfDocument, grp);
                }
            }
        }

        private static void AddGroup(RtfDocument rtfDocument, XElement grp)
        {
            AddGroupHeader(rtfDocument, grp);

            AddGroupItems(rtfDocument, grp);
        }

        private static void AddGroupItems(RtfDocument rtfDocument, XElement grp)
        {
            var items = grp.Descendants("Item")
                           .Select(item => item);

            foreach (var item in items)
            {
                AddItem(rtfDocument, item);
            }
        }

        private static void AddItem(RtfDocument rtfDocument, XElement item)
        {
            // An Item without a Label gets an empty header text.
            var label = item.Descendants("Label").FirstOrDefault() != null ? item.Descendants("Label").FirstOrDefault().Value : string.Empty;
            
            // Passes the element name "Value" and the whole item, so the generator reads the body
            // text itself.
            RtfGenerator.AddHeaderAndBody(rtfDocument, label, "Value", item);
        }

        private static void AddGroupHeader(RtfDocument rtfDocument, XElement grp)
        {
            var headerElement = grp.Descendants("Header").FirstOrDefault();

            // A Group with a missing or empty Header gets no heading, but its items are still
            // written.
            if (headerElement != null && !string.IsNullOrEmpty(headerElement.Value))
            {
                RtfGenerator.AddHeader(rtfDocument, headerElement.Value, 40);
            }
        }

        private static void AddPersonalDataHeader(RtfDocument rtfDocument, XElement personalData)
        {
            if (personalData != null)
            {
                RtfParagraph paragraph = rtfDocument.addParagraph();
                paragraph.Alignment = Align.Left;
                paragraph.Margins[Direction.Top] = 25;
                RtfCharFormat charFormat = paragraph.addCharFormat();
                charFormat.FontSize = 11;
                charFormat.FontStyle.addStyle(FontStyleFlag.Bold);

                // The trailing newline adds a blank line between this heading and the first group.
                paragraph.setText("Auszug der gespeicherten Daten\n");
            }
        }
    }
}
