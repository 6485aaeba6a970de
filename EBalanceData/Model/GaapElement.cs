/*
 * Holds a GAAP tree element's amounts and derives its reconciliation figures: previous value,
 * reclassification, adjustment and balance. The backing-field setters raise OnPropertyChanged with
 * old and new value only on a real change, while the Reset methods clear fields without
 * notification. Calculated elements sum the stored figures of their TopDownCalculation entries
 * times arc weight, so those elements need calculating first. Other elements collect amounts from
 * their own ReconciliationElement, from signed reconciliation values that balance sheet and income
 * statement elements book against their Id, and from a configured takeover element. Amounts are
 * formatted as de-DE currency for reports.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using EBalanceData.Configuration;
using EBalanceData.Interfaces;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;

namespace EBalanceData.Model
{
    /// <summary>
    /// Only members marked DataMember are part of the serialized form, so BalanceType, SectionType,
    /// Calculation and TopDownCalculation are not written by the data contract serializer.
    /// </summary>
    [DataContract]
    public class GaapElement : BaseTreeNode, IReportGaapElement, IReportElement, IReportReconciliationElement
    {
        /// <summary>
        /// Backing field for Financial; ResetValue clears it directly without raising a change
        /// notification.
        /// </summary>
        private decimal? _financial;
        /// <summary>
        /// Backing field for CorrectionElement, cleared directly by ResetCorrection.
        /// </summary>
        private CorrectionElement _correctionElement;
        #region reconciliation
        /// <summary>
        /// Source of this element's own reconciliation values, previous value and comment; null
        /// means the element has none of its own.
        /// </summary>
        private ReconciliationElement _reconciliationElement;
        /// <summary>
        /// These figure fields are written through their properties by CalculateReconciliation and
        /// cleared silently by ResetReconciliation.
        /// </summary>
        private decimal? _reconciliationPreviousValue;
        private decimal? _reconciliationReclassification;
        private decimal? _reconciliationAdjustment;
        private decimal? _reconciliationBalance;
        /// <summary>
        /// Not touched by ResetReconciliation, so it survives a reset.
        /// </summary>
        private bool _submitProofOfAccounts;
        #endregion  // reconciliation
        /// <summary>
        /// Backing field for Comment; ResetReconciliation leaves it as it is.
        /// </summary>
        private string _comment;

        /// <summary>
        /// A fresh instance starts with empty calculation lists, so loops over Calculation and
        /// TopDownCalculation need no null check and HasCalculation stays false until entries are
        /// added.
        /// </summary>
        public GaapElement()
        {
            Calculation = new List<AddToElement>();
            TopDownCalculation = new List<AddToElement>();  // all elements from top, who use this element and use it in calculation too
        }

        #region Properties

        [DataMember]
        public string Mapping { get; set; }

        [DataMember]
        public string MappingName { get; set; }

        /// <summary>
        /// Derived on each read and assignments are ignored; e.g. MappingName "X" and Name "Y" give
        /// "X | Y", while an empty or null MappingName gives just Name.
        /// </summary>
        [DataMember]
        public string FullName { get { return string.IsNullOrEmpty(MappingName) ? Name : MappingName + " | " + Name; } set { } }
        
        [DataMember]
        public decimal? Correction { get; set; }

        [DataMember]
        public decimal? Financial
        {
            get
            {
                return _financial;
            }

            set
            {
                // Only a real change notifies listeners; nullable comparison treats null and null
                // as equal, so assigning null to an empty value raises nothing.
                if (_financial != value)
                {
                    var oldValue = _financial;
                    _financial = value;
                    OnPropertyChanged("Financial", oldValue, _financial);
                }
            }
        }

        [DataMember]
        public bool IsCalculated { get; set; }

        [DataMember]
        public bool HasCalculation { get { return Calculation != null && Calculation.Count > 0; } set { } }

        [DataMember]
        public bool IsTakeoverElement { get; set; }

        [DataMember]
        public bool SubmitProofOfAccounts
        {
            get
            {
                return _submitProofOfAccounts;
            }

            set
            {
                if (_submitProofOfAccounts != value)
                {
                    var oldValue = _submitProofOfAccounts;
                    _submitProofOfAccounts = value;
                    OnPropertyChanged("SubmitProofOfAccounts", oldValue, _submitProofOfAccounts);
                }
            }
        }

        [DataMember]
        public bool HasMapping { get; set; }

        public BalanceType BalanceType { get; set; }

        public SectionType SectionType { get; set; }

        /// <summary>
        /// Path of AddToElement entries, each with a target GaapElement and ArcWeight, walked by
        /// GetAgainstPositionSign to find the sign of amounts booked from this element.
        /// </summary>
        public IList<AddToElement> Calculation { get; set; }

        /// <summary>
        /// Weighted entries whose stored reconciliation figures are summed when IsCalculated is
        /// true.
        /// </summary>
        public IList<AddToElement> TopDownCalculation { get; set; }

        // reconciliation
        #region Reconciliation
        [DataMember]
        public  ReconciliationElement ReconciliationElement
        {
            get
            {
                return _reconciliationElement;
            }

            set
            {
                if (_reconciliationElement != value)
                {
                    var oldValue = _reconciliationElement;
                    _reconciliationElement = value;
                    OnPropertyChanged("ReconciliationElement", oldValue, _reconciliationElement);
                }
            }
        }

        [DataMember]
        public  decimal? ReconciliationPreviousValue
        {
            get
            {
                return _reconciliationPreviousValue;
            }

            set
            {
                if (_reconciliationPreviousValue != value)
                {
                    var oldValue = _reconciliationPreviousValue;
                    _reconciliationPreviousValue = value;
                    OnPropertyChanged("ReconciliationPreviousValue", oldValue, _reconciliationPreviousValue);
                }
            }
        }

        /// <summary>
        /// Recomputes Text and all four reconciliation figures from current data. Balance comes
        /// last because it reads the previous value, reclassification and adjustment just stored;
        /// the other three do not depend on each other. The calculated and takeover paths read
        /// other elements' stored figures, so those elements need their own CalculateReconciliation
        /// run beforehand for the result to be current.
        /// </summary>
        public void CalculateReconciliation()
        {
            // Text prefers the reconciliation element, then the correction element, else an empty
            // string.
            Text = ReconciliationElement != null ? ReconciliationElement.Text :
                   CorrectionElement != null ? CorrectionElement.Text : "";
            CalculateReconciliationPreviousValue();
            CalculateReconciliationReclassification();
            CalculateReconciliationAdjustment();
            CalculateReconciliationBalance();
        }

        /// <summary>
        /// For calculated elements, sums each TopDownCalculation entry's
        /// ReconciliationPreviousValue times ArcWeight, skipping entries without a value; the
        /// result stays null if none has one. E.g. 100 at weight 1 and 30 at weight -1 give 70.
        /// Other elements take ReconciliationElement.PreviousValue, or null without a
        /// reconciliation element.
        /// </summary>
        private void CalculateReconciliationPreviousValue()
        {
            decimal? value = null;
            if (IsCalculated)
            {
                foreach (var calculation in TopDownCalculation)
                {
                    if (calculation.GaapElement.ReconciliationPreviousValue.HasValue)
                    {
                        if (value.HasValue)
                        {
                            value = value + calculation.GaapElement.ReconciliationPreviousValue * calculation.ArcWeight;
                        }
                        else
                        {
                            value = calculation.GaapElement.ReconciliationPreviousValue * calculation.ArcWeight;
                        }
                    }
                }

            }
            else
            {
                value = ReconciliationElement == null ? null : ReconciliationElement.PreviousValue;
            }
            // Assigning through the property lets a change raise OnPropertyChanged.
            ReconciliationPreviousValue = value;
        }

        [DataMember]
        public  decimal? ReconciliationReclassification
        {
            get
            {
                return _reconciliationReclassification;
            }

            set
            {
                if (_reconciliationReclassification != value)
                {
                    var oldValue = _reconciliationReclassification;
                    _reconciliationReclassification = value;
                    OnPropertyChanged("ReconciliationReclassification", oldValue, _reconciliationReclassification);
                }
            }
        }

        /// <summary>
        /// Calculated elements use the weighted sum over TopDownCalculation; all others collect
        /// booked amounts.
        /// </summary>
        private void CalculateReconciliationReclassification()
        {
            ReconciliationReclassification =
                    IsCalculated ? GetReconciliationReclassificationForCalculatedElements() :
                                   GetReconciliationReclassificationForNonCalculatedElements();
        }

        /// <summary>
        /// Adds three sources: the unsigned sum of this element's own reclassification values, the
        /// signed reclassification values that other balance sheet and income statement elements
        /// book against this element's Id, and the takeover element's stored reclassification. The
        /// result stays null only while no source has a value.
        /// </summary>
        private decimal? GetReconciliationReclassificationForNonCalculatedElements()
        {
            decimal? value = null;
            if (ReconciliationElement != null && ReconciliationElement.ReconciliationValues != null)
            {
                var reclassificationList = ReconciliationElement.ReconciliationValues.Where(r => r.ReconciliationType == ReconciliationType.Reclassification).ToList();
                // Checking the count keeps the result null when there are no reclassification
                // entries, instead of a zero sum.
                if(reclassificationList.Count > 0)
                {
                    value = reclassificationList.Sum(e => e.Value);
                }
            }
            
            // Scans every element of both sections, so the cost grows with the total number of
            // reconciliation values held anywhere.
            foreach (var gaapElement in GaapElementsRepository.Instance.GetAllGaapElements(SectionType.BalanceSheet | SectionType.IncomeStatement))
            {
                if (gaapElement.ReconciliationElement != null && gaapElement.ReconciliationElement.ReconciliationValues != null)
                {
                    foreach (var reconciliationValue in gaapElement.ReconciliationElement.ReconciliationValues)
                    {
                        // Matching by Id picks entries held by another element that book against
                        // this one.
                        if (reconciliationValue.Id == Id && reconciliationValue.ReconciliationType == ReconciliationType.Reclassification)
                        {
                            // Entries without an amount are skipped and do not turn a null result
                            // into zero.
                            if (reconciliationValue.Value.HasValue)
                            {
                                // calculate the sign for taxonomy value depending of the end of path
                                int sign = GetAgainstPositionSign(gaapElement, reconciliationValue);

                                if (!value.HasValue)
                                {
                                    value = sign * reconciliationValue.Value;
                                }
                                else
                                {
                                    value = value + sign * reconciliationValue.Value;
                                }
                            }
                        }
                    }
                }
            }

            AddTakeoverReconciliationReclassification(ref value);

            return value;
        }

        /// <summary>
        /// Applies only when this element's fiscal reference shares at least one legal form flag
        /// with those from GcdElementsRepository. The configured takeover element's stored
        /// ReconciliationReclassification is read as is, not recomputed. If value is set, a missing
        /// takeover value leaves it unchanged; if value is null, it becomes the takeover value,
        /// which may itself be null.
        /// </summary>
        private void AddTakeoverReconciliationReclassification(ref decimal? value)
        {
            var legalForms = GcdElementsRepository.Instance.GetLegalForms();

            if ((this.FiscalReference.LegalForms & legalForms) > 0)
            {
                var takeoverElement = EBalanceConfiguration.Instance.GetTakeoverElement(Id);
                // A lookup that finds no element leaves the value unchanged.
                var takeover = GaapElementsRepository.Instance.GetGaapElementById(takeoverElement);
                if (takeover != null)
                {
                    var takeoverValue = takeover.ReconciliationReclassification;
                    if (value.HasValue)
                    {
                        if (takeoverValue.HasValue)
                        {
                            value = value + takeoverValue;
                        }
                        return;
                    }
                    else
                    {
                        value = takeoverValue;
                    }
                }
            }
        }

        /// <summary>
        /// Same weighted sum as for the previous value, over ReconciliationReclassification; e.g.
        /// 50 at weight 1 and 20 at weight 1 give 70, and the result is null when no entry has a
        /// value.
        /// </summary>
        private decimal? GetReconciliationReclassificationForCalculatedElements()
        {
            decimal? value = null;
            // Sum up the next element calculation from top
            foreach (var calculation in TopDownCalculation)
            {
                if (calculation.GaapElement.ReconciliationReclassification.HasValue)
                {
                    if (value.HasValue)
                    {
                        value = value + calculation.GaapElement.ReconciliationReclassification.Value * calculation.ArcWeight;
                    }
                    else
                    {
                        value = calculation.GaapElement.ReconciliationReclassification * calculation.ArcWeight;
                    }
                }
            }
            return value;
        }

        [DataMember]
        public  decimal? ReconciliationAdjustment
        {
            get
            {
                return _reconciliationAdjustment;
            }
            set
            {
                if (_reconciliationAdjustment != value)
                {
                    var oldValue = _reconciliationAdjustment;
                    _reconciliationAdjustment = value;
                    OnPropertyChanged("ReconciliationAdjustment", oldValue, _reconciliationAdjustment);
                }
            }
        }

        /// <summary>
        /// Same split as for reclassification, applied to adjustment values.
        /// </summary>
        private void CalculateReconciliationAdjustment()
        {
            ReconciliationAdjustment =
                    IsCalculated ? GetReconciliationAdjustmentForCalculatedElements() :
                                   GetReconciliationAdjustmentForNonCalculatedElements();
        }

        /// <summary>
        /// Mirrors the reclassification collection with ReconciliationType.Adjustment: own
        /// adjustments unsigned, other elements' adjustments booked against this Id signed, then
        /// the takeover adjustment.
        /// </summary>
        private decimal? GetReconciliationAdjustmentForNonCalculatedElements()
        {
            decimal? value = null;
            if (ReconciliationElement != null && ReconciliationElement.ReconciliationValues != null)
            {
                var adjustmentList = ReconciliationElement.ReconciliationValues.Where(r => r.ReconciliationType == ReconciliationType.Adjustment).ToList();
                if (adjustmentList.Count > 0)
                {
                    value = adjustmentList.Sum(e => e.Value);
                }
            }
            foreach (var gaapElement in GaapElementsRepository.Instance.GetAllGaapElements(SectionType.BalanceSheet | SectionType.IncomeStatement))
            {
                if (gaapElement.ReconciliationElement != null && gaapElement.ReconciliationElement.ReconciliationValues != null)
                {
                    foreach (var reconciliationValue in gaapElement.ReconciliationElement.ReconciliationValues)
                    {
                        if (reconciliationValue.Id == Id && reconciliationValue.ReconciliationType == ReconciliationType.Adjustment)
                        {
                            if (reconciliationValue.Value.HasValue)
                            {
                                // calculate the sign for taxonomy value depending of the end of path
                                int againstPositionSign = GetAgainstPositionSign(gaapElement, reconciliationValue);

                                if (!value.HasValue)
                                {
                                    value = againstPositionSign * reconciliationValue.Value;
                                }
                                else
                                {
                                    value = value + againstPositionSign * reconciliationValue.Value;
                                }
                            }
                        }
                    }
                }
            }

            AddTakeoverReconciliationAdjustment(ref value);

            return value;
        }

        /// <summary>
        /// Find the first differing part of the calculation path and check the parent Mapping
        /// if it is either the same (negative sign) or differing (positive sign) Mapping.
        /// Then also check the sign between the differing part of the calculation path.
        /// </summary>
        /// <param name="gaapElement"></param>
        /// <param name="reconciliationValue"></param>
        /// <returns></returns>
        private int GetAgainstPositionSign(GaapElement gaapElement, ReconciliationValue reconciliationValue)
        {
            // For Gewinn und Verlust an die GuV (Taxonomy) switch parent mapping (G)
            // For Gewinn und Verlust an die Bilanz (Taxonomy) switch parent mapping (P)
            int sign = (gaapElement.Mapping == Mapping || gaapElement.Mapping == "G" && Mapping == "P" || gaapElement.Mapping == "P" && Mapping == "G") ? -1 : 1;

            // Find first difference in calculation path and check the sign between the differing part
            foreach (AddToElement addToElement in gaapElement.Calculation)
            {
                // Each step multiplies in the sign of its arc weight, so a zero weight makes the
                // whole result zero and the booked amount adds nothing. The walk stops after the
                // first entry whose target also appears in the taxonomy element's path, that entry
                // included; with no shared target the whole path counts.
                sign *= Math.Sign(addToElement.ArcWeight);
                if (reconciliationValue.TaxonomyElement.Calculation.Any(e => e.GaapElement.Id == addToElement.GaapElement.Id))
                {
                    break;
                }
            }
            // The taxonomy element's path is walked the same way from its side. E.g. differing
            // mappings start at 1; an element path [1, -1] whose second entry is shared gives -1,
            // and a taxonomy path [-1] sharing its first entry turns it back to 1.
            foreach (AddToElement addToElement in reconciliationValue.TaxonomyElement.Calculation)
            {
                sign *= Math.Sign(addToElement.ArcWeight);
                if (gaapElement.Calculation.Any(e => e.GaapElement.Id == addToElement.GaapElement.Id))
                {
                    break;
                }
            }
            // Result is -1, 0 or 1; two null mappings count as equal and start at -1.
            return sign;
        }

        /// <summary>
        /// Same rule as for reclassification, but reads the takeover element's stored
        /// ReconciliationAdjustment.
        /// </summary>
        private void AddTakeoverReconciliationAdjustment(ref decimal? value)
        {
            var legalForms = GcdElementsRepository.Instance.GetLegalForms();

            if ((this.FiscalReference.LegalForms & legalForms) > 0)
            {
                var takeoverElement = EBalanceConfiguration.Instance.GetTakeoverElement(Id);
                var takeover = GaapElementsRepository.Instance.GetGaapElementById(takeoverElement);
                if (takeover != null)
                {
                    var takeoverValue = takeover.ReconciliationAdjustment;
                    if (value.HasValue)
                    {
                        if (takeoverValue.HasValue)
                        {
                            value = value + takeoverValue;
                        }
                        return;
                    }
                    else
                    {
                        value = takeoverValue;
                    }
                }
            }
        }


        /// <summary>
        /// Weighted sum of the TopDownCalculation entries' ReconciliationAdjustment values, null
        /// when none has one.
        /// </summary>
        private decimal? GetReconciliationAdjustmentForCalculatedElements()
        {
            decimal? value = null;
            // Sum up the next element calculation from top
            foreach (var calculation in TopDownCalculation)
            {
                if (calculation.GaapElement.ReconciliationAdjustment.HasValue)
                {
                    if (value.HasValue)
                    {
                        value = value + calculation.GaapElement.ReconciliationAdjustment.Value * calculation.ArcWeight;
                    }
                    else
                    {
                        value = calculation.GaapElement.ReconciliationAdjustment * calculation.ArcWeight;
                    }
                }
            }
            return value;
        }

        [DataMember]
        public decimal? ReconciliationBalance
        {
            get
            {
                return _reconciliationBalance;
            }
            set
            {
                if (_reconciliationBalance != value)
                {
                    var oldValue = _reconciliationBalance;
                    _reconciliationBalance = value;
                    OnPropertyChanged("ReconciliationBalance", oldValue, _reconciliationBalance);
                }
            }
        }

        private void CalculateReconciliationBalance()
        {
            // Must run after the other three figures, whose stored values it reads.
            ReconciliationBalance = GetReconciliationBalance();
        }

        /// <summary>
        /// Adds Financial and the three stored reconciliation figures, skipping unset ones; e.g.
        /// Financial 100, no previous value, adjustment -20 and reclassification 5 give 85.
        /// </summary>
        private decimal? GetReconciliationBalance()
        {
            // a) start with the financial value of the current gaap element
            decimal? value = Financial;

            // b) add previous value, adjustment and reclassification;
            // the balance stays empty only if none of the values is set
            value = AddIfSet(value, ReconciliationPreviousValue);
            value = AddIfSet(value, ReconciliationAdjustment);
            value = AddIfSet(value, ReconciliationReclassification);
            return value;
        }

        /// <summary>
        /// A null addend leaves value as is and a null value takes the addend, so null comes back
        /// only when both are null.
        /// </summary>
        private static decimal? AddIfSet(decimal? value, decimal? addend)
        {
            if (!addend.HasValue)
            {
                return value;
            }
            if (!value.HasValue)
            {
                return addend;
            }
            return addend + value;
        }
        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// Resets the financial value of the gaap element
        /// </summary>
        public void ResetValue()
        {
            // Value belongs to the base node; the Financial field is cleared directly, so no
            // OnPropertyChanged is raised for it.
            Value = null;
            _financial = null;
        }

        /// <summary>
        /// Resets the correction value of the gaap element
        /// </summary>
        public void ResetCorrection()
        {
            // Clears the field without notification; Correction is a plain property.
            _correctionElement = null;
            Correction = null;
        }

        /// <summary>
        /// Clears the reconciliation fields without change notifications; SubmitProofOfAccounts,
        /// Comment and Text stay as they are. Once the reconciliation element is gone, a later
        /// CalculateReconciliation on a non-calculated element finds no own values and collects
        /// only amounts booked by other elements.
        /// </summary>
        public void ResetReconciliation()
        {
            _reconciliationPreviousValue = null;
            _reconciliationAdjustment = null;
            _reconciliationReclassification = null;
            _reconciliationBalance = null;
            _reconciliationElement = null;
        }

        [DataMember]
        public CorrectionElement CorrectionElement
        {
            get
            {
                return _correctionElement;
            }
            set
            {
                if (_correctionElement != value)
                {
                    var oldValue = _correctionElement;
                    _correctionElement = value;
                    OnPropertyChanged("CorrectionElement", oldValue, _correctionElement);
                }
            }
        }

        /// <summary>
        /// True when the base Value, Financial or Text holds something; correction and
        /// reconciliation figures do not count, and assignments are ignored.
        /// </summary>
        public virtual bool HasValue { get { return (Value != null) || Financial != null || !string.IsNullOrEmpty(Text); } set { } }

        /// <summary>
        /// Same test as HasValue; assignments are ignored.
        /// </summary>
        public virtual bool HasValueToReport { get { return Value != null || Financial != null || !string.IsNullOrEmpty(Text); } set { } }

        /// <summary>
        /// CreateClone supplies the instance and CopyTo fills it; both are virtual, so a subclass
        /// gets a copy of its own type.
        /// </summary>
        public override object Clone()
        {
            var newClone = CreateClone();
            CopyTo(newClone);
            return newClone;
        }

        protected override BaseTreeNode CreateClone()
        {
            return new GaapElement();
        }

        protected override void CopyTo(BaseTreeNode baseTreeNode)
        {
            if (baseTreeNode != null)
            {
                // Base fields are copied first, then the GAAP fields.
                base.CopyTo(baseTreeNode);

                var gaapClone = baseTreeNode as GaapElement;
                if (gaapClone != null)
                {
                    gaapClone.BalanceType = BalanceType;
                    // The clone gets the same list instances, not copies, and also shares the
                    // correction and reconciliation element objects, so changes made through
                    // either show in both.
                    gaapClone.Calculation = Calculation;
                    gaapClone.TopDownCalculation = TopDownCalculation;
                    gaapClone.Correction = Correction;
                    gaapClone.CorrectionElement = CorrectionElement;
                    gaapClone.Comment = Comment;
                    gaapClone.Footnote = Footnote;
                    // Setters on the clone raise OnPropertyChanged wherever the copied value
                    // differs from the clone's default.
                    gaapClone.Financial = Financial;
                    gaapClone.IsCalculated = IsCalculated;
                    gaapClone.Mapping = Mapping;
                    gaapClone.MappingName = MappingName;
                    gaapClone.ReconciliationElement = ReconciliationElement;
                    gaapClone.ReconciliationPreviousValue = ReconciliationPreviousValue;
                    gaapClone.ReconciliationReclassification = ReconciliationReclassification;
                    gaapClone.ReconciliationAdjustment = ReconciliationAdjustment;
                    gaapClone.ReconciliationBalance = ReconciliationBalance;
                    gaapClone.SectionType = SectionType;
                    gaapClone.IsTakeoverElement = IsTakeoverElement;
                    gaapClone.SubmitProofOfAccounts = SubmitProofOfAccounts;
                    gaapClone.HasMapping = HasMapping;
                }
            }
        }

        public override string ToString()
        {
            // Shows Financial as de-DE currency, e.g. 1234.5 becomes "1.234,50 €"; without a
            // Financial value it shows Text or an empty string.
            return !Financial.HasValue ? (Text ?? "") : string.Format(new CultureInfo("de-DE"),"{0:C}",Financial);
        }

#endregion

        #region IReportGaapElement Members

        public string ReportValue
        {
            // Same format as ToString but for ReconciliationBalance.
            get { return !ReconciliationBalance.HasValue ? (Text ?? "") : string.Format(new CultureInfo("de-DE"), "{0:C}", ReconciliationBalance); }
        }

        public int Indent
        {
            // Indentation follows the base node's PresentationLevel.
            get { return PresentationLevel; }
        }

        #endregion

        #region IReportReconciliationElement Members

        [DataMember]
        public string Comment
        {
            get
            {
                return _comment;
            }
            set
            {
                if (_comment != value)
                {
                    var oldValue = _comment;
                    _comment = value;
                    OnPropertyChanged("Comment", oldValue, _comment);
                }
            }
        }

        [DataMember]
        public string Footnote { get; set; }

        public string PreviousValue
        {
            // Empty without a previous value, otherwise formatted as de-DE currency.
            get { return !ReconciliationPreviousValue.HasValue ? "" : string.Format(new CultureInfo("de-DE"), "{0:C}", ReconciliationPreviousValue); }
        }

        public string Reclassification
        {
            get { return !ReconciliationPreviousValue.HasValue ? "" : string.Format(new CultureInfo("de-DE"), "{0:C}", ReconciliationReclassification); }
        }

        public string Adjustment
        {
            get { return !ReconciliationPreviousValue.HasValue ? "" : string.Format(new CultureInfo("de-DE"), "{0:C}", ReconciliationAdjustment); }
        }

        public string ReconciliationComment
        {
            // Comment comes from the reconciliation element, empty without one.
            get { return ReconciliationElement == null ? "" : ReconciliationElement.Comment; }
        }

        #endregion
    }
}
