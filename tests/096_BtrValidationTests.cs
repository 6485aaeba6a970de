using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Mono.Data.Sqlite;
using Valvavel.BtrValidation.Core;
using VALVAVEL.BTW;
using Xunit;

namespace Tests
{
    public class BtrValidationTests
    {
        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "btw" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static void WriteDataFile(string path, params string[] records)
        {
            BtwConverter.Write(path, 16, records.Select(r => Encoding.ASCII.GetBytes(r.PadRight(16))).ToList());
        }

        private static string FileList(string dataPath, string mappings, params string[] files)
        {
            return "<DataValidationFileList><SenderInfo><ProductInfo>Lohn</ProductInfo><Version Year=\"2024\">24.0</Version>" +
                "<Application>LG</Application></SenderInfo>" + mappings + "<Folder Type=\"global\" Path=\"" + dataPath + "\">" +
                string.Concat(files.Select(f => "<File>" + f + "</File>")) + "</Folder></DataValidationFileList>";
        }

        [Fact]
        public void FolderOfDataFilesIsValidatedIntoResultList()
        {
            string data = NewFolder();
            WriteDataFile(Path.Combine(data, "lx_firma.btw"), "Muster GmbH", "Beispiel AG");
            WriteDataFile(Path.Combine(data, "lx_pers.btw"), "Anna", "Bert");
            byte[] damaged = File.ReadAllBytes(Path.Combine(data, "lx_pers.btw"));
            damaged[12 + 20 + 3] ^= 0x20;
            File.WriteAllBytes(Path.Combine(data, "lx_pers.btw"), damaged);
            File.WriteAllText(Path.Combine(data, "notiz.txt"), "x");

            BtrValidation40 validation = new BtrValidation40();
            validation.Init(data, NewFolder());
            validation.SetFileInfo(FileList(data, "", "lx_firma.btw", "lx_pers.btw", "lx_lohn.btw"), "VT");
            validation.StartBtrieveValidation();

            XElement folder = XDocument.Load(validation.GetResultFilePath(false)).Root.Element("Folder");
            XElement[] files = folder.Elements("File").ToArray();
            Assert.Equal("childerror", (string)folder.Attribute("ValidationResult"));
            Assert.Equal("success", (string)files[0].Element("ErrorInfo").Element("ValidationResult"));
            Assert.Equal("differentRecordContent", (string)files[1].Element("ErrorInfo").Element("ValidationResult"));
            Assert.Equal(Path.Combine(data, "lx_pers.btw"), (string)files[1].Element("ErrorInfo").Element("Error").Attribute("File"));
            Assert.Equal("fileDoesNotexist", (string)files[2].Element("ErrorInfo").Element("ValidationResult"));
            Assert.Equal("notiz.txt", (string)files[3].Element("FileInfo").Element("FileName"));
            Assert.Equal("true", (string)files[3].Attribute("Additional"));
        }

        [Fact]
        public void DataFileIsConvertedIntoItsDatabase()
        {
            string data = NewFolder();
            WriteDataFile(Path.Combine(data, "lx_firma.btw"), "Muster GmbH", "Beispiel AG", "Dritte KG");

            BtrConversion40 conversion = new BtrConversion40();
            conversion.Init(data, NewFolder());
            conversion.SetFileInfo(FileList(data, "<mappings><Map btw=\"lx_firma.btw\" dbs=\"LxStdCompanies.dbs\" /></mappings>", "lx_firma.btw"),
                "CT");
            conversion.StartBtrieveConversion();

            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(data, "LxStdCompanies.dbs")))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand("SELECT \"Data\" FROM \"lx_firma\" ORDER BY \"RecNo\"", connection))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal("Muster GmbH", Encoding.ASCII.GetString((byte[])reader[0]).TrimEnd());
                    Assert.True(reader.Read() && reader.Read());
                    Assert.False(reader.Read());
                }
            }
            Assert.True(File.Exists(Path.Combine(data, "lx_firma.sav")));
            Assert.False(File.Exists(Path.Combine(data, "lx_firma.btw")));
        }
    }
}
