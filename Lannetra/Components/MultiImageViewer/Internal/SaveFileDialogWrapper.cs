/*
 * Shows a modal save dialog set up from a SaveDialogConfiguration, with a title taken from
 * resources, and returns the chosen path. It returns an empty string when the user closes the
 * dialog without confirming with OK.
 */
using System.Windows.Forms;
using Lannetra.Components.MultiImageViewer.Properties;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    public class SaveFileDialogWrapper
    {
        public static string GetLocation(SaveDialogConfiguration dialogConfiguration)
        {
            string path = string.Empty;
            var saveFile = new SaveFileDialog();
            saveFile.FileName = dialogConfiguration.DefaultName;
            saveFile.DefaultExt = dialogConfiguration.DefaultExtension;
            saveFile.Filter = dialogConfiguration.Filters;
            saveFile.Title = Resources.SaveDialogTitle;

            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                path = saveFile.FileName;
            }
            return path;
        }
    }
}
