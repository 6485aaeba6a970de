namespace Tallatix.ApplicationFrame.Infrastructure
{
  using System.Collections;
  using System.Collections.Generic;
  using System.IO;
  using System.Xml;
  using System.Xml.Serialization;


  /// <summary>
  /// Der MenuDescriptor ist gefüllt mit Beschreibungen, die es erst ermöglichen,
  /// im CommandControler die IDs und Captions der Menüpunkte im Clientprogramm zu 
  /// suchen und damit ein Programmspezifisches Menu sichtbar zu machen
  /// </summary>
  public static class MenuDescriptor
  {
    /// <summary>
    /// Loaded lazily on first access and cached for the lifetime of the process; this lazy load is
    /// not synchronised.
    /// </summary>
    static private Dictionary<string, MenuItemInfo> _MenuItemDescriptions;

    public static IDictionary<string, MenuItemInfo> MenuItemDescriptions
    {
      get
      {
        if (_MenuItemDescriptions == null)
        {
          StringReader sr = new StringReader(FileDependencySolver.GetContent("MenuItemDescriptions"));

          XmlReaderSettings settings = new XmlReaderSettings();
          // DTDs are prohibited and no resolver is set, so the XML cannot pull in external
          // entities.
          settings.DtdProcessing = DtdProcessing.Prohibit;
          settings.XmlResolver = null;

          XmlSerializer serializer = new XmlSerializer(typeof(List<MenuItemInfoExtended>));
          List<MenuItemInfoExtended> ls;
          using (XmlReader reader = XmlReader.Create(sr, settings))
          {
            ls = (List<MenuItemInfoExtended>)serializer.Deserialize(reader);
          }

          _MenuItemDescriptions = new Dictionary<string, MenuItemInfo>();

          foreach(MenuItemInfoExtended mie in ls)
          {
            // A duplicate identifier in the XML throws, and then nothing is cached.
            _MenuItemDescriptions.Add(mie.Identifier, mie.MenuItemInfo);
          }

        }
        return _MenuItemDescriptions;
      }
    }
  }
}
