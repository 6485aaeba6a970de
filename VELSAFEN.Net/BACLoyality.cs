using System.Xml;

namespace VELSAFEN.Net
{
    /// <summary>A balance of a loyalty programme account.</summary>
    public class BACLoyalityBalance
    {
        public BACLoyalityBalance(string amount, string unit, string cardNumber)
        {
            Amount = amount;
            Unit = unit;
            CardNumber = cardNumber;
        }

        public string Amount { get; private set; }
        public string Unit { get; private set; }
        public string CardNumber { get; private set; }
    }

    /// <summary>A turnover of a loyalty programme account.</summary>
    public class BACLoyalityTurnover
    {
        public BACLoyalityTurnover(string amount, string date, string text, string description, string note)
        {
            Amount = amount;
            Date = date;
            Text = text;
            Description = description;
            Note = note;
        }

        public string Amount { get; private set; }
        public string Date { get; private set; }
        public string Text { get; private set; }
        public string Description { get; private set; }
        public string Note { get; private set; }
    }

    public static class BACStorage
    {
        /// <summary>
        /// Checks the Status block of a loyalty reply: a Status that carries an IsWrongLogin value reports a failure
        /// (its StatusCode and StatusText are thrown); a Status without it is a success.
        /// </summary>
        public static void CheckStatusCode(XmlDocument doc)
        {
            XmlNode status = doc.DocumentElement == null ? null : doc.DocumentElement.SelectSingleNode("Status");
            if (status != null && status.SelectSingleNode("IsWrongLogin") != null)
                throw new BankProtocol.BankStatusException(Tools.GetNodeString(status, "StatusCode"), Tools.GetNodeString(status, "StatusText"));
        }
    }
}
