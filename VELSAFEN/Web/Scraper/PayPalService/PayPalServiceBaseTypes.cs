#pragma warning disable 1591
// The base types of the PayPal SOAP service reference (security header, request and response bases, amounts, errors)
// and the data members of the two operations PaypalTarget calls, GetBalance and TransactionSearch.
namespace VELSAFEN.Web.Scraper.PayPalService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class CustomSecurityHeaderType : IXmlSerializable {
        public UserIdPasswordType Credentials;

        // Written by itself, so that the header has the API's form also where the message's headers are written by the
        // data contract serializer (Mono's XmlSerializer formatter does that).
        private static readonly XmlSerializer CredentialsSerializer = new XmlSerializer(typeof(UserIdPasswordType), new XmlRootAttribute("Credentials") { Namespace = "urn:ebay:apis:eBLBaseComponents" });

        public System.Xml.Schema.XmlSchema GetSchema() {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader) {
            bool empty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (empty)
                return;
            for (reader.MoveToContent(); reader.NodeType == System.Xml.XmlNodeType.Element; reader.MoveToContent()) {
                if (reader.IsStartElement("Credentials", "urn:ebay:apis:eBLBaseComponents"))
                    Credentials = (UserIdPasswordType)CredentialsSerializer.Deserialize(reader);
                else
                    reader.Skip();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(System.Xml.XmlWriter writer) {
            if (Credentials == null)
                return;
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "urn:ebay:apis:eBLBaseComponents");
            CredentialsSerializer.Serialize(writer, Credentials, namespaces);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class UserIdPasswordType {
        public string AppId;
        public string Username;
        public string Password;
        public string Signature;
        public string Subject;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public abstract partial class AbstractRequestType {
        public string Version;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public abstract partial class AbstractResponseType {
        public System.DateTime Timestamp;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimestampSpecified;
        public AckCodeType Ack;
        public string CorrelationID;
        [System.Xml.Serialization.XmlElementAttribute("Errors")]
        public ErrorType[] Errors;
        public string Version;
        public string Build;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum AckCodeType {
        Success,
        Failure,
        Warning,
        SuccessWithWarning,
        FailureWithWarning,
        PartialSuccess,
        CustomCode,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class ErrorType {
        public string ShortMessage;
        public string LongMessage;
        public string ErrorCode;
        public string SeverityCode;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class BasicAmountType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string currencyID;
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    public partial class GetBalanceRequestType {
        public string ReturnAllCurrencies;
    }

    public partial class GetBalanceResponseType {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
        public BasicAmountType Balance;
        public System.DateTime BalanceTimeStamp;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BalanceTimeStampSpecified;
        [System.Xml.Serialization.XmlElementAttribute("BalanceHoldings", Namespace="urn:ebay:apis:eBLBaseComponents")]
        public BasicAmountType[] BalanceHoldings;
    }

    public partial class TransactionSearchRequestType {
        public System.DateTime StartDate;
        public System.DateTime EndDate;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateSpecified;
    }

    public partial class TransactionSearchResponseType {
        [System.Xml.Serialization.XmlElementAttribute("PaymentTransactions", Namespace="urn:ebay:apis:eBLBaseComponents")]
        public PaymentTransactionSearchResultType[] PaymentTransactions;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class PaymentTransactionSearchResultType {
        public System.DateTime Timestamp;
        public string Timezone;
        public string Type;
        public string Payer;
        public string PayerDisplayName;
        public string TransactionID;
        public string Status;
        public BasicAmountType GrossAmount;
        public BasicAmountType FeeAmount;
        public BasicAmountType NetAmount;
    }
}
#pragma warning restore 1591
