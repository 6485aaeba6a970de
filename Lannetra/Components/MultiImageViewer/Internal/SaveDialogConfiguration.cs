/*
 * Holds the filter string, default extension and default file name that
 * SaveFileDialogWrapper.GetLocation applies to its dialog.
 */
namespace Lannetra.Components.MultiImageViewer.Internal
{
    public struct SaveDialogConfiguration
    {
        #region Public Properties

        public string Filters { get; set; }
        public string DefaultExtension { get; set; }
        public string DefaultName { get; set; }

        #endregion
    }
}
