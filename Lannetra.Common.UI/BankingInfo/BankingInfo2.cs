/*
 * A WinForms user control for entering bank details: an IBAN in a masked box, a BIC and a bank
 * name, plus a button that opens a dialog to build an IBAN from bank code and account number. Each
 * IBAN edit raises a change notice, then fills BIC and name for German IBANs through the bank-code
 * lookup, then has the converter split out account number and bank code, which live only in
 * properties. All notices go through OnPropertyChanged. The layout properties move or stretch the
 * data boxes first and then recompute the control's own width from them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lannetra.Common.UI.BankingInfo.Properties;
using Lannetra.Components.IbanBicConverter;
using garrilor;

namespace Lannetra.Common.UI.BankingInfo
{
    public class BankingInfo2 : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Bank-code lookup for BIC and bank name; like the converter below it stays null in design
        /// mode, so lookups and validation only work at runtime.
        /// </summary>
        private readonly LxBLZ _LxBLZ;
        private readonly IIbanBicConverter _IIbanBicConverter;
        protected Label _labelIBAN;
        protected Label _labelBIC;
        protected Label _labelBank;
        protected TextBox _textBoxBIC;
        protected MaskedTextBox _maskedTextBoxIBAN;
        protected TextBox _textBoxBankName;
        protected Button _buttonBLZKonto;
        /// <summary>
        /// Kept without leading zeros; see BankAccountNumber.
        /// </summary>
        private string _bankAccountNumber = "";
        private bool _showButtons = true;
        private bool _showLabels = true;
        /// <summary>
        /// Requested left edge of the data boxes; MoveLocationOfChildDataControls raises it to
        /// clear the labels when they are shown.
        /// </summary>
        private int _dataControlsLeftMargin;
        /// <summary>
        /// Width shared by the three data boxes; StretchWidthOfChildDataControls treats zero or
        /// less as the default of 212.
        /// </summary>
        private int _dataControlsWidth = DataControlsWidthDefault;
        private IContainer components;
        private const int DataControlsWidthDefault = 212;
        public event PropertyChangedEventHandler PropertyChanged;

        public BankingInfo2()
        {
            InitializeComponent();
            BankAccountNumber = "";
            BankAccountNumberMaxLength = 10;
            BLZ = 0;
            BLZMaxLength = 8;
            // The designer cannot run the lookup and converter objects, so they are created only
            // at runtime.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                _LxBLZ = new LxBLZClass();
                _IIbanBicConverter = new IbanBicConverterClass();
            }
        }

        /// <summary>
        /// Leading zeros are stripped on set and again on get, so "0012345678" reads as "12345678",
        /// an all-zero value reads as "" and null becomes "".
        /// </summary>
        public string BankAccountNumber
        {
            get
            {
                _bankAccountNumber = _bankAccountNumber.TrimStart('0');
                return _bankAccountNumber;
            }
            set
            {
                _bankAccountNumber = value == null ? "" : value.TrimStart('0');
            }
        }

        public int BankAccountNumberMaxLength { get; set; }

        public int BLZ { get; set; }

        public int BLZMaxLength { get; set; }

        /// <summary>
        /// The setter writes only on a real change, so the box's TextChanged, and with it the
        /// BankName notice, does not fire for an equal value.
        /// </summary>
        public string BankName
        {
            get
            {
                return _textBoxBankName.Text;
            }
            set
            {
                if (value != _textBoxBankName.Text)
                {
                    _textBoxBankName.Text = value;
                }
            }
        }

        public int BankNameMaxLength
        {
            get
            {
                return _textBoxBankName.MaxLength;
            }
            set
            {
                _textBoxBankName.MaxLength = value;
            }
        }

        /// <summary>
        /// With ExcludePromptAndLiterals the getter returns the bare characters without the mask's
        /// group spaces. The setter strips spaces, so "DE12 3456" is stored as "DE123456", and
        /// assigning a new value fires TextChanged and so all IBAN lookups.
        /// </summary>
        public string IBAN
        {
            get
            {
                return _maskedTextBoxIBAN.Text;
            }
            set
            {
                if (value != _maskedTextBoxIBAN.Text)
                {
                    _maskedTextBoxIBAN.Text = value == null ? null : value.Replace(" ", "");
                }
            }
        }

        /// <summary>
        /// Fixed at 34, the number of C positions in the mask (2 + 2 + 7 × 4 + 2); assigned values
        /// are ignored.
        /// </summary>
        public int IBANMaxLength
        {
            get
            {
                return 34;
            }
            set
            {
            }
        }

        public string BIC
        {
            get
            {
                return _textBoxBIC.Text;
            }
            set
            {
                if (value != _textBoxBIC.Text)
                {
                    _textBoxBIC.Text = value;
                }
            }
        }

        public int BICMaxLength
        {
            get
            {
                return _textBoxBIC.MaxLength;
            }
            set
            {
                _textBoxBIC.MaxLength = value;
            }
        }

        public bool ShowButtons
        {
            get { return _showButtons; }
            set
            {
                if (value != _showButtons)
                {
                    _showButtons = value;
                    _buttonBLZKonto.Visible = _showButtons;
                    ResizeWidthByChildControls();
                }
            }
        }

        /// <summary>
        /// Boxes are moved before the width is recomputed, because the width is read from their new
        /// right edges.
        /// </summary>
        public bool ShowLabels
        {
            get { return _showLabels; }
            set
            {
                if (value != _showLabels)
                {
                    _showLabels = value;
                    _labelIBAN.Visible = _showLabels;
                    _labelBIC.Visible = _showLabels;
                    _labelBank.Visible = _showLabels;
                    MoveLocationOfChildDataControls();
                    ResizeWidthByChildControls();
                }
            }
        }

        public int DataControlsLeftMargin
        {
            get { return _dataControlsLeftMargin; }
            set
            {
                if (value != _dataControlsLeftMargin)
                {
                    _dataControlsLeftMargin = value;
                    MoveLocationOfChildDataControls();
                    ResizeWidthByChildControls();
                }
            }
        }

        public int DataControlsWidth
        {
            get { return _dataControlsWidth; }
            set
            {
                if (value != _dataControlsWidth)
                {
                    _dataControlsWidth = value;
                    StretchWidthOfChildDataControls();
                    ResizeWidthByChildControls();
                }
            }
        }

        /// <summary>
        /// Writes the layout fields directly instead of through their setters, so child visibility,
        /// positions and widths stay as they are; only the data values are cleared.
        /// </summary>
        public void Reset()
        {
            _showButtons = true;
            _showLabels = true;
            _dataControlsLeftMargin = 0;
            _dataControlsWidth = DataControlsWidthDefault;
            BankAccountNumber = "";
            BLZ = 0;
            BankName = "";
            IBAN = "";
            BIC = "";
        }

        /// <summary>
        /// Places the IBAN, BIC and name boxes at one left edge and carries the button along so its
        /// gap to the IBAN box is kept.
        /// </summary>
        protected void MoveLocationOfChildDataControls()
        {
            // With labels shown the edge may not be left of the Bank label plus its margins; a
            // label 32 wide with margins of 3 each side turns a requested margin of 0 into 38.
            var minDataControlsLeftMargin = _showLabels ? _labelBank.Width + _labelBank.Margin.Right + _labelBank.Margin.Left : 0;
            var newDataControlsLeftMargin = _dataControlsLeftMargin < minDataControlsLeftMargin ? minDataControlsLeftMargin : _dataControlsLeftMargin;
            // Measured before the IBAN box moves; with the designer values it is 264 − (46 + 212)
            // = 6.
            var distanceBetweenIBANTextBoxAndButton = _buttonBLZKonto.Left - _maskedTextBoxIBAN.Right;

            _maskedTextBoxIBAN.Location = new Point { X = newDataControlsLeftMargin, Y = _maskedTextBoxIBAN.Location.Y };
            _textBoxBIC.Location = new Point { X = newDataControlsLeftMargin, Y = _textBoxBIC.Location.Y };
            _textBoxBankName.Location = new Point { X = newDataControlsLeftMargin, Y = _textBoxBankName.Location.Y };
            _buttonBLZKonto.Location = new Point { X = _maskedTextBoxIBAN.Right + distanceBetweenIBANTextBoxAndButton, Y = _buttonBLZKonto.Location.Y };
        }

        /// <summary>
        /// Gives all three data boxes the same width and moves the button right by the change so
        /// the gap measured beforehand remains.
        /// </summary>
        protected void StretchWidthOfChildDataControls()
        {
            var newDataControlsWidth = _dataControlsWidth > 0 ? _dataControlsWidth : DataControlsWidthDefault;
            var distanceBetweenIBANTextBoxAndButton = _buttonBLZKonto.Left - _maskedTextBoxIBAN.Right;

            _maskedTextBoxIBAN.Width = newDataControlsWidth;
            _textBoxBIC.Width = newDataControlsWidth;
            _textBoxBankName.Width = newDataControlsWidth;
            _buttonBLZKonto.Location = new Point { X = _maskedTextBoxIBAN.Right + distanceBetweenIBANTextBoxAndButton, Y = _buttonBLZKonto.Location.Y };
        }

        protected void ResizeWidthByChildControls()
        {
            // The rightmost edge of the visible controls: the button when shown, otherwise the
            // IBAN box, compared with the BIC and name boxes.
            var right = Math.Max(_showButtons ? _buttonBLZKonto.Right : _maskedTextBoxIBAN.Right, 
                                 Math.Max(_textBoxBIC.Right, _textBoxBankName.Right));
            var rightMargin = Math.Max(_showButtons ? _buttonBLZKonto.Margin.Right : _maskedTextBoxIBAN.Margin.Right,
                                       Math.Max(_textBoxBIC.Margin.Right, _textBoxBankName.Margin.Right));
            // With the designer layout this is the button's right edge 358 plus its right margin
            // 3, giving 361, the designed width.
            var newWidth = right + rightMargin;
            // Inside a parent the width is capped so the control does not extend past the parent's
            // right edge.
            Width = Parent == null ? newWidth : Math.Min(Parent.Width - Location.X, newWidth);
        }

        /// <summary>
        /// An empty IBAN counts as valid. Known bank or good checksum passes; a length that fits
        /// without a matching bank needs the user's Yes; anything else fails.
        /// </summary>
        public bool ValidateIBAN(bool showHint)
        {
            if (_maskedTextBoxIBAN.Text.Length > 0)
            {
                var rtc = _IIbanBicConverter.CheckIban(_maskedTextBoxIBAN.Text);
                switch (rtc)
                {
                    case EnumIbanConverterStatus.IBAN_OK:
                    case EnumIbanConverterStatus.IBAN_OK_BANK_NOT_EXIST:
                    case EnumIbanConverterStatus.IBAN_CHKSUM_OK_BANK_NOT_EXIST:
                        break;
                    case EnumIbanConverterStatus.IBAN_LENGTH_OK:
                    case EnumIbanConverterStatus.IBAN_LENGTH_OK_CHKSUM_OK:
                        // When no hint may be shown this returns false without asking.
                        return showHint && MessageBox.Show("Dieser IBAN konnte keine passende Bank zugeordnet werden. Wollen Sie die IBAN trotzdem speichern?",
                                                           "IBAN bestätigen!", MessageBoxButtons.YesNo) == DialogResult.Yes;
                    default:
                        // Shows the error and puts focus back on the IBAN box so the user can
                        // correct it.
                        if (showHint)
                        {
                            MessageBox.Show("Prüfen Sie Ihre Eingabe und geben Sie eine gültige IBAN ein.",
                                                   "Die eingegebene IBAN ist ungültig!", MessageBoxButtons.OK);
                            _maskedTextBoxIBAN.Focus();
                        }
                        return false;

                }
            }
            return true;
        }

        /// <summary>
        /// Needs more than four IBAN characters before asking the converter. On failure or a
        /// shorter IBAN both values are cleared, each notified only if it actually changed.
        /// </summary>
        protected void RetrieveAccountNumberAndBankCode()
        {
            var iban = IBAN;
            if (iban.Length > 4)
            {
                IbanBicConverterResponse response = _IIbanBicConverter.RetrieveAccountNumberAndBankCode(iban);
                if (response.Success)
                {
                    BankAccountNumber = response.AccountNumber;
                    OnPropertyChanged("BankAccountNumber");                    

                    Int32 parsedValue;
                    // A bank code that does not parse as an integer leaves the previous BLZ in
                    // place, though BLZ is still notified.
                    if (Int32.TryParse(response.BankCode, out parsedValue))
                    {
                        BLZ = parsedValue;
                    }
                    OnPropertyChanged("BLZ");
                    return;
                }
            }

            if (BankAccountNumber.Length > 0)
            {
                BankAccountNumber = "";
                OnPropertyChanged("BankAccountNumber");
            }

            if (BLZ != 0)
            {
                BLZ = 0;
                OnPropertyChanged("BLZ");
            }
        }

        /// <summary>
        /// For a German IBAN the eight characters after country code and check digits are the bank
        /// code, e.g. "DE00123456780000000000" gives 12345678. Found values are filled and their
        /// boxes locked; a box is unlocked only where the lookup returned nothing.
        /// </summary>
        protected void RetrieveNameAndBic()
        {
            string currentIban = IBAN;

            if (IsDE(currentIban))
            {
                _textBoxBIC.Enabled = false;
                _textBoxBankName.Enabled = false;

                if (currentIban.Length >= 12)
                {
                    string blz = currentIban.Substring(4, 8);

                    Int32 blzInt;
                    if (Int32.TryParse(blz, out blzInt))
                    {
                        string bic = _LxBLZ.BICForBlz(blzInt);
                        if (!string.IsNullOrEmpty(bic))
                        {
                            BIC = bic;
                        }
                        else
                        {
                            BIC = string.Empty;
                            _textBoxBIC.Enabled = true;
                        }

                        var bankName = _LxBLZ.NameForBlz(blzInt);
                        if (!string.IsNullOrEmpty(bankName))
                        {
                            BankName = bankName;
                        }
                        else
                        {
                            BankName = string.Empty;
                            _textBoxBankName.Enabled = true;
                        }
                        // Leaves the method so the unlocking and clearing at the end do not undo
                        // the looked-up values.
                        return;
                    }                    
                }
                BIC = string.Empty;
                BankName = string.Empty;
            }
            // Reached for non-German IBANs and for German ones too short or unparsable, so both
            // boxes end up editable and empty on each such IBAN change.
            _textBoxBIC.Enabled = true;
            _textBoxBankName.Enabled = true;
            _textBoxBIC.Text = string.Empty;
            _textBoxBankName.Text = string.Empty;
        }

        private bool IsDE(string iban)
        {
            // Compares the first two characters to "DE" case-sensitively; the mask's ">" already
            // uppercases the country code.
            return !string.IsNullOrEmpty(iban) && iban.Length >= 2 && string.Compare(iban.Substring(0, 2), "DE", false, System.Globalization.CultureInfo.CurrentCulture) == 0;
        }

        /// <summary>
        /// A binding for the property set to OnValidation is written back at once instead of
        /// raising the event, so the source sees lookup results without waiting for validation. The
        /// handler is copied first so it cannot become null between the check and the call.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            Binding binding = DataBindings[propertyName];
            if (binding != null && binding.DataSourceUpdateMode == DataSourceUpdateMode.OnValidation)
            {
                binding.WriteValue();
            }
            else
            {
                PropertyChangedEventHandler copy = PropertyChanged;
                if (copy != null)
                {
                    copy(this, new PropertyChangedEventArgs(propertyName));
                }
            } 
        }

        /// <summary>
        /// A non-German IBAN of two or more characters only shows a warning; an empty or
        /// one-character IBAN opens the dialog.
        /// </summary>
        private void _buttonBLZKonto_Click(object sender, EventArgs e)
        {
            var iban = IBAN;
            if (iban.Length > 1 && !IsDE(iban))
            {
                MessageBox.Show(Resources.WarningBLZ);
                return;
            }

            // Refreshes account number and BLZ from the current IBAN so the dialog starts with
            // them.
            RetrieveAccountNumberAndBankCode();
            CalculateIBAN form = new CalculateIBAN(_IIbanBicConverter)
            {
                BankAccountNumber = BankAccountNumber,
                BLZ = BLZ,
            };
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Setting the IBAN runs the TextChanged lookups when the text changes, so the
                // dialog values assigned after it win.
                IBAN = form.IBAN;
                BIC = form.BIC;
                
                BankAccountNumber = form.BankAccountNumber;
                OnPropertyChanged("BankAccountNumber");

                var bankName = form.BankName;
                // Without a bank name from the dialog, the lookup runs again, which for a German
                // IBAN also refills the BIC.
                if (string.IsNullOrEmpty(bankName))
                {
                    RetrieveNameAndBic();
                }
                else
                {
                    _textBoxBankName.Text = bankName;
                }
                
                // The dialog's BLZ is nullable; none means no bank code, stored as 0.
                if (form.BLZ != null)
                {
                    BLZ = form.BLZ.Value;
                }
                else
                {
                    BLZ = 0;
                }
                OnPropertyChanged("BLZ");
            }
        }

        private void _maskedTextBoxIBAN_Enter(object sender, EventArgs e)
        {
            if (_maskedTextBoxIBAN.Text.Length == 0)
            {
                // Wegen Cursor-Sprung Aufgrund der Maskierung muß der Aufruf über den Message-Bus geschickt werden,
                // sonst kann der Cursor der MaskedTextBox nicht auf 0 gesetzt werden
                BeginInvoke((MethodInvoker)delegate { _maskedTextBoxIBAN.Select(0, 0); });
            }
        }

        /// <summary>
        /// Runs on every keystroke and on programmatic changes: notify IBAN first, then fill BIC
        /// and name, then derive account number and bank code.
        /// </summary>
        private void _maskedTextBoxIBAN_TextChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("IBAN");
            RetrieveNameAndBic();
            RetrieveAccountNumberAndBankCode();
        }

        /// <summary>
        /// Also fires when lookups set the BIC, so bound sources see those values as well.
        /// </summary>
        private void _textBoxBIC_TextChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("BIC");
        }

        private void _textBoxBankName_TextChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("BankName");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: labels at X 1, data boxes at X 46 and 212 wide, button at X 264. The
        /// mask's "&gt;" uppercases the two country letters and "|" ends that; prompts are spaces
        /// and are excluded from Text. The BIC box uppercases and takes 11 characters, the name box
        /// 60.
        /// </summary>
        private void InitializeComponent()
        {
            this._labelIBAN = new System.Windows.Forms.Label();
            this._labelBIC = new System.Windows.Forms.Label();
            this._labelBank = new System.Windows.Forms.Label();
            this._textBoxBIC = new System.Windows.Forms.TextBox();
            this._maskedTextBoxIBAN = new System.Windows.Forms.MaskedTextBox();
            this._textBoxBankName = new System.Windows.Forms.TextBox();
            this._buttonBLZKonto = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _labelIBAN
            // 
            this._labelIBAN.AutoSize = true;
            this._labelIBAN.Location = new System.Drawing.Point(1, 6);
            this._labelIBAN.Name = "_labelIBAN";
            this._labelIBAN.Size = new System.Drawing.Size(32, 13);
            this._labelIBAN.TabIndex = 0;
            this._labelIBAN.Text = "IBAN";
            // 
            // _labelBIC
            // 
            this._labelBIC.AutoSize = true;
            this._labelBIC.Location = new System.Drawing.Point(1, 32);
            this._labelBIC.Name = "_labelBIC";
            this._labelBIC.Size = new System.Drawing.Size(24, 13);
            this._labelBIC.TabIndex = 0;
            this._labelBIC.Text = "BIC";
            // 
            // _labelBank
            // 
            this._labelBank.AutoSize = true;
            this._labelBank.Location = new System.Drawing.Point(1, 58);
            this._labelBank.Name = "_labelBank";
            this._labelBank.Size = new System.Drawing.Size(32, 13);
            this._labelBank.TabIndex = 0;
            this._labelBank.Text = "Bank";
            // 
            // _textBoxBIC
            // 
            this._textBoxBIC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._textBoxBIC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this._textBoxBIC.Location = new System.Drawing.Point(46, 29);
            this._textBoxBIC.MaxLength = 11;
            this._textBoxBIC.Name = "_textBoxBIC";
            this._textBoxBIC.Size = new System.Drawing.Size(212, 20);
            this._textBoxBIC.TabIndex = 3;
            this._textBoxBIC.TextChanged += new System.EventHandler(this._textBoxBIC_TextChanged);
            // 
            // _maskedTextBoxIBAN
            // 
            this._maskedTextBoxIBAN.AllowPromptAsInput = false;
            this._maskedTextBoxIBAN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._maskedTextBoxIBAN.Location = new System.Drawing.Point(46, 3);
            this._maskedTextBoxIBAN.Mask = ">CC|CC CCCC CCCC CCCC CCCC CCCC CCCC CCCC CC";
            this._maskedTextBoxIBAN.Name = "_maskedTextBoxIBAN";
            this._maskedTextBoxIBAN.PromptChar = ' ';
            this._maskedTextBoxIBAN.ResetOnPrompt = false;
            this._maskedTextBoxIBAN.ResetOnSpace = false;
            this._maskedTextBoxIBAN.Size = new System.Drawing.Size(212, 20);
            this._maskedTextBoxIBAN.TabIndex = 1;
            this._maskedTextBoxIBAN.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this._maskedTextBoxIBAN.TextChanged += new System.EventHandler(this._maskedTextBoxIBAN_TextChanged);
            this._maskedTextBoxIBAN.Enter += new System.EventHandler(this._maskedTextBoxIBAN_Enter);
            // 
            // _textBoxBankName
            // 
            this._textBoxBankName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._textBoxBankName.Location = new System.Drawing.Point(46, 55);
            this._textBoxBankName.MaxLength = 60;
            this._textBoxBankName.Name = "_textBoxBankName";
            this._textBoxBankName.Size = new System.Drawing.Size(212, 20);
            this._textBoxBankName.TabIndex = 4;
            this._textBoxBankName.TextChanged += new System.EventHandler(this._textBoxBankName_TextChanged);
            // 
            // _buttonBLZKonto
            // 
            this._buttonBLZKonto.Location = new System.Drawing.Point(264, 1);
            this._buttonBLZKonto.Name = "_buttonBLZKonto";
            this._buttonBLZKonto.Size = new System.Drawing.Size(94, 23);
            this._buttonBLZKonto.TabIndex = 2;
            this._buttonBLZKonto.Text = "BLZ + Konto-Nr.";
            this._buttonBLZKonto.UseVisualStyleBackColor = true;
            this._buttonBLZKonto.Click += new System.EventHandler(this._buttonBLZKonto_Click);
            // 
            // BankingInfo2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._buttonBLZKonto);
            this.Controls.Add(this._textBoxBankName);
            this.Controls.Add(this._maskedTextBoxIBAN);
            this.Controls.Add(this._textBoxBIC);
            this.Controls.Add(this._labelBank);
            this.Controls.Add(this._labelBIC);
            this.Controls.Add(this._labelIBAN);
            this.Name = "BankingInfo2";
            this.Size = new System.Drawing.Size(361, 78);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
