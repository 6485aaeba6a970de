// Stand-in for DevExpress XtraEditors (not served by any registry): form, labels, buttons, hyperlink, picture, panel
// and text editors with the members the online-backup windows call; plain WinForms controls underneath, their
// appearance (font, colours, alignment) applied where its options are set.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum PictureSizeMode
    {
        Clip,
        Stretch,
        Zoom,
        Squeeze
    }

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue)
        {
            EditValue = editValue;
        }

        public object EditValue { get; set; }

        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        Default,
        MiddleLeft,
        MiddleCenter,
        TopCenter
    }

    /// <summary>
    /// The properties of an editor; EndInit applies them to the control that owns them.
    /// </summary>
    public class RepositoryItem : ISupportInitialize
    {
        private readonly Control _owner;

        internal RepositoryItem(Control owner)
        {
            _owner = owner;
            Appearance = new AppearanceObject();
        }

        public AppearanceObject Appearance { get; private set; }
        public BorderStyles BorderStyle { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowFocused { get; set; } = true;
        public bool ShowMenu { get; set; } = true;
        public PictureSizeMode SizeMode { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Appearances.Apply(_owner, Appearance);
            var picture = _owner as PictureBox;
            if (picture != null)
                picture.SizeMode = SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom;
            var text = _owner as TextBox;
            if (text != null)
            {
                text.ReadOnly |= ReadOnly;
                text.BorderStyle = BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
    }

    internal static class Appearances
    {
        public static void Apply(Control control, AppearanceObject appearance)
        {
            if (appearance.Options.UseFont && appearance.Font != null)
                control.Font = appearance.Font;
            if (appearance.Options.UseForeColor && appearance.ForeColor != Color.Empty)
                control.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseBackColor && appearance.BackColor != Color.Empty && !(appearance.BackColor == Color.Transparent && control is TextBox))
                control.BackColor = appearance.BackColor;
            var label = control as Label;
            if (label != null && !(label is LinkLabel) && appearance.Options.UseTextOptions && appearance.TextOptions.HAlignment == HorzAlignment.Far)
                label.TextAlign = ContentAlignment.MiddleRight;
        }
    }

    public class XtraForm : Form
    {
        private readonly DevExpress.LookAndFeel.ControlLookAndFeel _lookAndFeel = new DevExpress.LookAndFeel.ControlLookAndFeel();

        public DevExpress.LookAndFeel.ControlLookAndFeel LookAndFeel { get { return _lookAndFeel; } }
    }

    public class LabelControl : Label
    {
        private readonly AppearanceObject _appearance = new AppearanceObject();

        public AppearanceObject Appearance { get { return _appearance; } }

        protected override void OnCreateControl()
        {
            Appearances.Apply(this, _appearance);
            base.OnCreateControl();
        }
    }

    public class SimpleButton : Button
    {
        public ImageLocation ImageLocation { get; set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private readonly AppearanceObject _appearance = new AppearanceObject();
        private readonly DevExpress.LookAndFeel.ControlLookAndFeel _lookAndFeel = new DevExpress.LookAndFeel.ControlLookAndFeel();
        private BorderStyles _borderStyle;

        public AppearanceObject Appearance { get { return _appearance; } }

        public DevExpress.LookAndFeel.ControlLookAndFeel LookAndFeel { get { return _lookAndFeel; } }

        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Appearances.Apply(this, _appearance);
        }
    }

    /// <summary>
    /// A link text; a click raises OpenLink with the text as its value.
    /// </summary>
    public class HyperLinkEdit : LinkLabel
    {
        private readonly RepositoryItem _properties;

        public HyperLinkEdit()
        {
            _properties = new RepositoryItem(this);
        }

        public event EventHandler<OpenLinkEventArgs> OpenLink;

        public RepositoryItem Properties { get { return _properties; } }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            var handler = OpenLink;
            if (handler != null)
                handler(this, new OpenLinkEventArgs(Text));
        }
    }

    public class PictureEdit : PictureBox
    {
        private readonly RepositoryItem _properties;

        public PictureEdit()
        {
            _properties = new RepositoryItem(this);
        }

        public RepositoryItem Properties { get { return _properties; } }

        public object EditValue
        {
            get { return Image; }
            set { Image = value as Image; }
        }
    }

    public class TextEdit : TextBox
    {
        private readonly RepositoryItem _properties;

        public TextEdit()
        {
            _properties = new RepositoryItem(this);
        }

        public RepositoryItem Properties { get { return _properties; } }
    }
}
