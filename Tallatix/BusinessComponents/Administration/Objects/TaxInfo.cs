using System;
using Tallatix.BusinessComponents.Administration;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
	/// <summary>
	/// Provides the logic for managing the tax information of a Company.
	/// </summary>
	public class TaxInfo : EditableObjectBase, ITaxInfo
	{
		#region Public Construction Logic

	    /// <summary>
	    /// Creates an instance of <see cref="TaxInfo"/> for the 
	    /// provided Valvavel entity object.
	    /// </summary>
	    /// <param name="instance">The 
	    ///   <see cref="ISessionInstance"/> used
	    ///   by this business object.
	    /// </param>
	    /// <param name="persister">The
	    ///   <see cref="Persister"/> used
	    ///   by this business object.
	    /// </param>
	    /// <param name="manager">Calling <see cref="ICompanyManager"/> object.</param>
	    public TaxInfo(ISessionInstance instance, Persister persister, ICompanyManager manager)
            : base(instance, persister)
	    {

	        // The base constructor has already received both arguments before these checks run, so
	        // a null can surface there first.
	        if (persister == null)
	        {
	            throw new ArgumentNullException("persister");
	        }
	        if (instance == null)
	        {
	            throw new ArgumentNullException("instance");
	        }
	         // Throws InvalidCastException if the persister's entity is not a TaxInfoEntity.
	         _data = (TaxInfoEntity)persister.Entity;
            // The manager is cast to CompanyManagerBase, so any ICompanyManager not derived from
            // it fails here with an InvalidCastException.
            _manager = (CompanyManagerBase)manager;

            // Registers this object as owner of the persister; done last so the entity and manager
            // fields are already set when the persister refers back to this object.
            Persister.OwningObject = this;
	}

		#endregion

		#region Private members

        /// <summary>
        /// Entity containing the data of this object.
        /// </summary>
        readonly TaxInfoEntity _data;

		readonly CompanyManagerBase _manager;

		/// <summary>
		/// Null until first read or assignment through the property.
		/// </summary>
		private ITaxOffice _vatTaxOffice = null;
		private ITaxOffice _wageTaxOffice = null;

		#endregion

		#region properties

        /// <summary>
        /// Represents the <see cref="VatTaxNumber"/> 
        /// </summary>
        
        public string VatTaxNumber
        {
            get
            {
			    return GetPropertyEx<string>(_data, "VatTaxNumber");
            }
            set
            {
			    SetPropertyEx(_data, "VatTaxNumber", value);
            }
        }

        /// <summary>
        /// Represents the <see cref="WageTaxNumber"/> 
        /// </summary>
        
        public string WageTaxNumber
        {
            get
            {
			    return GetPropertyEx<string>(_data, "WageTaxNumber");
            }
            set
            {
			    SetPropertyEx(_data, "WageTaxNumber", value);
            }
        }

        /// <summary>
        /// Represents the <see cref="VatId"/> 
        /// </summary>
        
        public string VatId
        {
            get
            {
			    return GetPropertyEx<string>(_data, "VatId");
            }
            set
            {
			    SetPropertyEx(_data, "VatId", value);
            }
        }

        /// <summary>
        /// Represents the child <see cref="ITaxOffice"/>.
        /// </summary>
        public ITaxOffice VatTaxOffice
        {
            get
            {
                // The office is fetched from the manager through GetVatTaxOffice when first
                // requested and then held in _vatTaxOffice.
                return GetChildObjectEx(ref _vatTaxOffice, "VatTaxOffice", GetVatTaxOffice);
            }
            set
            {
                // The field takes whatever the manager's SetTaxOffice returns, which need not be
                // the object passed in.
                _vatTaxOffice = SetChildObjectEx(value, "VatTaxOffice", SetVatTaxOffice);
            }
        }

        /// <summary>
        /// Represents the child <see cref="ITaxOffice"/>.
        /// </summary>
        public ITaxOffice WageTaxOffice
        {
            get
            {
                // Same lazy load as VatTaxOffice, asking the manager for the wage tax office.
                return GetChildObjectEx(ref _wageTaxOffice, "WageTaxOffice", GetWageTaxOffice);
            }
            set
            {
                _wageTaxOffice = SetChildObjectEx(value, "WageTaxOffice", SetWageTaxOffice);
            }
        }

		#endregion

        #region Private methods

	    private ITaxOffice GetVatTaxOffice()
	    {
			// The manager resolves the office from this object and the office type; the two
			// getters differ only in the type passed.
			return _manager.GetTaxOffice(this, TaxOfficeType.VatTaxOffice);
	    }

	    private ITaxOffice GetWageTaxOffice()
	    {
            return _manager.GetTaxOffice(this, TaxOfficeType.WageTaxOffice);
	    } 

	    private ITaxOffice SetVatTaxOffice(ITaxOffice taxOfficeSource)
	    {
            return _manager.SetTaxOffice(this, TaxOfficeType.VatTaxOffice, taxOfficeSource);
	    } 

	    private ITaxOffice SetWageTaxOffice(ITaxOffice taxOfficeSource)
	    {
            return _manager.SetTaxOffice(this, TaxOfficeType.WageTaxOffice, taxOfficeSource);
	    }

        #endregion
    }
}
