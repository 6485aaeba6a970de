// Stand-in for PayPal's classic SOAP API (api-3t.paypal.com/2.0/), which can't be had here. It listens on
// 127.0.0.1 and answers the two calls PaypalTarget makes, GetBalance and TransactionSearch, from the API credentials
// in the request's security header and its own small data (API accounts with balances and payments); other calls and
// wrong credentials are answered as PayPal does, with Ack Failure and an error.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace Stubs.PayPal
{
    public class PayPalPayment
    {
        public DateTime Timestamp;
        public string Type;
        public string Payer;
        public string PayerDisplayName;
        public string TransactionId;
        public string Status;
        public decimal Gross;
        public decimal Fee;
        public string Currency = "EUR";
    }

    public class PayPalApiAccount
    {
        public string Password;
        public string Signature;
        public Dictionary<string, decimal> Balances = new Dictionary<string, decimal>();
        public List<PayPalPayment> Payments = new List<PayPalPayment>();
    }

    public class PayPalApiServer : IDisposable
    {
        private const string Ebl = "urn:ebay:apis:eBLBaseComponents";
        private const string Api = "urn:ebay:api:PayPalAPI";
        private readonly HttpListener listener = new HttpListener();

        /// <summary>The API accounts by API user name.</summary>
        public readonly Dictionary<string, PayPalApiAccount> Accounts = new Dictionary<string, PayPalApiAccount>();

        /// <summary>A server with one API account "shop_api1.example.org" (password ABCDEFGH12345678, signature Sig-0123456789).</summary>
        public PayPalApiServer(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            PayPalApiAccount account = new PayPalApiAccount { Password = "ABCDEFGH12345678", Signature = "Sig-0123456789" };
            account.Balances["EUR"] = 1234.56m;
            account.Balances["USD"] = 20m;
            account.Payments.Add(new PayPalPayment { Timestamp = DateTime.UtcNow.Date.AddDays(-3), Type = "Payment", Payer = "kaeufer@example.org", PayerDisplayName = "Karl Käufer", TransactionId = "8AB12345CD6789012", Status = "Completed", Gross = 59.90m, Fee = -1.49m });
            account.Payments.Add(new PayPalPayment { Timestamp = DateTime.UtcNow.Date.AddDays(-12), Type = "Refund", Payer = "kunde@example.org", PayerDisplayName = "Klara Kunde", TransactionId = "3XY98765ZW4321098", Status = "Completed", Gross = -19.99m, Fee = 0.35m });
            account.Payments.Add(new PayPalPayment { Timestamp = DateTime.UtcNow.Date.AddDays(-60), Type = "Payment", Payer = "alt@example.org", PayerDisplayName = "Alter Auftrag", TransactionId = "1OLD0000000000001", Status = "Completed", Gross = 10m, Fee = -0.50m });
            Accounts["shop_api1.example.org"] = account;
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    XmlDocument request = new XmlDocument();
                    request.XmlResolver = null;
                    request.Load(context.Request.InputStream);
                    byte[] data = Encoding.UTF8.GetBytes(Answer(request));
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.ContentLength64 = data.Length;
                    context.Response.OutputStream.Write(data, 0, data.Length);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("PayPal stand-in: " + e);
                    context.Response.StatusCode = 500;
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        /// <summary>The text at a path below the node (prefixes s: SOAP envelope, api: PayPalAPI, ebl: eBLBaseComponents).</summary>
        private static string Text(XmlNode node, string path)
        {
            XmlNamespaceManager namespaces = new XmlNamespaceManager(new NameTable());
            namespaces.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
            namespaces.AddNamespace("api", Api);
            namespaces.AddNamespace("ebl", Ebl);
            XmlNode found = node.SelectSingleNode(path, namespaces);
            return found == null ? null : found.InnerText;
        }

        /// <summary>The SOAP answer to a SOAP request.</summary>
        public string Answer(XmlDocument request)
        {
            // The API's form: the credentials in the header RequesterCredentials (PayPalAPI) / Credentials (eBL), the call
            // as the body's element <Call>Req of PayPalAPI, its fields in <Call>Request (PayPalAPI, Version eBL).
            XmlNode body = request.SelectSingleNode("/*[local-name()='Envelope']/*[local-name()='Body']/*");
            string operation = body.LocalName.EndsWith("Req", StringComparison.Ordinal) && body.NamespaceURI == Api ? body.LocalName.Substring(0, body.LocalName.Length - 3) : body.LocalName;
            const string credentials = "/s:Envelope/s:Header/api:RequesterCredentials/ebl:Credentials/ebl:";
            string fields = "api:" + operation + "Request/api:";
            PayPalApiAccount account;
            StringBuilder content = new StringBuilder();
            string ack = "Success";
            if (!Accounts.TryGetValue(Text(request, credentials + "Username") ?? "", out account) || account.Password != Text(request, credentials + "Password") ||
                account.Signature != Text(request, credentials + "Signature"))
            {
                ack = "Failure";
                Error(content, "10002", "Security error", "Security header is not valid");
            }
            else if (operation == "GetBalance")
            {
                string first = account.Balances.Keys.First();
                content.Append(Amount("Balance", account.Balances[first], first));
                content.Append("<BalanceTimeStamp xmlns=\"").Append(Api).Append("\">").Append(XmlConvert.ToString(DateTime.UtcNow, XmlDateTimeSerializationMode.Utc)).Append("</BalanceTimeStamp>");
                if (Text(body, fields + "ReturnAllCurrencies") == "1")
                    foreach (KeyValuePair<string, decimal> balance in account.Balances)
                        content.Append(Amount("BalanceHoldings", balance.Value, balance.Key));
            }
            else if (operation == "TransactionSearch")
            {
                DateTime start = XmlConvert.ToDateTime(Text(body, fields + "StartDate"), XmlDateTimeSerializationMode.Utc);
                string end = Text(body, fields + "EndDate");
                foreach (PayPalPayment p in account.Payments.Where(p => p.Timestamp >= start && (end == null || p.Timestamp <= XmlConvert.ToDateTime(end, XmlDateTimeSerializationMode.Utc))))
                    content.Append("<PaymentTransactions xmlns=\"").Append(Ebl).Append("\"><Timestamp>").Append(XmlConvert.ToString(p.Timestamp, XmlDateTimeSerializationMode.Utc))
                        .Append("</Timestamp><Timezone>GMT</Timezone><Type>").Append(p.Type).Append("</Type><Payer>").Append(p.Payer)
                        .Append("</Payer><PayerDisplayName>").Append(Escape(p.PayerDisplayName)).Append("</PayerDisplayName><TransactionID>").Append(p.TransactionId)
                        .Append("</TransactionID><Status>").Append(p.Status).Append("</Status>").Append(Amount("GrossAmount", p.Gross, p.Currency, false))
                        .Append(Amount("FeeAmount", p.Fee, p.Currency, false)).Append(Amount("NetAmount", p.Gross + p.Fee, p.Currency, false)).Append("</PaymentTransactions>");
            }
            else
            {
                ack = "Failure";
                Error(content, "10004", "Not supported", "The call " + operation + " is not available.");
            }
            return "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><" + operation + "Response xmlns=\"" + Api + "\">" +
                "<Timestamp xmlns=\"" + Ebl + "\">" + XmlConvert.ToString(DateTime.UtcNow, XmlDateTimeSerializationMode.Utc) + "</Timestamp>" +
                "<Ack xmlns=\"" + Ebl + "\">" + ack + "</Ack><CorrelationID xmlns=\"" + Ebl + "\">" + Guid.NewGuid().ToString("N").Substring(0, 13) + "</CorrelationID>" +
                (ack == "Success" ? "" : content.ToString()) + "<Version xmlns=\"" + Ebl + "\">204.0</Version><Build xmlns=\"" + Ebl + "\">1</Build>" +
                (ack == "Success" ? content.ToString() : "") + "</" + operation + "Response></s:Body></s:Envelope>";
        }

        private static void Error(StringBuilder content, string code, string shortMessage, string longMessage)
        {
            content.Append("<Errors xmlns=\"").Append(Ebl).Append("\"><ShortMessage>").Append(shortMessage).Append("</ShortMessage><LongMessage>").Append(longMessage)
                .Append("</LongMessage><ErrorCode>").Append(code).Append("</ErrorCode><SeverityCode>Error</SeverityCode></Errors>");
        }

        private static string Amount(string element, decimal amount, string currency, bool withNamespace = true)
        {
            return "<" + element + (withNamespace ? " xmlns=\"" + Ebl + "\"" : "") + " currencyID=\"" + currency + "\">" +
                amount.ToString("0.00", CultureInfo.InvariantCulture) + "</" + element + ">";
        }

        private static string Escape(string text)
        {
            return System.Security.SecurityElement.Escape(text);
        }

        public void Dispose()
        {
            if (listener.IsListening)
                listener.Stop();
            listener.Close();
        }
    }
}
