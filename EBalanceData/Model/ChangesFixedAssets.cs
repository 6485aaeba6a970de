/*
 * Wraps a fixed-asset schedule entry around a pair of value and text objects and exposes their
 * trade, tax and difference figures as flat properties of the GAAP element. The flat properties
 * are computed on read from the two wrapped objects, and their setters drop any assigned value, so
 * StatementOfChangesValue and StatementOfChangesText are the only place these figures are held.
 * TaxValue also depends on the accounting type read from the GCD repository at the moment it is
 * read.
 */
using System.Runtime.Serialization;
using EBalanceData.Repositories;

namespace EBalanceData.Model
{
    /// <summary>
    ///     Anlagenspiegel: Änderungen des Anlagevermögens
    /// </summary>
    [DataContract]
    public class ChangesFixedAssets : GaapElement
    {
        /// <summary>
        /// Taxonomy id of the root item for the gross fixed-asset schedule, exposed as a public
        /// constant.
        /// </summary>
        public const string RootId = "de-gaap-ci_piTitle.nt.ass.gross";

        /// <summary>
        ///     Erstellt die Werte und Texte des Anlagenspiegels.
        /// </summary>
        public ChangesFixedAssets()
        {
            // Both parts are created up front, so the flat getters and HasValue start from empty
            // objects rather than null.
            StatementOfChangesValue = new StatementOfChangesValue();
            StatementOfChangesText = new StatementOfChangesText();
        }

        /// <summary>
        ///     Werte des Anlagenspiegels
        /// </summary>
        [DataMember]
        public StatementOfChangesValue StatementOfChangesValue
        {
            get; set;
        }

        /// <summary>
        ///     Texte des Anlagenspiegels
        /// </summary>
        [DataMember]
        public StatementOfChangesText StatementOfChangesText
        {
            get; set;
        }

        /// <summary>
        ///     Steuerlicher Wert.
        ///     Bei steuerlicher Bilanzierung der Steuerwert, sonst der Handelswert zuzüglich der Differenz zum Steuerwert.
        /// </summary>
        [DataMember]
        public decimal? TaxValue
        {
            get
            {
                // Under tax accounting the stored tax value is reported directly, and the trade
                // value and difference are not consulted.
                if (GcdElementsRepository.Instance.GetAccountingType() == Enums.AccountingType.Tax)
                {
                    if (StatementOfChangesValue == null)
                    {
                        return null;
                    }
                    return StatementOfChangesValue.TaxValue;
                }

                if (StatementOfChangesValue == null)
                {
                    return null;
                }
                // Otherwise the tax value is the trade value plus the difference. When one part is
                // null the other is returned as is, so two nulls give null; for example trade 1000
                // and difference -150 give 850, and trade null with difference 50 gives 50.
                if (StatementOfChangesValue.TradeValue == null)
                {
                    return StatementOfChangesValue.DifferenceTradeToTaxValue;
                }
                if (StatementOfChangesValue.DifferenceTradeToTaxValue == null)
                {
                    return StatementOfChangesValue.TradeValue;
                }
                return (StatementOfChangesValue.TradeValue ?? 0) + (StatementOfChangesValue.DifferenceTradeToTaxValue ?? 0);
            }
            // Assignments are ignored, so a deserialized or bound value never overrides the figure
            // derived from StatementOfChangesValue.
            set
            {
            }
        }

        /// <summary>
        ///     Handelsrechtlicher Wert.
        /// </summary>
        [DataMember]
        public decimal? TradeValue
        {
            get
            {
                if (StatementOfChangesValue == null)
                {
                    return null;
                }
                return StatementOfChangesValue.TradeValue;
            }
            set
            {
            }
        }

        /// <summary>
        ///     Differenz des Handelswerts zum Steuerwert.
        /// </summary>
        [DataMember]
        public decimal? DifferenceTradeToTaxValue
        {
            get
            {
                if (StatementOfChangesValue == null)
                {
                    return null;
                }
                return StatementOfChangesValue.DifferenceTradeToTaxValue;
            }
            set
            {
            }
        }

        /// <summary>
        ///     Steuerlicher Text.
        /// </summary>
        [DataMember]
        public string TaxText
        {
            get
            {
                if (StatementOfChangesText == null)
                {
                    return null;
                }
                return StatementOfChangesText.TaxText;
            }
            set
            {
            }
        }

        /// <summary>
        ///     Handelsrechtlicher Text.
        /// </summary>
        [DataMember]
        public string TradeText
        {
            get
            {
                if (StatementOfChangesText == null)
                {
                    return null;
                }
                return StatementOfChangesText.TradeText;
            }
            set
            {
            }
        }

        /// <summary>
        ///     Text zur Differenz des Handelswerts zum Steuerwert.
        /// </summary>
        [DataMember]
        public string DifferenceTradeToTaxText
        {
            get
            {
                if (StatementOfChangesText == null)
                {
                    return null;
                }
                return StatementOfChangesText.DifferenceTradeToTaxText;
            }
            set
            {
            }
        }

        public override bool HasValue
        {
            get
            {
                // The element counts as filled when either the value part or the text part reports
                // content, as decided by their own HasValue methods; the setter ignores
                // assignments.
                return StatementOfChangesValue.HasValue() || StatementOfChangesText.HasValue();
            }
            set
            {
            }
        }
    }
}
