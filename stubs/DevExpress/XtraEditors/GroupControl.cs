// Stand-in for DevExpress XtraEditors (not served by any registry): a group box with an optional caption.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        UltraFlat
    }
}

namespace DevExpress.XtraEditors
{
    public class GroupControl : Panel, ISupportInitialize
    {
        private bool _showCaption = true;
        private DevExpress.XtraEditors.Controls.BorderStyles _borderStyle;

        public bool ShowCaption
        {
            get { return _showCaption; }
            set { _showCaption = value; Invalidate(); }
        }

        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_showCaption && !string.IsNullOrEmpty(Text))
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, new System.Drawing.Point(4, 2), ForeColor);
            }
        }
    }
}
