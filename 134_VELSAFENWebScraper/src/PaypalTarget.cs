using System.Collections.Generic;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>The PayPal account as a loyalty target; on the online service it is run remotely (see Target.Execute).</summary>
    public class PaypalTarget : Target
    {
        public override string ID { get { return "PayPal"; } }

        public override string Name { get { return "PayPal"; } }

        public override List<Transaction> Transactions
        {
            get { return new List<Transaction> { new Transaction { Name = "Balance" }, new Transaction { Name = "Turnover" } }; }
        }
    }

    /// <summary>The PAYBACK account as a loyalty target; outside the online service it is run in LoyaltyConsole (see Target.Execute).</summary>
    public class PaybackTarget : Target
    {
        public override string ID { get { return "Payback"; } }

        public override string Name { get { return "PAYBACK"; } }

        public override List<Transaction> Transactions
        {
            get { return new List<Transaction> { new Transaction { Name = "Balance" }, new Transaction { Name = "Turnover" } }; }
        }
    }
}
