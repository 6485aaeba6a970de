/*
 * Describes one selectable option of a form field: Id is the key stored in the field's value, and
 * Value is the text shown for it.
 */
using EBalanceData.Model.Enums;
using System.Runtime.Serialization;

namespace EBalanceData.Model
{
    [DataContract]
    public class TreeNodeOption
    {
        [DataMember]
        public int Key { get; set; }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool Disabled { get; set; }

        [DataMember]
        public bool IsHidden { get; set; }

        /// <summary>
        /// Checked, Required and PeriodType have no DataMember, so serialization leaves them out.
        /// </summary>
        public bool Checked { get; set; }

        public bool Required { get; set; }

        public PeriodType PeriodType { get; set; }
    }
}
