using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts
{
    /// <summary>
    /// A legal form of a country (short and extended name).
    /// </summary>
    public interface ILegalForm
    {
        string Name { get; set; }

        string ExtendedName { get; set; }

        string DisplayName { get; set; }

        string LegalFormValue { get; set; }
    }
}
