using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Lannetra.Buchhalter.DigitalVoucher.InboxList;
using Lannetra.Buchhalter.DigitalVoucher.InboxNavigation;
using Lannetra.Buchhalter.DigitalVoucher.Viewer;
using Lannetra.Components.MultiImageViewer.Internal;
using Lannetra.Components.PdfViewer.V2016;
using Xunit;

namespace Tests
{
    public class DigitalVoucherTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly Form _form = new Form { Size = new Size(900, 700) };

        public DigitalVoucherTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            _form.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>A PDF with one line of text on each page (A4).</summary>
        internal static void WritePdf(string path, params string[] pages)
        {
            var objects = new System.Collections.Generic.List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Length + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            for (int i = 0; i < pages.Length; i++)
            {
                var content = "BT /F1 24 Tf 72 700 Td (" + pages[i] + ") Tj ET";
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
            }
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = objects.Select((o, i) => { var at = pdf.Length; pdf.Append(i + 1).Append(" 0 obj\n").Append(o).Append("\nendobj\n"); return at; }).ToList();
            var xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            offsets.ForEach(o => pdf.Append(o.ToString("D10")).Append(" 00000 n \n"));
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
        }

        private PdfViewerControl ShowViewer()
        {
            var viewer = new PdfViewerControl { Dock = DockStyle.Fill };
            _form.Controls.Add(viewer);
            _form.Show();
            Application.DoEvents();
            return viewer;
        }

        private static void Click(PdfViewerControl viewer, string name)
        {
            var item = viewer.ToolStrip.Items.Find(name, false).Single();
            Assert.True(item.Available && item.Enabled, name);
            item.PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs a print document's pages on a bitmap, as PrintDocument.Print does (Mono's printing
        /// needs an installed printer, which this machine has not).
        /// </summary>
        private class BitmapPrinter : IDocumentPrinter
        {
            public int Pages;

            public void Print(PrintDocument document, bool hasPages)
            {
                var type = typeof(PrintDocument);
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                type.GetMethod("OnBeginPrint", flags).Invoke(document, new object[] { new PrintEventArgs() });
                using (var page = new Bitmap(850, 1100))
                using (var graphics = Graphics.FromImage(page))
                {
                    PrintPageEventArgs e;
                    do
                    {
                        e = new PrintPageEventArgs(graphics, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), null);
                        type.GetMethod("OnPrintPage", flags).Invoke(document, new object[] { e });
                        Pages++;
                    } while (e.HasMorePages);
                }
            }
        }

        [Fact]
        public void PdfVoucherIsPagedZoomedRotatedSearchedAndPrinted()
        {
            var path = Path.Combine(_dir, "Rechnung.pdf");
            WritePdf(path, "Rechnung 4711", "Summe 120,50 EUR");
            var viewer = ShowViewer();
            viewer.Load(path);

            var pdf = Assert.IsType<PdfImageViewer>(viewer.Viewer);
            Assert.Equal(2, pdf.NumPages);
            Assert.Equal(0, pdf.CurrentPage);
            Click(viewer, "toolStripButtonNextPage");
            Assert.Equal(1, pdf.CurrentPage);
            Assert.False(viewer.ToolStrip.Items["toolStripButtonNextPage"].Enabled);

            var zoom = pdf.Zoom;
            Click(viewer, "toolStripButtonZoomIn");
            Assert.Equal(zoom * 1.25f, pdf.Zoom, 3);

            var renderer = pdf.Controls.OfType<PdfiumViewer.PdfRenderer>().Single();
            Assert.True(renderer.PageBounds(0).Height > renderer.PageBounds(0).Width);
            Click(viewer, "toolStripButtonFlipClockwise");
            Assert.Equal(PdfiumViewer.PdfRotation.Rotate90, renderer.Rotation);
            Assert.True(renderer.PageBounds(0).Width > renderer.PageBounds(0).Height);
            Click(viewer, "toolStripButtonFlipClockwiseBy180");
            Assert.Equal(PdfiumViewer.PdfRotation.Rotate270, renderer.Rotation);

            viewer.ToolStrip.Items.OfType<ToolStripTextBox>().Single().Text = "summe";
            Click(viewer, "toolStripButtonFind");
            Assert.Equal(1, pdf.CurrentPage);
            viewer.ToolStrip.Items.OfType<ToolStripTextBox>().Single().Text = "rechnung";
            Click(viewer, "toolStripButtonFind");
            Assert.Equal(0, pdf.CurrentPage);

            var printer = new BitmapPrinter();
            pdf.Printer = printer;
            Click(viewer, "toolStripButtonPrint");
            Assert.Equal(2, printer.Pages);
        }

        [Fact]
        public void ImageVoucherIsShownTurnedAndZoomed()
        {
            var path = Path.Combine(_dir, "Quittung.png");
            using (var bitmap = new Bitmap(400, 200))
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            var viewer = ShowViewer();
            viewer.Load(path);

            var image = Assert.IsType<BitmapImageViewer>(viewer.Viewer);
            Assert.Equal(1, image.NumPages);
            Click(viewer, "toolStripButtonFlipClockwise");
            Assert.Equal(new Size(200, 400), image.Image.Size);
            Click(viewer, "toolStripButtonZoomToWidth");
            var width = image.Zoom;
            Click(viewer, "toolStripButtonZoomOut");
            Assert.Equal(width * 0.8f, image.Zoom, 3);
        }

        [Fact]
        public void UnsupportedVoucherGetsNoDocumentButtons()
        {
            var path = Path.Combine(_dir, "Notiz.xyz");
            File.WriteAllText(path, "Notiz");
            var viewer = ShowViewer();
            viewer.Load(path);

            Assert.IsType<UnsupportedImageViewer>(viewer.Viewer);
            Assert.Equal(0, viewer.Viewer.NumPages);
            Assert.False(viewer.ToolStrip.Items["toolStripButtonZoomIn"].Available);
            Assert.False(viewer.ToolStrip.Items["toolStripButtonPrint"].Available);
        }

        private static void Subscribe(object control, string eventName, Delegate handler)
        {
            var info = control.GetType().GetEvent(eventName, BindingFlags.Instance | BindingFlags.NonPublic);
            info.GetAddMethod(true).Invoke(control, new object[] { Delegate.CreateDelegate(info.EventHandlerType, handler.Target, handler.Method) });
        }

        [Fact]
        public void InboxFolderIsListedCollapsedAndTheSelectedVoucherShown()
        {
            var pdf = Path.Combine(_dir, "Rechnung.pdf");
            WritePdf(pdf, "Rechnung 4711");
            File.SetCreationTime(pdf, new DateTime(2024, 1, 1));
            File.WriteAllText(Path.Combine(_dir, "Notiz.txt"), "Notiz");
            File.WriteAllText(Path.Combine(_dir, "Programm.exe"), "kein Beleg");
            var inbox = new CollapsibleInboxListBox { Dock = DockStyle.Left, Width = 350 };
            var voucherViewer = new DigitalVoucherViewer { Dock = DockStyle.Fill };
            _form.Controls.Add(voucherViewer);
            _form.Controls.Add(inbox);
            _form.Show();
            var selected = 0;
            var offsets = new System.Collections.Generic.List<int>();
            Subscribe(inbox, "SelectedEvent", (Action)(() => selected++));
            Subscribe(inbox, "CollapseEvent", (Action<int>)(offset => offsets.Add(offset)));
            Subscribe(inbox, "ExpandEvent", (Action<int>)(offset => offsets.Add(offset)));

            inbox.SetPath(_dir);
            Assert.Equal(2, inbox.GetVoucherCount());
            Assert.Equal("Notiz.txt", inbox.GetVoucherSelected(false));
            inbox.SelectVoucherNext();
            Assert.True(selected > 0);
            Assert.Equal(pdf, inbox.GetVoucherSelected(true));

            voucherViewer.ShowVoucher(inbox.GetVoucherSelected(true));
            var shown = voucherViewer.Controls.OfType<PdfViewerControl>().Single();
            Assert.IsType<PdfImageViewer>(shown.Viewer);
            Assert.Equal(Path.Combine(_dir, "temp", "Rechnung.pdf"), shown.Files.Single());

            var collapse = inbox.GetType().GetMethod("PicCollapseClick", BindingFlags.Instance | BindingFlags.NonPublic);
            collapse.Invoke(inbox, new object[] { null, EventArgs.Empty });
            var expand = inbox.GetType().GetMethod("PicExpandClick", BindingFlags.Instance | BindingFlags.NonPublic);
            expand.Invoke(inbox, new object[] { null, EventArgs.Empty });
            Assert.Equal(2, offsets.Count);
            Assert.True(offsets[0] < 0);
            Assert.Equal(-offsets[0], offsets[1]);
            Assert.Equal(350, inbox.Width);

            voucherViewer.ResetViewer();
            Assert.Empty(Directory.GetFiles(Path.Combine(_dir, "temp")));
        }

        [Fact]
        public void NavigationBarSwitchesBookingWithAndWithoutVouchers()
        {
            var navigation = new DigitalVoucherInboxNavigation();
            _form.Controls.Add(navigation);
            _form.Show();
            var changes = new System.Collections.Generic.List<bool>();
            Subscribe(navigation, "BookingChangedEvent", (Action<bool>)(withVoucher => changes.Add(withVoucher)));
            navigation.SetVoucherCount(3);
            Assert.True(navigation.IsBookingWithVoucher());

            var without = navigation.Controls.Find("btnWitoutVoucher", true).OfType<RadioButton>().Single();
            without.Checked = true;
            Assert.False(navigation.IsBookingWithVoucher());
            Assert.Equal(new[] { false }, changes);
            Assert.Equal("Digitale Belege (3)", navigation.Controls.Find("btnWithVoucher", true).Single().Text);
        }
    }
}
