using System;
using System.IO;

namespace Valvavel.BtrValidation.Core
{
    /// <summary>
    /// Where the result lists of an application are written: "Tallatix/BtrValidation" in the user's local application
    /// data, one file per application ("LG_ResultList.xml", with company names "LG_ResultListCompanyNames.xml"); its file
    /// list beside them ("LG_FileList.xml").
    /// </summary>
    internal static class Paths
    {
        internal static string GetSerializationFullPath(string appShort, bool includeCompanyNames)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Tallatix", "BtrValidation");
            return Path.Combine(folder, appShort + (includeCompanyNames ? "_ResultListCompanyNames.xml" : "_ResultList.xml"));
        }

        internal static string GetFileListSerializationFullPath(string appShort)
        {
            return Path.Combine(Path.GetDirectoryName(GetSerializationFullPath(appShort, false)), appShort + "_FileList.xml");
        }
    }
}
