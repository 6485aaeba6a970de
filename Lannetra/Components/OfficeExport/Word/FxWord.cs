/*
 * Helper checks used across the Word export: whether Word is registered on the machine, and guard
 * methods that throw argument or operation exceptions when a value is null or blank or a condition
 * holds.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Lannetra.Components.OfficeExport.Word
{
    internal static class FxWord
    {
        internal static bool IsWordInstalled()
        {
            // GetTypeFromProgID returns null when the Word.Application ProgID isn't registered; no
            // Word instance is started.
            if (Type.GetTypeFromProgID("Word.Application") == null)
            {
                return false;
            }
            return true;
        }

        internal static class Check
        {
            internal static void IsNotNull([ValidatedNotNullAttribute] object argument, string argumentName, string message = null)
            {
                if (argument == null)
                {
                    throw new ArgumentNullException(message ?? "Argument is null.", argumentName);
                }
            }

            internal static void IsNullOrWhiteSpace([ValidatedNotNullAttribute] string argument, string argumentName, string message = null)
            {
                // Rejects null, empty and whitespace-only strings alike.
                if (string.IsNullOrWhiteSpace(argument))
                {
                    throw new ArgumentException(message ?? "A string which is null or empty isn't allowed.", argumentName);
                }
            }

            public static void IsTrue(bool condition, string exceptionMessage)
            {
                // Throws when the condition is true.
                if (condition)
                {
                    throw new InvalidOperationException(exceptionMessage);
                }
            }

            internal static void NotNull([ValidatedNotNullAttribute] object argument, string argumentName, string message = null)
            {
                if (argument == null)
                {
                    throw new ArgumentNullException(argumentName, message ?? "Value null is not allowed.");
                }
            }

            internal static void ThrowIf(Control control, bool condition, string message)
            {
                if (condition)
                {
                    // Adds the control's name, tag and title on a new line, so the message
                    // identifies the failing control.
                    string controlInfo = string.Format(CultureInfo.InvariantCulture, "ContentControl: {0} Tag: {1} Title: {2}", control.Name, control.Tag, control.Title);
                    throw new InvalidOperationException(message + Environment.NewLine + controlInfo);
                }
            }

            /// <summary>
            /// Marks a parameter as checked for null, so code analysis treats the caller's argument
            /// as validated after the call.
            /// </summary>
            [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
            internal sealed class ValidatedNotNullAttribute : Attribute
            {
            }
        }
    }
}
