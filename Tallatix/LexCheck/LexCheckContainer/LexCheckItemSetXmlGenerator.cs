/*
 * Chooses one of three converter classes by structure type and passes it the caller's result
 * string by reference together with the filter settings.
 */
using System.Text;
using System.Xml;

namespace Tallatix.LexCheck.LexCheckContainer
{
    [System.Runtime.InteropServices.ComVisible(false)]
    class LexCheckItemSetXmlGenerator
    {
        public LexCheckItemSetXmlGenerator(eLexCheckItemXMLStructure eItemStruct, eLexCheckItemWarningLevel eLevel, bool bOnlyActive, ILexCheckItemSet40 ItemSet, ref string szRet)
        {
            Encoding EncXmlOut = new UTF8Encoding(false); //Kein BOM bei UTF-8-Encoding senden

            switch (eItemStruct)
            {
                case eLexCheckItemXMLStructure.e_XmlS_EditList:
                    Xml.ConvILexCheckItemSet2XmlStruct_EditList objConv = new Xml.ConvILexCheckItemSet2XmlStruct_EditList(eLevel, bOnlyActive, ItemSet, ref szRet, EncXmlOut);
                    break;
                case eLexCheckItemXMLStructure.e_XmlS_Overwiev:
                    Xml.ConvILexCheckItemSet2XmlStruct_OverView objConv2 = new Xml.ConvILexCheckItemSet2XmlStruct_OverView(eLevel, bOnlyActive, ItemSet, ref szRet, EncXmlOut);
                    break;
                case eLexCheckItemXMLStructure.e_XmlS_Overwiev_ScoutWidget:
                    // The scout widget converter gets no active-only flag.
                    Xml.ConvILexCheckItemSet2XmlStruct_OverView_ScoutWidget objConv3 = new Xml.ConvILexCheckItemSet2XmlStruct_OverView_ScoutWidget(eLevel, ItemSet, ref szRet, EncXmlOut);
                    break;
                // Any other structure value writes nothing, so szRet keeps the empty string set by
                // GetAllItemsAsXML.
                default:
                    break;
            }
        }
    }
}
