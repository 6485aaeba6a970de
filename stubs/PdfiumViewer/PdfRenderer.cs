// Stand-in for PdfiumViewer's PdfRenderer control: shows the pages of a PdfDocument one below the
// other, scaled to the zoom mode times Zoom, turned by Rotation; scrolls and pages.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PdfiumViewer
{
    public class PdfRenderer : Panel
    {
        private const int PageGap = 4;
        private readonly Dictionary<int, Image> _images = new Dictionary<int, Image>();
        private PdfDocument _document;
        private double _zoom = 1;
        private PdfViewerZoomMode _zoomMode = PdfViewerZoomMode.FitHeight;
        private PdfRotation _rotation;
        // Largest page in points, turned by the rotation.
        private int _maxWidth;
        private int _maxHeight;

        public PdfRenderer()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            BackColor = Color.DarkGray;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public PdfDocument Document
        {
            get { return _document; }
        }

        public void Load(PdfDocument document)
        {
            _document = document;
            Relayout();
        }

        /// <summary>Factor on top of the zoom mode's fit; 1 shows the fit.</summary>
        public double Zoom
        {
            get { return _zoom; }
            set
            {
                _zoom = value;
                Relayout();
            }
        }

        public PdfViewerZoomMode ZoomMode
        {
            get { return _zoomMode; }
            set
            {
                _zoomMode = value;
                Relayout();
            }
        }

        public PdfRotation Rotation
        {
            get { return _rotation; }
            set
            {
                _rotation = value;
                Relayout();
            }
        }

        public void RotateLeft()
        {
            Rotation = (PdfRotation)(((int)_rotation + 3) % 4);
        }

        public void RotateRight()
        {
            Rotation = (PdfRotation)(((int)_rotation + 1) % 4);
        }

        /// <summary>The page at the top of the visible area (0-based).</summary>
        public int Page
        {
            get
            {
                if (_document == null)
                    return 0;
                var top = -AutoScrollPosition.Y;
                for (int i = 0; i < _document.PageCount; i++)
                {
                    if (PageBounds(i).Bottom > top + PageGap)
                        return i;
                }
                return _document.PageCount - 1;
            }
            set
            {
                if (_document == null)
                    return;
                var page = Math.Max(0, Math.Min(_document.PageCount - 1, value));
                AutoScrollPosition = new Point(-AutoScrollPosition.X, PageBounds(page).Top - PageGap);
                Invalidate();
            }
        }

        /// <summary>Pixels per point of the current zoom mode and zoom.</summary>
        public double Scale
        {
            get
            {
                if (_maxWidth == 0 || _maxHeight == 0)
                    return _zoom;
                var width = Math.Max(1, ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 2 * PageGap) / (double)_maxWidth;
                var height = Math.Max(1, ClientSize.Height - 2 * PageGap) / (double)_maxHeight;
                switch (_zoomMode)
                {
                    case PdfViewerZoomMode.FitWidth:
                        return width * _zoom;
                    case PdfViewerZoomMode.FitHeight:
                        return height * _zoom;
                    case PdfViewerZoomMode.FitBest:
                        return Math.Min(width, height) * _zoom;
                    default:
                        return _zoom;
                }
            }
        }

        /// <summary>Where a page is drawn, in scrolled content coordinates.</summary>
        public Rectangle PageBounds(int page)
        {
            var scale = Scale;
            var top = PageGap;
            for (int i = 0; i < page; i++)
                top += RotatedSize(i, scale).Height + PageGap;
            var size = RotatedSize(page, scale);
            var left = Math.Max(PageGap, (ClientSize.Width - size.Width) / 2);
            return new Rectangle(left, top, size.Width, size.Height);
        }

        private Size RotatedSize(int page, double scale)
        {
            var size = _document.PageSizes[page];
            int width = Math.Max(1, (int)(size.Width * scale)), height = Math.Max(1, (int)(size.Height * scale));
            return _rotation == PdfRotation.Rotate90 || _rotation == PdfRotation.Rotate270 ? new Size(height, width) : new Size(width, height);
        }

        private void Relayout()
        {
            ClearImages();
            _maxWidth = _maxHeight = 0;
            if (_document != null)
            {
                var turned = _rotation == PdfRotation.Rotate90 || _rotation == PdfRotation.Rotate270;
                foreach (var size in _document.PageSizes)
                {
                    _maxWidth = Math.Max(_maxWidth, (int)(turned ? size.Height : size.Width));
                    _maxHeight = Math.Max(_maxHeight, (int)(turned ? size.Width : size.Height));
                }
                var last = PageBounds(_document.PageCount - 1);
                AutoScrollMinSize = new Size(last.Right + PageGap, last.Bottom + PageGap);
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            if (_document != null && _zoomMode != PdfViewerZoomMode.None)
                Relayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_document == null)
                return;
            var offset = AutoScrollPosition;
            for (int i = 0; i < _document.PageCount; i++)
            {
                var bounds = PageBounds(i);
                bounds.Offset(offset);
                if (!bounds.IntersectsWith(e.ClipRectangle))
                    continue;
                Image image;
                if (!_images.TryGetValue(i, out image))
                {
                    var turned = _rotation == PdfRotation.Rotate90 || _rotation == PdfRotation.Rotate270;
                    image = _document.Render(i, turned ? bounds.Height : bounds.Width, turned ? bounds.Width : bounds.Height, 96, 96, false);
                    if (_rotation != PdfRotation.Rotate0)
                        image.RotateFlip(_rotation == PdfRotation.Rotate90 ? RotateFlipType.Rotate90FlipNone
                            : _rotation == PdfRotation.Rotate180 ? RotateFlipType.Rotate180FlipNone : RotateFlipType.Rotate270FlipNone);
                    _images[i] = image;
                }
                e.Graphics.DrawImage(image, bounds);
            }
        }

        private void ClearImages()
        {
            foreach (var image in _images.Values)
                image.Dispose();
            _images.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ClearImages();
            base.Dispose(disposing);
        }
    }
}
