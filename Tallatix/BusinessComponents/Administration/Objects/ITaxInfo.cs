/*
 * Editable company tax details: a VAT tax number, a wage-tax number, a VAT id, and a separate
 * ITaxOffice reference for each of the two tax kinds.
 */
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface ITaxInfo : IEditableBusinessObject
    {

        string VatTaxNumber
        {
            get;
            set;
        }

        string WageTaxNumber
        {
            get;
            set;
        }

        string VatId
        {
            get;
            set;
        }

        ITaxOffice VatTaxOffice
        {
            get;
            set;
        }

        ITaxOffice WageTaxOffice
        {
            get;
            set;
        }

    }
}
