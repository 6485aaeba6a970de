using System;
using System.IO;
using System.Xml.Linq;
using Lannetra.DSGVOAccessRight;
using Xunit;

namespace Tests
{
    public class PersonalDataReportTests
    {
        private const string PersonXml =
            "<DataAccess><GeneralData><Client><Name>Erika Mustermann</Name><Adressline1>Heidestrasse 17</Adressline1>" +
            "<Adressline2>51147 Koeln</Adressline2></Client><Telephone>0221 4711</Telephone></GeneralData>" +
            "<MandatoryInformation><Category>Kundendaten</Category></MandatoryInformation>" +
            "<PersonalData><Group><Header>Kunde</Header><Item><Label>Telefon</Label><Value>0221 123456</Value></Item>" +
            "<Item><Label>Bemerkung</Label><Value>Zahlt <b>immer</b> puenktlich</Value></Item></Group></PersonalData></DataAccess>";

        [Fact]
        public void ReportOfPersonIsWrittenAsRtfLetter()
        {
            string rtf = RtfGenerator.CreateDataAccessReport(XElement.Parse(PersonXml)).render();

            Assert.StartsWith(@"{\rtf1\ansi", rtf);
            Assert.EndsWith("}", rtf);
            Assert.Contains("Erika Mustermann", rtf);
            Assert.Contains(@"\trowd", rtf);
            Assert.Contains(@"\pagebb", rtf);
            Assert.Contains("Kundendaten", rtf);
            Assert.Contains("Auszug der gespeicherten Daten", rtf);
            Assert.Contains("0221 123456", rtf);
            Assert.Contains(@"{\b immer}", rtf);
            Assert.Equal(rtf.Split('{').Length, rtf.Split('}').Length);
        }

        [Fact]
        public void EmptyTopicGetsItsDefaultAndNestedMarkupKeepsItsStyles()
        {
            string rtf = RtfGenerator.CreateDataAccessReport(XElement.Parse(PersonXml.Replace("<Category>Kundendaten</Category>",
                "<Category /><ProcessingPurpose><i>laut <b>AGB</b> Punkt 3</i> und <b>fest <i>vereinbart</i> bis</b></ProcessingPurpose>"))).render();

            Assert.Contains("Stammdaten und Vertragsdaten", rtf);
            Assert.DoesNotContain("Category", rtf);
            Assert.Contains(@"{\i laut }", rtf);
            Assert.Contains(@"{\b fest }", rtf);
        }

        [Fact]
        public void PersonalDataAreExportedOnlyWithConsent()
        {
            string file = Path.Combine(Path.GetTempPath(), "export" + Guid.NewGuid().ToString("N") + ".rtf");
            PersonalDataReport report = new PersonalDataReport();

            using (DialogAnswerer answers = new DialogAnswerer("Nein"))
            {
                report.ExportPersonalData(PersonXml, true);
                Assert.Equal(0, answers.Unanswered);
            }
            Assert.False(File.Exists(file));

            using (DialogAnswerer answers = new DialogAnswerer("Ja", "Ja", "file:" + file))
            {
                report.ExportPersonalData(PersonXml, true);
                Assert.Equal(0, answers.Unanswered);
            }
            string rtf = File.ReadAllText(file);
            Assert.Contains("0221 123456", rtf);
            Assert.DoesNotContain("Erika Mustermann", rtf);
        }
    }
}
