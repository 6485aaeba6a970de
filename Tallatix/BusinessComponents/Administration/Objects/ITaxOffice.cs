/*
 * Editable tax office with name, integer number, address, telephone and e-mail.
 * WageTaxRegistrationPeriod stores one of the monthly, quarterly or yearly intervals for this
 * office.
 */
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface ITaxOffice : IEditableBusinessObject
    {
        object Id
        {
            get;
        }

        string Name
        {
            get;
            set;
        }

        int Number
        {
            get;
            set;
        }

        IAddress Address
        {
            get;
            set;
        }

        string Telephone
        {
            get;
            set;
        }

        string EMail
        {
            get;
            set;
        }

        WageTaxRegistrationPeriod WageTaxRegistrationPeriod
        {
            get;
            set;
        }
    }
}
