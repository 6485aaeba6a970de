using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace VELSAFEN.Net
{
    /// <summary>
    /// A SEPA order message (pain.001/pain.008 XML, carried in the order segment's element "SEPApainMessage1"). A message
    /// given a segment without pain data is carried in it as it is: the segment's text holds its pain.001 XML
    /// (<see cref="ToString"/>), with the orders as they are when the segment is read or sent.
    /// </summary>
    public class BACSepaMessage
    {
        /// <summary>The date a pain message holds when no execution date is requested.</summary>
        public static readonly DateTime EMPTY_SEPA_DATE = new DateTime(1999, 1, 1);

        private readonly BACSepaOrders orders = new BACSepaOrders();
        private BACSegment segment;
        private BACAccount fromAccount;

        public BACSepaMessage()
        {
            ExecutionDate = EMPTY_SEPA_DATE;
        }

        public DateTime ExecutionDate { get; set; }

        /// <summary>The ordering account; set on a message carried in an order segment, it names the segment's account (IBAN, BIC).</summary>
        public BACAccount FromAccount
        {
            get { return fromAccount; }
            set
            {
                fromAccount = value;
                if (segment != null && value != null && segment["SEPApainMessage1", 1] == this)
                {
                    segment[Tools.DE_KTF1, "IBAN"] = value.IBAN;
                    segment[Tools.DE_KTF1, "BIC"] = value.BIC;
                }
            }
        }

        public BACSepaOrders Orders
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
                if (pain == null && value != null)
                    value["SEPApainMessage1", 1] = this;
                if (pain == null)
                    return;
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(pain is byte[] ? System.Text.Encoding.UTF8.GetString((byte[])pain) : pain.ToString());
                string date = Text(doc.DocumentElement, ".//*[local-name()='ReqdExctnDt' or local-name()='ReqdColltnDt']");
                ExecutionDate = string.IsNullOrEmpty(date) ? EMPTY_SEPA_DATE : DateTime.ParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                fromAccount = new BACAccount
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

        /// <summary>The message as pain.001.001.03 XML (credit transfers of the ordering account).</summary>
        public override string ToString()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement init = Add(Add(doc, "Document"), "CstmrCdtTrfInitn");
            XmlElement header = Add(init, "GrpHdr");
            Add(header, "MsgId", DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture));
            Add(header, "CreDtTm", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
            Add(header, "NbOfTxs", orders.Count.ToString(CultureInfo.InvariantCulture));
            BACAccount from = fromAccount ?? new BACAccount();
            Add(Add(header, "InitgPty"), "Nm", from.NameEins);
            XmlElement info = Add(init, "PmtInf");
            Add(info, "PmtMtd", "TRF");
            Add(info, "ReqdExctnDt", ExecutionDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            Add(Add(info, "Dbtr"), "Nm", from.NameEins);
            Add(Add(Add(info, "DbtrAcct"), "Id"), "IBAN", from.IBAN);
            Add(Add(Add(info, "DbtrAgt"), "FinInstnId"), "BIC", from.BIC);
            foreach (BACSepaOrder order in orders)
            {
                BACAccount to = order.ToAccount ?? new BACAccount();
                XmlElement tx = Add(info, "CdtTrfTxInf");
                Add(Add(tx, "PmtId"), "EndToEndId", "NOTPROVIDED");
                Add(Add(tx, "Amt"), "InstdAmt", order.Amount.ToString("0.00", CultureInfo.InvariantCulture)).SetAttribute("Ccy", order.CurrencyCode ?? "EUR");
                Add(Add(Add(tx, "CdtrAgt"), "FinInstnId"), "BIC", to.BIC);
                Add(Add(tx, "Cdtr"), "Nm", order.Name ?? to.NameEins);
                Add(Add(Add(tx, "CdtrAcct"), "Id"), "IBAN", to.IBAN);
                Add(Add(tx, "RmtInf"), "Ustrd", order.Purpose);
            }
            return doc.OuterXml;
        }

        private static XmlElement Add(XmlNode parent, string name, string text = null)
        {
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
            XmlElement element = (XmlElement)parent.AppendChild(doc.CreateElement(name, "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03"));
            if (text != null)
                element.InnerText = text;
            return element;
        }

        private static string Text(XmlNode node, string xpath)
        {
            XmlNode found = node.SelectSingleNode(xpath);
            return found == null ? null : found.InnerText;
        }
    }

    public class BACSepaOrders : List<BACSepaOrder>
    {
        /// <summary>Adds an empty order and returns it.</summary>
        public BACSepaOrder Add()
        {
            BACSepaOrder order = new BACSepaOrder();
            Add(order);
            return order;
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
