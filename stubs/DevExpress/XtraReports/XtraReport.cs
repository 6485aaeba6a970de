// Stand-in for the DevExpress report object model (DevExpress.XtraReports.UI and the namespaces beside it). The
// reporting engine is a renderer and is not rebuilt: a report is a tree of bands and controls with text and bounds;
// CreateDocument lays the controls' text out into pages plainly (band by band, the detail band once per data row,
// a new page where a band does not fit), and the layout is saved and loaded as plain XML (a control's Text binding
// as its Binding attribute).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultBindablePropertyAttribute : Attribute
    {
        public DefaultBindablePropertyAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter }

    public class StylePriority
    {
        public bool UseFont { get; set; }
        public bool UseTextAlignment { get; set; }
        public bool UseBorders { get; set; }
        public bool UseBorderWidth { get; set; }
        public bool UseBorderDashStyle { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
    }

    public class XRBinding : DevExpress.Data.IXRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) { PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; }
        public string PropertyName { get; private set; }
        public object DataSource { get; private set; }
        public string DataMember { get; private set; }
    }

    public class XRBindingCollection : List<XRBinding> { }

    public class XRControlCollection : Collection<XRControl>
    {
        readonly XRControl owner;
        public XRControlCollection(XRControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, XRControl item) { base.InsertItem(index, item); item.parent = owner; }
        protected override void RemoveItem(int index) { this[index].parent = null; base.RemoveItem(index); }
        public void AddRange(XRControl[] items) { foreach(XRControl item in items) Add(item); }
    }

    public class XRControl : Component
    {
        internal XRControl parent;
        XRControlCollection controls;
        public XRControl() { Font = new Font("Arial", 9.75f); StylePriority = new StylePriority(); DataBindings = new XRBindingCollection(); }
        public string Name { get; set; }
        public virtual string Text { get; set; }
        public Font Font { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; }
        public BorderDashStyle BorderDashStyle { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public StylePriority StylePriority { get; private set; }
        public XRBindingCollection DataBindings { get; private set; }
        public bool IsDisposed { get; private set; }
        public PointF LocationF { get; set; }
        public SizeF SizeF { get; set; }
        public float WidthF { get { return SizeF.Width; } set { SizeF = new SizeF(value, SizeF.Height); } }
        public float HeightF { get { return SizeF.Height; } set { SizeF = new SizeF(SizeF.Width, value); } }
        public float LeftF { get { return LocationF.X; } }
        public float RightF { get { return LocationF.X + SizeF.Width; } }
        public float BottomF { get { return LocationF.Y + SizeF.Height; } }
        public RectangleF BoundsF { get { return new RectangleF(LocationF, SizeF); } set { LocationF = value.Location; SizeF = value.Size; } }
        public XRControlCollection Controls { get { return controls ?? (controls = new XRControlCollection(this)); } }
        public XRControl Parent
        {
            get { return parent; }
            set { if(parent != null) parent.Controls.Remove(this); if(value != null) value.Controls.Add(this); }
        }
        public Band Band { get { XRControl c = this; while(c != null && !(c is Band)) c = c.parent; return (Band)c; } }
        public XtraReport RootReport { get { XRControl c = this; while(c.parent != null) c = c.parent; return c as XtraReport; } }
        public Font GetEffectiveFont() { return Font; }
        public void BringToFront() { MoveTo(parent == null ? -1 : parent.Controls.Count - 1); }
        public void SendToBack() { MoveTo(0); }
        void MoveTo(int index)
        {
            if(parent == null) return;
            XRControl owner = parent;
            owner.Controls.Remove(this);
            owner.Controls.Insert(Math.Min(index, owner.Controls.Count), this);
        }
        public XRControl FindControl(string name, bool ignoreCase)
        {
            StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            if(string.Equals(Name, name, comparison)) return this;
            return AllControls().FirstOrDefault(c => string.Equals(c.Name, name, comparison));
        }
        public IEnumerable<XRControl> AllControls()
        {
            foreach(XRControl child in Controls) {
                yield return child;
                foreach(XRControl nested in child.AllControls()) yield return nested;
            }
        }
        protected override void Dispose(bool disposing) { IsDisposed = true; base.Dispose(disposing); }
    }

    [DefaultBindableProperty("Text")] public class XRLabel : XRControl { }
    [DefaultBindableProperty("Checked")] public class XRCheckBox : XRControl { public bool Checked { get; set; } }
    [DefaultBindableProperty("Image")] public class XRPictureBox : XRControl { public Image Image { get; set; } }
    public class XRLine : XRControl { }
    public class XRShape : XRControl { }
    [DefaultBindableProperty("Text")] public class XRTableCell : XRControl { }
    public class XRTableRow : XRControl { public XRControlCollection Cells { get { return Controls; } } }
    public class XRTable : XRControl { public XRControlCollection Rows { get { return Controls; } } }

    public abstract class Band : XRControl { }
    public class TopMarginBand : Band { }
    public class ReportHeaderBand : Band { }
    public class PageHeaderBand : Band { }
    public class DetailBand : Band { }
    public class ReportFooterBand : Band { }
    public class BottomMarginBand : Band { }

    public class FormattingRule : Component { public string Name { get; set; } public object DataSource { get; set; } }
    public class CalculatedField : Component { public string Name { get; set; } public object DataSource { get; set; } }

    public class ReportPrintOptions
    {
        public int DetailCountAtDesignTime { get; set; }
        public int DetailCountOnEmptyDataSource { get; set; }
    }

    public class XtraReport : XRControl, DevExpress.XtraReports.Native.IDataContainer, DevExpress.XtraReports.Native.IReport, IServiceProvider
    {
        PrintingSystemBase printingSystem;
        public XtraReport()
        {
            Margins = new Margins(100, 100, 100, 100);
            PaperKind = PaperKind.Letter;
            Watermark = new Watermark();
            Parameters = new ParameterCollection();
            FormattingRules = new List<FormattingRule>();
            CalculatedFields = new List<CalculatedField>();
            ReportPrintOptions = new ReportPrintOptions();
            Extensions = new Dictionary<string, string>();
            Dpi = 100f;
        }
        public static PrintingSystemBase CreatePrintingSystem() { return new PrintingSystemBase(); }
        public XRControlCollection Bands { get { return Controls; } }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public Margins Margins { get; set; }
        public PaperKind PaperKind { get; set; }
        public bool Landscape { get; set; }
        public ReportUnit ReportUnit { get; set; }
        public float Dpi { get; set; }
        public Watermark Watermark { get; private set; }
        public ParameterCollection Parameters { get; private set; }
        public bool RequestParameters { get; set; }
        public List<FormattingRule> FormattingRules { get; private set; }
        public List<CalculatedField> CalculatedFields { get; private set; }
        public ReportPrintOptions ReportPrintOptions { get; private set; }
        public Dictionary<string, string> Extensions { get; private set; }
        public PrintingSystemBase PrintingSystem { get { return printingSystem ?? (printingSystem = CreatePrintingSystem()); } }
        public void BeginInit() { }
        public void EndInit() { }
        object IServiceProvider.GetService(Type serviceType) { return ((IServiceProvider)PrintingSystem).GetService(serviceType); }
        void DevExpress.XtraReports.Native.IReport.RaiseParametersRequestBeforeShow(ParameterInfo[] parametersInfo) { }

        /// <summary>Size of the printable area in hundredths of an inch.</summary>
        SizeF PrintableSize()
        {
            Size size = PageSizeInfo.GetPageSize(PaperKind);
            if(Landscape) size = new Size(size.Height, size.Width);
            return new SizeF(size.Width - Margins.Left - Margins.Right, size.Height - Margins.Top - Margins.Bottom);
        }

        IList Rows()
        {
            IList list = DataSource as IList ?? (DataSource as IListSource)?.GetList();
            if(list != null && list.Count > 0) return list;
            return new object[Math.Max(1, ReportPrintOptions.DetailCountOnEmptyDataSource)];
        }

        static string TextOf(XRControl control, object row)
        {
            XRBinding binding = control.DataBindings.FirstOrDefault(b => b.PropertyName == "Text");
            if(binding == null || row == null) return control.Text;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[binding.DataMember];
            return property == null ? control.Text : Convert.ToString(property.GetValue(row));
        }

        /// <summary>Lays the bands out into pages: the detail band once per data row, a new page where a band does not fit.</summary>
        public void CreateDocument()
        {
            Document document = PrintingSystem.Document;
            document.Pages.Clear();
            SizeF area = PrintableSize();
            Page page = null;
            float top = 0;
            foreach(Band band in Bands.OfType<Band>()) {
                IList rows = band is DetailBand ? Rows() : new object[1];
                foreach(object row in rows) {
                    if(page == null || top + band.HeightF > area.Height) {
                        page = new Page(document.Pages.Count, area);
                        document.Pages.Add(page);
                        top = 0;
                    }
                    foreach(XRControl control in band.AllControls())
                        page.Bricks.Add(new TextBrick(TextOf(control, row), new RectangleF(control.LeftF, top + control.LocationF.Y, control.WidthF, control.HeightF), control));
                    top += band.HeightF;
                }
            }
            document.IsCreated = true;
        }

        public void CreateLayoutViewDocument() { CreateDocument(); }

        public void SaveLayoutToXml(Stream stream) { new XDocument(Save(this)).Save(stream); }
        public void LoadLayout(Stream stream) { LoadLayoutFromXml(stream); }
        public void LoadLayoutFromXml(Stream stream)
        {
            XElement root = XDocument.Load(stream).Root;
            Controls.Clear();
            Load(this, root);
        }

        static XElement Save(XRControl control)
        {
            return new XElement("Control", new XAttribute("Type", control.GetType().AssemblyQualifiedName),
                new XAttribute("Name", control.Name ?? ""), new XAttribute("Text", control.Text ?? ""),
                new XAttribute("Bounds", string.Join(";", control.LocationF.X, control.LocationF.Y, control.WidthF, control.HeightF)),
                control.DataBindings.Where(b => b.PropertyName == "Text").Select(b => new XAttribute("Binding", b.DataMember)).Take(1),
                control.Controls.Select(Save));
        }

        static void Load(XRControl control, XElement element)
        {
            control.Name = (string)element.Attribute("Name");
            control.Text = (string)element.Attribute("Text");
            float[] bounds = ((string)element.Attribute("Bounds")).Split(';').Select(float.Parse).ToArray();
            control.BoundsF = new RectangleF(bounds[0], bounds[1], bounds[2], bounds[3]);
            control.DataBindings.Clear();
            if(element.Attribute("Binding") != null)
                control.DataBindings.Add(new XRBinding("Text", null, (string)element.Attribute("Binding")));
            foreach(XElement child in element.Elements("Control")) {
                XRControl item = (XRControl)Activator.CreateInstance(Type.GetType((string)child.Attribute("Type"), true));
                Load(item, child);
                item.Parent = control;
            }
        }
    }

    public class LightSwitchReport : XtraReport { }
}

namespace DevExpress.XtraReports.Parameters
{
    public class LookUpSettings { }
    public class Parameter : Component
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public LookUpSettings LookUpSettings { get; set; }
    }
    public class ParameterCollection : List<Parameter> { }
    public class ParameterPath
    {
        public ParameterPath(Parameter parameter, string path) { Parameter = parameter; Path = path; }
        public Parameter Parameter { get; private set; }
        public string Path { get; private set; }
    }
}
