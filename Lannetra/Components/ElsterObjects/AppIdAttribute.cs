using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Lannetra.Components.ElsterObjects
{
    /// <summary>
    /// A null or empty list leaves the field null, and IsValid then throws on any non-null value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class AppIdAttribute : ValidationAttribute
    {
        private readonly string _appIdList;

        public AppIdAttribute(string appIdList)
            : base()
        {
            if (!String.IsNullOrEmpty(appIdList))
            {
                _appIdList = appIdList.ToLower(CultureInfo.CurrentCulture);
            }
        }

        public string AppIdList { get { return _appIdList; } }

        public override bool IsValid(object value)
        {
            if (value == null)
            {
                return false;
            }

            // This is a case-insensitive test against the comma-separated ids of the list. With the
            // list "lg", only "lg" in any case passes, and null never does.
            return Array.IndexOf(AppIdList.Split(','), (value).ToString().ToLower(CultureInfo.CurrentCulture)) >= 0;
        }

        public override string FormatErrorMessage(string name)
        {
            return String.Format
                (CultureInfo.CurrentCulture, ErrorMessageString, name, AppIdList);
        }
    }
}
