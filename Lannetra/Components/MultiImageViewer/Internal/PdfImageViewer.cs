/*
 * Shows PDF files inside the image viewer host. The class is exported through MEF as an
 * ImageViewerControl for the ".pdf" extension, and it fills itself with a CustomPdfRenderer that
 * does the drawing. LoadFile, from a path or a stream, opens a PdfDocument, hands it to the
 * renderer and records the fit-height zoom as the baseline for later zoom-mode switches. The other
 * overrides turn host requests for paging, zoom, rotation, printing, saving and text search into
 * calls on the renderer or the document. Print, ZoomToFit, SaveFile and Find use the document
 * directly, so they need a prior LoadFile, while NumPages and CurrentPage report 0 until then.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Lannetra.Components.MultiImageViewer.Properties;
using PdfiumViewer;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    [Export(typeof(ImageViewerControl))]
    [ExportMetadata("Extensions", ".pdf")]
    public class PdfImageViewer : ImageViewerControl
    {
        #region Fields

        /// <summary>
        /// Child renderer docked to fill the control. Dispose releases it and sets it to null,
        /// which HandleMouseWheelMessage checks before forwarding.
        /// </summary>
        private CustomPdfRenderer _viewer;
        /// <summary>
        /// Zoom the renderer chose for FitHeight right after loading. SetZoomMode restores it
        /// before every mode switch.
        /// </summary>
        private float _initialZoomFactor;
        private PdfDocument _pdfDocument;
        /// <summary>
        /// Last handler given to ViewerOnScroll. The setter also subscribes it to the renderer's
        /// Scroll event.
        /// </summary>
        private ScrollEventHandler _viewerOnScroll;
        /// <summary>
        /// Set only by the path overload of LoadFile, and a stream load leaves it unchanged.
        /// SaveFile derives the suggested file name from it.
        /// </summary>
        private string _pdfPath;
        /// <summary>
        /// Re-entry guard. SendMessage runs the renderer's handler synchronously, so a wheel
        /// message that reaches this control again during forwarding goes to base.WndProc instead
        /// of being sent down again.
        /// </summary>
        private bool _isAlreadyProcessingMouseWheelMessage;
        private IContainer components;
        private bool _disposed;
        #endregion

        #region Public Methods

        public PdfImageViewer()
        {
            InitializeComponent();
            ItemFactories.Add(new RotationButtonsFactory(this));

            _viewer = new CustomPdfRenderer();
            _viewer.Dock = DockStyle.Fill;
            Controls.Add(_viewer);

            // Any cursor the renderer sets is replaced with the arrow by ViewerOnCursorChanged.
            _viewer.CursorChanged += ViewerOnCursorChanged;
            // Printing goes through this replaceable printer, which Print calls with the
            // document's print job.
            Printer = new DefaultDocumentPrinter();
        }

        protected override void WndProc(ref Message m)
        {
            // Wheel messages that HandleMouseWheelMessage forwarded are consumed here and never
            // reach the base handler.
            if (HandleMouseWheelMessage(m))
            {
                return;
            }

            base.WndProc(ref m);
        }

        #endregion

        #region Private Methods

        /// <summary>
        ///     All mouse wheel messages are forwarded to the child control (of class PdfRenderer)
        ///     when no message loop is running on the current thread.
        ///     See also:
        ///     http://msdn.microsoft.com/en-us/library/system.windows.forms.control.wndproc.aspx
        /// </summary>
        /// <param name="m"> The Win32 message </param>
        /// <returns> True if the message was handled; false otherwise </returns>
        private bool HandleMouseWheelMessage(Message m)
        {
            const int WM_MOUSEWHEEL = 522;

            // Forwarding happens only for WM_MOUSEWHEEL, with no re-entry in progress, no message
            // loop running on this thread and the renderer still present. In any other case the
            // method returns false and the message takes the normal path.
            if (m.Msg == WM_MOUSEWHEEL && !_isAlreadyProcessingMouseWheelMessage &&  !Application.MessageLoop && _viewer != null)
            {
                _isAlreadyProcessingMouseWheelMessage = true;
                NativeMethods.SendMessage(_viewer.Handle, m.Msg, m.WParam, m.LParam);
                _isAlreadyProcessingMouseWheelMessage = false;
                return true;
            }

            return false;
        }

        public IDocumentPrinter Printer { get; set; }

        private void ViewerOnCursorChanged(object sender, EventArgs eventArgs)
        {
            _viewer.Cursor = Cursors.Arrow;
        }

        private void LoadDocument(PdfDocument pdfDocument)
        {
            _pdfDocument = pdfDocument;
            _viewer.Load(_pdfDocument);
            // FitHeight is applied after Load, so the zoom read next is the renderer's fit-height
            // value for this document.
            _viewer.ZoomMode = PdfViewerZoomMode.FitHeight;
            _initialZoomFactor = (float)_viewer.Zoom;
        }

        private void SetZoomMode(PdfViewerZoomMode pdfViewerZoomMode)
        {
            // Resets to the load-time zoom first, so each mode switch starts from the same
            // baseline instead of the zoom left by the previous mode or by the user.
            _viewer.Zoom = _initialZoomFactor;
            _viewer.Page = CurrentPage; // Set PDF page again: Switching ZoomMode may result in unexpected page number
            _viewer.ZoomMode = pdfViewerZoomMode;
        }
        #endregion

        #region Interface Implementation of Lannetra.Components.MultiImageViewer.ImageViewerControl

        /// <summary>Adds event handler support for scrolling the embedded viewer.</summary>
        /// <remarks>We have to support this scenario since PdfRenderer doesn't supply its own scrolling event,
        /// and thus we wouldn't know when the current page changes because of user scrolling.</remarks>
        public override ScrollEventHandler ViewerOnScroll
        {
            get { return _viewerOnScroll; }
            set
            {
                _viewerOnScroll = value;
                // Each assignment adds the new handler to the renderer's Scroll event, and earlier
                // handlers stay subscribed.
                _viewer.Scroll += _viewerOnScroll;
            }
        }

        public override void LoadFile(string path)
        {
            _pdfPath = path;
            PdfDocument pdfDocument = PdfDocument.Load(path);
            LoadDocument(pdfDocument);
        }

        public override void LoadFile(System.IO.Stream stream)
        {
            PdfDocument pdfDocument = PdfDocument.Load(stream);
            LoadDocument(pdfDocument);
        }

        public override int NumPages
        {
            get
            {
                // Reports 0 before any document is loaded and after Dispose has cleared the
                // document.
                if (_pdfDocument == null)
                {
                    return 0;
                }
                return _pdfDocument.PageCount;
            }
        }

        public override int CurrentPage
        {
            get
            {
                if (_pdfDocument == null)
                {
                    return 0;
                }
                return _viewer.Page;
            }
            set
            {
                // Negative pages and calls without a document are ignored. No upper bound is
                // checked here, so page numbers past the end are left to the renderer.
                if (_pdfDocument == null || value < 0)
                {
                    return;
                }

                _viewer.Page = value;
            }
        }

        public override float Zoom
        {
            get { return (float)_viewer.Zoom; }
            set { _viewer.Zoom = value; }
        }

        public override bool HasPages
        {
            // True only for documents with two or more pages. A one-page PDF reports false, which
            // Print passes on to the printer.
            get { return NumPages > 1; }
        }

        public override void SetMouseWheelHandler(MouseEventHandler mouseWheelHandler)
        {
            // Because the handler is subscribed to both this control and the renderer, a wheel
            // event raised by each control calls it once per control.
            MouseWheel += mouseWheelHandler;

            // PdfRenderer causes the wheel touse event to nog get through
            _viewer.MouseWheel += mouseWheelHandler;
        }

        public override void Print()
        {
            var printDocument = _pdfDocument.CreatePrintDocument();
            Printer.Print(printDocument, HasPages);
        }

        public override bool ViewerIsValid()
        {
            try
            {
                // Reads the app setting from the config file beside this assembly and returns its
                // negation, so "true" disables this viewer and "false" enables it. A missing file
                // or key, or a value Convert.ToBoolean cannot parse, throws and lands in the
                // catch, which treats the viewer as valid.
                return !Convert.ToBoolean(ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location).AppSettings.Settings["UseDevExpress"].Value);
            }
            catch(Exception)
            {
                return true;
            }
        }

        public override void RotateLeft()
        {
            _viewer.RotateLeft();
        }

        public override void RotateRight()
        {
            _viewer.RotateRight();
        }

        public override void Flip()
        {
            _viewer.Flip();
        }

        /// <summary>Sets the Zoom property such that the current page fits the width of its container</summary>
        public override void ZoomToWidth()
        {
            SetZoomMode(PdfViewerZoomMode.FitWidth);
        }

        /// <summary>Sets the Zoom property such that the current page fits its container</summary>
        public override void ZoomToFit()
        {
            // Takes the current page's size, converted to whole units, and asks the renderer for
            // its largest displayed size.
            SizeF sizeFCurrentPage = _pdfDocument.PageSizes[CurrentPage];
            Size maxPageSizeDocument = _viewer.GetMaximumPageSize(sizeFCurrentPage.ToSize());

            // Pages taller than wide fit by height and all others fit by width. For example, a
            // maximum size of 600 x 800 gives FitHeight, while 800 x 600 or a square 700 x 700
            // gives FitWidth.
            PdfViewerZoomMode computedZoomMode = maxPageSizeDocument.Height > maxPageSizeDocument.Width ? PdfViewerZoomMode.FitHeight : PdfViewerZoomMode.FitWidth;
            SetZoomMode(computedZoomMode);
        }

        public override void SaveFile()
        {
            try
            {
                // The suggested name is the file name of the last path loaded. Path.GetFileName
                // returns null for a null path, so no name is derived when only streams were
                // loaded.
                SaveDialogConfiguration configuration = new SaveDialogConfiguration
                {
                    DefaultExtension = "pdf",
                    Filters = Resources.PdfViewerControl_pdfFilter,
                    DefaultName = Path.GetFileName(_pdfPath)
                };

                string saveFileLocation = SaveFileDialogWrapper.GetLocation(configuration);
                // An empty location is treated as a cancelled dialog, and nothing is saved.
                if (String.IsNullOrEmpty(saveFileLocation))
                {
                    return;
                }

                _pdfDocument.Save(saveFileLocation);
            }
            catch (Exception)
            {
                // Any exception from the dialog or from writing the file ends up here and is
                // reported as an invalid path.
                MessageBox.Show(Resources.InvalidFilePath, Resources.SaveDialogTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Finds the given text in the document.</summary>
        public override void Find(string text)
        {
            // Both search options are turned off. Only the first hit is used to move to its page,
            // and no hit leaves the page unchanged.
            var matches = _pdfDocument.Search(text, false, false);
            if (matches.Items.Count > 0)
            {
                CurrentPage = matches.Items[0].Page;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The _disposed check makes a repeat call skip releasing resources. Each field is
            // nulled after disposal, so NumPages and CurrentPage then see no document and return
            // 0.
            if (disposing && !_disposed)
            {
                if (components != null)
                {
                    components.Dispose();
                    components = null;
                }

                if (_pdfDocument != null)
                {
                    _pdfDocument.Dispose();
                    _pdfDocument = null;
                }

                if (_viewer != null)
                {
                    _viewer.Dispose();
                    _viewer = null;
                }

                _disposed = true;
            }
            // The base class is disposed on every call, also when disposing is false.
            base.Dispose(disposing);
            _disposed = true;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
