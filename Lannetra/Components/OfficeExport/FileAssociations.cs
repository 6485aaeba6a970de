/*
 * Decides from the registry whether a file extension has an application registered to open it,
 * optionally insisting that the open command names one of three Office executables. The
 * extension's default value under HKEY_CLASSES_ROOT is read as a class name. That class's
 * shell\open\command default value is then looked up under the machine-wide Software\Classes key,
 * and any missing key or null or blank value along the way yields false. The nested ClosedXml
 * class converts alignment and fill-pattern values in both directions between this component's
 * Excel enums and ClosedXML's.
 */
using System;
using Lannetra.Components.OfficeExport.Excel;
using Microsoft.Win32;

namespace Lannetra.Components.OfficeExport
{
    static class FileAssociations
    {
        /// <summary>
        /// A null, empty or whitespace extension throws instead of returning false; the extension
        /// is used directly as a subkey name, so it is expected with its leading dot, as
        /// Path.GetExtension returns it.
        /// </summary>
        internal static bool HasAssociatedApplication(string fileExtension, bool officeRequired = false)
        {
            if (string.IsNullOrWhiteSpace(fileExtension))
            {
                throw new ArgumentNullException("fileExtension");
            }

            using (var key = Registry.ClassesRoot.OpenSubKey(fileExtension))
            {
                if (key == null)
                {
                    return false;
                }

                // GetValue(null) reads the key's unnamed default value, which names the file class
                // the extension maps to.
                var value = key.GetValue(null);
                if (value == null)
                {
                    return false;
                }

                var valueAsString = value.ToString();
                if (string.IsNullOrWhiteSpace(valueAsString))
                {
                    return false;
                }

                // Only the machine-wide class registration is consulted here, not per-user
                // classes; the text found is the command the shell runs for the open verb.
                using (var openKey = Registry.LocalMachine.OpenSubKey(string.Concat(@"Software\Classes\", valueAsString, @"\shell\open\command")))
                {
                    if (openKey == null)
                    {
                        return false;
                    }

                    value = openKey.GetValue(null);
                    if (value == null)
                    {
                        return false;
                    }

                    valueAsString = value.ToString();
                    if (string.IsNullOrWhiteSpace(valueAsString))
                    {
                        return false;
                    }

                    // We don't want the only the presence of an associated application, but perhaps more restrictive that it
                    // be Microsoft Office:
                    if (officeRequired && valueAsString.IndexOf("winword.exe", StringComparison.OrdinalIgnoreCase) < 0 &&
                        valueAsString.IndexOf("wordview.exe", StringComparison.OrdinalIgnoreCase) < 0 &&
                        valueAsString.IndexOf("excel.exe", StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        return false;
                    }

                    // Names are matched as case-insensitive substrings, so a full quoted path
                    // followed by arguments still passes the Office check.
                    return true;
                }
            }
        }

        /// <summary>
        /// Two-way mappings between this component's alignment and fill enums and ClosedXML's; a
        /// value without a counterpart throws ArgumentOutOfRangeException instead of falling back
        /// to a default.
        /// </summary>
        internal static class ClosedXml
        {
            public static ClosedXML.Excel.XLAlignmentHorizontalValues ToHorizontalAlignment(Excel.HorizontalAlignment horizontalAlignment)
            {
                switch (horizontalAlignment)
                {
                    case Excel.HorizontalAlignment.Center:
                        return ClosedXML.Excel.XLAlignmentHorizontalValues.Center;
                    case Excel.HorizontalAlignment.Left:
                        return ClosedXML.Excel.XLAlignmentHorizontalValues.Left;
                    case Excel.HorizontalAlignment.Right:
                        return ClosedXML.Excel.XLAlignmentHorizontalValues.Right;
                    default:
                        throw new ArgumentOutOfRangeException("horizontalAlignment");
                }
            }

            /// <summary>
            /// Reading alignment back from ClosedXML throws for any value other than Center, Left
            /// or Right.
            /// </summary>
            public static Excel.HorizontalAlignment ToHorizontalAlignment(ClosedXML.Excel.XLAlignmentHorizontalValues horizontalAlignment)
            {
                switch (horizontalAlignment)
                {
                    case ClosedXML.Excel.XLAlignmentHorizontalValues.Center:
                        return Excel.HorizontalAlignment.Center;
                    case ClosedXML.Excel.XLAlignmentHorizontalValues.Left:
                        return Excel.HorizontalAlignment.Left;
                    case ClosedXML.Excel.XLAlignmentHorizontalValues.Right:
                        return Excel.HorizontalAlignment.Right;
                    default:
                        throw new ArgumentOutOfRangeException("horizontalAlignment");
                }
            }

            /// <summary>
            /// Solid is the only pattern that converts, here and in the reverse method below.
            /// </summary>
            public static ClosedXML.Excel.XLFillPatternValues ToFillPattern(Excel.FillPattern fillPattern)
            {
                switch (fillPattern)
                {
                    case Excel.FillPattern.Solid:
                        return ClosedXML.Excel.XLFillPatternValues.Solid;
                    default:
                        throw new ArgumentOutOfRangeException("fillPattern");
                }
            }

            public static Excel.FillPattern ToFillPattern(ClosedXML.Excel.XLFillPatternValues fillPattern)
            {
                switch (fillPattern)
                {
                    case ClosedXML.Excel.XLFillPatternValues.Solid:
                        return Excel.FillPattern.Solid;
                    default:
                        throw new ArgumentOutOfRangeException("fillPattern");
                }
            }
        }
    }
}
