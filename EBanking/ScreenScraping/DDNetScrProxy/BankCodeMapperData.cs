/*
 * Bundles a bank code, a bank name and the AccessParameterData for that bank into a read-only
 * value that is set only through the constructor.
 */
namespace EBanking.ScreenScraping.DDNetScrProxy
{
    /// <summary>BLZ, name, needed access infos</summary>
    internal struct BankCodeMapperData
    {
        public BankCodeMapperData(string sBankCode, string sBankName, AccessParameterData accessParam)
        {
            m_sBankCode = sBankCode;
            m_sBankName = sBankName;
            m_accessParam = accessParam;
        }

        private string m_sBankCode;

        public string BankCode
        {
            get { return m_sBankCode; }
        }

        private string m_sBankName;

        public string BankName
        {
            get { return m_sBankName; }
        }

        /// <summary>
        /// AccessParameterData is a class, so copies of this struct share one object; a default
        /// instance leaves all three fields null.
        /// </summary>
        private AccessParameterData m_accessParam;

        public AccessParameterData AccessParam
        {
            get { return m_accessParam; }
        }
    }
}
