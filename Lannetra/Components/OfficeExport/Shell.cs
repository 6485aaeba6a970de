/*
 * Opens a file with the application registered for its extension, or shows it in Explorer. Open
 * launches the file through the shell only when the registry check passes, which by default
 * requires an Office executable. It falls back to Explorer when the check fails or the launch
 * raises a Win32Exception. OpenExplorer selects the file if it exists, otherwise opens its folder,
 * otherwise the user's Documents folder.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;

namespace Lannetra.Components.OfficeExport
{
    public static class Shell
    {
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public static void Open(string path, bool officeRequired = true)
        {
            try
            {
                if (FileAssociations.HasAssociatedApplication(Path.GetExtension(path), officeRequired))
                {
                    using (var process = new Process())
                    {
                        process.StartInfo.FileName = path;
                        process.StartInfo.UseShellExecute = true;
                        process.StartInfo.Verb = "open";
                        process.Start();
                        return;
                    }
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }

            // Reached when no accepted association exists or starting the process raised a
            // Win32Exception; other exceptions are not caught here.
            OpenExplorer(path);
        }

        public static void OpenExplorer(string path)
        {
            if (File.Exists(path))
            {
                // The /select switch opens the containing folder with the file highlighted; the
                // quotes keep a path with spaces as one argument.
                path = string.Format(CultureInfo.InvariantCulture, "/select,\"{0}\"", path);
            }
            else if (path != null && Directory.Exists(Path.GetDirectoryName(path)))
            {
                path = Path.GetDirectoryName(path);
                path = string.Format(CultureInfo.InvariantCulture, "\"{0}\"", path);
            }
            else
            {
                // SpecialFolder.Personal is the user's Documents folder, used when neither the
                // file nor its folder exists, including for a null path.
                path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                path = string.Format(CultureInfo.InvariantCulture, "\"{0}\"", path);
            }

            Process.Start("explorer.exe", path);
        }
    }
}
