using System;
using System.IO;
using LogViewer;
using LogViewer.Parser;
using PelraVio.General;
using Xunit;

namespace Tests
{
    public class LogViewerTests
    {
        [Fact]
        public void SetupLogIsReadIntoTheViewersDataSet()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "Kopf\nSetup :     Monatsabschluss  V7.0.0.5\nSystemdatum:  15.06.2012 Systemzeit: 08:59:16\n\nZeile 1\nZeile 2\n\n"
                    + "Setup :     Buchhalter  V8.1\nSystemdatum:  01.02.2013 Systemzeit: 10:00:00\n\nFertig\n");
                var data = new DataSetLogViewer();
                new SetupCompatibleParser(data.LogItems, path).ReadFile();
                Assert.Equal(2, data.LogItems.Rows.Count);
                Assert.Equal("Monatsabschluss  V7.0.0.5", data.LogItems[0].ColProdukt);
                Assert.Equal(new DateTime(2012, 6, 15, 8, 59, 16), data.LogItems[0].ColDate);
                Assert.Equal("Zeile 1, Zeile 2", data.LogItems[0].ColDescription);
                Assert.Equal("Fertig", data.LogItems[1].ColDescription);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void RegistryStringIsWrittenAndReadBack()
        {
            string key = @"HKCU\Software\Tallatix\Tests\LastUpdate";
            Assert.True(RegUtil.SetRegString(key, "20240131"));
            Assert.Equal("20240131", RegUtil.GetRegString(key));
            Assert.False(RegUtil.SetRegString(@"HKXX\Software\Value", "x"));
        }
    }
}
