using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Model;
using System;
using System.Runtime.InteropServices;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber
{
	/// <summary>
	/// Provides access to the TaxIdNumber service through COM.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("Valvavel.ServiceCloud.Services.TaxIdNumber")]
	[ComVisible(true)]
	[Guid("4C8DC875-0C65-4f29-B013-EAFFC20398DC")]
	public class TaxIdNumberServiceCom : ITaxIdNumberServiceCom
	{
		#region ITaxIdNumberServiceCom Members

		/// <summary>
		/// Checks the tax id number structure.
		/// </summary>
		/// <param name="taxIdNumber">The tax id number.</param>
		/// <returns></returns>
		public TaxIdStructureCheckResult CheckTaxIdNumberStructure(string taxIdNumber)
		{
			// The COM entry point passes through to the shared helper, so COM clients get the same
			// cached XML and the same Error, NotFound and SuccessfulMatch results.
			return Helper.CheckTaxIdNotation(taxIdNumber);
		}

		/// <summary>
		/// Reads the country legal forms XML.
		/// </summary>
		/// <param name="countryIndicator">The country indicator.</param>
		/// <returns></returns>
		public string GetCountryLegalFormsXml(string countryIndicator)
		{
			// Returns an empty string rather than failing when the country or the file is missing,
			// so COM callers do not receive exceptions from this call.
			return Helper.ReadCountryLegalFormsXml(countryIndicator);
		}

		#endregion
	}
}
