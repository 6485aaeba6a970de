// Stand-in for DevExpress XtraEditors (not served by any registry): a two-panel splitter over WinForms' SplitContainer.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum SplitFixedPanel
    {
        None,
        Panel1,
        Panel2
    }

    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        public new SplitFixedPanel FixedPanel
        {
            get { return (SplitFixedPanel)(int)base.FixedPanel; }
            set { base.FixedPanel = (FixedPanel)(int)value; }
        }

        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { SplitterDistance = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
