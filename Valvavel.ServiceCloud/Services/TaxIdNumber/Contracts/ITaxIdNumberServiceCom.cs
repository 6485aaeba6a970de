using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts
{
    /// <summary>
    /// COM facade of the tax-id check for native callers.
    /// </summary>
    public interface ITaxIdNumberServiceCom
    {
        TaxIdStructureCheckResult CheckTaxIdNumberStructure(string taxIdNumber);

        string GetCountryLegalFormsXml(string countryIndicator);
    }
}
