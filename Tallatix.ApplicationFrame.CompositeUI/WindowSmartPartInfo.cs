// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System.Drawing;
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;

namespace Tallatix.ApplicationFrame.CompositeUI
{
    /// <summary>
    /// How a window workspace shows a smart part: in a window of this size and place, modal or not.
    /// </summary>
    public class WindowSmartPartInfo : SmartPartInfo
    {
        private bool _controlBox = true;
        private bool _minimizeBox = true;
        private bool _maximizeBox = true;

        public bool Modal { get; set; }

        public Point Location { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public bool ControlBox { get { return _controlBox; } set { _controlBox = value; } }

        public bool MinimizeBox { get { return _minimizeBox; } set { _minimizeBox = value; } }

        public bool MaximizeBox { get { return _maximizeBox; } set { _maximizeBox = value; } }

        public Icon Icon { get; set; }
    }
}
