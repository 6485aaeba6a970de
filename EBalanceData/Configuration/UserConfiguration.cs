/*
 * Per-user settings held as a lazily created singleton and stored as UserConfiguration.xml in the
 * working folder. The first read of Instance builds defaults, lets Load replace them from the file
 * if it exists, then has Save write the result, so the file exists after that first read. Later
 * property changes persist only when Save is called again. Save serializes _instance as it is, so
 * Instance must have been read first.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Valvavel.Core.Diagnostics.Logging;

namespace EBalanceData.Configuration
{
    public class UserConfiguration
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        private static UserConfiguration _instance;

        private UserConfiguration()
        {
        }

        public static UserConfiguration Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The order matters: Init sets defaults on the new object, Load may swap in
                    // the stored object with its own values, and Save writes whichever one
                    // remains.
                    _instance = new UserConfiguration();
                    Init();
                    Load();
                    Save();
                }
                return _instance;
            }
        }

        public string LastSavingFolder { get; set; }
        public string TaxonomyVersion { get; set; }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static void Save()
        {
            var xmlSerializer = new XmlSerializer(typeof (UserConfiguration));
            // The file is overwritten. Only the public read-write properties LastSavingFolder and
            // TaxonomyVersion are serialized; static members are not.
            XmlWriter xmlTextWriter = new XmlTextWriter(GetFileName(), Encoding.UTF8);
            xmlSerializer.Serialize(xmlTextWriter, _instance);
            xmlTextWriter.Flush();
            xmlTextWriter.Close();
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private static void Load()
        {
            string sourceMethod = "UserConfiguraion::Load()";
            string fileName = GetFileName();
            if (File.Exists(fileName))
            {
                // With a null XmlResolver, external resources referenced by the file are not
                // resolved.
                XmlReader xmlTextReader = new XmlTextReader(fileName) { XmlResolver = null };
                try
                {
                    var xmlSerializer = new XmlSerializer(typeof (UserConfiguration));
                    // A malformed file makes Deserialize throw InvalidOperationException, which is
                    // logged. The Init defaults then stay in place, and the Save in Instance
                    // overwrites the bad file.
                    var userConfiguration = xmlSerializer.Deserialize(xmlTextReader) as UserConfiguration;
                    if (userConfiguration != null)
                    {
                        _instance = userConfiguration;
                    }
                }
                catch (InvalidOperationException ex)
                {
                    _log.Error(sourceMethod + ":" + ex.Message);
                }
                xmlTextReader.Close();
            }
        }

        private static void Init()
        {
            // The default folder is the application-data folder; TaxonomyVersion stays null until
            // it is set or loaded.
            _instance.LastSavingFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        private static string GetFileName()
        {
            string userConfigurationFolder = FilesManager.GetWorkingFolder();
            // The folder is created when missing, so both Load and Save get a usable path.
            if (!Directory.Exists(userConfigurationFolder))
            {
                Directory.CreateDirectory(userConfigurationFolder);
            }
            return Path.Combine(userConfigurationFolder, "UserConfiguration.xml");
        }
    }
}
