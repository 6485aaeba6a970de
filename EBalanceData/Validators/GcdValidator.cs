/*
 * Validates general company data elements fetched by id from the GcdElementsRepository singleton.
 * For the current or previous fiscal year, the begin, end and balance sheet closing date values
 * are parsed as German-culture dates. They are checked against a date window from BasicData and
 * against each other. Each failing element gets an ErrorMessage and is returned in a list.
 * CustomValidation handles a single tax id element identified by its id and parent id, and lets it
 * pass while empty unless the tax statement type is one of two listed values.
 */
namespace EBalanceData.Validators
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Model;
    using Repositories;
    using Resources;

    /// <summary>
    /// Contains methods to validate gcd elements.
    /// </summary>
    public static class GcdValidator
    {
        /// <summary>
        /// Validates the current financial year.
        /// </summary>
        /// <returns>A list with the GcdElements, which contains a warning.</returns>
        public static IList<GcdElement> ValidateCurrentFinancialYear()
        {
            // Each element is looked up by id with an empty second argument; if any of the three
            // lookups yields null, nothing is validated.
            GcdElement fiscalYearBegin = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.fiscalYearBegin", string.Empty);
            GcdElement fiscalYearEnd = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.fiscalYearEnd", string.Empty);
            GcdElement balSheetClosingDate = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.balSheetClosingDate", string.Empty);

            if (fiscalYearBegin == null || fiscalYearEnd == null || balSheetClosingDate == null)
            {
                // An empty array is returned instead of null, so callers can test Count; being an
                // array it is fixed-size and does not accept Add.
                return new GcdElement[0];
            }

            // The accepted window is the current BasicData fiscal year, from FiscalYearBegin to
            // FiscalYearEnd inclusive.
            return ValidateFinancialYear(fiscalYearBegin, fiscalYearEnd, balSheetClosingDate, BasicData.FiscalYearBegin, BasicData.FiscalYearEnd);
        }

        /// <summary>
        /// Validates the previous financial year.
        /// </summary>
        /// <returns>A list with the GcdElements, which contains a warning.</returns>
        public static IList<GcdElement> ValidatePreviousFinancialYear()
        {
            GcdElement fiscalYearBegin = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.fiscalPreviousYearBegin", string.Empty);
            GcdElement fiscalYearEnd = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.fiscalPreviousYearEnd", string.Empty);
            GcdElement balSheetClosingDate = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.balSheetClosingDatePreviousYear", string.Empty);

            // The same window shifted back a year: a window covering all of year Y becomes one
            // covering all of year Y-1.
            DateTime minDate = BasicData.FiscalYearBegin.AddYears(-1);
            DateTime maxDate = BasicData.FiscalYearEnd.AddYears(-1);

            if (fiscalYearBegin == null || fiscalYearEnd == null || balSheetClosingDate == null)
            {
                return new GcdElement[0];
            }

            // ValidateFinancialYear returns a List<GcdElement>, so the Add calls below work on
            // this result.
            IList<GcdElement> invalidValues = ValidateFinancialYear(fiscalYearBegin, fiscalYearEnd, balSheetClosingDate, minDate, maxDate);

            // The elements' own IsValid flags are consulted only when the date checks reported
            // nothing.
            if (invalidValues.Count == 0)
            {
                // True if at least one of the three values is non-empty; when all three are empty
                // the previous year counts as not filled in and passes.
                bool hasValue = !string.IsNullOrEmpty((string)fiscalYearBegin.Value) || !string.IsNullOrEmpty((string)fiscalYearEnd.Value)
                                || !string.IsNullOrEmpty((string)balSheetClosingDate.Value);

                if (hasValue)
                {
                    // Elements added here keep whatever ErrorMessage they already carry, because
                    // none is set in this block.
                    if (!invalidValues.Contains(fiscalYearBegin) && !fiscalYearBegin.IsValid)
                    {
                        invalidValues.Add(fiscalYearBegin);
                    }

                    if (!invalidValues.Contains(fiscalYearEnd) && !fiscalYearEnd.IsValid)
                    {
                        invalidValues.Add(fiscalYearEnd);
                    }

                    if (!invalidValues.Contains(balSheetClosingDate) && !balSheetClosingDate.IsValid)
                    {
                        invalidValues.Add(balSheetClosingDate);
                    }
                }
            }

            return invalidValues;
        }

        /// <summary>
        /// Executes custom validation for GCD elements.
        /// </summary>
        /// <param name="element">The GCD element to validate.</param>
        /// <returns>Returns true if the element passes the custom validation, otherwise false.</returns>
        public static bool CustomValidation(GcdElement element)
        {
            // Defaults to false, so a null element and any element other than the one handled
            // below fail custom validation.
            bool isValid = false;

            if (element != null)
            {
                // Both the element id and its definition parent id must match before the tax id
                // check runs.
                if (element.Id == "de-gcd_genInfo.company.id.idNo.type.companyId.ST13" && element.DefinitionParentId == "de-gcd_genInfo.report.id.accordingTo.idNo")
                {
                    isValid = ValidateGesamthandSteuernummer(element);
                }
            }

            return isValid;
        }

        /// <summary>
        /// Validates a financial year against the given time span.
        /// </summary>
        /// <param name="fiscalYearBegin">The begin of the financial year.</param>
        /// <param name="fiscalYearEnd">The end of the financial year.</param>
        /// <param name="closingYear">The closing year.</param>
        /// <param name="minDate">The earliest date to accept.</param>
        /// <param name="maxDate">The latest date to accept.</param>
        /// <returns>Returns the elements whose values are not valid.</returns>
        private static IList<GcdElement> ValidateFinancialYear(GcdElement fiscalYearBegin, GcdElement fiscalYearEnd, GcdElement closingYear, DateTime minDate, DateTime maxDate)
        {
            // Every check first tests Contains, so an element is listed at most once and keeps the
            // message of the first check it failed.
            List<GcdElement> invalidList = new List<GcdElement>();

            // If any of the three values is empty, no check runs and the empty list is returned.
            if (!string.IsNullOrEmpty((string)fiscalYearBegin.Value) && !string.IsNullOrEmpty((string)fiscalYearEnd.Value) && !string.IsNullOrEmpty((string)closingYear.Value))
            {
                // An unparseable string becomes DateTime.MinValue, which lies before any later
                // minDate and is then reported as too early.
                DateTime fiscalYearBeginTime = GetDateFromString((string)fiscalYearBegin.Value);
                DateTime fiscalYearEndTime = GetDateFromString((string)fiscalYearEnd.Value);
                DateTime closingYearTime = GetDateFromString((string)closingYear.Value);

                if (!invalidList.Contains(fiscalYearBegin) && fiscalYearBeginTime < minDate)
                {
                    // The message is formatted with only the year of the bound, not the full date.
                    fiscalYearBegin.ErrorMessage = string.Format(CultureInfo.CurrentCulture, Resource.Validate_fiscal_year_lower, minDate.Year);
                    invalidList.Add(fiscalYearBegin);
                }

                // The Contains guard stops an element already flagged as too early from also being
                // flagged as too late.
                if (!invalidList.Contains(fiscalYearBegin) && fiscalYearBeginTime > maxDate)
                {
                    fiscalYearBegin.ErrorMessage = string.Format(CultureInfo.CurrentCulture, Resource.Validate_fiscal_year_greater, maxDate.Year);
                    invalidList.Add(fiscalYearBegin);
                }

                if (!invalidList.Contains(fiscalYearEnd) && fiscalYearEndTime < minDate)
                {
                    fiscalYearEnd.ErrorMessage = string.Format(CultureInfo.CurrentCulture, Resource.Validate_fiscal_year_lower, minDate.Year);
                    invalidList.Add(fiscalYearEnd);
                }

                if (!invalidList.Contains(fiscalYearEnd) && fiscalYearEndTime > maxDate)
                {
                    fiscalYearEnd.ErrorMessage = string.Format(CultureInfo.CurrentCulture, Resource.Validate_fiscal_year_greater, maxDate.Year);
                    invalidList.Add(fiscalYearEnd);
                }

                if (!invalidList.Contains(closingYear) && closingYearTime < minDate)
                {
                    closingYear.ErrorMessage = string.Format(CultureInfo.CurrentCulture, Resource.Validate_fiscal_year_lower, minDate.Year);
                    invalidList.Add(closingYear);
                }

                if (!invalidList.Contains(closingYear) && closingYearTime > maxDate)
                {
                    closingYear.ErrorMessage = string.Format(CultureInfo.CurrentCulture, Resource.Validate_fiscal_year_greater, maxDate.Year);
                    invalidList.Add(closingYear);
                }

                // A begin date after the end date is reported on the end element, and only if the
                // end passed the window checks.
                if (!invalidList.Contains(fiscalYearEnd) && fiscalYearBeginTime > fiscalYearEndTime)
                {
                    fiscalYearEnd.ErrorMessage = Resource.Validate_fiscal_year_end;
                    invalidList.Add(fiscalYearEnd);
                }

                if (!invalidList.Contains(closingYear))
                {
                    // The closing date must fall between begin and end, both inclusive; it is
                    // skipped if already outside the window.
                    if (closingYearTime < fiscalYearBeginTime || closingYearTime > fiscalYearEndTime)
                    {
                        closingYear.ErrorMessage = Resource.Validate_fiscal_year_closing;
                        invalidList.Add(closingYear);
                    }
                }

                if (!invalidList.Contains(fiscalYearEnd))
                {
                    // Parsed dates carry no time of day, so this counts whole days: the first to
                    // the last day of a leap year gives 365 and passes, while a span one day
                    // longer gives 366 and fails.
                    double difference = (fiscalYearEndTime - fiscalYearBeginTime).TotalDays;
                    if (difference > 365)
                    {
                        fiscalYearEnd.ErrorMessage = Resource.Validate_fiscal_year_interval;
                        invalidList.Add(fiscalYearEnd);
                    }
                }
            }

            return invalidList;
        }

        /// <summary>
        /// Parses the given string in a DateTime object.
        /// </summary>
        /// <param name="text">The date string to parse, has to match the Culture DE-de.</param>
        /// <returns>Returns the parsed DateTime object if it was possible, otherwise DateTime.MinValue.</returns>
        private static DateTime GetDateFromString(string text)
        {
            DateTime retVal;
            // The de-DE culture makes day-month-year strings with dots parse, and a new
            // CultureInfo is created on each call.
            if (!DateTime.TryParse(text, new CultureInfo("de-DE"), DateTimeStyles.None, out  retVal))
            {
                retVal = DateTime.MinValue;
            }

            return retVal;
        }

        /// <summary>
        /// Validates the Gesamthand tax number against the tax statement type.
        /// </summary>
        /// <param name="gcdElement">The Id element.</param>
        /// <returns>Returns true if valid, otherwise false.</returns>
        private static bool ValidateGesamthandSteuernummer(GcdElement gcdElement)
        {
            // Only an empty value can pass; a non-empty value falls through to false, keeping its
            // current ErrorMessage.
            if (gcdElement != null && string.IsNullOrEmpty((string)gcdElement.Value))
            {
                GcdElement statementType = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.id.statementType.tax", string.Empty);

                // If the statement type element cannot be found, the empty id fails.
                if (statementType != null)
                {
                    string statementTypeValue = (string)statementType.Value;

                    // The empty id passes only when the tax statement type value equals neither of
                    // the two listed ids; passing also clears the ErrorMessage to an empty string.
                    if (statementTypeValue != "de-gcd_genInfo.report.id.statementType.tax.statementTypeTax.SB" && statementTypeValue != "de-gcd_genInfo.report.id.statementType.tax.statementTypeTax.EB")
                    {
                        gcdElement.ErrorMessage = string.Empty;
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
