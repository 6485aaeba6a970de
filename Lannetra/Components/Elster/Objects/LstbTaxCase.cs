using Lannetra.Components.Elster.Interfaces;

namespace Lannetra.Components.Elster.Objects
{
    /// <summary>
    /// A Lohnsteuerbescheinigung fetched from the Elster module.
    /// </summary>
    public class LstbTaxCase : TaxCaseBase
    {
        public LstbTaxCase()
        {
            TaxType = TaxCaseType.LohnsteuerBescheinigung;
        }
    }
}
