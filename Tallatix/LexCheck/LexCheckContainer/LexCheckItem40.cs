/*
 * Concrete check item that COM clients create and fill in. Each interface property is kept in a
 * backing field with a default value, and WarningLevelMatches adds the level filter that the
 * edit-list XML converter applies to every item.
 */
using System;
using System.Runtime.InteropServices;


namespace Tallatix.LexCheck.LexCheckContainer
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.None),
                    ComDefaultInterface(typeof(ILexCheckItem40))]
    [Guid("C7977B5B-ACDD-4AB1-A75D-8991B126C182")]
    [System.Serializable]
    public sealed class LexCheckItem40 : ILexCheckItem40
    {
        private int m_lOwner = -1;
        public int lOwner { get { return m_lOwner; } set { m_lOwner = value; } }

        private int m_lObjectType = -1;
        public int lObjectType { get { return m_lObjectType; } set { m_lObjectType = value; } }

        private int m_lWarningLevel = -1;
        public int lWarningLevel { get { return m_lWarningLevel; } set { m_lWarningLevel = value; } }

        private int m_lDataSetId;
        public int lDataSetId { get { return m_lDataSetId; } set { m_lDataSetId = value; } }

        /// <summary>
        /// Both object-typed properties start as a boxed int 0 rather than null.
        /// </summary>
        private object m_vDataSetId2 = 0;
        public object vDataSetId2 { get { return m_vDataSetId2; } set { m_vDataSetId2 = value; } }

        /// <summary>
        /// String properties start empty rather than null, so a new item writes empty attribute and
        /// element values in the XML.
        /// </summary>
        private string m_strName = "";
        public string strName { get { return m_strName; } set { m_strName = value; } }

        private string m_strShortText = "";
        public string strShortText { get { return m_strShortText; } set { m_strShortText = value; } }

        private string m_strLongText = "";
        public string strLongText { get { return m_strLongText; } set { m_strLongText = value; } }

        private string m_strDialogId = "";
        public string strDialogId { get { return m_strDialogId; } set { m_strDialogId = value; } }

        private string m_strControlId = "";
        public string strControlId { get { return m_strControlId; } set { m_strControlId = value; } }

        private object m_vData = 0;
        public object vData { get { return m_vData; } set { m_vData = value; } }

        /// <summary>
        /// New items are active, so they pass the bOnlyActive filter until a caller clears this
        /// flag.
        /// </summary>
        private bool m_bActive = true;
        public bool bActive { get { return m_bActive; } set { m_bActive = value; } }

        private int m_lId;
        public int lId { get { return m_lId; } set { m_lId = value; } }

        /// <summary>
        /// Matches when the levels are equal, when this item is ePlausi_Undef (whatever the
        /// filter), or when the filter is ePlausi_WarningAndInfo and the item is a warning or info.
        /// Example: filter ePlausi_WarningAndInfo keeps Info, Warning, Undef and WarningAndInfo
        /// items and drops ePlausi_Error; filter ePlausi_Error keeps Error and Undef items and
        /// drops ePlausi_Error_Dont_Save.
        /// </summary>
        internal bool WarningLevelMatches(eLexCheckItemWarningLevel eLevel)
        {
            // The stored int is cast as it is, so a value that is not one of the named levels only
            // matches a filter with the same raw value.
            eLexCheckItemWarningLevel enMyLevel = (eLexCheckItemWarningLevel)lWarningLevel;

            if (enMyLevel == eLevel) return true;

            //undefined matches every level
            if (enMyLevel == eLexCheckItemWarningLevel.ePlausi_Undef) return true;

            //ePlausi_WarningAndInfo matches ePlausi_Warning and ePlausi_Info
            if (eLevel == eLexCheckItemWarningLevel.ePlausi_WarningAndInfo)
                if (enMyLevel == eLexCheckItemWarningLevel.ePlausi_Warning || enMyLevel == eLexCheckItemWarningLevel.ePlausi_Info)
                    return true;

            return false;
        }

        private string m_strParams = "";
        public string strParams { get { return m_strParams; } set { m_strParams = value; } }

        private int m_iPeriod;
        public int iPeriod { get { return m_iPeriod; } set { m_iPeriod = value; } }



        //im Kontruktor hier koennen Standardwerte eingesetzt werden
        public LexCheckItem40()
        {
        }
    }
}
