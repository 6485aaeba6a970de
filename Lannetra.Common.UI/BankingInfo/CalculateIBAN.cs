using System;
using System.Drawing;
using System.Windows.Forms;
using Lannetra.Components.IbanBicConverter;

namespace Lannetra.Common.UI.BankingInfo
{
    /// <summary>
    /// Dialog that computes the IBAN from a German bank code and account number.
    /// </summary>
    public class CalculateIBAN : Form
    {
        private readonly IIbanBicConverter _converter;
        private readonly TextBox _textBoxBLZ = new TextBox { Location = new Point(130, 12), Width = 160, MaxLength = 8 };
        private readonly TextBox _textBoxAccount = new TextBox { Location = new Point(130, 40), Width = 160, MaxLength = 10 };
        private readonly Label _labelIBAN = new Label { Location = new Point(12, 72), Size = new Size(280, 20) };
        private readonly Button _buttonOK = new Button { Text = "OK", Location = new Point(134, 100), DialogResult = DialogResult.None };
        private readonly Button _buttonCancel = new Button { Text = "Abbrechen", Location = new Point(215, 100), DialogResult = DialogResult.Cancel };

        public CalculateIBAN(IIbanBicConverter converter)
        {
            _converter = converter;
            Text = "IBAN berechnen";
            ClientSize = new Size(304, 136);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Bankleitzahl", Location = new Point(12, 15), AutoSize = true }, _textBoxBLZ,
                new Label { Text = "Kontonummer", Location = new Point(12, 43), AutoSize = true }, _textBoxAccount,
                _labelIBAN, _buttonOK, _buttonCancel,
            });
            AcceptButton = _buttonOK;
            CancelButton = _buttonCancel;
            _textBoxBLZ.TextChanged += (s, e) => Calculate();
            _textBoxAccount.TextChanged += (s, e) => Calculate();
            _buttonOK.Click += (s, e) =>
            {
                if (Calculate())
                {
                    DialogResult = DialogResult.OK;
                }
            };
        }

        public string BankAccountNumber
        {
            get { return _textBoxAccount.Text; }
            set { _textBoxAccount.Text = value; }
        }

        public int? BLZ
        {
            get
            {
                int blz;
                return int.TryParse(_textBoxBLZ.Text, out blz) ? blz : (int?)null;
            }
            set { _textBoxBLZ.Text = value.HasValue && value.Value != 0 ? value.Value.ToString("00000000") : string.Empty; }
        }

        public string IBAN { get; private set; }

        /// <summary>
        /// The dialog leaves BIC and bank name to the bank-code directory of its caller.
        /// </summary>
        public string BIC
        {
            get { return string.Empty; }
        }

        public string BankName
        {
            get { return string.Empty; }
        }

        private bool Calculate()
        {
            IbanBicConverterResponse response = _converter.RetrieveIban(_textBoxBLZ.Text, _textBoxAccount.Text);
            IBAN = response.Success ? response.Iban : string.Empty;
            _labelIBAN.Text = response.Success ? "IBAN: " + response.Iban : "Bankleitzahl (8 Ziffern) und Kontonummer eingeben";
            return response.Success;
        }
    }
}
