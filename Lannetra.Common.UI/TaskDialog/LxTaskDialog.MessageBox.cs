using System.Windows.Forms;

namespace Lannetra.Common.UI.TaskDialog
{
    /// <summary>Buttons of <see cref="LxTaskDialog.MessageBox"/>.</summary>
    public enum eTaskDialogButtons
    {
        OK,
        OKCancel,
        YesNo,
        YesNoCancel
    }

    /// <summary>Icons of <see cref="LxTaskDialog.MessageBox"/>.</summary>
    public enum eSysIcons
    {
        None,
        Information,
        Question,
        Warning,
        Error
    }

    public static partial class LxTaskDialog
    {
        /// <summary>
        /// A message box with title, main instruction and content, as a plain WinForms message box.
        /// </summary>
        public static DialogResult MessageBox(IWin32Window owner, string title, string mainInstruction, string content, eTaskDialogButtons buttons, eSysIcons icon)
        {
            MessageBoxButtons boxButtons = buttons == eTaskDialogButtons.OKCancel ? MessageBoxButtons.OKCancel
                : buttons == eTaskDialogButtons.YesNo ? MessageBoxButtons.YesNo
                : buttons == eTaskDialogButtons.YesNoCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.OK;
            MessageBoxIcon boxIcon = icon == eSysIcons.Information ? MessageBoxIcon.Information
                : icon == eSysIcons.Question ? MessageBoxIcon.Question
                : icon == eSysIcons.Warning ? MessageBoxIcon.Warning
                : icon == eSysIcons.Error ? MessageBoxIcon.Error : MessageBoxIcon.None;
            string text = string.IsNullOrEmpty(content) ? mainInstruction : mainInstruction + "\n\n" + content;
            return System.Windows.Forms.MessageBox.Show(owner, text, title, boxButtons, boxIcon);
        }
    }
}
