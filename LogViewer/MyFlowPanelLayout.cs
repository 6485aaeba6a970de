/*
 * Arranges the panel's child controls each time the panel performs layout. The first control is
 * undocked and stretched to the panel's inner width, and every later control is docked to the top.
 */
using System.Windows.Forms;

namespace LogViewer
{
    public class MyFlowPanelLayout : FlowLayoutPanel
    {
        private System.ComponentModel.IContainer components;

        public MyFlowPanelLayout()
        {
            InitializeComponent();
        }

        #region fLP1_Layout
        private void fLP1_Layout(object sender, LayoutEventArgs e)
        {
			var fLPMain = this;

            if (fLPMain.Controls == null || fLPMain.Controls.Count == 0)
            {
                return;
            }

            fLPMain.Controls[0].Dock = DockStyle.None;
            for (int lCountControls = 1; lCountControls < fLPMain.Controls.Count; lCountControls++)
            {
                fLPMain.Controls[lCountControls].Dock = DockStyle.Top;
            }
            // For example, with a display width of 400 and a margin of 3 on each side, the first
            // control becomes 394 wide, so its margins still fit inside the visible area.
            fLPMain.Controls[0].Width = fLPMain.DisplayRectangle.Width - fLPMain.Controls[0].Margin.Horizontal;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Layout += new LayoutEventHandler(fLP1_Layout);
            this.ResumeLayout(false);
        }
    }
}
