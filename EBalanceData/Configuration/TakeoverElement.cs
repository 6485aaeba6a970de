/*
 * Configuration entry that pairs an id with the legal forms it covers and a string map of cases
 * where it is not taken over. Both collections start empty and can be filled but not replaced.
 */
using System.Collections.Generic;
using EBalanceData.Model.Enums;

namespace EBalanceData.Configuration
{
    public class TakeoverElement
    {
        public TakeoverElement()
        {
            LegalForms = new List<LegalForms>();
            NotTakeoverFor = new Dictionary<string, string>();
        }

        public string Id { get; set; }

        public IList<LegalForms> LegalForms { get; private set; }

        public Dictionary<string, string> NotTakeoverFor { get; private set; }
    }
}
