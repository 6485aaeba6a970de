/*
 * Writes the proof of accounts. For each presentation GAAP element marked for submission, it
 * writes a row with the element's name and financial amount, followed by a table of the accounts
 * mapped to it. Booked accounts show their amount from Amounts.GetAmount. Unbooked ones show an
 * empty amount, or are left out when only booked accounts were asked for. The constructor flag
 * also adds a suffix to the title.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EBalanceBusinessLogic;
using EBalanceData.Model;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
    /// <summary>
    /// PdfProofOfAccounts.
    /// </summary>
    public class PdfProofOfAccounts : PdfBasicReport
    {
        /// <summary>
        /// Set once in the constructor; read by GetTitle and by the account row filter.
        /// </summary>
        private bool m_onlyBookedAccounts;

        public PdfProofOfAccounts(bool onlyBookedAccounts)
        {
            m_onlyBookedAccounts = onlyBookedAccounts;
        }

        public override string GetTitle()
        {
            var title = "Kontennachweis der gewählten Taxonomiepositionen";
            if (m_onlyBookedAccounts)
            {
                title += " - bebuchte Konten";
            }
            return title;
        }

        protected override bool IsOrientationPortrait()
        {
            return true;
        }

        /// <summary>
        /// WriteReportData.
        /// </summary>
        /// <param name="pdfFile"></param>
        protected override void WriteReportData(PdfHelperDocument pdfFile)
        {
            if (pdfFile != null)
            {
                var cultureInfo = new CultureInfo("de-DE");

                // Runs before the query below, whose Where is only evaluated once the foreach
                // starts, so any repository change made here is seen by the SubmitProofOfAccounts
                // filter.
                SubmitProofOfAccountsRepository.Instance.ApplyConstrainOnSubmitProofOfAccounts();

                var submittablePresentationElements = GaapElementsRepository.Instance.GetPresentationGaapElements().Where(e => e.SubmitProofOfAccounts);
                // Read once and reused for every account amount.
                var amountType = GcdElementsRepository.Instance.GetAmountType();
                foreach (GaapElement element in submittablePresentationElements)
                {
                    IList<Account> accounts = MappingElementsRepository.Instance.GetAccountsMappedToGaapElement(element);
                    // Elements without mapped accounts write nothing; with mappings, the element
                    // row is written even if every account is later left out as unbooked.
                    if (accounts.Count > 0)
                    {   // only write a line if there are  mappings
                        string eleStr = element.MappingName + ": " + element.DisplayName;
                        var financial = string.Empty;
                        // A null Financial leaves the amount cell empty.
                        if (element.Financial != null)
                        {
                            financial = string.Format(cultureInfo.NumberFormat, "{0:C}", element.Financial);
                        }
                        if (string.IsNullOrEmpty(element.MappingName))
                        {
                            eleStr = element.DisplayName;
                        }

                        #region mapped Gaap Element

                        pdfFile.CreateTable(
                            new[] { PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthAmount });
                        pdfFile.AddRow(new[] { eleStr, financial }, 0);
                        pdfFile.AddTable();

                        #endregion

                        #region mapped Accounts

                        pdfFile.CreateTable(new[]
                            {
                                PdfHelperSettings.WidthOffset,
                                PdfHelperSettings.WidthDynamic,
                                PdfHelperSettings.WidthAmount
                            });

                        foreach (var account in accounts)
                        {
                            string text = account.DisplayId + " " + account.DisplayName;
                            string value = string.Empty;
                            if (account.Booked)
                            {
                                var gaapElementsHasAccountMapped = MappingElementsRepository.Instance.GetGaapElementsHasAccountMapped(account);
                                // The amount is computed from all GAAP elements the account is
                                // mapped to, the amount type from the GCD data and this element's
                                // mapping.
                                decimal? amount = Amounts.GetAmount(account, gaapElementsHasAccountMapped, amountType, element.Mapping);
                                value = string.Format(cultureInfo.NumberFormat, "{0:C}", amount);
                            }
                            // Booked accounts are always listed; unbooked ones only when
                            // m_onlyBookedAccounts is false, and then with an empty amount cell.
                            if (account.Booked || !m_onlyBookedAccounts)
                            {
                                pdfFile.AddRow(new[]
                                    {
                                        "", text, value
                                    });
                            }
                        }
                        pdfFile.AddTable();

                        #endregion
                    }
                }
            }
        }
    }
}
