// Stand-in for the DevExpress printing system (DevExpress.XtraPrinting and its Native and Drawing namespaces) that the
// report service (013) uses: a printing system with its services and a document of pages; a page holds the text
// bricks that XtraReport.CreateDocument lays out (no drawing engine is here). Units and page sizes are converted plainly.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.Utils
{
    public delegate void Action0();
    public delegate TResult Function<TArg, TResult>(TArg arg);

    public static class Guard
    {
        public static void ArgumentNotNull(object value, string name) { if(value == null) throw new ArgumentNullException(name); }
        public static void ArgumentIsNotNullOrEmpty(string value, string name) { if(string.IsNullOrEmpty(value)) throw new ArgumentException(name); }
    }

    public static class ContainerExtensions
    {
        public static void RemoveAll(this System.ComponentModel.Container container)
        {
            foreach(System.ComponentModel.IComponent component in container.Components.Cast<System.ComponentModel.IComponent>().ToList()) container.Remove(component);
        }
    }

    /// <summary>Resolves the address of the server a document's links point at.</summary>
    public class UrlResolver
    {
        protected virtual object Server { get { return null; } }
        protected virtual Uri Url { get { return null; } }
    }

}

namespace DevExpress.XtraPrinting
{
    [Flags] public enum BorderSide { None = 0, Left = 1, Top = 2, Right = 4, Bottom = 8, All = 15 }
    public enum BorderDashStyle { Solid, Dash, Dot, DashDot, DashDotDot, Double }
    public enum TextAlignment
    {
        TopLeft, TopCenter, TopRight, TopJustify, MiddleLeft, MiddleCenter, MiddleRight, MiddleJustify,
        BottomLeft, BottomCenter, BottomRight, BottomJustify
    }

    public static class GraphicsDpi
    {
        public const float HundredthsOfAnInch = 100f;
        public const float Document = 300f;
        public const float Pixel = 96f;
    }

    public static class GraphicsUnitConverter
    {
        public static float Convert(float value, float fromDpi, float toDpi) { return value * toDpi / fromDpi; }
        public static int Convert(int value, float fromDpi, float toDpi) { return (int)Math.Round(value * toDpi / fromDpi); }
        public static float Convert(float value, GraphicsUnit from, GraphicsUnit to) { return value * Dpi(to) / Dpi(from); }
        static float Dpi(GraphicsUnit unit)
        {
            switch(unit) {
                case GraphicsUnit.Point: return 72f;
                case GraphicsUnit.Inch: return 1f;
                case GraphicsUnit.Millimeter: return 25.4f;
                case GraphicsUnit.Document: return GraphicsDpi.Document;
                default: return GraphicsDpi.Pixel;
            }
        }
    }

    /// <summary>A text placed on a page, in hundredths of an inch from the printable area's corner.</summary>
    public class TextBrick
    {
        public TextBrick(string text, RectangleF rect, object owner) { Text = text; Rect = rect; Owner = owner; }
        public string Text { get; private set; }
        public object Owner { get; private set; }
        public RectangleF Rect { get; private set; }
    }

    public class Page
    {
        public Page(int index, SizeF size) { Index = index; Size = size; Bricks = new List<TextBrick>(); }
        public int Index { get; private set; }
        public SizeF Size { get; private set; }
        public List<TextBrick> Bricks { get; private set; }
    }

    public class Document
    {
        public Document(PrintingSystemBase printingSystem) { PrintingSystem = printingSystem; Pages = new List<Page>(); }
        public PrintingSystemBase PrintingSystem { get; private set; }
        public List<Page> Pages { get; private set; }
        public int PageCount { get { return Pages.Count; } }
        public bool IsCreated { get; set; }
        public string Name { get; set; }
    }

    public class PrintingSystemBase : IServiceProvider, IDisposable
    {
        readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        public PrintingSystemBase() { Document = new Document(this); services[typeof(DevExpress.XtraReports.Native.INamedDataSourceContainer)] = new NamedDataSourceContainer(); }
        public Document Document { get; private set; }
        public void ReplaceService<T>(T service) { services[typeof(T)] = service; }
        public void AddService(Type type, object service) { services[type] = service; }
        object IServiceProvider.GetService(Type serviceType) { object service; services.TryGetValue(serviceType, out service); return service; }
        public void Dispose() { services.Clear(); }
    }
}

namespace DevExpress.XtraPrinting.Drawing
{
    /// <summary>A page's watermark text.</summary>
    public class Watermark
    {
        public string Text { get; set; }
        public void CopyFrom(Watermark watermark) { Text = watermark.Text; }
    }
}

namespace DevExpress.XtraPrinting.Native
{
    class NamedDataSourceContainer : DevExpress.XtraReports.Native.INamedDataSourceContainer
    {
        readonly Dictionary<string, object> dataSources = new Dictionary<string, object>();
        public void RegisterDataSourceName(string name, object component) { dataSources[name] = component; }
        public object GetDataSource(string name) { object value; dataSources.TryGetValue(name, out value); return value; }
    }

    /// <summary>Whether a built report is disposed after use and whether its document is always created.</summary>
    public class ReportConfiguration
    {
        public bool Dispose { get; set; }
        public bool ForceCreateDocument { get; set; }
    }

    public class MarginsF
    {
        public MarginsF() { }
        public MarginsF(Margins margins) { Left = margins.Left; Right = margins.Right; Top = margins.Top; Bottom = margins.Bottom; }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    public class PageData
    {
        public PageData() { }
        public PageData(MarginsF margins, PaperKind paperKind, bool landscape) { MarginsF = margins; PaperKind = paperKind; Landscape = landscape; }
        [System.Runtime.Serialization.DataMember] public MarginsF MarginsF { get; set; }
        [System.Runtime.Serialization.DataMember] public PaperKind PaperKind { get; set; }
        [System.Runtime.Serialization.DataMember] public bool Landscape { get; set; }
        public Margins Margins { get { return new Margins((int)MarginsF.Left, (int)MarginsF.Right, (int)MarginsF.Top, (int)MarginsF.Bottom); } }
    }

    public static class PageSizeInfo
    {
        /// <summary>The common paper sizes in hundredths of an inch.</summary>
        public static readonly Dictionary<PaperKind, Size> PageSizes = new Dictionary<PaperKind, Size>
        {
            { PaperKind.Letter, new Size(850, 1100) }, { PaperKind.Legal, new Size(850, 1400) },
            { PaperKind.A4, new Size(827, 1169) }, { PaperKind.A5, new Size(583, 827) }, { PaperKind.A3, new Size(1169, 1654) }
        };

        public static Size GetPageSize(PaperKind paperKind)
        {
            Size size;
            return PageSizes.TryGetValue(paperKind, out size) ? size : PageSizes[PaperKind.Letter];
        }
    }

    /// <summary>Builds pages in the background: ticks drive the work, BeginInvoke hands it to the owner's thread.</summary>
    public abstract class BackgroundPageBuildEngineStrategy
    {
        public abstract event EventHandler Tick;
        public abstract void BeginInvoke(DevExpress.Utils.Action0 method);
    }
}
