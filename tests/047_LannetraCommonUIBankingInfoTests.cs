using System.Linq;
using System.Windows.Forms;
using Axgarrilor;
using Lannetra.Common.UI.BankingInfo;
using Lannetra.Components.IbanBicConverter;
using Xunit;

namespace Tests
{
    public class BankingInfoTests
    {
        private static void Leave(Control from, Control to)
        {
            from.Focus();
            Application.DoEvents();
            to.Focus();
            Application.DoEvents();
        }

        [Fact]
        public void BankCodeShowsTheBankAndAccountDataGiveIbanAndBic()
        {
            using (var form = new Form())
            {
                var info = new BankingInfo { Width = 320 };
                var other = new TextBox { Top = 200 };
                form.Controls.Add(info);
                form.Controls.Add(other);
                form.Show();
                TextBox blzBox = info.Controls.OfType<TextBox>().Single(t => t.Name == "_txtBLZ");

                blzBox.Focus();
                info.BLZ = 37040044;
                Leave(blzBox, other);
                Assert.Equal("Commerzbank Köln", info.BankName);
                Assert.Equal("COBADEFFXXX", info.BIC);

                info.BankAccountNumber = "532013000";
                info.Controls.OfType<AxLxIBAN_BIC_Generator>().Single().PerformClick();
                Assert.Equal("DE89370400440532013000", info.IBAN);
                Assert.Equal("COBADEFFXXX", info.BIC);
            }
        }

        [Fact]
        public void ItsOwnButtonPostsTheClickThatGivesIbanAndBic()
        {
            using (var form = new Form())
            {
                var info = new BankingInfo { Width = 320 };
                form.Controls.Add(info);
                form.Show();
                info.BLZ = 37040044;
                info.BankAccountNumber = "532013000";
                Button button = info.Controls.OfType<Button>().Single(b => b.Name == "_btnIBANBICGeneratorWrapper");
                Assert.True(button.Enabled);

                button.PerformClick();
                Application.DoEvents();
                Assert.Equal("DE89370400440532013000", info.IBAN);
                Assert.Equal("COBADEFFXXX", info.BIC);
            }
        }

        [Fact]
        public void EmptyBankCodeFindsNoBankAndOffersNoIban()
        {
            using (var form = new Form())
            {
                var info = new BankingInfo { Width = 320 };
                var other = new TextBox { Top = 200 };
                form.Controls.Add(info);
                form.Controls.Add(other);
                form.Show();
                TextBox blzBox = info.Controls.OfType<TextBox>().Single(t => t.Name == "_txtBLZ");
                info.BankAccountNumber = "532013000";
                Leave(blzBox, other);
                Assert.Equal(0, info.BLZ);
                Assert.Equal("", info.BankName);
                Assert.False(info.Controls.OfType<Button>().Single(b => b.Name == "_btnIBANBICGeneratorWrapper").Enabled);
            }
        }

        [Fact]
        public void ShowingTheButtonsKeepsTheBankCodeAndBicBoxes()
        {
            using (var info = new BankingInfo { ShowButtons = true })
            {
                Assert.True(info.Controls.OfType<TextBox>().Single(t => t.Name == "_txtBLZ").Width > 0);
                Assert.True(info.Controls.OfType<TextBox>().Single(t => t.Name == "_txtBIC").Width > 0);
            }
        }

        [Fact]
        public void ConverterFlagsInvalidIbansAndSplitsGermanOnes()
        {
            var converter = new IbanBicConverterClass();
            Assert.Equal(EnumIbanConverterStatus.IBAN_OK, converter.CheckIban("DE89 3704 0044 0532 0130 00"));
            Assert.Equal(EnumIbanConverterStatus.IBAN_WRONG_CHKSUM, converter.CheckIban("DE88370400440532013000"));
            Assert.Equal(EnumIbanConverterStatus.IBAN_WRONG_LENGTH, converter.CheckIban("DE8937040044053201300"));
            Assert.Equal(EnumIbanConverterStatus.IBAN_INVALID_CHARACTERS, converter.CheckIban("DE89-3704"));
            IbanBicConverterResponse response = converter.RetrieveAccountNumberAndBankCode("DE89370400440532013000");
            Assert.True(response.Success);
            Assert.Equal("37040044", response.BankCode);
            Assert.Equal("0532013000", response.AccountNumber);

            using (var dialog = new CalculateIBAN(converter) { BLZ = 37040044, BankAccountNumber = "532013000" })
            {
                dialog.Show();
                dialog.AcceptButton.PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("DE89370400440532013000", dialog.IBAN);
            }
        }
    }
}
