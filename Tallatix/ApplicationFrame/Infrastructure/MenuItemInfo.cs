/*
 * Holds the id, caption and tooltip of one menu entry as a serializable data object;
 * MenuDescriptor fills these from its XML description.
 */
namespace Tallatix.ApplicationFrame.Infrastructure
{
  using System;

  [Serializable]
  public class MenuItemInfo
  {
    uint _iD;
    public uint Id
    {
      get { return _iD; }
      set { _iD = value; }
    }
    string _caption;
    public string Caption
    {
      get { return _caption; }
      set { _caption = value; }
    }
    string _toolTip;
    public string ToolTip
    {
      get { return _toolTip; }
      set { _toolTip = value; }
    }


  }
}
