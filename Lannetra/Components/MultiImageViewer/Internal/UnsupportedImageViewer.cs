/*
 * Viewer for files that cannot be rendered: it fills itself with an UnsupportedFileControl inside
 * a fill-docked table layout on a dark gray background and reports no pages. It raises the inner
 * control's ExternalProgramStarted event again as its own, keeping the original sender. ZoomToFit,
 * LoadFile(string) and SetMouseWheelHandler do nothing, while rotating, flipping, printing,
 * saving, searching, ZoomToWidth and stream loading throw NotImplementedException. The rotation
 * toolbar handlers reach those throwing methods if their buttons are shown for this viewer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    public class UnsupportedImageViewer : ImageViewerControl
    {
        #region Fields
        
        private readonly string _filePath;
        private IContainer components;
        private UnsupportedFileControl _unsupportedFileControl;
        private TableLayoutPanel _tableLayoutPanel;
        #endregion

        #region Init

        public UnsupportedImageViewer(string filePath,bool unsuportedIsReadOnly)
        {
            _filePath = filePath;
            // InitializeComponent passes _filePath to the inner control, so the path must be
            // assigned first; the two settings below need the inner control, which exists only
            // after this call.
            InitializeComponent();
            _unsupportedFileControl.ReadOnlyFlagForUnsuportedFile = unsuportedIsReadOnly;
            _unsupportedFileControl.ExternalProgramStarted += OnExternalProgramStarted;
        }

        private void InitializeComponent()
        {
            components = new Container();
            _unsupportedFileControl = new UnsupportedFileControl(_filePath);
            SuspendLayout();
            _unsupportedFileControl.Anchor = AnchorStyles.None;
            _tableLayoutPanel = new TableLayoutPanel();
            _tableLayoutPanel.Controls.Add(_unsupportedFileControl);
            _tableLayoutPanel.Dock = DockStyle.Fill;
            BackColor = Color.DarkGray;
            Controls.Add(_tableLayoutPanel);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Public Properties


        public override int NumPages
        {
            get { return 0; }
        }

        /// <summary>
        /// Page, zoom and scroll handler are plain stored values that change nothing on screen.
        /// </summary>
        public override int CurrentPage { get; set; }

        public override float Zoom { get; set; }

        public override bool HasPages
        {
            get { return false; }
        }

        public override ScrollEventHandler ViewerOnScroll { get; set; }

        #endregion

        #region Public Methods

        public override void SetMouseWheelHandler(MouseEventHandler mouseWheelHandler) { }

        public override void Print()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Always true, even though no file content is loaded.
        /// </summary>
        public override bool ViewerIsValid()
        {
            return true;
        }

        public override void RotateLeft()
        {
            throw new NotImplementedException();
        }

        public override void RotateRight()
        {
            throw new NotImplementedException();
        }

        public override void ZoomToWidth()
        {
            throw new NotImplementedException();
        }

        public override void ZoomToFit() { }

        public override void SaveFile()
        {
            throw new NotImplementedException();
        }

        public override void Find(string text)
        {
            throw new NotImplementedException();
        }

        public override void LoadFile(string path) {}

        public override void LoadFile(Stream stream)
        {
            throw new NotImplementedException();
        }

        public override void Flip()
        {
            throw new NotImplementedException();
        }

        #endregion

        /// <summary>
        /// Passes on the inner control's sender, so subscribers see the UnsupportedFileControl as
        /// sender rather than this viewer.
        /// </summary>
        private void OnExternalProgramStarted(object sender, ExternalProgramStartedEventArgs e)
        {
            if (ExternalProgramStarted != null)
                ExternalProgramStarted(sender, e);
        }

        public event EventHandler<ExternalProgramStartedEventArgs> ExternalProgramStarted;
    }
}
