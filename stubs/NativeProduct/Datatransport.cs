// Stand-in for the native product's data transport server (COM type library Datatransport): moves a company's
// data between installations as packages, zip files of the company's data folder with a manifest "package.xml";
// each company keeps the history of its exports and imports (Exports.xml, Imports.xml) in its history folder.
// Sending a package by mail needs the product's mail transport, which is not here: that refuses.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace Datatransport
{
    public interface IDatatransport
    {
        void SetEnvironment(string historyFolder, string companyGuid, string programId);

        string GetImportList(string programIds, string filter, string companyGuid, string importFolder, string options, int mode);

        string GetHistoryImportList();

        string GetHistoryExportList();

        void ReExportToMail(string zipFile, string mailAddress);

        void ReExportToFile(string zipFile, string folder);

        void ReImport(string zipFile, string targetFolder);

        string Export(string dataFolder, string description, string comment, string user);

        void Import(string zipFile, string targetFolder, string user);
    }

    public class DatatransportClass : IDatatransport
    {
        private const string Manifest = "package.xml";
        private const int NoHistory = -2147220987;

        private string _historyFolder;
        private string _companyGuid;
        private string _programId;

        public void SetEnvironment(string historyFolder, string companyGuid, string programId)
        {
            _historyFolder = historyFolder;
            _companyGuid = companyGuid;
            _programId = programId;
        }

        /// <summary>
        /// The packages of the folder for one of the programs ("A|B"), as ImportItems/ImportItem.
        /// </summary>
        public string GetImportList(string programIds, string filter, string companyGuid, string importFolder, string options, int mode)
        {
            string[] programs = programIds.Split('|').Select(p => p.ToUpperInvariant()).ToArray();
            XElement list = new XElement("ImportItems");
            if (Directory.Exists(importFolder))
            {
                foreach (string zipFile in Directory.GetFiles(importFolder, "*.zip").OrderBy(f => f))
                {
                    XElement entry = ReadManifest(zipFile);
                    if (entry != null && programs.Contains(((string)entry.Element("SourceProgramID") ?? "").ToUpperInvariant()))
                    {
                        entry.Name = "ImportItem";
                        entry.SetElementValue("Zip", zipFile);
                        list.Add(entry);
                    }
                }
            }
            return list.ToString();
        }

        public string GetHistoryImportList()
        {
            return History("Imports").ToString();
        }

        public string GetHistoryExportList()
        {
            return History("Exports").ToString();
        }

        public void ReExportToMail(string zipFile, string mailAddress)
        {
            throw new COMException("No mail transport is installed to send " + Path.GetFileName(zipFile) + " to " + mailAddress + ".");
        }

        public void ReExportToFile(string zipFile, string folder)
        {
            Directory.CreateDirectory(folder);
            File.Copy(zipFile, Path.Combine(folder, Path.GetFileName(zipFile)), true);
        }

        public void ReImport(string zipFile, string targetFolder)
        {
            Extract(zipFile, targetFolder);
        }

        /// <summary>
        /// Packs the company's data folder into a new package of the history and records the export.
        /// </summary>
        public string Export(string dataFolder, string description, string comment, string user)
        {
            XElement exports = History("Exports");
            int number = exports.Elements("Export").Count() + 1;
            string packages = Path.Combine(_historyFolder, "Export");
            Directory.CreateDirectory(packages);
            string zipFile = Path.Combine(packages, _programId + "_" + _companyGuid + "_" + number + ".zip");
            XElement entry = new XElement("Export",
                new XElement("Description", description),
                new XElement("Comment", comment),
                new XElement("CurrentNumber", number),
                new XElement("ExportUser", user),
                new XElement("CreationDate", DateTime.Now.ToString("s")),
                new XElement("ImportDate", ""),
                new XElement("Transport", "file"),
                new XElement("SourceProgramID", _programId),
                new XElement("CompanyGuid", _companyGuid));
            File.Delete(zipFile);
            using (ZipArchive archive = ZipFile.Open(zipFile, ZipArchiveMode.Create))
            {
                foreach (string file in Directory.GetFiles(dataFolder, "*", SearchOption.AllDirectories))
                {
                    archive.CreateEntryFromFile(file, file.Substring(dataFolder.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/'));
                }
                using (StreamWriter writer = new StreamWriter(archive.CreateEntry(Manifest).Open()))
                {
                    writer.Write(entry.ToString());
                }
            }
            entry.Add(new XElement("Zip", zipFile));
            exports.Add(entry);
            exports.Save(HistoryFile("Exports"));
            return zipFile;
        }

        /// <summary>
        /// Unpacks a package into the company's data folder and records the import.
        /// </summary>
        public void Import(string zipFile, string targetFolder, string user)
        {
            XElement entry = ReadManifest(zipFile);
            if (entry == null)
            {
                throw new COMException(zipFile + " is no data package.");
            }
            Extract(zipFile, targetFolder);
            XElement imports = History("Imports");
            entry.Name = "Import";
            entry.SetElementValue("ImportUser", user);
            entry.SetElementValue("ImportDate", DateTime.Now.ToString("s"));
            string kept = Path.Combine(_historyFolder, "Import", Path.GetFileName(zipFile));
            Directory.CreateDirectory(Path.GetDirectoryName(kept));
            File.Copy(zipFile, kept, true);
            entry.SetElementValue("Zip", kept);
            imports.Add(entry);
            imports.Save(HistoryFile("Imports"));
        }

        private static void Extract(string zipFile, string targetFolder)
        {
            Directory.CreateDirectory(targetFolder);
            using (ZipArchive archive = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in archive.Entries.Where(e => e.FullName != Manifest && e.Name.Length > 0))
                {
                    string target = Path.GetFullPath(Path.Combine(targetFolder, entry.FullName));
                    if (!target.StartsWith(Path.GetFullPath(targetFolder), StringComparison.Ordinal))
                    {
                        throw new COMException("The package " + zipFile + " writes outside " + targetFolder + ".");
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }
        }

        private static XElement ReadManifest(string zipFile)
        {
            using (ZipArchive archive = ZipFile.OpenRead(zipFile))
            {
                ZipArchiveEntry manifest = archive.GetEntry(Manifest);
                if (manifest == null)
                {
                    return null;
                }
                using (Stream stream = manifest.Open())
                {
                    return XElement.Load(stream);
                }
            }
        }

        private XElement History(string name)
        {
            if (_historyFolder == null)
            {
                throw new COMException("The data transport has no environment.", NoHistory);
            }
            string file = HistoryFile(name);
            return File.Exists(file) ? XElement.Load(file) : new XElement(name);
        }

        private string HistoryFile(string name)
        {
            return Path.Combine(_historyFolder, name + ".xml");
        }
    }
}
