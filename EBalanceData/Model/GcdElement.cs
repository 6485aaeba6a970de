/*
 * Represents one input field in a tree of form data. It holds the field's value together with
 * display, help and occurrence metadata, and checks that value. Validate runs three checks in
 * order (required value, regular expressions, integer range) and stops at the first failure, then
 * always consults GcdValidator.CustomValidation. Each failing check writes ErrorMessage, which
 * raises a change notification. IsHidden changes cascade to the children and make validation pass.
 * Clone builds a fresh node through CreateClone and fills it through the CopyTo chain, which
 * subclasses extend, while ToString formats the value by element type and also serves as the
 * report value.
 */
using EBalanceData.Configuration;
using EBalanceData.Interfaces;
using EBalanceData.Validators;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using EBalanceData.Model.Enums;
using EBalanceData.Resources;


namespace EBalanceData.Model
{
    [DataContract]
    public class GcdElement : BaseTreeNode, IReportElement
    {
        private bool _isHidden;
        private string _errorMessage;

        /// <summary>
        /// Starts with an empty pattern list so ValidateRegEx can iterate it without a null check.
        /// </summary>
        public GcdElement()
        {
            RegularExpressions = new List<string>();
        }

        #region Attributes and Elements of a GCD-Element

        [DataMember]
        public string ControlType { get; set; }

        /// <summary>
        /// this field hold information if this element has siblings
        /// </summary>
        [DataMember]
        public bool IsSequenceElement { get; set; }

        [DataMember]
        public bool IsStammdatenField { get; set; }

        [DataMember]
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set
            {
                // Notifies only on a real change, passing old and new text; since Validate resets
                // it to an empty string on every run, listeners see a change whenever a message
                // appears or is cleared.
                if (_errorMessage != value)
                {
                    var oldValue = _errorMessage;
                    _errorMessage = value;
                    OnPropertyChanged("ErrorMessage", oldValue, _errorMessage);

                }
            }
        }

        [DataMember]
        public string InfoText { get; set; }

        [DataMember]
        public string InfoTooltip { get; set; }

        [DataMember]
        public int Occurrence { get; set; }

        [DataMember]
        public bool CanHaveMoreOccurrence { get; set; }

        [DataMember]
        public int MinOccurrences { get; set; }

        [DataMember]
        public List<string> RegularExpressions { get; set; }

        [DataMember]
        public bool IsHidden
        {
            get { return _isHidden; }
            set
            {
                // Only a real change notifies and cascades, so the cascade also stops below any
                // child that already holds the new value, because that child's setter does
                // nothing.
                if (_isHidden != value)
                {
                    var oldValue = _isHidden;
                    _isHidden = value;
                    OnPropertyChanged("IsHidden", oldValue, _isHidden);
                    // Every child must be a GcdElement here, because foreach with an explicit type
                    // casts each one.
                    foreach (GcdElement child in children) child.IsHidden = value;
                }
            }
        }

        [DataMember]
        public bool HasHelpNews { get; set; }

        [DataMember]
        public string HelpNewsParameter { get; set; }

        [DataMember]
        public int MaxLength { get; set; }

        /// <summary>
        /// Reading this runs the full validation, so it also rewrites ErrorMessage.
        /// </summary>
        public bool IsValid { get { return Validate(); } }

        /// <summary>
        /// Validates the Value of this GcdElement.
        /// </summary>
        /// <returns>Returns true if Value is valid else false.</returns>
        public bool Validate()
        {
            // Cleared first so a message from an earlier run never outlives the value that caused
            // it; hidden elements return with it empty.
            ErrorMessage = string.Empty;

            if (IsHidden)
                return true;

            var isValid = ValidateNulableValue();

            if (isValid)
                isValid = ValidateRegEx();

            if (isValid)
                isValid = ValidateElementType();

            // The compound | always calls CustomValidation, even after a failed check, and a true
            // result from it makes the element valid regardless of the earlier checks.
            isValid |= GcdValidator.CustomValidation(this);

            return isValid;
        }

        /// <summary>
        /// Checks if name or value of this GcdElement is nulable.
        /// </summary>
        /// <returns>Returns true if name and value is not nulable, else false.</returns>
        private bool ValidateNulableValue()
        {
            var isValid = true;
            // Skipped for elements the configuration exempts by Id and DefinitionParentId. The
            // switch only picks the message; an unlisted ControlType still fails, with
            // ErrorMessage left empty.
            if (!EBalanceConfiguration.Instance.NotValidateForNull(Id, DefinitionParentId) && string.IsNullOrEmpty((string)Value))
            {
                switch (ControlType)
                {
                    case "combobox":
                        ErrorMessage = Resource.Validate_Dropdown_Message;
                        break;
                    case "radio":
                        ErrorMessage = Resource.Validate_Dropdown_Message;
                        break;
                    case "datebox":
                        ErrorMessage = Resource.Validate_Date_Message;
                        break;
                    case "checkbox":
                        ErrorMessage = Resource.Validate_Checkbox_Message;
                        break;
                    case "text":
                        ErrorMessage = string.Format(CultureInfo.CurrentCulture, Resource.Validate_Text_Message, Name);
                        break;
                }
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Validates the current value of this GcdElement against its regular expressions.
        /// </summary>
        /// <returns>Returns true if value is valid else false.</returns>
        private bool ValidateRegEx()
        {
            var isValid = true;

            // Empty values pass here; requiring a value is left to ValidateNulableValue.
            if (!string.IsNullOrEmpty((string)Value))
            {
                foreach (var regEx in RegularExpressions)
                {
                    // Regex.IsMatch succeeds on a match anywhere in the text, so a pattern must be
                    // anchored to test the whole value; for example \d matches "a1".
                    var r = new Regex(regEx);
                    isValid = r.IsMatch(Value.ToString());

                    if (!isValid)
                    {
                        // A message configured for the pattern wins; otherwise the generic text is
                        // filled with the value and the pattern. Only the first failing pattern is
                        // reported.
                        ErrorMessage = EBalanceConfiguration.Instance.GetRegExErrorMessage(regEx);
                        if (string.IsNullOrEmpty(ErrorMessage))
                        {
                            ErrorMessage = string.Format(CultureInfo.CurrentCulture, Resource.RegEx_not_match, Value, regEx);
                        }
                    }

                    if (!isValid) break;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Validates the current value of this GcdElement against its element type.
        /// </summary>
        /// <returns>Returns true if value is valid else false.</returns>
        private bool ValidateElementType()
        {
            var isValid = true;

            // Only the two integer element types are checked; every other type passes.
            if (!string.IsNullOrEmpty((string)Value) && (ElementType == ElementType.PositiveInteger || ElementType == ElementType.NonPositiveInteger))
            {
                int isInt;
                // A value that does not parse fails with the format message, including one beyond
                // the Int32 range such as "3000000000".
                if (Int32.TryParse((string)Value, out isInt))
                {
                    // PositiveInteger rejects anything below 1, so "0" fails.
                    if (ElementType == ElementType.PositiveInteger)
                    {
                        if (isInt < 1)
                        {
                            ErrorMessage = Resource.Invalid_positiv_integer_value;
                            isValid = false;
                        }
                    }
                    else if (ElementType == ElementType.NonPositiveInteger && isInt < 0)
                    {
                        // For NonPositiveInteger only values below 0 are rejected, so "0" and "7"
                        // pass while "-5" fails.
                        ErrorMessage = Resource.Invalid_non_negative_integer_value;
                        isValid = false;
                    }
                }
                else
                {
                    isValid = false;
                    ErrorMessage = Resource.Invalid_integer_format;
                }
            }

            return isValid;
        }

        public override string UniqueDefinitionId
        {
            // Appending Occurrence keeps repeated occurrences of one definition apart, e.g. base
            // id "x" with Occurrence 2 gives "x_2".
            get { return base.UniqueDefinitionId + "_" + Occurrence; }
        }

        public override string UniquePresentationId
        {
            get { return base.UniquePresentationId + "_" + Occurrence; }
        }

        #endregion


        #region Interface Clonable

        public override object Clone()
        {
            var result = CreateClone();
            CopyTo(result);
            return result;
        }

        protected override BaseTreeNode CreateClone()
        {
            // The clone starts with an empty-string Value rather than null.
            return new GcdElement { Value = "" };
        }

        protected override void CopyTo(BaseTreeNode baseTreeNode)
        {
            if (baseTreeNode != null)
            {
                // The base copies its own state first; the fields below follow only when the
                // target really is a GcdElement.
                base.CopyTo(baseTreeNode);
                var gcdElement = baseTreeNode as GcdElement;

                if (gcdElement != null)
                {
                    gcdElement.ControlType = ControlType;
                    gcdElement.IsSequenceElement = IsSequenceElement;
                    gcdElement.CanHaveMoreOccurrence = CanHaveMoreOccurrence;
                    // Assigns the same list instance, so clone and source share their patterns and
                    // adding to one adds to the other.
                    gcdElement.RegularExpressions = RegularExpressions;
                    // Set last; its setter also pushes the value to whatever children the clone
                    // holds at this point.
                    gcdElement.IsHidden = IsHidden;
                }
            }
        }

        #endregion


        public override string ToString()
        {
            // Empty values render as an empty string; otherwise the format is chosen by
            // ElementType with invariant culture, and other types are just trimmed.
            if (!string.IsNullOrEmpty((string)Value))
            {
                switch (ElementType)
                {
                    case ElementType.Decimal:
                        return string.Format(CultureInfo.InvariantCulture, "{0:0.00}", Value);
                    case ElementType.Monetary:
                    case ElementType.NonPositiveInteger:
                    case ElementType.PositiveInteger:
                        return string.Format(CultureInfo.InvariantCulture, "{0:0}", Value);
                    default:
                        return Value.ToString().Trim();
                }
            }

            return string.Empty;
        }

        #region IReportElement

        public string ReportValue { get { return ToString(); } }

        /// <summary>
        /// Report indentation follows the node's presentation depth.
        /// </summary>
        public int Indent { get { return PresentationLevel; } }

        #endregion

    }
}
