/*
 * Contract for an editable postal address: street, house number, supplement, postal code, city,
 * federal state and country.
 */
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface IAddress : IEditableBusinessObject
    {

        string City
        {
            get;
            set;
        }

        FederalState FederalState
        {
            get;
            set;
        }

        /// <summary>
        /// Country is an integer id, not a name; IAdministrationManager.GetCountryNameById takes
        /// such an id and returns a string.
        /// </summary>
        int Country
        {
            get;
            set;
        }

        string AddressSupplement
        {
            get;
            set;
        }

        string StreetNumber
        {
            get;
            set;
        }

        string PostalCode
        {
            get;
            set;
        }

        string Street
        {
            get;
            set;
        }

    }
}
