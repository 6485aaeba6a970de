// Stand-in for PdfiumViewer (PDF viewer library over PDFium, not served): a PDF document that is
// read, rendered and searched through the served Docnet.Core package, whose PDFium builds load
// on Linux x86-64 and Arm64. Only the members the viewer calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using Docnet.Core;
using Docnet.Core.Models;

namespace PdfiumViewer
{
    public enum PdfRotation
    {
        Rotate0,
        Rotate90,
        Rotate180,
        Rotate270
    }

    public enum PdfViewerZoomMode
    {
        None,
        FitHeight,
        FitWidth,
        FitBest
    }

    public class PdfMatch
    {
        public PdfMatch(string text, int page, int offset)
        {
            Text = text;
            Page = page;
            Offset = offset;
        }

        public string Text { get; private set; }
        public int Page { get; private set; }
        /// <summary>Position of the match in the page's text.</summary>
        public int Offset { get; private set; }
    }

    public class PdfMatches
    {
        public PdfMatches(IList<PdfMatch> items)
        {
            Items = items;
        }

        public IList<PdfMatch> Items { get; private set; }
    }

    public class PdfDocument : IDisposable
    {
        private readonly byte[] _bytes;
        private readonly List<string> _texts = new List<string>();

        private PdfDocument(byte[] bytes)
        {
            _bytes = bytes;
            var sizes = new List<SizeF>();
            // Scaling factor 1 gives the page sizes in points (1/72 inch).
            using (var reader = DocLib.Instance.GetDocReader(bytes, new PageDimensions(1.0)))
            {
                for (int i = 0; i < reader.GetPageCount(); i++)
                {
                    using (var page = reader.GetPageReader(i))
                    {
                        sizes.Add(new SizeF(page.GetPageWidth(), page.GetPageHeight()));
                        _texts.Add(page.GetText() ?? string.Empty);
                    }
                }
            }
            PageSizes = sizes.AsReadOnly();
        }

        public static PdfDocument Load(string path)
        {
            return new PdfDocument(File.ReadAllBytes(path));
        }

        public static PdfDocument Load(Stream stream)
        {
            using (var buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                return new PdfDocument(buffer.ToArray());
            }
        }

        public int PageCount
        {
            get { return PageSizes.Count; }
        }

        public IList<SizeF> PageSizes { get; private set; }

        /// <summary>
        /// Renders a page on white to a bitmap of the given size in pixels.
        /// </summary>
        public Image Render(int page, int width, int height, float dpiX, float dpiY, bool forPrinting)
        {
            var scale = width / (double)PageSizes[page].Width;
            using (var reader = DocLib.Instance.GetDocReader(_bytes, new PageDimensions(scale)))
            using (var pageReader = reader.GetPageReader(page))
            {
                var pixels = pageReader.GetImage(forPrinting ? RenderFlags.RenderForPrinting | RenderFlags.RenderAnnotations : RenderFlags.RenderAnnotations);
                int w = pageReader.GetPageWidth(), h = pageReader.GetPageHeight();
                using (var bitmap = new Bitmap(w, h, PixelFormat.Format32bppArgb))
                {
                    var data = bitmap.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                    for (int y = 0; y < h; y++)
                        Marshal.Copy(pixels, y * w * 4, new IntPtr(data.Scan0.ToInt64() + y * data.Stride), w * 4);
                    bitmap.UnlockBits(data);
                    var result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                    result.SetResolution(dpiX, dpiY);
                    using (var graphics = Graphics.FromImage(result))
                    {
                        graphics.Clear(Color.White);
                        graphics.DrawImage(bitmap, new Rectangle(0, 0, width, height));
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Finds the text in the pages' text.
        /// </summary>
        public PdfMatches Search(string text, bool matchCase, bool wholeWord)
        {
            var matches = new List<PdfMatch>();
            if (string.IsNullOrEmpty(text))
                return new PdfMatches(matches);
            var comparison = matchCase ? CompareOptions.None : CompareOptions.IgnoreCase;
            for (int page = 0; page < _texts.Count; page++)
            {
                var pageText = _texts[page];
                for (int at = CultureInfo.InvariantCulture.CompareInfo.IndexOf(pageText, text, comparison); at >= 0;
                     at = at + text.Length < pageText.Length ? CultureInfo.InvariantCulture.CompareInfo.IndexOf(pageText, text, at + text.Length, comparison) : -1)
                {
                    var end = at + text.Length;
                    if (wholeWord && ((at > 0 && char.IsLetterOrDigit(pageText[at - 1])) || (end < pageText.Length && char.IsLetterOrDigit(pageText[end]))))
                        continue;
                    matches.Add(new PdfMatch(pageText.Substring(at, text.Length), page, at));
                }
            }
            return new PdfMatches(matches);
        }

        /// <summary>
        /// A print document that prints every page (or the chosen range) fitted to the paper.
        /// </summary>
        public PrintDocument CreatePrintDocument()
        {
            var document = new PrintDocument();
            var page = 0;
            var last = 0;
            document.BeginPrint += (sender, e) =>
            {
                var settings = document.PrinterSettings;
                page = settings.PrintRange == PrintRange.SomePages ? Math.Max(0, settings.FromPage - 1) : 0;
                last = settings.PrintRange == PrintRange.SomePages ? Math.Min(PageCount, settings.ToPage) - 1 : PageCount - 1;
            };
            document.PrintPage += (sender, e) =>
            {
                var size = PageSizes[page];
                var bounds = e.MarginBounds;
                var scale = Math.Min(bounds.Width / size.Width, bounds.Height / size.Height);
                int width = (int)(size.Width * scale), height = (int)(size.Height * scale);
                using (var image = Render(page, Math.Max(1, width * 2), Math.Max(1, height * 2), 200, 200, true))
                    e.Graphics.DrawImage(image, new Rectangle(bounds.Left, bounds.Top, width, height));
                page++;
                e.HasMorePages = page <= last;
            };
            return document;
        }

        public void Save(string path)
        {
            File.WriteAllBytes(path, _bytes);
        }

        public void Save(Stream stream)
        {
            stream.Write(_bytes, 0, _bytes.Length);
        }

        public void Dispose()
        {
        }
    }
}
