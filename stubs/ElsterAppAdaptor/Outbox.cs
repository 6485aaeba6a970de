// Stand-in for the ELSTER program (the "ELSTER-Zentrale") behind 021's ElsterWrapper: its adaptor, its data server and the
// ERiC check. It can't be had here; this one checks the envelope it is sent against what the E-Bilanz module builds
// (ElsterReportData.xml with the XBRL instance inside) and keeps each case in <ELSTER folder>/Outbox/<guid>/, with a
// protocol built from the envelope. Nothing is sent anywhere.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Lannetra.Components.ElsterAppAdaptor
{
    /// <summary>One finding of the check: the rule, the field and the text ERiC would give.</summary>
    public class Finding
    {
        public string Id { get; set; }

        public string Field { get; set; }

        public string Rule { get; set; }

        public string Text { get; set; }
    }

    /// <summary>The cases the program keeps and the check of an envelope.</summary>
    public static class Outbox
    {
        public const int Accepted = 3;
        public const int Rejected = 4;

        private static readonly XNamespace Instance = "http://www.xbrl.org/2003/instance";
        private static readonly XNamespace EBilanz = "http://rzf.fin-nrw.de/RMS/EBilanz/2009/XMLSchema";

        /// <summary>Company data the tax office needs in every E-Bilanz (GCD facts, by local name).</summary>
        private static readonly string[] MandatoryGcd =
        {
            "genInfo.company.id.name",
            "genInfo.company.id.idNo.type.companyId.ST13",
            "genInfo.report.id.statementType",
            "genInfo.report.id.accountingStandard"
        };

        public static string Folder
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(Outbox).Assembly.Location), "Outbox"); }
        }

        /// <summary>Checks an envelope; an unreadable one gives a single finding.</summary>
        public static IList<Finding> Check(string elsterData)
        {
            var findings = new List<Finding>();
            XDocument doc;
            try
            {
                doc = XDocument.Parse(elsterData);
            }
            catch (System.Xml.XmlException ex)
            {
                findings.Add(new Finding { Id = "610001001", Field = "Elster", Rule = "Schema", Text = "Die Daten sind kein XML: " + ex.Message });
                return findings;
            }

            XElement elster = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "Elster");
            Require(findings, elster, "Elster");
            Require(findings, Local(elster, "TransferHeader", "HerstellerID"), "TransferHeader/HerstellerID");
            Require(findings, Local(elster, "NutzdatenHeader", "Empfaenger"), "NutzdatenHeader/Empfaenger");
            XElement stichtag = doc.Descendants(EBilanz + "stichtag").FirstOrDefault();
            Require(findings, stichtag, "EBilanz/stichtag");
            XElement xbrl = doc.Descendants(Instance + "xbrl").FirstOrDefault();
            Require(findings, xbrl, "xbrl");
            if (xbrl == null)
            {
                return findings;
            }

            foreach (string id in MandatoryGcd)
            {
                XElement fact = xbrl.Descendants().FirstOrDefault(e => e.Name.LocalName == id);
                // A choice is written as its chosen option's element, other facts as text.
                if (fact == null || (!fact.HasElements && string.IsNullOrWhiteSpace(fact.Value)))
                {
                    findings.Add(new Finding { Id = "100001001", Field = "gcd:" + id + "[1]", Rule = "Mussfeld", Text = "Das Mussfeld '" + id + "' ist nicht gefüllt." });
                }
            }

            decimal? assets = Amount(xbrl, "bs.ass");
            decimal? equityAndLiabilities = Amount(xbrl, "bs.eqLiab");
            if (assets != equityAndLiabilities)
            {
                findings.Add(new Finding { Id = "100002001", Field = "de-gaap-ci:bs.ass[1]", Rule = "Bilanzsumme",
                    Text = string.Format(CultureInfo.InvariantCulture, "Die Summe 'bs.ass' ({0}) ist nicht gleich 'bs.eqLiab' ({1}).", assets, equityAndLiabilities) });
            }

            return findings;
        }

        /// <summary>Keeps a case and its answer; returns its guid.</summary>
        public static string Store(string metaData, string elsterData)
        {
            IList<Finding> findings = Check(elsterData);
            string guid = Guid.NewGuid().ToString();
            string folder = Path.Combine(Folder, guid);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "meta.xml"), metaData, Encoding.UTF8);
            File.WriteAllText(Path.Combine(folder, "report.xml"), elsterData, Encoding.UTF8);
            File.WriteAllText(Path.Combine(folder, "status.txt"), (findings.Count == 0 ? Accepted : Rejected).ToString(CultureInfo.InvariantCulture));
            File.WriteAllText(Path.Combine(folder, "protocol.txt"), Protocol(elsterData, findings), Encoding.UTF8);
            return guid;
        }

        /// <summary>The protocol of a case: what was sent to whom, and the result.</summary>
        public static string Protocol(string elsterData, IList<Finding> findings)
        {
            XDocument doc = XDocument.Parse(elsterData);
            var text = new StringBuilder();
            text.AppendLine("Übertragungsprotokoll E-Bilanz");
            text.AppendLine("Hersteller: " + Value(Local(doc.Root, "TransferHeader", "HerstellerID")));
            text.AppendLine("Finanzamt: " + Value(Local(doc.Root, "NutzdatenHeader", "Empfaenger")));
            text.AppendLine("Bilanzstichtag: " + Value(doc.Descendants(EBilanz + "stichtag").FirstOrDefault()));
            text.AppendLine("Unternehmen: " + Value(doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "genInfo.company.id.name")));
            text.AppendLine("Ergebnis: " + (findings.Count == 0 ? "angenommen" : "abgewiesen"));
            foreach (Finding finding in findings)
            {
                text.AppendLine(finding.Id + " " + finding.Text);
            }

            return text.ToString();
        }

        private static void Require(IList<Finding> findings, XElement element, string path)
        {
            if (element == null || (!element.HasElements && string.IsNullOrWhiteSpace(element.Value)))
            {
                findings.Add(new Finding { Id = "610001002", Field = path, Rule = "Schema", Text = "Das Element '" + path + "' fehlt." });
            }
        }

        private static XElement Local(XElement root, string parent, string name)
        {
            return root?.Descendants().Where(e => e.Name.LocalName == parent).Elements().FirstOrDefault(e => e.Name.LocalName == name);
        }

        private static string Value(XElement element)
        {
            return element == null ? string.Empty : element.Value.Trim();
        }

        private static decimal? Amount(XElement xbrl, string id)
        {
            XElement fact = xbrl.Descendants().FirstOrDefault(e => e.Name.LocalName == id);
            decimal value;
            return fact != null && decimal.TryParse(fact.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : (decimal?)null;
        }
    }
}
