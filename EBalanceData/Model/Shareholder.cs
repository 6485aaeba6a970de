/*
 * Holds one shareholder's name, partner key, occurrence count, optional closing balance, sum flag
 * and group, with the key and balance tagged by taxonomy ids.
 */
namespace EBalanceData.Model
{
    using EBalanceData.Common;
    using EBalanceData.Model.Enums;
    using System.Runtime.Serialization;

    [Id("de-gaap-ci_dim_taxTrans")]
    public class Shareholder
    {
        #region Properties - Public

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        [Id("de-gaap-ci_dim_partnerKey")]
        public string Key { get; set; }

        [DataMember]
        public int Occurrence { get; set; }

        [DataMember]
        [Id("de-gaap-ci_dim_taxBal")]
        public decimal? ClosingBalance { get; set; }

        [DataMember]
        public bool IsSum { get; set; }

        [DataMember]
        public ShareholderGroup ShareholderType { get; set; }
        
        /// <summary>
        /// The name is read from ShareholderType through GetDescription, and the empty setter
        /// discards any assigned value, so it always follows the group.
        /// </summary>
        [DataMember]
        public string ShareholderTypeName { get { return this.ShareholderType.GetDescription(); } set { } }

        #endregion
    }
}
