// Part of the bank-server stand-in (see BankServer.cs): the bank's own small account book (customers, PINs,
// accounts, bookings), from which balances and statements are answered and into which transfers are booked.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stubs.BankServer
{
    public class Booking
    {
        public DateTime Date;
        public decimal Amount;
        public string Name;
        public string Purpose;
    }

    public class Account
    {
        public string Number;
        public string Iban;
        public string Name;
        public string Product;
        public decimal OpeningBalance;
        public List<Booking> Bookings = new List<Booking>();

        public decimal Balance
        {
            get { return OpeningBalance + Bookings.Sum(b => b.Amount); }
        }

        /// <summary>The MT940 statement of the bookings from <paramref name="from"/> to <paramref name="to"/>.</summary>
        public string Statement(string bankCode, DateTime from, DateTime to)
        {
            List<Booking> lines = Bookings.Where(b => b.Date >= from && b.Date <= to).OrderBy(b => b.Date).ToList();
            decimal opening = OpeningBalance + Bookings.Where(b => b.Date < from).Sum(b => b.Amount);
            StringBuilder sb = new StringBuilder();
            sb.Append(":20:STARTUMS\r\n:25:").Append(bankCode).Append('/').Append(Number).Append("\r\n:28C:0\r\n");
            sb.Append(":60F:").Append(BalanceField(opening, from)).Append("\r\n");
            decimal closing = opening;
            foreach (Booking b in lines)
            {
                closing += b.Amount;
                sb.Append(":61:").Append(b.Date.ToString("yyMMddMMdd", CultureInfo.InvariantCulture)).Append(b.Amount < 0 ? "D" : "C")
                  .Append(Amount(b.Amount)).Append("NMSCNONREF\r\n");
                sb.Append(":86:").Append(b.Amount < 0 ? "020" : "051").Append("?00").Append(b.Amount < 0 ? "UEBERWEISUNG" : "GUTSCHRIFT")
                  .Append("?20").Append(b.Purpose).Append("?32").Append(b.Name).Append("\r\n");
            }
            sb.Append(":62F:").Append(BalanceField(closing, to)).Append("\r\n-");
            return sb.ToString();
        }

        private static string BalanceField(decimal amount, DateTime date)
        {
            return (amount < 0 ? "D" : "C") + date.ToString("yyMMdd", CultureInfo.InvariantCulture) + "EUR" + Amount(amount);
        }

        internal static string Amount(decimal amount)
        {
            return Math.Abs(amount).ToString("0.00", CultureInfo.InvariantCulture).Replace('.', ',');
        }
    }

    public class Customer
    {
        public string UserId;
        public string Pin;
        public List<Account> Accounts = new List<Account>();
    }

    public class AccountBook
    {
        public string BankCode = "12345678";
        public string Bic = "TESTDEFFXXX";
        public List<Customer> Customers = new List<Customer>();

        /// <summary>A book with one customer "kunde1" (PIN geheim1) and two accounts with bookings of the last weeks.</summary>
        public static AccountBook CreateDefault()
        {
            AccountBook book = new AccountBook();
            Customer customer = new Customer { UserId = "kunde1", Pin = "geheim1" };
            Account giro = new Account { Number = "1234567", Iban = "DE09123456780001234567", Name = "Erika Mustermann", Product = "Girokonto", OpeningBalance = 1000m };
            giro.Bookings.Add(new Booking { Date = DateTime.Today.AddDays(-20), Amount = 2500m, Name = "Arbeitgeber GmbH", Purpose = "Gehalt" });
            giro.Bookings.Add(new Booking { Date = DateTime.Today.AddDays(-10), Amount = -750m, Name = "Hausverwaltung", Purpose = "Miete" });
            giro.Bookings.Add(new Booking { Date = DateTime.Today.AddDays(-2), Amount = -49.99m, Name = "Stadtwerke", Purpose = "Abschlag Strom" });
            customer.Accounts.Add(giro);
            customer.Accounts.Add(new Account { Number = "7654321", Iban = "DE25123456780007654321", Name = "Erika Mustermann", Product = "Tagesgeld", OpeningBalance = 5000m });
            book.Customers.Add(customer);
            return book;
        }
    }
}
