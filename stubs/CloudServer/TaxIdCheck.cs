// Part of the service-cloud server stand-in: the tax-id (VAT id) check service. It checks the numbers
// it is sent: both must be there, the own number is a German one (DE and nine digits with the check
// digit of ISO 7064 MOD 11,10), the asked number has its country's form (and for DE the check digit).
// Name and address can't be compared here (no register): a sent field is "not delivered by the
// member state", an empty one "not requested". The service answers only to a session whose
// account has ordered it.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace CloudServer
{
    internal static class TaxIdCheck
    {
        private const string Namespace = "http://services.tallatix.de/";

        // Result codes of the check service (the client adds 200).
        private const int Valid = 0;
        private const int RequestedInvalid = 1;
        private const int OwnStructureInvalid = 9;
        private const int OwnCheckDigitInvalid = 10;
        private const int NotEnoughData = 14;

        // Field states (the client adds 1).
        private const int NotRequested = 2;
        private const int NotDelivered = 3;

        private static readonly Regex[] Forms =
        {
            new Regex("^AT U[0-9]{8}$"), new Regex("^BE [01][0-9]{9}$"), new Regex("^DE [0-9]{9}$"), new Regex("^DK [0-9]{8}$"),
            new Regex("^ES [0-9A-Z][0-9]{7}[0-9A-Z]$"), new Regex("^FR [0-9A-Z]{2}[0-9]{9}$"), new Regex("^IT [0-9]{11}$"),
            new Regex("^LU [0-9]{8}$"), new Regex("^NL [0-9]{9}B[0-9]{2}$"), new Regex("^PL [0-9]{10}$"), new Regex("^SE [0-9]{12}$")
        };

        public static XElement Check(XElement call, bool ordered)
        {
            if (!ordered)
            {
                throw new CloudServer.FaultException("Client$ServiceNotSubscribed$Der Dienst ist nicht bestellt.");
            }
            Func<string, string> arg = name => ((string)call.Elements().FirstOrDefault(e => e.Name.LocalName == name) ?? string.Empty).Trim().ToUpperInvariant().Replace(" ", string.Empty);
            string own = arg("arg0");
            string requested = arg("arg1");
            int result;
            if (own.Length == 0 || requested.Length == 0)
            {
                result = NotEnoughData;
            }
            else if (!IsOfItsForm(own) || !own.StartsWith("DE", StringComparison.Ordinal))
            {
                result = OwnStructureInvalid;
            }
            else if (!GermanCheckDigitFits(own))
            {
                result = OwnCheckDigitInvalid;
            }
            else if (!IsOfItsForm(requested) || (requested.StartsWith("DE", StringComparison.Ordinal) && !GermanCheckDigitFits(requested)))
            {
                result = RequestedInvalid;
            }
            else
            {
                result = Valid;
            }

            DateTime now = DateTime.Now;
            XNamespace ns = Namespace;
            return new XElement(ns + "qualifiedRequestResponse",
                new XElement("return",
                    new XElement("ownTaxId", own),
                    new XElement("requestedTaxId", requested),
                    new XElement("street", (string)call.Elements().FirstOrDefault(e => e.Name.LocalName == "arg5")),
                    new XElement("city", (string)call.Elements().FirstOrDefault(e => e.Name.LocalName == "arg3")),
                    new XElement("zipCode", (string)call.Elements().FirstOrDefault(e => e.Name.LocalName == "arg4")),
                    new XElement("resultCode", result),
                    new XElement("resultCodeDescription", result == Valid ? "gültig" : "ungültig"),
                    new XElement("date", now.Date.ToString("s", CultureInfo.InvariantCulture)),
                    new XElement("time", now.ToString("s", CultureInfo.InvariantCulture)),
                    new XElement("nameState", FieldState(call, "arg2")),
                    new XElement("streetState", FieldState(call, "arg5")),
                    new XElement("zipCodeState", FieldState(call, "arg4")),
                    new XElement("cityState", FieldState(call, "arg3")),
                    new XElement("validFrom", DateTime.MinValue.ToString("s", CultureInfo.InvariantCulture)),
                    new XElement("validUntil", DateTime.MinValue.ToString("s", CultureInfo.InvariantCulture)),
                    new XElement("print", result == Valid && arg("arg6") == "TRUE")));
        }

        private static int FieldState(XElement call, string name)
        {
            return string.IsNullOrEmpty((string)call.Elements().FirstOrDefault(e => e.Name.LocalName == name)) ? NotRequested : NotDelivered;
        }

        private static bool IsOfItsForm(string taxId)
        {
            return taxId.Length > 2 && Forms.Any(form => form.IsMatch(taxId.Substring(0, 2) + " " + taxId.Substring(2)));
        }

        /// <summary>
        /// ISO 7064 MOD 11,10 over the first eight digits gives the ninth.
        /// </summary>
        private static bool GermanCheckDigitFits(string taxId)
        {
            string digits = taxId.Substring(2);
            int product = 10;
            for (int i = 0; i < 8; i++)
            {
                int sum = (digits[i] - '0' + product) % 10;
                if (sum == 0)
                {
                    sum = 10;
                }
                product = (2 * sum) % 11;
            }
            int check = 11 - product;
            if (check == 10)
            {
                check = 0;
            }
            return check == digits[8] - '0';
        }
    }
}
