using System;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Lannetra.Components.MultiImageViewer.Properties;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    /// <summary>
    /// Viewer for image files (a multi-page TIFF has one page per frame): the image in a scrolling
    /// panel, scaled by Zoom, fitted by the ToFit and ToWidth zoom modes, turned and flipped.
    /// </summary>
    [Export(typeof(ImageViewerControl))]
    [ExportMetadata("Extensions", ".bmp|.jpg|.jpeg|.jpe|.jfif|.png|.gif|.tif|.tiff")]
    public class BitmapImageViewer : ImageViewerControl
    {
        private readonly Panel _panel;
        private readonly PictureBox _pictureBox;
        private Image _image;
        private string _path;
        private int _currentPage;
        private float _zoom = 1f;

        public BitmapImageViewer()
        {
            ItemFactories.Add(new RotationButtonsFactory(this));
            _pictureBox = new PictureBox { SizeMode = PictureBoxSizeMode.StretchImage, Location = new Point(0, 0) };
            _panel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.DarkGray };
            _panel.Controls.Add(_pictureBox);
            Controls.Add(_panel);
            Printer = new DefaultDocumentPrinter();
        }

        public IDocumentPrinter Printer { get; set; }

        public override int NumPages
        {
            get { return _image == null ? 0 : _image.GetFrameCount(FrameDimension.Page); }
        }

        public override int CurrentPage
        {
            get { return _currentPage; }
            set
            {
                if (_image == null || value < 0 || value >= NumPages)
                    return;
                _currentPage = value;
                _image.SelectActiveFrame(FrameDimension.Page, value);
                ShowImage();
            }
        }

        public override float Zoom
        {
            get { return _zoom; }
            set
            {
                _zoom = value;
                ShowImage();
            }
        }

        public override bool HasPages
        {
            get { return NumPages > 1; }
        }

        public override ScrollEventHandler ViewerOnScroll { get; set; }

        public override void SetMouseWheelHandler(MouseEventHandler mouseWheelHandler)
        {
            MouseWheel += mouseWheelHandler;
            _pictureBox.MouseWheel += mouseWheelHandler;
        }

        public override void LoadFile(string path)
        {
            _path = path;
            using (var stream = File.OpenRead(path))
                LoadFile(stream);
        }

        public override void LoadFile(Stream stream)
        {
            // The image is copied to memory, so the file is not kept open.
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            if (_image != null)
                _image.Dispose();
            _image = Image.FromStream(buffer);
            _currentPage = 0;
            _zoom = new ToFit().GetZoomFactor(_panel, _image);
            ShowImage();
        }

        /// <summary>The shown image (its current page), for printing and saving.</summary>
        public Image Image
        {
            get { return _image; }
        }

        public override void Print()
        {
            var document = new PrintDocument();
            var page = 0;
            document.PrintPage += (sender, e) =>
            {
                _image.SelectActiveFrame(FrameDimension.Page, page);
                var bounds = e.MarginBounds;
                var scale = Math.Min(bounds.Width / (float)_image.Width, bounds.Height / (float)_image.Height);
                e.Graphics.DrawImage(_image, bounds.Left, bounds.Top, _image.Width * scale, _image.Height * scale);
                page++;
                e.HasMorePages = page < NumPages;
            };
            document.EndPrint += (sender, e) => _image.SelectActiveFrame(FrameDimension.Page, _currentPage);
            Printer.Print(document, HasPages);
        }

        public override bool ViewerIsValid()
        {
            return true;
        }

        public override void RotateLeft()
        {
            Turn(RotateFlipType.Rotate270FlipNone);
        }

        public override void RotateRight()
        {
            Turn(RotateFlipType.Rotate90FlipNone);
        }

        public override void Flip()
        {
            Turn(RotateFlipType.Rotate180FlipNone);
        }

        public override void ZoomToWidth()
        {
            if (_image != null)
                Zoom = new ToWidth().GetZoomFactor(_panel, _image);
        }

        public override void ZoomToFit()
        {
            if (_image != null)
                Zoom = new ToFit().GetZoomFactor(_panel, _image);
        }

        public override void SaveFile()
        {
            try
            {
                var configuration = new SaveDialogConfiguration
                {
                    DefaultExtension = Path.GetExtension(_path ?? ".png").TrimStart('.'),
                    Filters = Resources.ImageSaveFilter,
                    DefaultName = Path.GetFileName(_path)
                };
                var location = SaveFileDialogWrapper.GetLocation(configuration);
                if (!string.IsNullOrEmpty(location))
                    _image.Save(location);
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.InvalidFilePath, Resources.SaveDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Images hold no text.</summary>
        public override void Find(string text)
        {
            throw new NotSupportedException();
        }

        private void Turn(RotateFlipType rotateFlipType)
        {
            if (_image == null)
                return;
            _image.RotateFlip(rotateFlipType);
            ShowImage();
        }

        private void ShowImage()
        {
            if (_image == null)
                return;
            _pictureBox.Image = null;
            _pictureBox.Size = new Size(Math.Max(1, (int)(_image.Width * _zoom)), Math.Max(1, (int)(_image.Height * _zoom)));
            _pictureBox.Image = _image;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _image != null)
            {
                _pictureBox.Image = null;
                _image.Dispose();
                _image = null;
            }
            base.Dispose(disposing);
        }
    }
}
