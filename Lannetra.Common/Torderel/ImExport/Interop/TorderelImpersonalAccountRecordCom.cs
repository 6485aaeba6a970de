using System.Runtime.InteropServices;

namespace Lannetra.Common.Torderel.ImExport.Interop
{
    // COM Component, so we need this specialized implementation of TorderelImpersonalAccountRecordCom
    [ProgId("LannetraTorderel.TorderelImpersonalAccountRecord")]
    [ComVisible(true)]
    [Guid("A89650FA-1CE3-4EF1-90CF-E3609C1575E9")]
    public class TorderelImpersonalAccountRecordCom : ITorderelImpersonalAccountRecord
    {
        #region Fields

        /// <summary>
        /// The model represention of this class that holds all validation logic.
        /// </summary>
        private TorderelImpersonalAccountRecord _impersAccountRecord;
        #endregion

        #region Constructors

              public TorderelImpersonalAccountRecordCom()
            {
                // The parameterless constructor lets COM clients create an instance and then fill
                // it through the properties.
                _impersAccountRecord = new TorderelImpersonalAccountRecord();

            }
        /// <param name="impersAccountRecord">Model used by this instance.</param>
        public TorderelImpersonalAccountRecordCom(TorderelImpersonalAccountRecord impersAccountRecord)
        {
            // The passed model is kept as given rather than copied, so changes made through this
            // wrapper show up in that instance; a null argument makes every later property access
            // throw.
            _impersAccountRecord = impersAccountRecord;
        }

        #endregion

        /// <summary>
        /// Account number. This value can't be changed when used in combination
        /// with the Nummernkreis pattern!
        /// Required field! Value range: >0 and <=99999999
        /// The length may be extended to 8 digits with the configuration parameter 'Kontenrahmenprefix'.
        /// Is ignored if the parameter Nummernkreise is defined.
        /// </summary>
        public int Konto
        {
            get { return _impersAccountRecord.Konto; }
            // Forwards to the model so the same range checks apply and ArgumentOutOfRangeException
            // reaches the COM client as an error.
            set { _impersAccountRecord.Konto = value; }
        }

        /// <summary>
        /// Account/the account's balance name (maximum 40 characters)
        /// Required field!
        /// </summary>
        public string KontenBeschriftung
        {
            get { return _impersAccountRecord.KontenBeschriftung; }
            set { _impersAccountRecord.KontenBeschriftung = value; }
        }
    }
}
