/*
 * Carries one reconciliation amount and its type, tied to a taxonomy element.
 */
using System.Runtime.Serialization;
using EBalanceData.Model.Enums;

namespace EBalanceData.Model
{
    [DataContract]
    public class ReconciliationValue
    {
        /// <summary>
        /// Not a data member, so it is not serialized; Name carries its FullName instead and is
        /// null while this is unset.
        /// </summary>
        public GaapElement TaxonomyElement { get; set; }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get { return TaxonomyElement == null ? null : TaxonomyElement.FullName; } set {} }

        [DataMember]
        public decimal? Value { get; set; }

        [DataMember]
        public ReconciliationType ReconciliationType { get; set; }
    }
}
