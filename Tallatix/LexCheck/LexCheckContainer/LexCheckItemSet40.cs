/*
 * Keeps check items in insertion order for COM clients and hands XML export to
 * LexCheckItemSetXmlGenerator, which reads the items back through this set's own interface.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tallatix.LexCheck.LexCheckContainer
{
    [ClassInterface(ClassInterfaceType.None), 
        ComDefaultInterface(typeof(ILexCheckItemSet40))]
    [Guid("79B1CFA6-14C8-448A-888D-415FBCDB80FE")]
    [ComVisible(true)]
    public sealed class LexCheckItemSet40 : ILexCheckItemSet40
    {
        /// <summary>
        /// Accepts duplicate references and nulls as given; the edit-list converter skips nulls and
        /// writes a repeated reference only once.
        /// </summary>
        private List<ILexCheckItem40> m_LexCheckItemList = new List<ILexCheckItem40>();

        public LexCheckItemSet40()
        {
            if (m_LexCheckItemList != null)
            {
                m_LexCheckItemList.Clear();
            }
        }

        public int length { get { return m_LexCheckItemList.Count; } }

        public ILexCheckItem40 item(int lNr)
        {
            // Throws ArgumentOutOfRangeException for a negative index or one at or beyond length.
            return m_LexCheckItemList[lNr];
        }

        public void Add(ILexCheckItem40 pLexCheckItem)
        {
            m_LexCheckItemList.Add(pLexCheckItem);
        }

        public void Clear()
        {
            m_LexCheckItemList.Clear();
        }

        #region --- SERIALIZE-METHODS

        public string GetAllItemsAsXML(eLexCheckItemXMLStructure eItemStruct, eLexCheckItemWarningLevel eLevel, bool bOnlyActive)
        {
            string szRet = "";
            // An empty set yields "" for every structure except the scout widget overview, which
            // is generated even when there are no items.
            if (eItemStruct == eLexCheckItemXMLStructure.e_XmlS_Overwiev_ScoutWidget || m_LexCheckItemList.Count > 0)
            {
                // The generator writes its result into szRet through the ref parameter and the
                // object itself is not kept; a structure it doesn't handle leaves szRet empty.
                LexCheckItemSetXmlGenerator obj = new LexCheckItemSetXmlGenerator(eItemStruct, eLevel, bOnlyActive, this, ref szRet);
            }

            return szRet;
        }



        #endregion


    }
}
