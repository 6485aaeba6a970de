using System;
using Lannetra.Components.Elster.Interfaces;

namespace Lannetra.Components.Elster.Objects
{
    /// <summary>
    /// A tax case as the Elster module takes and returns it. Preview marks a case that is only shown, not sent.
    /// </summary>
    public class TaxCaseBase : ITaxCase
    {
        public object TaxCase { get; set; }

        public Guid TaxCaseGuid { get; set; }

        public TaxCaseStatus TaxStatus { get; set; }

        public TaxCaseType TaxType { get; set; }

        public string TaxTypeString { get; set; }

        public string TaxNumber { get; set; }

        public string TaxIdentNumber { get; set; }

        public string DataProvider { get; set; }

        public long FederalStateId { get; set; }

        public string UserName { get; set; }

        public long ActiveCompanyId { get; set; }

        public Guid CompanyGuid { get; set; }

        public DateTime CalculationDate { get; set; }

        public bool Testmerker { get; set; }

        public bool Outbox { get; set; }

        public bool Preview { get; set; }

        public string TransferTicket { get; set; }

        public DateTime DeliveryDate { get; set; }

        public string Protocol { get; set; }
    }
}
