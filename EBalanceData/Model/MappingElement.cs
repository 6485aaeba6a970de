/*
 * Pairs one GaapElement with the accounts mapped to it, starting from an empty account list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EBalanceData.Model
{
    [DataContract]
    public class MappingElement
    {
        public MappingElement()
        {
            Accounts = new List<Account>();
        }

        [DataMember]
        public GaapElement GaapElement { get; set; }

        [DataMember]
        public IList<Account> Accounts { get; set; }
    }
}
