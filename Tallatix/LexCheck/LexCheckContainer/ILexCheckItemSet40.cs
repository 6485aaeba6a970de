/*
 * COM interface of an ordered collection of check items that offers indexed access, adding,
 * clearing and an XML export filtered by warning level and, optionally, by the active flag.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Tallatix.LexCheck.LexCheckContainer
{
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("23F5768A-7F94-4F2F-AABA-F04838F088CE")]
    [ComVisible(true)]
        public interface ILexCheckItemSet40
        {
            int length { [Description("Count of items in this set")] get; }

            /// <summary>
            /// lNr is a zero-based position that must be below length.
            /// </summary>
            [Description("Returns the item at index of lNr")]
            ILexCheckItem40 item(int lNr);
            [Description("Add the item to the set")]
            void Add(ILexCheckItem40 pLexCheckItem);
            [Description("Remove all items from this set")]
            void Clear();

            /// <summary>
            /// The structure type selects the XML layout that is produced.
            /// </summary>
            [Description("Serialize the properties of the interface ILexCheckItem40 in xml for all set elements in the requested structure type.")]
            string GetAllItemsAsXML(eLexCheckItemXMLStructure eItemStruct, eLexCheckItemWarningLevel eLevel,bool bOnlyActive);
        }
}
