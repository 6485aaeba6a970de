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

            // This is a case-insensitive substring test. With the list "lg", the values "L", "g",
            // "lg" and "" all pass, and null never does.
            return AppIdList.Contains((value).ToString().ToLower(CultureInfo.CurrentCulture));
        }

        public override string FormatErrorMessage(string name)
        {
            return String.Format
                (CultureInfo.CurrentCulture, ErrorMessageString, name, AppIdList);
        }
    }
}
