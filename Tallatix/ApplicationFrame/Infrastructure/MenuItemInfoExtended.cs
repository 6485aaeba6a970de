/*
 * Pairs an identifier with a MenuItemInfo, the key and value MenuDescriptor reads from XML; the
 * constructor supplies an empty info object.
 */
namespace Tallatix.ApplicationFrame.Infrastructure
{
  public class MenuItemInfoExtended
  {
    private string _identifier;

    public string Identifier
    {
      get { return _identifier; }
      set { _identifier = value; }
    }
    private MenuItemInfo _menuItemInfo;

    public MenuItemInfo MenuItemInfo
    {
      get { return _menuItemInfo; }
      set { _menuItemInfo = value; }
    }

    public MenuItemInfoExtended()
    {
      _menuItemInfo = new MenuItemInfo();
    }
  }
}
