// Stand-in for a bank's FinTS server (PIN/TAN over HTTP), which can't be had here. It listens on 127.0.0.1,
// takes Base64-encoded FinTS messages as a bank does, and answers from what it is sent and from its own small
// account book: dialog start with PIN check (bank and user parameter data), balance (HKSAL), statement (HKKAZ,
// MT940), SEPA transfer (HKCCS) as a two-step order whose TAN it "sends by SMS" (writes to its output), the TAN
// check (HKTAN process 2), and dialog end (HKEND).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using static Stubs.BankServer.FinTsSegment;

namespace Stubs.BankServer
{
    public class BankServer : IDisposable
    {
        private class Dialog
        {
            public Customer Customer;
            public Dictionary<string, Tuple<string, XmlDocument, Account>> PendingOrders = new Dictionary<string, Tuple<string, XmlDocument, Account>>();
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, Dialog> dialogs = new Dictionary<string, Dialog>();
        private readonly Random random = new Random();
        private int nextDialog = 1;
        private int nextOrder = 1;

        public BankServer(int port, AccountBook book)
        {
            Book = book;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public AccountBook Book { get; private set; }

        /// <summary>Where the TAN "SMS" goes (standard output by default).</summary>
        public TextWriter Sms { get; set; } = Console.Out;

        /// <summary>The TAN sent last.</summary>
        public string LastTan { get; private set; }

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
                    string body = new StreamReader(context.Request.InputStream, Encoding.ASCII).ReadToEnd();
                    string answer;
                    lock (this)
                        answer = Answer(Latin1.GetString(Convert.FromBase64String(body.Trim())));
                    byte[] data = Encoding.ASCII.GetBytes(Convert.ToBase64String(Latin1.GetBytes(answer)));
                    context.Response.ContentType = "application/octet-stream";
                    context.Response.ContentLength64 = data.Length;
                    context.Response.OutputStream.Write(data, 0, data.Length);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("bank stand-in: " + e);
                    context.Response.StatusCode = 400;
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        /// <summary>Answers one FinTS message (text form).</summary>
        public string Answer(string text)
        {
            List<FinTsSegment> segments = Parse(text);
            FinTsSegment head = segments.First(s => s.Type == "HNHBK");
            string dialogId = head.Get(3, 1);
            int messageNumber = int.Parse(head.Get(4, 1), CultureInfo.InvariantCulture);
            FinTsSegment signature = segments.FirstOrDefault(s => s.Type == "HNSHA");
            string pin = signature == null ? "" : signature.Get(3, 1);
            string tan = signature == null ? "" : signature.Get(3, 2);
            List<string> answer = new List<string>();
            List<object[]> messageCodes = new List<object[]>();

            Dialog dialog;
            if (dialogId == "0")
            {
                FinTsSegment hkidn = segments.FirstOrDefault(s => s.Type == "HKIDN");
                Customer customer = hkidn == null ? null : Book.Customers.FirstOrDefault(c => c.UserId == hkidn.Get(2, 1));
                if (hkidn == null || hkidn.Get(1, 2) != Book.BankCode || customer == null || customer.Pin != pin)
                    return Message("0", messageNumber, new List<object[]> { G("9800", "", "Dialog abgebrochen.") },
                        new List<string> { Write("HIRMS", 0, 2, hkidn == null ? 0 : hkidn.Number, G("9931", "", "PIN falsch oder Kennung unbekannt.")) });
                dialogId = "D" + (nextDialog++).ToString(CultureInfo.InvariantCulture) + "-" + random.Next(100000, 999999).ToString(CultureInfo.InvariantCulture);
                dialog = new Dialog { Customer = customer };
                dialogs[dialogId] = dialog;
            }
            else if (!dialogs.TryGetValue(dialogId, out dialog) || dialog.Customer.Pin != pin)
                return Message(dialogId, messageNumber, new List<object[]> { G("9800", "", "Dialog abgebrochen: Dialog unbekannt oder PIN falsch.") }, answer);
            messageCodes.Add(G("0010", "", "Nachricht entgegengenommen."));

            FinTsSegment hktan = segments.FirstOrDefault(s => s.Type == "HKTAN");
            foreach (FinTsSegment order in segments.Where(s => s.Type.StartsWith("HK", StringComparison.Ordinal) && s.Type != "HKTAN"))
                Order(order, hktan, dialog, dialogId, answer, messageCodes);
            if (hktan != null && hktan.Get(1, 1) == "2")
                FinishOrder(hktan, tan, dialog, answer);
            else if (hktan != null && !segments.Any(s => s.Type == "HKCCS"))
            {
                answer.Add(Write("HIRMS", 0, 2, hktan.Number, G("0020", "", "Keine TAN erforderlich.")));
                answer.Add(Write("HITAN", 0, 6, hktan.Number, G("4"), G(""), G("noref")));
            }
            return Message(dialogId, messageNumber, messageCodes, answer);
        }

        private void Order(FinTsSegment order, FinTsSegment hktan, Dialog dialog, string dialogId, List<string> answer, List<object[]> messageCodes)
        {
            switch (order.Type)
            {
                case "HKIDN":
                    answer.Add(Write("HIRMS", 0, 2, order.Number, G("0020", "", "Information fehlerfrei entgegengenommen.")));
                    break;
                case "HKVVB":
                    answer.Add(Write("HIRMS", 0, 2, order.Number, G("0020", "", "Auftrag ausgeführt."), G("3050", "", "UPD nicht mehr aktuell, aktuelle Version enthalten.")));
                    answer.Add(Write("HIBPA", 0, 3, order.Number, G("7"), G("280", Book.BankCode), G("Testbank (Stand-in)"), G("3")));
                    answer.Add(Write("HISALS", 0, 6, order.Number, G("1"), G("1"), G("0")));
                    answer.Add(Write("HIKAZS", 0, 6, order.Number, G("1"), G("1"), G("0"), G("90", "N", "N")));
                    answer.Add(Write("HICCSS", 0, 1, order.Number, G("1"), G("1"), G("0")));
                    answer.Add(Write("HITANS", 0, 6, order.Number, G("1"), G("1"), G("0"), G("912", "2", "smsTAN")));
                    answer.Add(Write("HIUPA", 0, 3, order.Number, G(dialog.Customer.UserId), G("1"), G("0")));
                    foreach (Account account in dialog.Customer.Accounts)
                        answer.Add(Write("HIUPD", 0, 6, order.Number, G(account.Number, "", "280", Book.BankCode), G(account.Iban), G(dialog.Customer.UserId),
                            G("1"), G("EUR"), G(account.Name), G(""), G(account.Product)));
                    break;
                case "HKSAL":
                    {
                        bool all = order.Get(2, 1) == "J";
                        List<Account> accounts = dialog.Customer.Accounts.Where(a => all || a.Number == order.Get(1, 1).TrimStart('0')).ToList();
                        if (accounts.Count == 0)
                        {
                            answer.Add(Write("HIRMS", 0, 2, order.Number, G("9010", "", "Konto unbekannt.")));
                            break;
                        }
                        answer.Add(Write("HIRMS", 0, 2, order.Number, G("0020", "", "Auftrag ausgeführt.")));
                        foreach (Account account in accounts)
                            answer.Add(Write("HISAL", 0, 6, order.Number, G(account.Number, "", "280", Book.BankCode), G(account.Product), G("EUR"),
                                G(account.Balance < 0 ? "D" : "C", Account.Amount(account.Balance), "EUR", DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture))));
                        break;
                    }
                case "HKKAZ":
                    {
                        Account account = dialog.Customer.Accounts.FirstOrDefault(a => a.Number == order.Get(1, 1).TrimStart('0'));
                        DateTime from = order.Get(3, 1).Length == 8 ? DateTime.ParseExact(order.Get(3, 1), "yyyyMMdd", CultureInfo.InvariantCulture) : DateTime.Today.AddDays(-90);
                        DateTime to = order.Get(4, 1).Length == 8 ? DateTime.ParseExact(order.Get(4, 1), "yyyyMMdd", CultureInfo.InvariantCulture) : DateTime.Today;
                        if (account == null)
                            answer.Add(Write("HIRMS", 0, 2, order.Number, G("9010", "", "Konto unbekannt.")));
                        else if (from < DateTime.Today.AddDays(-90))
                            answer.Add(Write("HIRMS", 0, 2, order.Number, G("9010", "", "Umsätze sind nur für die letzten 90 Tage abrufbar.")));
                        else
                        {
                            answer.Add(Write("HIRMS", 0, 2, order.Number, G("0020", "", "Auftrag ausgeführt.")));
                            answer.Add(Write("HIKAZ", 0, 6, order.Number, G(Latin1.GetBytes(account.Statement(Book.BankCode, from, to)))));
                        }
                        break;
                    }
                case "HKCCS":
                    {
                        XmlDocument pain = new XmlDocument();
                        pain.XmlResolver = null;
                        pain.LoadXml(order.Get(3, 1));
                        Account account = dialog.Customer.Accounts.FirstOrDefault(a => a.Iban == order.Get(1, 1));
                        decimal amount = decimal.Parse(Text(pain, "InstdAmt"), CultureInfo.InvariantCulture);
                        if (account == null || hktan == null)
                        {
                            answer.Add(Write("HIRMS", 0, 2, order.Number, G("9010", "", account == null ? "Auftraggeberkonto unbekannt." : "Zwei-Schritt-TAN-Verfahren erforderlich.")));
                            break;
                        }
                        if (amount > account.Balance)
                        {
                            answer.Add(Write("HIRMS", 0, 2, order.Number, G("9340", "", "Deckung nicht ausreichend.")));
                            break;
                        }
                        string reference = "R" + (nextOrder++).ToString(CultureInfo.InvariantCulture);
                        string tan = random.Next(100000, 999999).ToString(CultureInfo.InvariantCulture);
                        dialog.PendingOrders[reference] = Tuple.Create(tan, pain, account);
                        LastTan = tan;
                        Sms.WriteLine("smsTAN for order " + reference + " of dialog " + dialogId + ": " + tan);
                        Sms.Flush();
                        messageCodes.Add(G("3060", "", "Bitte beachten Sie die enthaltenen Warnungen/Hinweise."));
                        answer.Add(Write("HIRMS", 0, 2, hktan.Number, G("0030", "", "Auftrag empfangen - Sicherheitsfreigabe erforderlich.")));
                        answer.Add(Write("HITAN", 0, 6, hktan.Number, G("4"), G(""), G(reference),
                            G(string.Format(CultureInfo.InvariantCulture, "smsTAN für Überweisung von {0} EUR an {1} gesendet.", Account.Amount(amount), Text(pain, "Nm", 1)))));
                        break;
                    }
                case "HKEND":
                    dialogs.Remove(dialogId);
                    messageCodes.Add(G("0100", "", "Dialog beendet."));
                    answer.Add(Write("HIRMS", 0, 2, order.Number, G("0020", "", "Auftrag ausgeführt.")));
                    break;
                default:
                    answer.Add(Write("HIRMS", 0, 2, order.Number, G("9120", "", "Geschäftsvorfall " + order.Type + " wird nicht unterstützt.")));
                    break;
            }
        }

        private void FinishOrder(FinTsSegment hktan, string tan, Dialog dialog, List<string> answer)
        {
            Tuple<string, XmlDocument, Account> pending;
            string reference = hktan.Get(4, 1);
            if (!dialog.PendingOrders.TryGetValue(reference, out pending))
                answer.Add(Write("HIRMS", 0, 2, hktan.Number, G("9210", "", "Auftragsreferenz unbekannt.")));
            else if (pending.Item1 != tan)
                answer.Add(Write("HIRMS", 0, 2, hktan.Number, G("9941", "", "TAN ungültig.")));
            else
            {
                dialog.PendingOrders.Remove(reference);
                pending.Item3.Bookings.Add(new Booking
                {
                    Date = DateTime.Today,
                    Amount = -decimal.Parse(Text(pending.Item2, "InstdAmt"), CultureInfo.InvariantCulture),
                    Name = Text(pending.Item2, "Nm", 1),
                    Purpose = Text(pending.Item2, "Ustrd")
                });
                answer.Add(Write("HIRMS", 0, 2, hktan.Number, G("0020", "", "Auftrag ausgeführt.")));
                answer.Add(Write("HITAN", 0, 6, hktan.Number, G("2"), G(""), G(reference)));
            }
        }

        private static string Text(XmlDocument doc, string name, int index = 0)
        {
            XmlNodeList nodes = doc.SelectNodes("//*[local-name()='" + name + "']");
            return nodes.Count > index ? nodes[index].InnerText : nodes.Count > 0 ? nodes[0].InnerText : "";
        }

        /// <summary>The answer message: header, message acknowledgement, the answer segments (numbered), end.</summary>
        private static string Message(string dialogId, int messageNumber, List<object[]> codes, List<string> segments)
        {
            List<string> body = new List<string> { Write("HIRMG", 2, 2, 0, codes.ToArray()) };
            int number = 3;
            foreach (string segment in segments)
            {
                int colon = segment.IndexOf(':');
                body.Add(segment.Substring(0, colon) + ":" + (number++).ToString(CultureInfo.InvariantCulture) + segment.Substring(segment.IndexOf(':', colon + 1)));
            }
            body.Add(Write("HNHBS", number, 1, 0, G(messageNumber)));
            string rest = string.Concat(body);
            string head = Write("HNHBK", 1, 3, 0, G("000000000000"), G("300"), G(dialogId), G(messageNumber), G(dialogId, messageNumber));
            return Write("HNHBK", 1, 3, 0, G((head.Length + rest.Length).ToString("D12", CultureInfo.InvariantCulture)), G("300"), G(dialogId), G(messageNumber), G(dialogId, messageNumber)) + rest;
        }

        public void Dispose()
        {
            if (listener.IsListening)
                listener.Stop();
            listener.Close();
        }
    }
}
