/*
 * Writes the German cover letter for a data access request into an RTF document, using the single
 * GeneralData element of the input XML. AddLetter adds the parts in order: the header (sender
 * line, address and contact table, subject heading), then the salutation and body paragraphs, then
 * a page break. Each part does nothing when GeneralData is missing, and AddLetter returns whether
 * it was found. Missing client or sender fields fall back to German placeholder texts that ask the
 * user to fill them in. Body text with inline i and b tags is passed to RtfGenerator.AddParagraph
 * together with a number.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Elistia.DotNetRtfWriter;

namespace Lannetra.DSGVOAccessRight
{
    internal class LetterWriter
    {
        internal static bool AddLetter(RtfDocument rtfDocument, XElement xElem)
        {
            // SingleOrDefault returns null when there is no GeneralData element and throws when
            // there is more than one, so the input must contain at most one.
            XElement letterData = xElem.Descendants("GeneralData").SingleOrDefault();
            AddLetterHeader(rtfDocument, letterData);
            AddLetterContent(rtfDocument, letterData);
            AddPageSeparator(rtfDocument, letterData);
            // Reports whether any letter content was written; every step above skips its output
            // when letterData is null.
            return letterData != null;
        }

        private static void AddPageSeparator(RtfDocument rtfDocument, XElement generalData)
        {
            // An empty paragraph that starts a new page, so whatever the caller adds next begins
            // on its own page below the letter.
            if (generalData != null)
                rtfDocument.addParagraph().StartNewPage = true;
        }

        private static void AddLetterContent(RtfDocument rtfDocument, XElement generalData)
        {
            if (generalData != null)
            {
                AddSalutation(rtfDocument, generalData);

                AddBody(rtfDocument, generalData);
            }
        }

        /// <summary>
        /// Adds the fixed German letter text. The bracketed and italic parts are placeholders for
        /// the request date and the data protection officer, which the user fills in by hand.
        /// </summary>
        private static void AddBody(RtfDocument rtfDocument, XElement generalData)
        {
            if (generalData != null)
            {
                RtfGenerator.AddParagraph(rtfDocument, "wir haben Ihre Anfrage vom [<i><b>Datum</b> bitte angeben</i>] erhalten und bestätigen hiermit, dass wir nachfolgend aufgeführte Daten zu Ihrer Person gespeichert haben.", 26);
                RtfGenerator.AddParagraph(rtfDocument, "Nachfolgend finden Sie die Kategorien der personenbezogenen Daten, die wir von Ihnen verarbeiten, mit den zugehörigen Verarbeitungszwecken, den Empfängern und Informationen, ob sich diese Empfänger in Drittstaaten befinden und welche Maßnahmen zur Sicherstellung des Datenschutzes in solchen Fällen ergriffen wurden, die Lösch- bzw. Speicherfristen sowie die Herkunft der Daten, wenn die Erhebung durch Dritte stattgefunden hat.", 6);
                RtfGenerator.AddParagraph(rtfDocument, "In Bezug auf die aufgeführten Daten haben Sie als betroffene Person das Recht auf Berichtigung nach Art. 16 DSGVO, das Recht auf Löschung nach Art. 17 DSGVO bzw. § 34 BDSG (neu), das Recht auf Einschränkung der Verarbeitung nach Art. 18 DSGVO bzw. § 35 BDSG (neu). Zusätzlich haben Sie ein Beschwerderecht bei einer Datenschutzaufsichtsbehörde nach Art. 77 DSGVO i.V.m. § 19 BDSG (neu).", 6);
                RtfGenerator.AddParagraph(rtfDocument, "Sollten Sie über diese Auskunft hinaus noch Fragen zu Ihren Rechten im Bereich Datenschutz haben, wenden Sie sich bitte an unseren Datenschutzbeauftragten:", 6);
                RtfGenerator.AddParagraph(rtfDocument, "<i><b>XXXXX</b> bitte angeben.</i>", 20);
                RtfGenerator.AddParagraph(rtfDocument, "Mit freundlichen Grüßen", 25);
                RtfGenerator.AddParagraph(rtfDocument, "", 50);
            }
        }

        private static void AddSalutation(RtfDocument rtfDocument, XElement generalData)
        {
            if (generalData != null)
            {
                RtfGenerator.AddParagraph(rtfDocument, "<i><b>Anrede</b> bitte angeben.</i>", 20);
            }
        }

        private static void AddLetterHeader(RtfDocument rtfDocument, XElement generalData)
        {
            // AddSender and AddHeaderTable call Descendants on generalData directly, so this null
            // check is what keeps them from throwing.
            if (generalData != null)
            {
                AddSender(rtfDocument, generalData);
                AddHeaderTable(rtfDocument, generalData);
                AddReferenceHeading(rtfDocument);
            }
        }

        private static void AddReferenceHeading(RtfDocument rtfDocument)
        {
            RtfParagraph paragraph_2 = rtfDocument.addParagraph();
            paragraph_2.Alignment = Align.Left;
            paragraph_2.Margins[Direction.Top] = 30f;
            paragraph_2.Margins[Direction.Bottom] = 20f;
            paragraph_2.setText("Ihr Antrag auf Auskunft gemäß Art. 15 DSGVO");
        }

        private static void AddHeaderTable(RtfDocument rtfDocument, XElement generalData)
        {
            // The table has 8 rows by 5 columns. The eight rows match the eight labels written
            // into column 3 below.
            RtfTable table = rtfDocument.addTable(8, 5, 440, 11);
            table.Margins[Direction.Bottom] = 20f;
            table.DefaultCharFormat.FontSize = 10;
                        
            for (int indexRow = 0; indexRow < table.RowCount; indexRow++)
            {
                for (int indexCol = 0; indexCol < table.ColCount; indexCol++)
                    table.cell(indexRow, indexCol).AlignmentVertical = AlignVertical.Middle;

                // Merges columns 0 to 2 of each row into one wide cell for the client address.
                // Only column 3 (label) and column 4 (value) stay separate.
                table.merge(indexRow, 0, 1, 3);
            }
                                                
            // The first Client element anywhere under GeneralData is used. If it is absent, the
            // three placeholder texts below stay in place.
            XElement client = generalData.Descendants("Client").FirstOrDefault();
            string name = "Name";
            string addressLine1 = "Straße und Nummer";
            string addressLine2 = "PLZ und Ort";

            if (client != null)
            {
                // Element names must match the XML exactly. Each field falls back to its
                // placeholder on its own, so a client with only a Name still shows the two address
                // placeholders.
                name = GetElementValueOrDefault(client, "Name", name);
                addressLine1 = GetElementValueOrDefault(client, "Adressline1", addressLine1);
                addressLine2 = GetElementValueOrDefault(client, "Adressline2", addressLine2);
            }

            table.cell(0, 0).addParagraph().setText(name);
            table.cell(1, 0).addParagraph().setText(addressLine1);
            table.cell(2, 0).addParagraph().setText(addressLine2);

            table.cell(0, 3).addParagraph().setText("Ihre Zeichen:");
            table.cell(1, 3).addParagraph().setText("Ihre Nachricht:");
            table.cell(2, 3).addParagraph().setText("Unser Zeichen:");
            table.cell(3, 3).addParagraph().setText("Sachbearbeiter/in:");
            table.cell(4, 3).addParagraph().setText("Telefon:");
            table.cell(5, 3).addParagraph().setText("Fax:");
            table.cell(6, 3).addParagraph().setText("E-Mail:");
            table.cell(7, 3).addParagraph().setText("Datum:");

            // The first four value cells stay blank, holding a single space.
            table.cell(0, 4).addParagraph().setText(" ");
            table.cell(1, 4).addParagraph().setText(" ");
            table.cell(2, 4).addParagraph().setText(" ");
            table.cell(3, 4).addParagraph().setText(" ");
            // Descendants searches the whole GeneralData subtree, so a Telephone, Fax or EMail
            // element nested under Client or SenderCompany is picked if it comes first in document
            // order. A missing or empty value leaves a single space.
            table.cell(4, 4).addParagraph().setText(GetElementValueOrDefault(generalData, "Telephone", " "));
            table.cell(5, 4).addParagraph().setText(GetElementValueOrDefault(generalData, "Fax", " "));
            table.cell(6, 4).addParagraph().setText(GetElementValueOrDefault(generalData, "EMail", " "));
            table.cell(7, 4).addParagraph().setText(GetCurrentDate());
        }

        /// <summary>
        /// Temporarily switches the thread culture to de-DE so that ToShortDateString yields the
        /// German day.month.year pattern, then restores the caller's culture before returning.
        /// </summary>
        private static string GetCurrentDate()
        {
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            string currentDate = DateTime.Now.ToShortDateString();
            Thread.CurrentThread.CurrentCulture = currentCulture;
            return currentDate;
        }

        /// <summary>
        /// Takes the first descendant with the given name, at any depth. XElement.Value joins all
        /// text inside it. A missing element or an empty value returns defaultValue; for example,
        /// an empty Fax element yields " ".
        /// </summary>
        private static string GetElementValueOrDefault(XElement generalData, string elementName, string defaultValue)
        {
            string retValue = defaultValue;
            XElement element = generalData.Descendants(elementName).FirstOrDefault();

            if (element != null && !string.IsNullOrEmpty(element.Value))
            {
                retValue = element.Value;
            }

            return retValue;
        }

        private static void AddSender(RtfDocument rtfDocument, XElement generalData)
        {
            RtfParagraph paragraph_1 = rtfDocument.addParagraph();
            paragraph_1.Alignment = Align.Left;
            paragraph_1.Margins[Direction.Top] = 80f;
            paragraph_1.Margins[Direction.Bottom] = 10f;
            paragraph_1.addCharFormat().FontSize = 8;

            // Same lookup as for Client, but the fallback texts carry i tags and are passed
            // straight to setText.
            XElement sender = generalData.Descendants("SenderCompany").FirstOrDefault();
            string name = "<i>Absender Name</i>";
            string addressLine1 = "<i>Straße und Nummer</i>";
            string addressLine2 = "<i>PLZ und Ort</i>";

            if (sender != null)
            {
                name = GetElementValueOrDefault(sender, "Name", name);
                addressLine1 = GetElementValueOrDefault(sender, "Adressline1", addressLine1);
                addressLine2 = GetElementValueOrDefault(sender, "Adressline2", addressLine2);
            }

            // Joins name, street and city with middle dots, for example "Name · Straße · Ort".
            var senderLine = string.Format("{0} · {1} · {2}", name, addressLine1, addressLine2);

            paragraph_1.setText(senderLine);
        }
    }
}
