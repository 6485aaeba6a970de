// Stand-in for the native product's configuration store (COM type library LXCONFIGURATIONLib): string values by
// section and key, kept in an XML file.
using System.Linq;
using System.Xml.Linq;
using System.IO;

namespace LXCONFIGURATIONLib
{
    public interface ILXConfig
    {
        string GetString(int scope, string key, string defaultValue);

        void SetString(int scope, string key, string value);
    }

    public class LXConfigClass : ILXConfig
    {
        private readonly string _file;

        public LXConfigClass(string file)
        {
            _file = file;
        }

        public string GetString(int scope, string key, string defaultValue)
        {
            XElement entry = Load().Elements("Value").FirstOrDefault(e => (int)e.Attribute("scope") == scope && (string)e.Attribute("key") == key);
            return entry != null ? entry.Value : defaultValue;
        }

        public void SetString(int scope, string key, string value)
        {
            XElement root = Load();
            root.Elements("Value").Where(e => (int)e.Attribute("scope") == scope && (string)e.Attribute("key") == key).Remove();
            root.Add(new XElement("Value", new XAttribute("scope", scope), new XAttribute("key", key), value));
            root.Save(_file);
        }

        private XElement Load()
        {
            return File.Exists(_file) ? XElement.Load(_file) : new XElement("Configuration");
        }
    }
}
