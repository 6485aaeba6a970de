using System.Windows.Forms;

namespace Lannetra.Common.UI.ProgressBar
{
    /// <summary>
    /// A progress window that a caller hands to long-running work.
    /// </summary>
    public interface IProgressBarContext
    {
        void Init(string title, string topText, string middleText, string bottomText, ProgressBarStyle style);

        void Show();

        void UpdateBottomText(string text);

        void Close();
    }
}
