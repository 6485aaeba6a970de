using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lannetra.Components.MultiImageViewer;
using Lannetra.Components.MultiImageViewer.Internal;
using Lannetra.Components.MultiImageViewer.Properties;

namespace Lannetra.Components.PdfViewer.V2016
{
    /// <summary>
    /// Toolbar buttons of the viewer.
    /// </summary>
    public enum ButtonId
    {
        OpenFile,
        Save,
        Print,
        PreviousFile,
        NextFile,
        PreviousPage,
        NextPage,
        ZoomIn,
        ZoomOut,
        ZoomToWidth,
        ZoomToFit
    }

    public enum ButtonVisibility
    {
        Visible,
        Hidden
    }

    /// <summary>
    /// When the buttons to the previous and next file of a list show: Auto, when the list has
    /// more than one file.
    /// </summary>
    public enum BrowsingControlsVisibility
    {
        Auto,
        Visible,
        Hidden
    }

    /// <summary>
    /// Host of the multi-image viewer: shows one file of a file list with the viewer that the MEF
    /// catalog of this assembly exports for its extension (PDF, images), or the unsupported-file
    /// view, under a toolbar for files, pages, zoom, rotation, find, save and print.
    /// </summary>
    public class PdfViewerControl : UserControl
    {
        private readonly ToolStrip _toolStrip;
        private readonly Panel _content;
        private readonly Dictionary<ButtonId, ToolStripItem> _buttons = new Dictionary<ButtonId, ToolStripItem>();
        private readonly Dictionary<ButtonId, ButtonVisibility> _visibility = new Dictionary<ButtonId, ButtonVisibility>();
        private readonly List<ToolStripItem[]> _groups = new List<ToolStripItem[]>();
        private readonly ToolStripLabel _pageLabel;
        private readonly List<ToolStripItem> _extraItems = new List<ToolStripItem>();
        private CompositionContainer _container;
        private ExportLifetimeContext<ImageViewerControl> _viewerExport;
        private string[] _files = new string[0];
        private readonly ViewerFactories _viewers = new ViewerFactories();

        /// <summary>The viewers of the catalog, each with its "Extensions" (".pdf", ".png|.jpg").</summary>
        private class ViewerFactories
        {
            [ImportMany]
            public IEnumerable<ExportFactory<ImageViewerControl, IDictionary<string, object>>> Factories { get; set; }
        }

        public PdfViewerControl()
        {
            _content = new Panel { Dock = DockStyle.Fill, BackColor = Color.DarkGray };
            _toolStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Renderer = new ToolStripRendererWithBorder() };
            _pageLabel = new ToolStripLabel { Name = "toolStripLabelPage" };
            AddGroup(Button(ButtonId.OpenFile, "Öffnen", null, (s, e) => OpenFileDialog()),
                Button(ButtonId.Save, "Speichern", Resources.save, (s, e) => Viewer.SaveFile()),
                Button(ButtonId.Print, "Drucken", Resources.print, (s, e) => Viewer.Print()));
            AddGroup(Button(ButtonId.PreviousFile, "Vorheriger Beleg", Resources.document_up, (s, e) => OpenFile(FileToOpenIndex - 1)),
                Button(ButtonId.NextFile, "Nächster Beleg", Resources.document_down, (s, e) => OpenFile(FileToOpenIndex + 1)));
            AddGroup(Button(ButtonId.PreviousPage, "Vorherige Seite", Resources.arrow_left, (s, e) => MovePage(-1)), _pageLabel,
                Button(ButtonId.NextPage, "Nächste Seite", Resources.arrow_right, (s, e) => MovePage(1)));
            AddGroup(Button(ButtonId.ZoomIn, "Vergrößern", Resources.zoom_in, (s, e) => ApplyZoom(new ZoomIn())),
                Button(ButtonId.ZoomOut, "Verkleinern", Resources.zoom_out, (s, e) => ApplyZoom(new ZoomOut())),
                Button(ButtonId.ZoomToWidth, "Seitenbreite", Resources.ZoomToWidth, (s, e) => ApplyZoom(new FitToWidthZoom())),
                Button(ButtonId.ZoomToFit, "Ganze Seite", Resources.ZoomToFit, (s, e) => ApplyZoom(new FitToScreenZoom())));
            Controls.Add(_content);
            Controls.Add(_toolStrip);
            UpdateToolbar();
        }

        public bool ReadOnlyFlagForUnsuportedFile { get; set; }

        /// <summary>Hides a separator when the buttons of its group are all hidden.</summary>
        public bool AutoShowHideSeparators { get; set; }

        public BrowsingControlsVisibility BrowsingControlVisibilityMode { get; set; }

        /// <summary>Index of the shown file in the file list.</summary>
        public int FileToOpenIndex { get; set; }

        /// <summary>The viewer of the shown file, null when none is shown.</summary>
        public ImageViewerControl Viewer { get; private set; }

        /// <summary>The file list, in the order given.</summary>
        public string[] Files
        {
            get { return (string[])_files.Clone(); }
        }

        public ToolStrip ToolStrip
        {
            get { return _toolStrip; }
        }

        public void ShowToolbarElement(ButtonId buttonId, ButtonVisibility visibility)
        {
            _visibility[buttonId] = visibility;
            UpdateToolbar();
        }

        /// <summary>Shows the file at fileIndex of a list of paths separated by '|'.</summary>
        public void LoadFileList(string files, int fileIndex)
        {
            _files = (files ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if (fileIndex < 0 || fileIndex >= _files.Length)
                throw new ArgumentOutOfRangeException("fileIndex", Resources.FileIndexOutOfRange);
            OpenFile(fileIndex);
        }

        public void Load(string path)
        {
            _files = new[] { path };
            OpenFile(0);
        }

        public void ResetViewer()
        {
            CloseViewer();
            _files = new string[0];
            FileToOpenIndex = 0;
            UpdateToolbar();
        }

        private void OpenFile(int index)
        {
            if (index < 0 || index >= _files.Length)
                return;
            CloseViewer();
            FileToOpenIndex = index;
            var path = _files[index];
            ImageViewerControl viewer = null;
            var factory = File.Exists(path) ? FindViewerFactory(Path.GetExtension(path)) : null;
            if (factory != null)
            {
                _viewerExport = factory.CreateExport();
                viewer = _viewerExport.Value;
                try
                {
                    if (!viewer.ViewerIsValid())
                        throw new InvalidOperationException(Resources.InvalidFileFormat);
                    viewer.LoadFile(path);
                }
                catch (Exception)
                {
                    // A file the viewer cannot read is shown like an unsupported one.
                    _viewerExport.Dispose();
                    _viewerExport = null;
                    viewer = null;
                }
            }
            if (viewer == null)
                viewer = new UnsupportedImageViewer(path, ReadOnlyFlagForUnsuportedFile);
            Viewer = viewer;
            viewer.Dock = DockStyle.Fill;
            _content.Controls.Add(viewer);
            if (viewer.NumPages > 0)
                new FitToScreenZoom().ApplyZoom(viewer);
            viewer.ViewerOnScroll = (sender, e) => UpdateToolbar();
            viewer.SetMouseWheelHandler(OnViewerMouseWheel);
            viewer.ImageRotated = (sender, e) => UpdateToolbar();
            if (viewer is PdfImageViewer)
                viewer.ItemFactories.Add(new FindToolStripItemFactory(viewer));
            _extraItems.AddRange(viewer.GetExtraToolStripItems());
            _toolStrip.Items.AddRange(_extraItems.ToArray());
            UpdateToolbar();
        }

        private ExportFactory<ImageViewerControl, IDictionary<string, object>> FindViewerFactory(string extension)
        {
            if (_container == null)
            {
                _container = new CompositionContainer(new AssemblyCatalog(typeof(ImageViewerControl).Assembly));
                _container.ComposeParts(_viewers);
            }
            return _viewers.Factories
                .FirstOrDefault(f => f.Metadata.ContainsKey("Extensions") && Convert.ToString(f.Metadata["Extensions"])
                    .Split('|').Any(x => string.Equals(x, extension, StringComparison.OrdinalIgnoreCase)));
        }

        private void CloseViewer()
        {
            foreach (var item in _extraItems)
            {
                _toolStrip.Items.Remove(item);
                item.Dispose();
            }
            _extraItems.Clear();
            if (Viewer != null)
            {
                _content.Controls.Remove(Viewer);
                if (_viewerExport != null)
                    _viewerExport.Dispose();
                else
                    Viewer.Dispose();
                _viewerExport = null;
                Viewer = null;
            }
        }

        private void MovePage(int step)
        {
            if (Viewer == null)
                return;
            if ((step < 0 && Viewer.CanMovePrevious) || (step > 0 && Viewer.CanMoveNext))
                Viewer.CurrentPage += step;
            UpdateToolbar();
        }

        private void ApplyZoom(IZoom zoom)
        {
            if (Viewer != null)
                zoom.ApplyZoom(Viewer);
            UpdateToolbar();
        }

        /// <summary>Ctrl and the mouse wheel zoom in or out.</summary>
        private void OnViewerMouseWheel(object sender, MouseEventArgs e)
        {
            if ((ModifierKeys & Keys.Control) == Keys.Control)
                ApplyZoom(e.Delta > 0 ? (IZoom)new ZoomIn() : new ZoomOut());
        }

        private void OpenFileDialog()
        {
            using (var dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Load(dialog.FileName);
            }
        }

        private ToolStripButton Button(ButtonId id, string text, Image image, EventHandler handler)
        {
            var button = new ToolStripButton(text, image, handler) { DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image, Name = "toolStripButton" + id };
            _buttons[id] = button;
            return button;
        }

        private void AddGroup(params ToolStripItem[] items)
        {
            if (_groups.Count > 0)
                _toolStrip.Items.Add(new ToolStripSeparator());
            _toolStrip.Items.AddRange(items);
            _groups.Add(items);
        }

        private void UpdateToolbar()
        {
            var viewer = Viewer;
            var hasDocument = viewer != null && viewer.NumPages > 0;
            var browsing = BrowsingControlVisibilityMode == BrowsingControlsVisibility.Visible
                || (BrowsingControlVisibilityMode == BrowsingControlsVisibility.Auto && _files.Length > 1);
            SetButton(ButtonId.OpenFile, true, true);
            SetButton(ButtonId.Save, hasDocument, hasDocument);
            SetButton(ButtonId.Print, hasDocument, hasDocument);
            SetButton(ButtonId.PreviousFile, browsing, FileToOpenIndex > 0);
            SetButton(ButtonId.NextFile, browsing, FileToOpenIndex < _files.Length - 1);
            SetButton(ButtonId.PreviousPage, hasDocument, hasDocument && viewer.CanMovePrevious);
            SetButton(ButtonId.NextPage, hasDocument, hasDocument && viewer.CanMoveNext);
            SetButton(ButtonId.ZoomIn, hasDocument, hasDocument && viewer.CanZoomIn);
            SetButton(ButtonId.ZoomOut, hasDocument, hasDocument && viewer.CanZoomOut);
            SetButton(ButtonId.ZoomToWidth, hasDocument, hasDocument);
            SetButton(ButtonId.ZoomToFit, hasDocument, hasDocument);
            _pageLabel.Visible = hasDocument;
            _pageLabel.Text = hasDocument ? string.Format("{0} / {1}", viewer.CurrentPage + 1, viewer.NumPages) : string.Empty;
            for (int i = 1; i < _groups.Count; i++)
            {
                var separator = _toolStrip.Items[_toolStrip.Items.IndexOf(_groups[i][0]) - 1];
                separator.Visible = !AutoShowHideSeparators || _groups[i].Any(item => item.Available);
            }
        }

        private void SetButton(ButtonId id, bool applicable, bool enabled)
        {
            ButtonVisibility visibility;
            var item = _buttons[id];
            item.Available = applicable && !(_visibility.TryGetValue(id, out visibility) && visibility == ButtonVisibility.Hidden);
            item.Enabled = enabled;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CloseViewer();
                if (_container != null)
                    _container.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
