// Own code (not in stubs/, as it hands back 116's MSXML document, which is in Library): the news reader of the native
// lxiuum20.dll, which Mono off Windows can't load. It reads a news file (RSS) into an MSXML document; with bAddRead each
// item carries its read state, "0" (unread) where the file gives none, as nothing here marks news read. The category
// filter, the "don't show" marks and the version-condition filter of the native reader are not known here.
using System;
using System.Xml;
using MSXML2;

namespace Lannetra.Components.UpdateGuaranteeController
{
    internal static class Lxiuum20
    {
        public static void GetNewsFromFileEx(string strRssFullName, string strNewsCategory, out DOMDocument ppDisp, bool bAddRead, bool bAddDontShow, bool useConditionFilter)
        {
            if (strNewsCategory.Length != 0 || bAddDontShow || useConditionFilter)
            {
                throw new NotSupportedException("The news reader stand-in has no category, don't-show or condition filter.");
            }
            var file = new XmlDocument();
            file.Load(strRssFullName);
            if (bAddRead)
            {
                foreach (XmlElement item in file.SelectNodes("//item"))
                {
                    if (!item.HasAttribute("read"))
                    {
                        item.SetAttribute("read", "0");
                    }
                }
            }
            ppDisp = new DOMDocumentClass();
            ppDisp.loadXML(file.OuterXml);
        }
    }
}
