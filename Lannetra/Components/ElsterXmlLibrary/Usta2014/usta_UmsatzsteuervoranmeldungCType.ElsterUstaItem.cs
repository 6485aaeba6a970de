namespace Lannetra.Components.ElsterXmlLibrary.Usta2014 {
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;

    /// <summary>
    /// The declaration as the Elster root reads it: the year, the correction mark (Kz10) and the tax number.
    /// </summary>
    public partial class usta_UmsatzsteuervoranmeldungCType : IElsterUstaItem {

        int IElsterUstaItem.Year {
            get { return int.Parse(Helper.ToString2(this.Jahr)); }
        }

        bool IElsterUstaItem.IsCorrection {
            get { return this.Kz10Specified; }
        }

        string IElsterUstaItem.TaxNr {
            get { return this.Steuernummer; }
        }
    }
}
