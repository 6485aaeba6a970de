using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace VELSAFEN.Net
{
    /// <summary>A SEPA order message (pain.001/pain.008 XML, carried in the order segment's element "SEPApainMessage1").</summary>
    public class BACSepaMessage
    {
        /// <summary>The date a pain message holds when no execution date is requested.</summary>
        public static readonly DateTime EMPTY_SEPA_DATE = new DateTime(1999, 1, 1);

        private readonly List<BACSepaOrder> orders = new List<BACSepaOrder>();
        private BACSegment segment;

        public BACSepaMessage()
        {
            ExecutionDate = EMPTY_SEPA_DATE;
        }

        public DateTime ExecutionDate { get; set; }

        public BACAccount FromAccount { get; set; }

        public List<BACSepaOrder> Orders
        {
            get { return orders; }
        }

        /// <summary>The order segment; setting it reads the execution date, the ordering account and the orders from its pain XML.</summary>
        public BACSegment Segment
        {
            get { return segment; }
            set
            {
                segment = value;
                orders.Clear();
                object pain = value == null ? null : value["SEPApainMessage1", 1];
                if (pain == null)
                    return;
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(pain is byte[] ? System.Text.Encoding.UTF8.GetString((byte[])pain) : pain.ToString());
                string date = Text(doc.DocumentElement, ".//*[local-name()='ReqdExctnDt' or local-name()='ReqdColltnDt']");
                ExecutionDate = string.IsNullOrEmpty(date) ? EMPTY_SEPA_DATE : DateTime.ParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                FromAccount = new BACAccount
                {
                    IBAN = Text(doc.DocumentElement, ".//*[local-name()='DbtrAcct' or local-name()='CdtrAcct'][1]//*[local-name()='IBAN']"),
                    NameEins = Text(doc.DocumentElement, ".//*[local-name()='PmtInf']/*[local-name()='Dbtr' or local-name()='Cdtr']/*[local-name()='Nm']")
                };
                foreach (XmlNode tx in doc.SelectNodes("//*[local-name()='CdtTrfTxInf' or local-name()='DrctDbtTxInf']"))
                {
                    XmlNode amount = tx.SelectSingleNode(".//*[local-name()='InstdAmt']");
                    orders.Add(new BACSepaOrder
                    {
                        Amount = amount == null ? 0m : decimal.Parse(amount.InnerText, CultureInfo.InvariantCulture),
                        CurrencyCode = amount == null || amount.Attributes["Ccy"] == null ? "EUR" : amount.Attributes["Ccy"].Value,
                        Name = Text(tx, ".//*[local-name()='Cdtr' or local-name()='Dbtr']/*[local-name()='Nm']"),
                        Purpose = Text(tx, ".//*[local-name()='Ustrd']"),
                        ToAccount = new BACAccount
                        {
                            IBAN = Text(tx, ".//*[local-name()='CdtrAcct' or local-name()='DbtrAcct']//*[local-name()='IBAN']"),
                            BIC = Text(tx, ".//*[local-name()='BIC' or local-name()='BICFI']"),
                            NameEins = Text(tx, ".//*[local-name()='Cdtr' or local-name()='Dbtr']/*[local-name()='Nm']")
                        }
                    });
                }
            }
        }

        private static string Text(XmlNode node, string xpath)
        {
            XmlNode found = node.SelectSingleNode(xpath);
            return found == null ? null : found.InnerText;
        }
    }

    public class BACSepaOrder
    {
        public decimal Amount { get; set; }
        public string CurrencyCode { get; set; }
        public string Name { get; set; }
        public string Purpose { get; set; }
        public BACAccount ToAccount { get; set; }
    }
}
