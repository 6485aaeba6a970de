#pragma warning restore CA1823
namespace EBalanceCommon.Controls
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Windows.Forms;

    using EBalanceCommon.Properties;

    /// <summary>
    ///     An enhanced MessageBox.
    /// </summary>
    /// <seealso cref="Form" />
    /// <seealso cref="IDisposable" />
    public class CustomMessageBox : Form
    {
        /// <summary>
        ///     The left border.
        /// </summary>
        //// ReSharper disable once InconsistentNaming
        private static int _leftBorder;

        /// <summary>
        ///     The right border.
        /// </summary>
        //// ReSharper disable once InconsistentNaming
        private static int _rightBorder;

        /// <summary>
        ///     The top border.
        /// </summary>
        //// ReSharper disable once InconsistentNaming
        private static int _topBorder;

        /// <summary>
        ///     The bottom border.
        /// </summary>
        //// ReSharper disable once InconsistentNaming
        private static int _bottomBorder;

        /// <summary>
        ///     The thickness of the left border.
        /// </summary>
        private const int LeftBorderThickness = 7;

        /// <summary>
        ///     The thickness of the top border.
        /// </summary>
        private const int TopBorderThickness = 30;

        /// <summary>
        ///     The thickness of the right border.
        /// </summary>
        private const int RightBorderThickness = 7;

        /// <summary>
        ///     The thickness of the bottom border.
        /// </summary>
        private const int BottomBorderThickness = 7;

        /// <summary>
        ///     The buttons.
        /// </summary>
        private MessageBoxButtons _buttons;

        /// <summary>
        ///     The icon.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        private MessageBoxIcon _icon;

        /// <summary>
        ///     A value indicating whether is moving.
        /// </summary>
        private bool _isMoving;

        /// <summary>
        ///     A value indicating whether has parent form.
        /// </summary>
        private static bool _hasParentForm;

        /// <summary>
        ///     The starting moving point.
        /// </summary>
        private Point _startingMovingPoint;

        /// <summary>
        ///     Initializes a new instance of the <see cref="CustomMessageBox" /> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        private CustomMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            InitializeComponent();
            lblTitle.Text = caption;
            lblText.Text = text;
            _buttons = buttons;
            _icon = icon;

            if (icon != MessageBoxIcon.None)
                panelIcon.Visible = true;

            SetButtons();
        }

        /// <summary>
        ///     Sets the buttons.
        /// </summary>
        private void SetButtons()
        {
            switch (_buttons)
            {
                case MessageBoxButtons.OK:
                    btn1.Visible = false;
                    btn2.Visible = false;
                    btn3.DialogResult = DialogResult.OK;
                    btn3.Text = @"OK";
                    break;
                case MessageBoxButtons.OKCancel:
                    btn1.Visible = false;
                    btn2.DialogResult = DialogResult.OK;
                    btn2.Text = @"OK";
                    btn3.DialogResult = DialogResult.Cancel;
                    btn3.Text = @"Abbrechen";
                    break;
                case MessageBoxButtons.RetryCancel:
                    btn1.Visible = false;
                    btn2.DialogResult = DialogResult.Retry;
                    btn2.Text = @"Wiederanlauf";
                    btn3.DialogResult = DialogResult.Cancel;
                    btn3.Text = @"Abbrechen";
                    break;
                case MessageBoxButtons.YesNo:
                    btn1.Visible = false;
                    btn2.DialogResult = DialogResult.Yes;
                    btn2.Text = @"Ja";
                    btn3.DialogResult = DialogResult.No;
                    btn3.Text = @"Nein";
                    break;
                case MessageBoxButtons.YesNoCancel:
                    btn1.DialogResult = DialogResult.Yes;
                    btn1.Text = @"Ja";
                    btn2.DialogResult = DialogResult.No;
                    btn2.Text = @"Nein";
                    btn3.DialogResult = DialogResult.Cancel;
                    btn3.Text = @"Abbrechen";
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    btn1.DialogResult = DialogResult.Abort;
                    btn1.Text = @"Abbruch";
                    btn2.DialogResult = DialogResult.Retry;
                    btn2.Text = @"Wiederanlauf";
                    btn3.DialogResult = DialogResult.Ignore;
                    btn3.Text = @"Ignorieren";
                    break;
                default:
                    btn1.Visible = false;
                    btn2.Visible = false;
                    btn3.DialogResult = DialogResult.OK;
                    btn3.Text = @"OK";
                    break;
            }
        }

        /// <summary>
        ///     Shows the specified text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>
        ///     The result.
        /// </returns>
        public static DialogResult Show(string text)
        {
            return Show(text, string.Empty);
        }

        /// <summary>
        ///     Shows the specified text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <returns>
        ///     The result.
        /// </returns>
        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK);
        }

        /// <summary>
        ///     Shows the specified text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <returns>
        ///     The result.
        /// </returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None);
        }

        /// <summary>
        ///     Shows the specified text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        /// <returns>
        ///     The result.
        /// </returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            SetBorders();

            return Show(
                text,
                caption,
                buttons,
                icon,
                _hasParentForm ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen);
        }

        /// <summary>
        ///     Shows the specified text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        /// <param name="startPosition">The start position.</param>
        /// <returns>
        ///     The result.
        /// </returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static DialogResult Show(
            string text,
            string caption,
            MessageBoxButtons buttons,
            MessageBoxIcon icon,
            FormStartPosition startPosition)
        {
            SetBorders();

            var messageBox = new CustomMessageBox(text, caption, buttons, icon) { StartPosition = startPosition };

            var result = messageBox.ShowDialog();

            messageBox.Dispose(true);

            return result;
        }

        /// <summary>
        ///     Resizes the width and height of the form to match the size of the text label
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void LblTextSizeChanged(object sender, EventArgs e)
        {
            var text = (Label)sender;
            // Mono sizes an auto-sized label by its lines as written, not as they wrap at its width: the wrapped height is its least.
            text.MinimumSize = new Size(0, TextRenderer.MeasureText(text.Text, text.Font, new Size(text.ClientSize.Width, 0), TextFormatFlags.WordBreak).Height);
            Width = text.Width + 50;
            Height = text.Height + 145;
        }

        /// <summary>
        ///     Called when close button clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnCloseButtonClick(object sender, EventArgs e)
        {
            DialogResult = GetDefaultResult();
            Close();
        }

        /// <summary>
        ///     Gets the default result.
        /// </summary>
        /// <returns>
        ///     The default result.
        /// </returns>
        private DialogResult GetDefaultResult()
        {
            switch (_buttons)
            {
                case MessageBoxButtons.OK:
                    return DialogResult.OK;
                case MessageBoxButtons.OKCancel:
                    return DialogResult.Cancel;
                case MessageBoxButtons.RetryCancel:
                    return DialogResult.Cancel;
                case MessageBoxButtons.YesNo:
                    return DialogResult.No;
                case MessageBoxButtons.YesNoCancel:
                    return DialogResult.Cancel;
                case MessageBoxButtons.AbortRetryIgnore:
                    return DialogResult.Ignore;
                default:
                    return DialogResult.None;
            }
        }

        /// <summary>
        ///     Gets the icon.
        /// </summary>
        /// <returns>
        ///     The icon.
        /// </returns>
        private Icon GetIcon()
        {
            switch (_icon)
            {
                case MessageBoxIcon.Exclamation:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Hand:
                    return SystemIcons.Error;
                case MessageBoxIcon.Asterisk:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }

        /// <summary>
        ///     Called when the painting of panelIcon occurs.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PaintEventArgs" /> instance containing the event data.</param>
        private void OnPanelIconPaint(object sender, PaintEventArgs e)
        {
            var icon = GetIcon();
            if (icon == null)
                return;

            e.Graphics.DrawIcon(icon, 0, 0);
            if (lblText.Left == panelIcon.Right + 10)
                return;

            lblText.Left = panelIcon.Right + 10;
            Width += panelIcon.Width + 10;
        }

        /// <summary>
        ///     Called when the titleBar is pressed with the mouse.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseEventArgs" /> instance containing the event data.</param>
        private void TitleBarMouseDown(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.SizeAll;
            _isMoving = true;
            _startingMovingPoint = e.Location;
        }

        /// <summary>
        ///     Called when a pressed mouse button is released.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseEventArgs" /> instance containing the event data.</param>
        private void TitleBarMouseUp(object sender, MouseEventArgs e)
        {
            _isMoving = false;
            _startingMovingPoint = default(Point);
        }

        /// <summary>
        ///     Called when the mouse is moved over the titlebar
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseEventArgs" /> instance containing the event data.</param>
        private void TitleBarMouseMove(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.SizeAll;

            if (!_isMoving)
                return;

            var x = Location.X + (e.Location.X - _startingMovingPoint.X);
            var y = Location.Y + (e.Location.Y - _startingMovingPoint.Y);

            if (_hasParentForm)
            {
                x = Math.Max(_leftBorder, x);
                y = Math.Max(_topBorder, y);

                x = Math.Min(_rightBorder - Width, x);
                y = Math.Min(_bottomBorder - Height, y);
            }

            Location = new Point(x, y);
        }

        /// <summary>
        ///     Sets the borders where the form should not be dragged past.
        /// </summary>
        private static void SetBorders()
        {
            var parentForm = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (parentForm != null && parentForm.Visible)
            {
                _hasParentForm = true;
                _leftBorder = parentForm.Left + LeftBorderThickness;
                _topBorder = parentForm.Top + TopBorderThickness;
                _rightBorder = parentForm.Right - RightBorderThickness;
                _bottomBorder = parentForm.Bottom - BottomBorderThickness;
            }
            else
            {
                _hasParentForm = false;
            }
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            panel3 = new Panel();
            panelIcon = new Panel();
            lblText = new Label();
            panel2 = new Panel();
            btn1 = new Button();
            btn3 = new Button();
            btn2 = new Button();
            panelTitle = new Panel();
            panelCloseButton = new Panel();
            lblTitle = new Label();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panelTitle.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(panel3);
            panel1.Controls.Add(panelIcon);
            panel1.Controls.Add(lblText);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(panelTitle);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(400, 200);
            panel1.TabIndex = 0;
            // 
            // panel3
            // 
            panel3.BackColor = Color.FromArgb(202, 202, 202);
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new Point(0, 152);
            panel3.Name = "panel3";
            panel3.Size = new Size(398, 1);
            panel3.TabIndex = 13;
            // 
            // panelIcon
            // 
            panelIcon.Location = new Point(20, 75);
            panelIcon.Name = "panelIcon";
            panelIcon.Size = new Size(32, 32);
            panelIcon.TabIndex = 12;
            panelIcon.Visible = false;
            panelIcon.Paint += OnPanelIconPaint;
            // 
            // lblText
            // 
            lblText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblText.AutoSize = true;
            lblText.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblText.Location = new Point(25, 75);
            lblText.MaximumSize = new Size(470, 0);
            lblText.Name = "lblText";
            lblText.Size = new Size(70, 13);
            lblText.TabIndex = 8;
            lblText.Text = "message \\n\\r";
            lblText.SizeChanged += LblTextSizeChanged;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(236, 236, 236);
            panel2.Controls.Add(btn1);
            panel2.Controls.Add(btn3);
            panel2.Controls.Add(btn2);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(0, 153);
            panel2.Name = "panel2";
            panel2.Size = new Size(398, 45);
            panel2.TabIndex = 7;
            // 
            // btn1
            // 
            btn1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn1.BackColor = Color.FromArgb(224, 224, 224);
            btn1.DialogResult = DialogResult.Cancel;
            btn1.FlatAppearance.BorderColor = Color.FromArgb(185, 189, 192);
            btn1.FlatStyle = FlatStyle.Flat;
            btn1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btn1.Location = new Point(68, 10);
            btn1.Name = "btn1";
            btn1.Size = new Size(100, 25);
            btn1.TabIndex = 9;
            btn1.Text = @"Wiederanlauf";
            btn1.UseVisualStyleBackColor = false;
            // 
            // btn3
            // 
            btn3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn3.BackColor = Color.FromArgb(224, 224, 224);
            btn3.DialogResult = DialogResult.No;
            btn3.FlatAppearance.BorderColor = Color.FromArgb(185, 189, 192);
            btn3.FlatStyle = FlatStyle.Flat;
            btn3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btn3.Location = new Point(288, 10);
            btn3.Margin = new Padding(0);
            btn3.Name = "btn3";
            btn3.Size = new Size(100, 25);
            btn3.TabIndex = 11;
            btn3.Text = @"No";
            btn3.UseVisualStyleBackColor = false;
            // 
            // btn2
            // 
            btn2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn2.BackColor = Color.FromArgb(224, 224, 224);
            btn2.DialogResult = DialogResult.OK;
            btn2.FlatAppearance.BorderColor = Color.FromArgb(185, 189, 192);
            btn2.FlatStyle = FlatStyle.Flat;
            btn2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btn2.Location = new Point(178, 10);
            btn2.Name = "btn2";
            btn2.Size = new Size(100, 25);
            btn2.TabIndex = 10;
            btn2.Text = @"OK";
            btn2.UseVisualStyleBackColor = false;
            // 
            // panelTitle
            // 
            panelTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelTitle.BackColor = Color.FromArgb(64, 64, 70);
            panelTitle.Controls.Add(panelCloseButton);
            panelTitle.Controls.Add(lblTitle);
            panelTitle.Location = new Point(0, 0);
            panelTitle.Name = "panelTitle";
            panelTitle.Size = new Size(398, 40);
            panelTitle.TabIndex = 6;
            panelTitle.MouseDown += TitleBarMouseDown;
            panelTitle.MouseMove += TitleBarMouseMove;
            panelTitle.MouseUp += TitleBarMouseUp;
            // 
            // panelCloseButton
            // 
            panelCloseButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            panelCloseButton.BackColor = Color.Transparent;
            panelCloseButton.BackgroundImage = Resources.close_icon;
            panelCloseButton.Location = new Point(368, 9);
            panelCloseButton.Name = "panelCloseButton";
            panelCloseButton.Size = new Size(22, 22);
            panelCloseButton.TabIndex = 1;
            panelCloseButton.Click += OnCloseButtonClick;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblTitle.ForeColor = SystemColors.Window;
            lblTitle.Location = new Point(13, 14);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(41, 13);
            lblTitle.TabIndex = 0;
            lblTitle.Text = @"label1";
            lblTitle.MouseDown += TitleBarMouseDown;
            lblTitle.MouseMove += TitleBarMouseMove;
            lblTitle.MouseUp += TitleBarMouseUp;
            // 
            // CustomMessageBox
            // 
            AcceptButton = btn2;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            CancelButton = btn3;
            ClientSize = new Size(400, 200);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(400, 200);
            Name = "CustomMessageBox";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = @"CustomMessageBox";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panelTitle.ResumeLayout(false);
            panelTitle.PerformLayout();
            ResumeLayout(false);
        }

		#endregion

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components;

        private Panel panel1;

        private Button btn1;

        private Label lblText;

        private Panel panel2;

        private Panel panelTitle;

        private Label lblTitle;

        private Button btn2;

        private Button btn3;

        private Panel panelCloseButton;

        private Panel panelIcon;

        private Panel panel3;
	}
}
