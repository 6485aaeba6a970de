// Stand-in for DevExpress XtraEditors (not served by any registry): the user control with its appearance,
// as the frame's views and workspaces use it; plain WinForms underneath.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }

        public bool UseBorderColor { get; set; }

        public bool UseForeColor { get; set; }

        public bool UseFont { get; set; }

        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>
    /// Colours of a control; the owner paints with them where their options are set.
    /// </summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions _options = new AppearanceOptions();
        private readonly TextOptions _textOptions = new TextOptions();

        public Color BackColor { get; set; }

        public Color BackColor2 { get; set; }

        public Color BorderColor { get; set; }

        public Color ForeColor { get; set; }

        private Font _font;

        /// <summary>
        /// The font; the default font until one is set.
        /// </summary>
        public Font Font
        {
            get { return _font ?? Control.DefaultFont; }
            set { _font = value; }
        }

        public AppearanceOptions Options { get { return _options; } }

        public TextOptions TextOptions { get { return _textOptions; } }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
        private readonly DevExpress.Utils.AppearanceObject _appearance = new DevExpress.Utils.AppearanceObject();

        public DevExpress.Utils.AppearanceObject Appearance { get { return _appearance; } }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (_appearance.Options.UseBackColor && _appearance.BackColor != Color.Empty && _appearance.BackColor != Color.Transparent)
            {
                BackColor = _appearance.BackColor;
            }
            base.OnPaintBackground(e);
        }
    }
}
