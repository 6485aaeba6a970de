/*
 * Holds one reconciliation row: an optional previous value, its reconciliation values, and free
 * text plus a comment.
 */
using System.Runtime.Serialization;

namespace EBalanceData.Model
{
    [DataContract]
    public class ReconciliationElement
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public decimal? PreviousValue { get; set; }

        [DataMember]
        public ReconciliationValue[] ReconciliationValues { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public string Comment { get; set; }

        /// <summary>
        /// Computed: true when any of the four data fields holds something. It is serialized, but
        /// the empty setter ignores incoming values.
        /// </summary>
        [DataMember]
        public bool HasValue
        {
            get
            {
                return PreviousValue != null || (ReconciliationValues != null && ReconciliationValues.Length > 0) ||
                           !string.IsNullOrEmpty(Text) || !string.IsNullOrEmpty(Comment);
            }
            set {  }
        }
    }
}
