// Own code: missing class of this part, written from its callers (SmartClientApplication, UserControlShellApplication).
using System;
using System.Configuration;
using System.IO;

namespace Tallatix.ApplicationFrame.Infrastructure.Services
{
    /// <summary>
    /// Reads the profile catalog, the XML list of the modules to load: the file that the appSettings key
    /// "ProfileCatalog" names, else ProfileCatalog.xml, beside the application.
    /// </summary>
    public class ProfileCatalogModuleInfoStore : IModuleInfoStore
    {
        public const string DefaultCatalogFile = "ProfileCatalog.xml";

        private string _catalogFilePath = ConfigurationManager.AppSettings["ProfileCatalog"] ?? DefaultCatalogFile;

        public string CatalogFilePath
        {
            get { return _catalogFilePath; }
            set { _catalogFilePath = value; }
        }

        public string GetModuleListXml
        {
            get
            {
                string path = Path.IsPathRooted(_catalogFilePath)
                    ? _catalogFilePath
                    : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _catalogFilePath);
                return File.Exists(path) ? File.ReadAllText(path) : null;
            }
        }
    }
}
