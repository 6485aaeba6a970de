/*
 * Writes the mandatory information section of a GDPR Article 15 access report into an RTF document
 * from an XML description. AddMandatoryInformation is the entry point. It looks up the
 * MandatoryInformation element, which may be absent, and then writes, in order, a bold underlined
 * heading, an optional introduction, seven topic sections and an optional closing rights notice.
 * Each topic hands RtfGenerator.AddHeaderAndBody a heading, a default text, a child element name
 * and the looked-up element. The addLetterInformation flag turns the introduction and the closing
 * notice on or off together.
 */
using System.Linq;
using System.Xml.Linq;
using Elistia.DotNetRtfWriter;

namespace Lannetra.DSGVOAccessRight
{
    /// <summary>
    /// Holds no state. Every method appends directly to the passed RtfDocument, so the order of
    /// calls is the order of paragraphs in the output.
    /// </summary>
    internal class MandatoryInfoWriter
    {
        /// <summary>
        /// With addLetterInformation true the report carries its own explanatory text and rights
        /// notice, used when no letter precedes it.
        /// </summary>
        internal static void AddMandatoryInformation(RtfDocument rtfDocument, XElement xElem, bool addLetterInformation)
        {
            // A missing MandatoryInformation element still produces every topic, each showing its
            // default text.
            XElement mandatoryData = xElem.Descendants("MandatoryInformation").SingleOrDefault();
            
            // The order of calls fixes the order of sections in the document.
            AddMandatoryHeader(rtfDocument);

            // Writes nothing when the flag is false, so the topics then follow the heading
            // directly.
            AddLetterInformation(rtfDocument, addLetterInformation);

            // mandatoryData may be null here and is passed on unchanged to every topic.
            AddMandatoryTopics(rtfDocument, mandatoryData);

            // Placed after all topics so that the rights notice closes the section.
            AddAdditionalMandatoryInformation(rtfDocument, addLetterInformation);
        }

        private static void AddAdditionalMandatoryInformation(RtfDocument rtfDocument, bool addLetterInformation)
        {
            // When false, the section ends with the automated decision topic.
            if (addLetterInformation)
            {
                // The same rights text as in the letter body, added here only when there is no
                // letter.
                RtfGenerator.AddParagraph(rtfDocument, "In Bezug auf die aufgeführten Daten haben Sie als betroffene Person das Recht auf Berichtigung nach Art. 16 DSGVO, das Recht auf Löschung nach Art. 17 DSGVO bzw. § 34 BDSG (neu), das Recht auf Einschränkung der Verarbeitung nach Art. 18 DSGVO bzw. § 35 BDSG (neu). Zusätzlich haben Sie ein Beschwerderecht bei einer Datenschutzaufsichtsbehörde nach Art. 77 DSGVO i.V.m. § 19 BDSG (neu).", 15);
                RtfGenerator.AddParagraph(rtfDocument, "Sollten Sie über diese Auskunft hinaus noch Fragen zu Ihren Rechten im Bereich Datenschutz haben, wenden Sie sich bitte an unseren Datenschutzbeauftragten:", 10);
                // Like most topic defaults, this is an XXXXX placeholder that the user must
                // complete by hand.
                RtfGenerator.AddParagraph(rtfDocument, "<i><b>XXXXX</b> bitte angeben.</i>", 25);
                // The empty paragraph leaves a blank line after the contact placeholder.
                RtfGenerator.AddParagraph(rtfDocument, "", 25);
            }
        }

        /// <summary>
        /// Written for both values of addLetterInformation, so every report section starts with
        /// this heading.
        /// </summary>
        private static void AddMandatoryHeader(RtfDocument rtfDocument)
        {
            RtfParagraph paragraph = rtfDocument.addParagraph();
            paragraph.Alignment = Align.Left;
            paragraph.Margins[Direction.Top] = 25f;
            // The character format sets this heading to 14 point, bold and underlined. The
            // introduction paragraph gets no such format.
            RtfCharFormat charFormat = paragraph.addCharFormat();
            charFormat.FontSize = 14;
            charFormat.FontStyle.addStyle(FontStyleFlag.Bold);
            charFormat.FontStyle.addStyle(FontStyleFlag.Underline);

            // The trailing newline adds an empty line after the heading.
            paragraph.setText("Auskunft zu den personenbezogenen Daten gemäß " +
                              "Artikel 15 der Datenschutzgrundverordnung\n");
        }

        private static void AddLetterInformation(RtfDocument rtfDocument, bool addLetterInformation)
        {
            if (addLetterInformation)
            {
                RtfParagraph paragraph = rtfDocument.addParagraph();
                // Only the introduction is fully justified. The heading is left aligned.
                paragraph.Alignment = Align.FullyJustify;
                // The trailing newline leaves a blank line before the first topic, as the
                // heading's does.
                paragraph.setText("Nachfolgend finden Sie die Kategorien der personenbezogenen Daten, " +
                                  "die wir von Ihnen verarbeiten, mit den zugehörigen Verarbeitungszwecken, " +
                                  "den Empfängern und Informationen, ob sich diese Empfänger in Drittstaaten befinden " +
                                  "und welche Maßnahmen zur Sicherstellung des Datenschutzes in solchen Fällen ergriffen wurden, " +
                                  "die Lösch- bzw. Speicherfristen sowie die Herkunft der Daten, wenn die Erhebung durch Dritte stattgefunden hat.\n");
            }
        }

        /// <summary>
        /// Each topic is written from its own child element of mandatoryData, falling back to the
        /// given default text.
        /// </summary>
        private static void AddMandatoryTopics(RtfDocument rtfDocument, XElement mandatoryData)
        {
            // The order of these calls fixes the topic order: category, purpose, recipients,
            // storage period, third countries, data source, automated decision.
            AddCategory(rtfDocument, mandatoryData);

            AddProcessingPurpose(rtfDocument, mandatoryData);

            AddRecipient(rtfDocument, mandatoryData);

            AddStoragePeriod(rtfDocument, mandatoryData);

            AddThirdCountryAndGuarantee(rtfDocument, mandatoryData);

            AddDataSource(rtfDocument, mandatoryData);

            AddAutomatedDecision(rtfDocument, mandatoryData);
        }

        private static void AddAutomatedDecision(RtfDocument rtfDocument, XElement mandatoryData)
        {
            // The placeholder tells the user to delete this entry when no automated decisions or
            // profiling take place.
            RtfGenerator.AddHeaderAndBody(rtfDocument, 
                "Automatisierte Entscheidungsfindung und Profiling", 
                "<i><b>XXXXX</b> Falls die personenbezogenen Daten zu einer automatisierten Entscheidungsfindung oder Profiling verwendet werden, sind hier aussagekräftige Informationen über die involvierte Logik sowie die Tragweite und die angestrebten Auswirkungen einer derartigen Verarbeitung für die betroffene Person anzugeben, andernfalls Eintrag löschen.</i>", 
                "AutomatedDecision", 
                mandatoryData);
        }

        private static void AddDataSource(RtfDocument rtfDocument, XElement mandatoryData)
        {
            // Reads the DataSource child. The default asks for deletion when all data came from
            // the data subject.
            RtfGenerator.AddHeaderAndBody(rtfDocument, 
                "Herkunft bei Erhebung durch Dritte",
                "<i><b>XXXXX</b> bitte angeben, falls Daten enthalten sind, die von einer anderen Datenquelle als der betroffenen Person selbst stammen, andernfalls Eintrag löschen.</i>", 
                "DataSource", 
                mandatoryData);
        }

        private static void AddThirdCountryAndGuarantee(RtfDocument rtfDocument, XElement mandatoryData)
        {
            // Unlike the recipient and source topics, this default gives no instruction to delete
            // the entry.
            RtfGenerator.AddHeaderAndBody(rtfDocument, 
                "Drittstaaten/Garantien",
                "<i><b>XXXXX</b> bitte angeben, falls relevant.</i>", 
                "ThirdCountryAndGuarantee", 
                mandatoryData);
        }

        private static void AddStoragePeriod(RtfDocument rtfDocument, XElement mandatoryData)
        {
            // Reads the StoragePeriod child. The default has no delete instruction, so the topic
            // is expected to be filled in.
            RtfGenerator.AddHeaderAndBody(rtfDocument, 
                "Lösch- und Speicherfrist", 
                "<i><b>XXXXX</b> bitte angeben, wann die Daten gelöscht werden. Ggf. wird dies nach Ablauf von Fristen gesetzlicher Aufbewahrungspflichten sein.</i>", 
                "StoragePeriod", 
                mandatoryData);
        }

        private static void AddRecipient(RtfDocument rtfDocument, XElement mandatoryData)
        {
            // Reads the Recipient child. The default names example recipient kinds and asks for
            // deletion when no data was passed on.
            RtfGenerator.AddHeaderAndBody(rtfDocument, 
                "Kategorien von Empfängern bzw. Empfänger",
                "<i><b>XXXXX</b> bitte angeben, falls Daten weitergegeben wurden (Sozialversicherungsträger, Finanzamt,...), andernfalls Eintrag löschen.</i>", 
                "Recipient", 
                mandatoryData);
        }

        private static void AddProcessingPurpose(RtfDocument rtfDocument, XElement mandatoryData)
        {
            // The shortest placeholder. It only asks for the purpose and never offers deletion.
            RtfGenerator.AddHeaderAndBody(rtfDocument, 
                "Zweck der Verarbeitung", 
                "<i><b>XXXXX</b> bitte angeben</i>", 
                "ProcessingPurpose", 
                mandatoryData);
        }

        /// <summary>
        /// Runs first, so the category heading directly follows the introduction, or the section
        /// heading when there is no introduction.
        /// </summary>
        private static void AddCategory(RtfDocument rtfDocument, XElement mandatoryData)
        {
            // Only this topic has a real default; the others default to placeholders the user must
            // complete or delete.
            RtfGenerator.AddHeaderAndBody(rtfDocument, 
                "Kategorie personenbezogener Daten", 
                "Stammdaten und Vertragsdaten", 
                "Category", 
                mandatoryData);
        }
    }
}
