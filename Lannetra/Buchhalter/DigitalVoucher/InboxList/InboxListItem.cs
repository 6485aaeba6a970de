using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Lannetra.Buchhalter.DigitalVoucher.InboxList
{
    /// <summary>
    /// Row of one voucher: check box (when the list shows them), file name, date and type. A click
    /// selects the voucher, a click on the check box checks or unchecks it.
    /// </summary>
    public class InboxListItem : Control
    {
        private const int CheckBoxSize = 14;
        private readonly InboxListModel _model;

        public InboxListItem(InboxListModel model)
        {
            _model = model;
            Height = 60;
            Margin = new Padding(0);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);
            Enabled = model.Enabled;
            _model.Changed += OnModelChanged;
        }

        public InboxListModel Model
        {
            get { return _model; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _model.Changed -= OnModelChanged;
            base.Dispose(disposing);
        }

        private void OnModelChanged(object sender, EventArgs e)
        {
            if (IsDisposed)
                return;
            Enabled = _model.Enabled;
            Invalidate();
        }

        private Rectangle CheckBoxBounds
        {
            get { return new Rectangle(8, (Height - CheckBoxSize) / 2, CheckBoxSize, CheckBoxSize); }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Focus();
            if (_model.CheckBoxes && CheckBoxBounds.Contains(e.Location))
                _model.Checked = !_model.Checked;
            else
                _model.Selected = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var back = _model.Selected ? Color.FromArgb(204, 228, 247) : SystemColors.ControlLightLight;
            using (var brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            using (var pen = new Pen(SystemColors.ControlLight))
                e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);

            var left = 8;
            if (_model.CheckBoxes)
            {
                ControlPaint.DrawCheckBox(e.Graphics, CheckBoxBounds, _model.Checked ? ButtonState.Checked : ButtonState.Normal);
                left += CheckBoxSize + 8;
            }
            var fore = Enabled ? SystemColors.ControlText : SystemColors.GrayText;
            using (var bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, _model.FileName, bold, new Rectangle(left, 8, Width - left - 8, 20), fore,
                    TextFormatFlags.EndEllipsis | TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, _model.FileCreationDate.ToString("g", CultureInfo.CurrentCulture), Font,
                new Rectangle(left, 32, Width - left - 8, 20), fore, TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, _model.Extension, Font, new Rectangle(left, 32, Width - left - 8, 20), fore,
                TextFormatFlags.Right);
        }
    }
}
