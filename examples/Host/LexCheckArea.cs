using System;
using System.IO;
using System.Linq;
using Tallatix.LexCheck.LexCheckContainer;

namespace Host
{
    /// <summary>
    /// Does the native product's part for the check set (126 LexCheck container): fills the set with the findings of a
    /// file, one a line, ";"-separated (enum values by name or number, Active 1/0):
    ///   Id;Owner;ObjectType;WarningLevel;DataSetId;Name;ShortText;LongText;DialogId;ControlId;Active
    /// and prints the set's XML for the edit list, the overview and the start page's scout widget:
    ///   lexcheck FILE [LEVEL]   - LEVEL: the warning level asked for (default ePlausi_WarningAndInfo)
    /// </summary>
    public static class LexCheckArea
    {
        public static int Run(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Host.exe lexcheck FILE [LEVEL]");
                return 2;
            }
            try
            {
                ILexCheckItemSet40 set = new LexCheckItemSet40();
                foreach (string[] f in File.ReadAllLines(args[0]).Where(l => l.Trim().Length > 0).Select(l => l.Split(';')))
                {
                    set.Add(new LexCheckItem40
                    {
                        lId = int.Parse(f[0]),
                        lOwner = (int)Enum.Parse(typeof(eLexCheckItemOwner), f[1]),
                        lObjectType = (int)Enum.Parse(typeof(eLexCheckItemObjectType), f[2]),
                        lWarningLevel = (int)Enum.Parse(typeof(eLexCheckItemWarningLevel), f[3]),
                        lDataSetId = int.Parse(f[4]),
                        strName = f[5],
                        strShortText = f[6],
                        strLongText = f[7],
                        strDialogId = f[8],
                        strControlId = f[9],
                        bActive = f[10].Trim() == "1"
                    });
                }
                eLexCheckItemWarningLevel level = args.Length > 1
                    ? (eLexCheckItemWarningLevel)Enum.Parse(typeof(eLexCheckItemWarningLevel), args[1])
                    : eLexCheckItemWarningLevel.ePlausi_WarningAndInfo;
                Console.WriteLine(set.length + " findings");
                Console.WriteLine("edit list:");
                Console.WriteLine(set.GetAllItemsAsXML(eLexCheckItemXMLStructure.e_XmlS_EditList, level, true));
                Console.WriteLine("overview:");
                Console.WriteLine(set.GetAllItemsAsXML(eLexCheckItemXMLStructure.e_XmlS_Overwiev, level, true));
                Console.WriteLine("scout widget:");
                Console.WriteLine(set.GetAllItemsAsXML(eLexCheckItemXMLStructure.e_XmlS_Overwiev_ScoutWidget, level, true));
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.GetType().Name + ": " + ex.Message);
                return 1;
            }
        }
    }
}
