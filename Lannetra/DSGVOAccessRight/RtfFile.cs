/*
 * Lets the user choose an .rtf path and saves a document there, and opens a saved file by its
 * path. SaveFile returns the chosen name, which is empty when the dialog is cancelled; DisplayRtf
 * treats an empty name as nothing to open.
 */
using System.Diagnostics;
using System.Windows.Forms;
using Elistia.DotNetRtfWriter;

namespace Lannetra.DSGVOAccessRight
{
    internal class RtfFile
    {
        internal static void DisplayRtf(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return;

            // Only FileName is set, so the file path itself is the thing that gets started.
            var p = new Process
                        {
                            StartInfo =
                                {
                                    FileName = fileName
                                }
                        };

            p.Start();
        }

        internal static string SaveFile(RtfDocument report)
        {
            var fileDialog = new SaveFileDialog
                             {
                                 Filter =
                                     "rtf Dateien (*.rtf)|*.rtf",
                                 RestoreDirectory = true
                             };

            // Saves only when the user confirmed with OK and a name was chosen.
            if (fileDialog.ShowDialog() == DialogResult.OK
                && !string.IsNullOrEmpty(fileDialog.FileName))
            {
                report.save(fileDialog.FileName);
            }

            // Returned even when cancelled. A new dialog starts with an empty name, so the caller
            // then receives an empty string.
            return fileDialog.FileName;
        }
    }
}
