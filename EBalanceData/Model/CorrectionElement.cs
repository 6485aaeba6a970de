/*
 * A data-contract record for one correction, holding an id, an optional decimal value, a text, its
 * correction type, a comment and a footnote, all freely settable.
 */
namespace EBalanceData.Model
{
    using System.Runtime.Serialization;
using EBalanceData.Model.Enums;

    [DataContract]
    public class CorrectionElement
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public decimal? Value { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public CorrectionType CorrectionType { get; set; }

        [DataMember]
        public string Comment { get; set; }
        
        [DataMember]
        public string Footnote { get; set; }
    }
}
