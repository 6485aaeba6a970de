/*
 * Serializable description of one mapping section, holding its name, data file, year, version,
 * amount type and industry. Accounting, Statement and Industry are worked out from AmountType and
 * Industries each time they are read. Their setters discard any value, so values for them in
 * deserialized data are ignored and recomputed.
 */
using System;
using System.Runtime.Serialization;
using EBalanceData.Model.Enums;

namespace EBalanceData.Common
{
    [DataContract]
    public class MappingSection
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string MappingDataFileName { get; set; }

        [DataMember]
        public string Year { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public AmountType AmountType { get; set; }

        [DataMember]
        public Industries Industries { get; set; }

        [DataMember]
        public string Accounting
        {
            get
            {
                // SR amount types give "Steuerrecht" and HR ones give "Handelsrecht"; any other
                // amount type gives an empty string.
                if (AmountType == AmountType.ClosingBalanceSR || AmountType == AmountType.OpeningBalanceSR)
                {
                    return "Steuerrecht";
                }
                if (AmountType == AmountType.ClosingBalanceHR || AmountType == AmountType.OpeningBalanceHR)
                {
                    return "Handelsrecht";
                }
                return string.Empty;
            }
            set { }
        }

        [DataMember]
        public string Statement
        {
            get
            {
                // Closing balances give "Jahresabschluss" and opening balances give
                // "Eröffnungsbilanz"; for example OpeningBalanceHR gives "Eröffnungsbilanz".
                if (AmountType == AmountType.ClosingBalanceSR || AmountType == AmountType.ClosingBalanceHR)
                {
                    return "Jahresabschluss";
                }
                if (AmountType == AmountType.OpeningBalanceSR || AmountType == AmountType.OpeningBalanceHR)
                {
                    return "Eröffnungsbilanz";
                }
                return string.Empty;
            }
            set { }
        }

        [DataMember]
        public string Industry
        {
            // The DescriptionAttribute text of the industry value, or empty when it has none.
            get { return ((Enum) Industries).GetDescription(); }
            set { }
        }
    }
}
