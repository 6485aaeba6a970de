using System.Xml.Linq;
using System.Linq;
using Tallatix.LexCheck.LexCheckContainer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// COM components that the native product calls (issue 29).
    /// </summary>
    public class NativeComComponentsTests
    {
        private static LexCheckItem40 Finding(int id, int dataSetId, string name, eLexCheckItemWarningLevel level, bool active)
        {
            return new LexCheckItem40
            {
                lId = id, lOwner = (int)eLexCheckItemOwner.eLoge, lObjectType = (int)eLexCheckItemObjectType.eLoGeMITARBEITER,
                lWarningLevel = (int)level, lDataSetId = dataSetId, strName = name, strShortText = "Kurz " + id,
                strLongText = "Lang " + id, strDialogId = "dlg", strControlId = "ctl", bActive = active
            };
        }

        [Fact]
        public void CheckSetIsFilledAndReadAsEditList()
        {
            ILexCheckItemSet40 set = new LexCheckItemSet40();
            set.Add(Finding(1, 10, "Meier", eLexCheckItemWarningLevel.ePlausi_Warning, true));
            set.Add(Finding(2, 20, "Schulz", eLexCheckItemWarningLevel.ePlausi_Info, true));
            set.Add(Finding(3, 10, "Meier", eLexCheckItemWarningLevel.ePlausi_Info, true));
            set.Add(Finding(4, 30, "Krause", eLexCheckItemWarningLevel.ePlausi_Info, false));
            set.Add(Finding(5, 40, "Lange", eLexCheckItemWarningLevel.ePlausi_Error, true));

            XElement list = XElement.Parse(set.GetAllItemsAsXML(eLexCheckItemXMLStructure.e_XmlS_EditList, eLexCheckItemWarningLevel.ePlausi_WarningAndInfo, true));

            Assert.Equal(5, set.length);
            Assert.Equal(3, set.item(2).lId);
            Assert.Equal(new[] { "Meier", "Schulz" }, list.Elements("DataSet").Select(d => (string)d.Attribute("Name")).ToArray());
            Assert.Equal(new[] { "1", "3" }, list.Elements("DataSet").First().Elements("Item").Select(i => (string)i.Attribute("Id")).ToArray());
            set.Clear();
            Assert.Equal(0, set.length);
        }
    }
}
