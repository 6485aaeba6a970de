using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;
using System.Text;
using System.Xml;
using VELSAFEN.Net;
using VELSAFEN.Web.Scraper.PayPalService;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>
    /// The PayPal account as a loyalty target: balance and transactions through PayPal's SOAP API (GetBalance,
    /// TransactionSearch) with the API credentials. The API's address is the option "PayPalApiAddress" if set.
    /// On the online service it is run remotely (see Target.Execute).
    /// </summary>
    public class PaypalTarget : Target
    {
        /// <summary>The API error code of invalid credentials.</summary>
        private const string ErrorAuthentication = "10002";

        public override string ID { get { return "PayPal"; } }

        public override string Name { get { return "PayPal"; } }

        public override List<ParameterInfo> Parameters
        {
            get
            {
                return new List<ParameterInfo>
                {
                    new ParameterInfo { ID = "PayPalApiUserName", Name = "API-Benutzername", Type = ParameterType.String, MinLength = 1, MaxLength = 128 },
                    new ParameterInfo { ID = "PayPalApiPassword", Name = "API-Passwort", Type = ParameterType.String, MinLength = 1, MaxLength = 128, IsPassword = true, ShowCrypted = true },
                    new ParameterInfo { ID = "PayPalApiSignature", Name = "API-Signatur", Type = ParameterType.String, MinLength = 1, MaxLength = 256, IsPassword = true, ShowCrypted = true }
                };
            }
        }

        public override List<Transaction> Transactions
        {
            get
            {
                var fromDate = new ParameterInfo { ID = "fromDate", Name = "Datum vom", Type = ParameterType.Date, MinLength = 10, MaxLength = 10 };
                return new List<Transaction> { new Transaction { Name = "Balance" }, new Transaction { Name = "Turnover", AdditionalParameters = new List<ParameterInfo> { fromDate } } };
            }
        }

        private static PayPalAPIInterfaceClient CreateClient()
        {
            Uri address = new Uri(BACConfig.GetOption("PayPalApiAddress") ?? "https://api-3t.paypal.com/2.0/");
            BasicHttpBinding binding = new BasicHttpBinding(address.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            binding.SendTimeout = TimeSpan.FromMilliseconds(BACConfig.Timeout);
            binding.MaxReceivedMessageSize = 16 * 1024 * 1024;
            return new PayPalAPIInterfaceClient(binding, new EndpointAddress(address));
        }

        private static CustomSecurityHeaderType Credentials(Hashtable parameters)
        {
            return new CustomSecurityHeaderType
            {
                Credentials = new UserIdPasswordType
                {
                    Username = (string)parameters["PayPalApiUserName"],
                    Password = (string)parameters["PayPalApiPassword"],
                    Signature = (string)parameters["PayPalApiSignature"]
                }
            };
        }

        /// <summary>Starts a reply document; a failed call gets its Status (IsWrongLogin "0" for invalid credentials) and false.</summary>
        private static bool Start(XmlDocument doc, string root, AbstractResponseType response)
        {
            doc.AppendChild(doc.CreateElement(root));
            doc.InsertBefore(doc.CreateXmlDeclaration("1.0", Encoding.UTF8.WebName, null), doc.DocumentElement);
            if (response.Ack == AckCodeType.Success || response.Ack == AckCodeType.SuccessWithWarning)
                return true;
            ErrorType error = response.Errors != null && response.Errors.Length > 0 ? response.Errors[0] : new ErrorType { ErrorCode = "", LongMessage = response.Ack.ToString() };
            AppendStatus(doc, STATUS_ERROR, error.LongMessage, error.ErrorCode == ErrorAuthentication ? ERROR_LOGIN_NOT_GOOD : ERROR_GENERIC);
            return false;
        }

        /// <summary>The balance of each currency as a Balance element (Label: amount, Unit: currency, Date: time of the balance).</summary>
        public override string Balance(Hashtable parameters)
        {
            CustomSecurityHeaderType header = Credentials(parameters);
            GetBalanceResponseType response;
            using (PayPalAPIInterfaceClient client = CreateClient())
                response = client.GetBalance(ref header, new GetBalanceReq { GetBalanceRequest = new GetBalanceRequestType { Version = "204.0", ReturnAllCurrencies = "1" } });
            var doc = new XmlDocument();
            if (!Start(doc, "PaypalBalanceResponse", response))
                return doc.InnerXml;
            foreach (BasicAmountType amount in response.BalanceHoldings ?? new[] { response.Balance })
            {
                XmlElement balance = Tools.SetNodeString(doc.DocumentElement, "Balance");
                Tools.SetNodeString(balance, "Label", amount.Value);
                Tools.SetNodeString(balance, "Unit", amount.currencyID);
                Tools.SetNodeString(balance, "Date", response.BalanceTimeStamp.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
            AppendStatus(doc, STATUS_OK, MESSAGE_OK);
            return doc.InnerXml;
        }

        /// <summary>
        /// The transactions since "fromDate" (30 days if not given) as Turnover elements (Booking: date, SpecificMeasure:
        /// gross amount and currency, RedeemLabel: the other party, RedeemName: type and status).
        /// </summary>
        public override string Turnover(Hashtable parameters)
        {
            DateTime from = parameters["fromDate"] == null ? DateTime.Today.AddDays(-30) : Utilities.ParseDate(parameters["fromDate"].ToString()) ?? DateTime.Today.AddDays(-30);
            CustomSecurityHeaderType header = Credentials(parameters);
            TransactionSearchResponseType response;
            using (PayPalAPIInterfaceClient client = CreateClient())
                response = client.TransactionSearch(ref header, new TransactionSearchReq { TransactionSearchRequest = new TransactionSearchRequestType { Version = "204.0", StartDate = from.ToUniversalTime() } });
            var doc = new XmlDocument();
            if (!Start(doc, "PaypalTurnoverResponse", response))
                return doc.InnerXml;
            foreach (PaymentTransactionSearchResultType payment in response.PaymentTransactions ?? new PaymentTransactionSearchResultType[0])
            {
                XmlElement turnover = Tools.SetNodeString(doc.DocumentElement, "Turnover");
                Tools.SetNodeString(turnover, "Booking", payment.Timestamp.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                Tools.SetNodeString(turnover, "SpecificMeasure", payment.GrossAmount.Value + " " + payment.GrossAmount.currencyID);
                Tools.SetNodeString(turnover, "RedeemLabel", payment.PayerDisplayName);
                Tools.SetNodeString(turnover, "RedeemName", payment.Type + " (" + payment.Status + ")");
            }
            AppendStatus(doc, STATUS_OK, response.PaymentTransactions == null ? MESSAGE_NOTRANS : MESSAGE_OK);
            return doc.InnerXml;
        }
    }

    /// <summary>The PAYBACK account as a loyalty target; outside the online service it is run in LoyaltyConsole (see Target.Execute).</summary>
    public class PaybackTarget : Target
    {
        public override string ID { get { return "Payback"; } }

        public override string Name { get { return "PAYBACK"; } }

        /// <summary>None are known (no PAYBACK code or page is in the sources); Target.Execute's trace reads the list.</summary>
        public override List<ParameterInfo> Parameters
        {
            get { return new List<ParameterInfo>(); }
        }

        public override List<Transaction> Transactions
        {
            get { return new List<Transaction> { new Transaction { Name = "Balance" }, new Transaction { Name = "Turnover" } }; }
        }
    }
}
