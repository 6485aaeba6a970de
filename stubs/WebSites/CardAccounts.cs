// The own data of the credit-card sites' stand-ins: customers with a log-in and a PIN, their cards, and each card's
// bookings. Each site shows them in its own pages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Stubs.WebSites
{
    public class CardBooking
    {
        public DateTime Date;
        public DateTime ValueDate;
        public string Text;
        public decimal Amount;
        public string Currency = "EUR";
    }

    public class Card
    {
        public string Number;
        public string Name;
        public decimal Balance;
        /// <summary>The amount of payments made with the card that are not booked yet.</summary>
        public decimal Pending;
        public List<CardBooking> Bookings = new List<CardBooking>();

        /// <summary>The bookings from <paramref name="from"/> to <paramref name="to"/> (either may be null), latest first.</summary>
        public IEnumerable<CardBooking> Between(DateTime? from, DateTime? to)
        {
            return Bookings.Where(b => (from == null || b.Date >= from) && (to == null || b.Date <= to)).OrderByDescending(b => b.Date);
        }
    }

    public class CardCustomer
    {
        public string Login;
        public string Pin;
        public List<Card> Cards = new List<Card>();

        /// <summary>A customer with one card of balance -123.45 and three bookings of the last weeks.</summary>
        public static CardCustomer Sample(string login, string pin, string cardNumber, string cardName)
        {
            Card card = new Card { Number = cardNumber, Name = cardName, Balance = -123.45m };
            card.Bookings.Add(new CardBooking { Date = DateTime.Today.AddDays(-3), ValueDate = DateTime.Today.AddDays(-2), Text = "Tankstelle Nord", Amount = -45.10m });
            card.Bookings.Add(new CardBooking { Date = DateTime.Today.AddDays(-12), ValueDate = DateTime.Today.AddDays(-11), Text = "Buchhandlung am Markt", Amount = -78.35m });
            card.Bookings.Add(new CardBooking { Date = DateTime.Today.AddDays(-70), ValueDate = DateTime.Today.AddDays(-70), Text = "Gutschrift Rueckzahlung", Amount = 20m });
            CardCustomer customer = new CardCustomer { Login = login, Pin = pin };
            customer.Cards.Add(card);
            return customer;
        }
    }
}
