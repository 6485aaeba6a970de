using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Win32;
using PelraVio.General;

namespace Tallatix.InternetUpdate.BL
{
    /// <summary>
    /// The update assistant's reading of the registry and of the LDC files: which LDC files the installed products
    /// have, and which updates an LDC file offers.
    /// </summary>
    public static class InternetUpdateAssistent
    {
        /// <summary>
        /// The LDC files of the products registered under regBase ("HKLM\...\LDC"): one sub-key a product, with
        /// the values LDCFile (path), Name, LocalUrl, Push ("1" for an LDC that is fetched without a product
        /// search) and RedirURL (the update server's address; the LDC's own [Header] RedirURL if not set). An empty
        /// product takes all products. Returns "ldcs/ldc" XML.
        /// </summary>
        public static string GetLdcToDownload3(string product, bool pushOnly, string regBase)
        {
            var ldcs = new XElement("ldcs");
            int split = regBase.IndexOf('\\');
            RegistryKey hive = regBase.Substring(0, split).ToUpperInvariant() == "HKCU" ? Registry.CurrentUser : Registry.LocalMachine;
            using (RegistryKey baseKey = hive.OpenSubKey(regBase.Substring(split + 1)))
            {
                foreach (string name in baseKey == null ? new string[0] : baseKey.GetSubKeyNames())
                {
                    using (RegistryKey key = baseKey.OpenSubKey(name))
                    {
                        string ldcFile = Convert.ToString(key.GetValue("LDCFile"));
                        if (string.IsNullOrEmpty(ldcFile)
                            || (!string.IsNullOrEmpty(product) && !product.Split(';').Contains(name, StringComparer.OrdinalIgnoreCase))
                            || (pushOnly && Convert.ToString(key.GetValue("Push")) != "1"))
                        {
                            continue;
                        }
                        string redirUrl = Convert.ToString(key.GetValue("RedirURL"));
                        ldcs.Add(new XElement("ldc",
                            new XElement("LDCFilename", ldcFile),
                            new XElement("Name", Convert.ToString(key.GetValue("Name"))),
                            new XElement("RedirURL", string.IsNullOrEmpty(redirUrl) ? new LDCFile(ldcFile).GetLdcDownloadUrlRoot() : redirUrl),
                            new XElement("LocalUrl", Convert.ToString(key.GetValue("LocalUrl")))));
                    }
                }
            }
            return ldcs.ToString();
        }

        /// <summary>
        /// The updates that an LDC file offers, one section each ([Header], [Konfiguration] and the "~" markers
        /// aside): File, Name, InfoText, Size, and optional InfoFile and DateVer; the file's address is the
        /// [Header] RedirURL followed by File. Returns "Updates/Update" XML.
        /// </summary>
        public static string GetUpdates(string backupLdc, string ldcFile, bool all, bool withSize, bool checkAssi)
        {
            var ldc = new LDCFile(ldcFile);
            string root = ldc.GetLdcDownloadUrlRoot();
            if (!root.EndsWith("/"))
            {
                root += "/";
            }
            var updates = new XElement("Updates");
            foreach (string section in ldc.GetSectionNames())
            {
                if (section.Length == 0 || section.StartsWith("~") || section == LDCFile.Header || section == "Konfiguration")
                {
                    continue;
                }
                string file = IniFile.GetValue(ldcFile, section, "File");
                var update = new XElement("Update",
                    new XElement("Section", section),
                    new XElement("FileURL", root + file),
                    new XElement("File", file),
                    new XElement("Name", IniFile.GetValue(ldcFile, section, "Name")),
                    new XElement("InfoText", IniFile.GetValue(ldcFile, section, "InfoText")),
                    new XElement("Size", withSize && IniFile.GetValue(ldcFile, section, "Size") != "" ? IniFile.GetValue(ldcFile, section, "Size") : "0"));
                string infoFile = IniFile.GetValue(ldcFile, section, "InfoFile");
                if (infoFile != "")
                {
                    update.Add(new XElement("InfoFile", infoFile));
                }
                string dateVer = IniFile.GetValue(ldcFile, section, "DateVer");
                if (dateVer != "")
                {
                    update.Add(new XElement("DateVer", dateVer));
                }
                updates.Add(update);
            }
            return updates.ToString();
        }

        /// <summary>
        /// An update may be installed when its section names no registry value ("Installiert") that must be set,
        /// or that value is set.
        /// </summary>
        public static bool IsItemInstallable(string ldcFile, string section)
        {
            string installed = IniFile.GetValue(ldcFile, section, "Installiert");
            return installed == "" || RegUtil.GetRegString(installed) != "";
        }

        /// <summary>
        /// The news (RSS) of a product, from the file that the registry names under regFeedDir; null if it has none.
        /// </summary>
        public static XmlDocument GetNews(string productName, string subPath, string regFeedDir)
        {
            string file = RegUtil.GetRegString(Path.Combine(Path.Combine(regFeedDir, subPath), productName));
            if (!File.Exists(file))
            {
                return null;
            }
            var news = new XmlDocument { XmlResolver = null };
            news.Load(file);
            return news;
        }
    }
}
