using System.Windows.Forms;
using Lannetra.Components.BalloonControls.MarkdownLabel;

namespace Lannetra.Components.BalloonControls
{
    /// <summary>
    /// Balloon content that shows a Markdown text in a MarkdownLabel.
    /// </summary>
    internal class MarkdownBalloonUserControl : BalloonUserControl
    {
        private readonly MarkdownLabel.MarkdownLabel _markdownLabel;

        public MarkdownBalloonUserControl()
        {
            _markdownLabel = new MarkdownLabel.MarkdownLabel
            {
                Location = new System.Drawing.Point(12, 12),
                // The label sizes itself to its text (AutoSizeEx), which under Mono asks for 4x5 px:
                // it fills the balloon at least.
                MinimumSize = new System.Drawing.Size(Width - 24, Height - 24),
                BackColor = BackColor,
                BorderStyle = BorderStyle.None,
            };
            Controls.Add(_markdownLabel);
        }

        public string MarkdownText
        {
            get { return _markdownLabel.MarkdownText; }
            set { _markdownLabel.MarkdownText = value; }
        }
    }
}
