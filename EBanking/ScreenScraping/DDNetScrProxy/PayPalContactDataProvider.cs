/*
 * Answers VELSAFEN option requests by name, returning the payment-service API credentials held in
 * three settable properties plus a fixed app id, and passes any other name to the base provider.
 * The properties have to be set before the options are requested, or GetOptions returns null for
 * them.
 */
using VELSAFEN.Net;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    /// <summary>
    /// Supplies the stored payment-service API credentials to VELSAFEN by name; every other option
    /// name falls through to the base provider.
    /// </summary>
    public sealed class PayPalContactDataProvider : BACContactDataProvider
    {
        private string _PayPalApiSignature;
        private string _PayPalApiPassword;
        private string _PayPalApiUserName;

        public string PayPalApiSignature
        {
            get { return _PayPalApiSignature; }
            set { _PayPalApiSignature = value; }
        }

        public string PayPalApiPassword
        {
            get { return _PayPalApiPassword; }
            set { _PayPalApiPassword = value; }
        }

        public string PayPalApiUserName
        {
            get { return _PayPalApiUserName; }
            set { _PayPalApiUserName = value; }
        }
        #region BACContactDataProvider Members

        /// <summary>
        /// Names are compared with case-sensitive ordinal equality, so "paypalapipassword" goes to
        /// the base provider instead.
        /// </summary>
        public sealed override string GetOptions(string sName)
        {
            if (sName == "PayPalApiAppId")
            {
                // The app id is a constant in the code, not a stored property.
                return "PAYPAL-APP-ID-PLACEHOLDER";
            }
            else if (sName == "PayPalApiPassword")
            {
                return this.PayPalApiPassword;
            }
            else if (sName == "PayPalApiSignature")
            {
                return this.PayPalApiSignature;
            }
            else if (sName == "PayPalApiUserName")
            {
                return this.PayPalApiUserName;
            }
            else
            {
                return base.GetOptions(sName);
            }
        }

        #endregion
    }
}
