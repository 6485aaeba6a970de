/*
 * A user control that edits one set of bank details: account number, BLZ, bank name, IBAN and BIC,
 * each in its own box. Two ActiveX controls get the raw window handles of these boxes and read or
 * write them directly: `_btnBLZ` fills bank name, BLZ and BIC, and the off-screen generator writes
 * the IBAN into a hidden box whose TextChanged copies it into the visible masked box. Leaving the
 * BLZ or BIC box looks up the other values through `_btnBLZ`. Every text change or leave is
 * reported through OnPropertyChanged. EnableControls decides from text lengths whether the
 * generator's wrapper button can be pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Axgarrilor;
using Tallatix.Common.HighDPI;

namespace Lannetra.Common.UI.BankingInfo
{
    public partial class BankingInfo : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Zero or less means DataControlsLeftMargin derives the offset from the account-number
        /// label instead.
        /// </summary>
        private int _dataControlsLeftMargin;
        private bool _showLabels = true;
        private bool _showButtons = true;
        private bool _highDpiAware = true;
        private int _marginFromButton = 6;
        /// <summary>
        /// Widths saved when ShowButtons hides the buttons; 0 means nothing was saved, and
        /// ShowButtons then leaves the width alone.
        /// </summary>
        private int _oldTxtBICWidth = 0;
        private int _oldTxtBLZWidth = 0;

        public BankingInfo()
        {
            // Must run first: the handle assignments below need the child boxes to exist, and
            // reading Handle creates a box's window if it does not exist yet.
            this.InitializeComponent();
            this.TabStop = true;

            this._btnBLZ.lBankNameEdit = (int)_txtBankname.Handle;
            this._btnBLZ.lBLZEdit = (int)_txtBLZ.Handle;
            
            // The generator is created here rather than in the designer and parked at (-200,-200)
            // with size 1x1, outside the visible area; users reach it only through
            // `_btnIBANBICGeneratorWrapper`, whose click posts a mouse message to it.
            _btnIBANBicGenerator = new Axgarrilor.AxLxIBAN_BIC_Generator();
            this._btnIBANBicGenerator.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this._btnIBANBicGenerator.Location = new System.Drawing.Point(-200, -200);
            this._btnIBANBicGenerator.Name = "_btnIBANBicGenerator";
            this._btnIBANBicGenerator.Size = new System.Drawing.Size(1, 1);
            this._btnIBANBicGenerator.TabIndex = 7;
            this._btnIBANBicGenerator.TabStop = false;
            this.Controls.Add(this._btnIBANBicGenerator);

            this._btnIBANBicGenerator.handleBLZEdit = (int)this._txtBLZ.Handle;
            this._btnIBANBicGenerator.handleKtoNrEdit = (int)this._txtBankAccountNumber.Handle;
            // The generator writes into the hidden box, not into `_maskedTxtIBAN`;
            // `_txtIBANInvisible_TextChanged` moves the text across.
            this._btnIBANBicGenerator.handleIBANEdit = (int)this._txtIBANInvisible.Handle;
            this._btnIBANBicGenerator.handleBICEdit = (int)this._txtBIC.Handle;

            _maskedTxtIBAN.Visible = true;
            _txtBIC.Visible = true;
            _btnIBANBICGeneratorWrapper.Visible = true;
            _lblIBAN.Visible = true;
            _lblBIC.Visible = true;
            // All boxes are still empty here, so the wrapper button starts disabled.
            this.EnableControls();
            this._btnBLZ.lBICEdit = (int)this._txtBIC.Handle;
        }

        public bool ShowButtons
        {
            get { return this._showButtons; }
            set
            {
                this._showButtons = value;

                this._btnIBANBicGenerator.Visible = value;
                this._btnIBANBICGeneratorWrapper.Visible = value;

                this._btnBLZ.Visible = value;

                // Showing restores the widths saved by the last hide. Hiding saves them first,
                // then widens the BLZ and BIC boxes to the account-number width so they fill the
                // space the buttons used.
                if (value)            // Daten-Controls
                {
                    if (_oldTxtBICWidth > 0)
                        _txtBIC.Width = _oldTxtBICWidth;
                    if (_oldTxtBLZWidth > 0)
                        _txtBLZ.Width = _oldTxtBLZWidth;
                }
                else
                {
                    _oldTxtBICWidth = _txtBIC.Width;
                    _oldTxtBLZWidth = _txtBLZ.Width;

                    _txtBIC.Width = _txtBankAccountNumber.Width;
                    _txtBLZ.Width = _txtBankAccountNumber.Width;
                }
            }
        }

        public bool ShowLabels
        {
            get { return this._showLabels; }
            set
            {
                this._showLabels = value;
                int xoffset;

                if (this._showLabels)
                {
                    // With the default margins (label right 3, text box left 3) and a 52-pixel
                    // label this gives 52 + 3 + 3 = 58.
                    xoffset = this._lblBankAccountNumber.Width + _lblBankAccountNumber.Margin.Right + _txtBankAccountNumber.Margin.Left;
                }
                else
                {
                    xoffset = 0;
                }

                // Daten-Controls
                this._txtBankAccountNumber.Left = xoffset;
                this._txtBLZ.Left = xoffset;
                this._txtBankname.Left = xoffset;
                this._maskedTxtIBAN.Left = xoffset;
                this._txtBIC.Left = xoffset;

                // `_btnBLZ` is made square, with sides equal to the text box height, so the BLZ
                // width below depends on it.
                this._btnBLZ.Height = this._txtBankAccountNumber.Height;
                this._btnBLZ.Width = this._btnBLZ.Height;

                // Worked example with a control width of 288, left 58, a 20-pixel box height and a
                // 127-pixel wrapper button: account, bank name and IBAN get 230, BLZ gets 288 - 58
                // - 20 - 6 = 204, BIC gets 288 - 58 - 127 - 6 = 97.
                this._txtBankAccountNumber.Width = this.Width - this._txtBankAccountNumber.Left;
                this._txtBLZ.Width = this.Width - this._txtBLZ.Left - this._btnBLZ.Width - this._marginFromButton;
                this._txtBankname.Width = this.Width - this._txtBankname.Left;
                this._maskedTxtIBAN.Width = this.Width - this._maskedTxtIBAN.Left;
                this._txtBIC.Width = this.Width - this._txtBIC.Left - this._btnIBANBICGeneratorWrapper.Width - this._marginFromButton;

                // labels
                this._lblBankAccountNumber.Visible = this._showLabels;
                this._lblBLZ.Visible = this._showLabels;
                this._lblBankName.Visible = this._showLabels;
                this._lblIBAN.Visible = this._showLabels;
                this._lblBIC.Visible = this._showLabels;
            }
        }

        /// <summary>
        /// Spezifiziert den linken Rand fuer Daten-Controls. 
        /// Werden keine Labels angezeigt, ist also die aktuelle Ausrichtung noetig.
        /// </summary>
        public int DataControlsLeftMargin
        {
            get { return this._dataControlsLeftMargin; }
            set
            {
                this._dataControlsLeftMargin = value;
                // A positive value is used as given; zero or a negative value falls back to the
                // same label-based offset that ShowLabels computes.
                int offset = value > 0 ? value : this._lblBankAccountNumber.Width + _lblBankAccountNumber.Margin.Right + _txtBankAccountNumber.Margin.Left;
                this._txtBankAccountNumber.Left = offset;
                this._txtBLZ.Left = offset;
                this._txtBankname.Left = offset;
                this._maskedTxtIBAN.Left = offset;
                this._txtBIC.Left = offset;

                this._btnBLZ.Height = this._txtBankAccountNumber.Height;
                this._btnBLZ.Width = this._btnBLZ.Height;

                this._txtBankAccountNumber.Width = this.Width - this._txtBankAccountNumber.Left;
                this._txtBLZ.Width = this.Width - this._txtBLZ.Left - this._btnBLZ.Width - this._marginFromButton;
                this._txtBankname.Width = this.Width - this._txtBankname.Left;
                this._maskedTxtIBAN.Width = this.Width - this._maskedTxtIBAN.Left;
                this._txtBIC.Width = this.Width - this._txtBIC.Left - this._btnIBANBICGeneratorWrapper.Width - this._marginFromButton;

                // Unlike ShowLabels, this setter also moves `_btnBLZ` to sit `_marginFromButton`
                // pixels to the right of the resized BLZ box.
                this._btnBLZ.Left = _txtBLZ.Left + _txtBLZ.Width + this._marginFromButton;
            }
        }

        public bool HighDpiAware
        {
            get { return _highDpiAware; }
            set
            {
                _highDpiAware = value;
                // Only setting false changes layout: the BLZ button's size and position are scaled
                // by HighDPIHelper. Setting true just stores the flag.
                if (!value)
                {
                    _btnBLZ.Width = HighDPIHelper.GetInstance().ScaleX(_btnBLZ.Width);
                    _btnBLZ.Height = HighDPIHelper.GetInstance().ScaleY(_btnBLZ.Height);
                    _btnBLZ.Left = HighDPIHelper.GetInstance().ScaleX(_txtBLZ.Left + _txtBLZ.Width + _marginFromButton);
                    _btnBLZ.Top = HighDPIHelper.GetInstance().ScaleY(_txtBLZ.Top);
                }
            }
        }

        #region Events

        void _txtIBANInvisible_TextChanged(object sender, EventArgs e)
        {
            // Bridge from the generator's output box to the visible IBAN box; assigning here fires
            // `_maskedTxtIBAN_TextChanged`, which notifies "IBAN".
            this._maskedTxtIBAN.Text = this._txtIBANInvisible.Text;
        }

        void _txtBIC_Leave(object sender, EventArgs e)
        {
            // An empty string from NameForBIC or 0 from BlzForBIC is treated as "not found" and
            // leaves that box unchanged. A blank BIC skips both lookups, but "BIC" is still
            // reported.
            string actBIC = this._txtBIC.Text.Trim();
            if (actBIC != "")
            {
                string name = this._btnBLZ.NameForBIC(actBIC);
                if (name != "")
                {
                    this._txtBankname.Text = name;
                }

                int blz = this._btnBLZ.BlzForBIC(actBIC);
                if (blz != 0)
                {
                    this._txtBLZ.Text = blz.ToString();
                }
            }
            OnPropertyChanged("BIC");
        }

        void _txtBLZ_Leave(object sender, EventArgs e)
        {
            int actBlz;
            // Non-numeric or empty BLZ text skips the lookups; an empty name or BIC result leaves
            // that box unchanged.
            if (int.TryParse(this._txtBLZ.Text, out actBlz))
            {
                string name = this._btnBLZ.NameForBlz(actBlz);
                if (name != "")
                {
                    this._txtBankname.Text = name;
                }

                string bic = this._btnBLZ.BICForBlz(actBlz);
                if (bic != "")
                {
                    this._txtBIC.Text = bic;
                }
            }
            // Re-evaluated on leave as well as on every BLZ text change.
            this.EnableControls();
            OnPropertyChanged("BLZ");
        }

        void _txtBankAccountNumber_Leave(object sender, EventArgs e)
        {
            OnPropertyChanged("BankAccountNumber");
        }

        void _txtBankname_Leave(object sender, EventArgs e)
        {
            OnPropertyChanged("BankName");
        }

        void _maskedTxtIBAN_Leave(object sender, EventArgs e)
        {
            OnPropertyChanged("IBAN");
        }

        #endregion

        #region Properties for DataBinding

        public string BankAccountNumber
        {
            get { return this._txtBankAccountNumber.Text; }
            set
            {
                // The equality check avoids firing TextChanged, and so a notification, when the
                // value is already shown.
                if (this._txtBankAccountNumber.Text != value)
                {
                    this._txtBankAccountNumber.Text = value;
                    this.EnableControls();
                }
            }
        }

        public int BLZ
        {
            get
            {
                int val;
                // Empty or non-numeric text reads as 0; the setter maps 0 back to an empty box, so
                // Reset's BLZ = 0 clears the field.
                if (int.TryParse(this._txtBLZ.Text, out val))
                    return val;
                else
                    return 0;
            }
            set
            {
                string nextVal;
                if (value == 0)
                {
                    nextVal = "";
                }
                else
                {
                    nextVal = value.ToString();
                }

                if (nextVal != this._txtBLZ.Text)
                {
                    this._txtBLZ.Text = nextVal;
                    this.EnableControls();
                }
            }
        }

        public string BankName
        {
            get { return this._txtBankname.Text; }
            set
            {
                if (value != this._txtBankname.Text)
                    this._txtBankname.Text = value;
            }
        }

        public string IBAN
        {
            // The mask inserts a space after every four characters, so the getter strips spaces to
            // return the bare IBAN.
            get { return this._maskedTxtIBAN.Text.Replace(" ", ""); }
            set
            {
                // The mask's ">" upper-cases the input. Spaces are removed before assigning so the
                // mask lays them out itself; null passes through as null.
                if (value != this._maskedTxtIBAN.Text)
                    this._maskedTxtIBAN.Text = value == null ? null : value.Replace(" ", "");
            }
        }

        public string BIC
        {
            get { return this._txtBIC.Text; }
            set
            {
                if (value != this._txtBIC.Text)
                    this._txtBIC.Text = value;
            }
        }
        #endregion

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With a binding for this property in OnValidation mode, the value is written straight
            // to the data source and PropertyChanged is not raised; otherwise subscribers get
            // PropertyChanged. Handlers call this on both TextChanged and Leave, so the source is
            // written on each keystroke too.
            if (DataBindings[propertyName] != null && DataBindings[propertyName].DataSourceUpdateMode == DataSourceUpdateMode.OnValidation)
                DataBindings[propertyName].WriteValue();
            else if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Child controls are protected so derived controls can reach them; all except the
        /// generator are created in InitializeComponent.
        /// </summary>
        protected AxLxIBAN_BIC_Generator _btnIBANBicGenerator;
        protected Label _lblBankAccountNumber;
        protected Label _lblBLZ;
        protected Label _lblBankName;
        protected Label _lblIBAN;
        protected Label _lblBIC;
        protected TextBox _txtBankAccountNumber;
        protected TextBox _txtBLZ;
        protected TextBox _txtBankname;
        protected TextBox _txtBIC;
        protected AxLxBLZ _btnBLZ;
        protected MaskedTextBox _maskedTxtIBAN;
        protected TextBox _txtIBANInvisible;
        protected Button _btnIBANBICGeneratorWrapper;

        #region on bank account number, blz or bic changed
        void _txtKtoNr_TextChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("BankAccountNumber");
            this.EnableControls();
        }

        void _txtBLZ_TextChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("BLZ");
            this.EnableControls();
        }

        void _txtBankname_TextChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("BankName");
        }

        void _maskedTxtIBAN_TextChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("IBAN");
            // Routed through the setter, whose equality check keeps this assignment from
            // re-entering the handler; the same applies to BIC below.
            this.IBAN = this._maskedTxtIBAN.Text;
        }

        void _txtBIC_TextChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("BIC");
            this.BIC = this._txtBIC.Text;
        }
        #endregion

        void _btnIBANBICGeneratorWrapper_Click(object sender, EventArgs e)
        {
            if (this._btnIBANBicGenerator != null)
            {
                // Clearing and restoring the account number fires TextChanged twice, which
                // notifies bindings and re-runs EnableControls before the generator is triggered.
                string ba = this._txtBankAccountNumber.Text;
                this._txtBankAccountNumber.Text = "";
                this._txtBankAccountNumber.Text = ba;

                // PostMessage only queues the click and returns at once, so the generated IBAN and
                // BIC arrive later through the hidden box and `_txtBIC`.
                this.SendClick(WMessages.WM_LBUTTONDOWN, new Point(1, 1), this._btnIBANBicGenerator.Handle.ToInt32());
            }
            else
            {
                // Thrown when no generator control exists.
                throw new ArgumentException("The SEPA button should either be disabled or unsivible since SEPA is deactivated.");
            }
        }

        /// <summary>
        /// sends the desired message, to the desired window
        /// </summary>
        /// <param name="type">the message type</param>
        /// <param name="pos">the mouse position to get the exit point</param>
        /// <param name="hWnd">the window to send the message to</param>
        private void SendClick(WMessages type, Point pos, int hWnd)
        {
            switch (type)
            {
                case WMessages.WM_LBUTTONDOWN:
                    // lParam packs Y into the high word and X into the low word: (1,1) gives
                    // 0x00010001. wParam 1 marks the left button as held.
                    PostMessage(hWnd, 0x0201, 1, ((pos.Y << 16) | (pos.X & 0xFFFF)));
                    break;
                case WMessages.WM_LBUTTONUP:
                    PostMessage(hWnd, 0x0201, 1, ((pos.Y << 16) | (pos.X & 0xFFFF)));
                    break;
            }
        }

        /// <summary>
        /// These length properties pass straight through to the MaxLength of the matching box.
        /// </summary>
        public int BankAccountNumberMaxLength
        {
            get { return _txtBankAccountNumber.MaxLength; }
            set { _txtBankAccountNumber.MaxLength = value; }
        }

        public int BLZMaxLength
        {
            get { return _txtBLZ.MaxLength; }
            set { _txtBLZ.MaxLength = value; }
        }
        public int BankNameMaxLength
        {
            get { return _txtBankname.MaxLength; }
            set { _txtBankname.MaxLength = value; }
        }
        public int IBANMaxLength
        {
            get { return _maskedTxtIBAN.MaxLength; }
            set { _maskedTxtIBAN.MaxLength = value; }
        }
        public int BICMaxLength
        {
            get { return _txtBIC.MaxLength; }
            set { _txtBIC.MaxLength = value; }
        }

        /// <summary>
        ///  Resets all relevant properties to a default value without warnings. 
        /// </summary>
        public void Reset()
        {
            // Each setter compares before writing, so only fields that actually change raise
            // TextChanged and the resulting notifications.
            BankAccountNumber = "";
            BLZ = 0;
            BankName = "";
            IBAN = "";
            BIC = "";
        }

        /// <summary>enable controls after input is correct</summary>
        private void EnableControls()
        {
            // Counts characters, not digits: BLZ "12345678" (8) with account "12345" (5) enables
            // the button, while a 7-character BLZ disables it.
            _btnIBANBICGeneratorWrapper.Enabled = (this._txtBLZ.Text.Length >= 8 && this._txtBankAccountNumber.Text.Length >= 5);
        }

        #region IbanBicGenerator wrapper
        /// <summary>
        /// Win32 message codes; SendClick handles only the two button values, and the wrapper click
        /// passes WM_LBUTTONDOWN.
        /// </summary>
        private enum WMessages
        {
            WM_LBUTTONDOWN = 0x0201,
            WM_LBUTTONUP = 0x0202,
            WM_KEYDOWN = 0x0100,
            WM_KEYUP = 0x0101,
            WH_KEYBOARD_LL = 13,
            WH_MOUSE_LL = 14
        }

        /// <summary>
        /// Win32 PostMessage places the message in the target window's queue and returns without
        /// waiting; the returned status is not checked.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern int PostMessage(
            int hWnd,               // handle to destination window
            int Msg,                // message
            int wParam,             // first message parameter
            int lParam              // second message parameter
            );
        #endregion
    }
}
