// Stand-in for Janus EditControls (commercial WinForms controls, not served): button, check box and edit box over the
// WinForms controls, with the look properties the product sets.
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI
{
    public enum Appearance { Normal, Flat, FlatBorderless, Office2003, Office2007 }
}

namespace Janus.Windows.EditControls
{
    public class UIButton : Button
    {
        private Icon _icon;

        public Janus.Windows.UI.Appearance Appearance { get; set; }

        public Color FlatBorderColor { get; set; }

        public bool HighlightActiveButton { get; set; }

        public Size ImageSize { get; set; }

        public bool ShowFocusRectangle { get; set; }

        public bool UseThemes { get; set; }

        public Icon Icon
        {
            get { return _icon; }
            set
            {
                _icon = value;
                Image = value != null ? value.ToBitmap() : Image;
            }
        }
    }

    public class UICheckBox : CheckBox
    {
        public Janus.Windows.UI.Appearance Appearance { get; set; }

        public bool ShowFocusRectangle { get; set; }
    }
}

namespace Janus.Windows.GridEX.EditControls
{
    public class EditBox : TextBox
    {
        public TextAlignment TextAlignment
        {
            get { return TextAlign == HorizontalAlignment.Left ? TextAlignment.Near : TextAlign == HorizontalAlignment.Center ? TextAlignment.Center : TextAlignment.Far; }
            set { TextAlign = value == TextAlignment.Near ? HorizontalAlignment.Left : value == TextAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Right; }
        }
    }
}
