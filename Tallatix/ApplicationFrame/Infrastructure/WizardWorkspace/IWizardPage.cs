// Own code: missing types of this part, written from their callers (WizardPageBase, WizardWorkspace, SplitterWorkspace).
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;

namespace Tallatix.ApplicationFrame.Infrastructure.WizardWorkspace
{
    /// <summary>
    /// A page of a wizard.
    /// </summary>
    public interface IWizardPage
    {
        string Name { get; }

        bool Visible { get; set; }
    }

    /// <summary>
    /// How a wizard shows a page: its title and description, and its place (Location) in the order of the pages.
    /// </summary>
    public class WizardPageSmartPartInfo : SmartPartInfo
    {
        public int Location { get; set; }
    }

    public enum SplitterWorkspaceLocation
    {
        Left,
        Right
    }

    /// <summary>
    /// Which pane of a splitter workspace shows a smart part.
    /// </summary>
    public class SplitterSmartPartInfo : SmartPartInfo
    {
        public SplitterWorkspaceLocation Location { get; set; }
    }

    /// <summary>
    /// The buttons under a wizard's pages.
    /// </summary>
    public enum WizardPageBrowseButtons
    {
        ExtraBackNextSaveCancel,
        BackNextSaveCancel,
        SaveCancel,
        Close,
        BackNextCancel,
        Next
    }
}
