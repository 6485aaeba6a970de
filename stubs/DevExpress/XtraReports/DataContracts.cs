// Stand-in for the data contracts of the DevExpress report and printing services (DevExpress.XtraReports.ServiceModel,
// DevExpress.Xpf.Printing.ServiceModel, DevExpress.Printing.ServiceModel, DevExpress.Data.XtraReports.ServiceModel):
// plain serializable values with the members that the report service (013) and its LightSwitch extension (042) use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Runtime.Serialization;
using DevExpress.XtraPrinting;

namespace DevExpress.Xpf.Printing.ServiceModel.DataContracts
{
    [DataContract] public abstract class IdBase
    {
        [DataMember] public string Value { get; set; }
        public override bool Equals(object obj) { return obj != null && obj.GetType() == GetType() && ((IdBase)obj).Value == Value; }
        public override int GetHashCode() { return (Value ?? "").GetHashCode(); }
    }
    [DataContract] public class DocumentId : IdBase { }
    [DataContract] public class ExportId : IdBase { }
    [DataContract] public class InstanceIdentity : IdBase { }
    public enum TaskStatus { InProgress, Completed, Fault }
    public enum ExportFormat { Txt, Csv }
    public enum ExportOptionKind { None }
    [DataContract] public class ServiceFault { [DataMember] public string Message { get; set; } }
    [DataContract] public class BuildStatus
    {
        [DataMember] public TaskStatus Status { get; set; }
        [DataMember] public int PageCount { get; set; }
        [DataMember] public int ProgressPosition { get; set; }
        [DataMember] public ServiceFault Fault { get; set; }
    }
    [DataContract] public class PrintStatus : BuildStatus { }
    [DataContract] public class ExportStatus : BuildStatus { }
    [DataContract] public class DocumentData
    {
        [DataMember] public string DocumentName { get; set; }
        [DataMember] public ExportFormat[] AvailableFormats { get; set; }
    }
    [DataContract] public class DocumentExportArgs { [DataMember] public ExportFormat Format { get; set; } }
    [DataContract] public class ReportBuildArgs
    {
        [DataMember] public DevExpress.XtraReports.ServiceModel.DataContracts.ReportParameter[] Parameters { get; set; }
        [DataMember] public byte[] SerializedPageData { get; set; }
        [DataMember] public byte[] SerializedWatermark { get; set; }
    }
}

namespace DevExpress.XtraReports.ServiceModel.DataContracts
{
    using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
    public enum XamlCompatibility { Silverlight, WPF }
    public enum PageCompatibility { Default, Silverlight, WPF }
    [DataContract] public class PrintId : IdBase { }
    [DataContract] public class ReportParameter
    {
        public ReportParameter() { }
        public ReportParameter(DevExpress.XtraReports.Parameters.ParameterPath path, object[] lookUpValues)
        { Path = path.Path; Name = path.Parameter.Name; Value = path.Parameter.Value; LookUpValues = lookUpValues; }
        [DataMember] public string Path { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public object Value { get; set; }
        [DataMember] public object[] LookUpValues { get; set; }
    }
    [DataContract] public class ReportParameterContainer
    {
        [DataMember] public bool ShouldRequestParameters { get; set; }
        [DataMember] public ReportParameter[] Parameters { get; set; }
    }
    [DataContract] public class ReportInformation
    {
        [DataMember] public ReportParameterContainer ReportParameterContainer { get; set; }
        [DataMember] public byte[] Watermark { get; set; }
    }
    [DataContract] public class ReportSessionId : IdBase
    {
        public ReportSessionId() { }
        public ReportSessionId(string value) { Value = value; }
        public static ReportSessionId GenerateNew() { return new ReportSessionId(Guid.NewGuid().ToString()); }
    }
    [DataContract] public class DataSourceId : IdBase { public DataSourceId() { } public DataSourceId(string value) { Value = value; } }
    [DataContract] public class ReportDesignerPage
    {
        [DataMember] public ReportSessionId ReportSessionId { get; set; }
        [DataMember] public string Xaml { get; set; }
        [DataMember] public byte[] Watermark { get; set; }
        [DataMember] public byte[] PageData { get; set; }
    }
    [DataContract] public class DataSourceInformation
    {
        [DataMember] public DataSourceId DataSourceId { get; set; }
        [DataMember] public string DisplayName { get; set; }
    }
    [DataContract] public class PropertyDescriptorProxy
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string DisplayName { get; set; }
        public static PropertyDescriptorProxy CreateFrom(PropertyDescriptor property) { return new PropertyDescriptorProxy { Name = property.Name, DisplayName = property.DisplayName }; }
    }
    [DataContract] public class XRBindingProxy
    {
        [DataMember] public DataSourceId DataSource { get; set; }
        [DataMember] public string DataMember { get; set; }
    }
    public enum TypeSpecifics { None, List, String, Integer, Float, Date, Bool, Array, CalcString, CalcInteger, CalcFloat, CalcDate, CalcBool }
    [DataContract] public class FieldInfo
    {
        [DataMember] public TypeSpecifics Specifics { get; set; }
        [DataMember] public XRBindingProxy Binding { get; set; }
    }
    /// <summary>Applies an edit action to the control it names (the report itself where no name is given).</summary>
    public abstract class EditActionBaseInvoker
    {
        public void Invoke(DevExpress.XtraReports.UI.XtraReport report, EditActionBase action)
        {
            DevExpress.XtraReports.UI.XRControl control = string.IsNullOrEmpty(action.ControlName) ? report : report.FindControl(action.ControlName, false);
            if(control == null) throw new ArgumentException("No control named " + action.ControlName);
            ControlInvoke(control, action);
        }
        protected abstract void ControlInvoke(DevExpress.XtraReports.UI.XRControl control, EditActionBase editAction);
        /// <summary>Client pixels (96 a inch) to the report's unit.</summary>
        protected static float ConvertTo(float value, DevExpress.XtraReports.UI.ReportUnit unit)
        {
            return GraphicsUnitConverter.Convert(value, GraphicsDpi.Pixel, unit == DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter ? 254f : GraphicsDpi.HundredthsOfAnInch);
        }
        protected static System.Drawing.PointF ConvertTo(System.Drawing.PointF value, DevExpress.XtraReports.UI.ReportUnit unit) { return new System.Drawing.PointF(ConvertTo(value.X, unit), ConvertTo(value.Y, unit)); }
        protected static System.Drawing.SizeF ConvertTo(System.Drawing.SizeF value, DevExpress.XtraReports.UI.ReportUnit unit) { return new System.Drawing.SizeF(ConvertTo(value.Width, unit), ConvertTo(value.Height, unit)); }
        /// <summary>Binds the control's text to the data member of the data source the report registered under the id.</summary>
        protected static void ApplyBinding(DevExpress.XtraReports.UI.XRControl control, XRBindingProxy binding, DevExpress.XtraReports.UI.XtraReport report)
        {
            var container = (DevExpress.XtraReports.Native.INamedDataSourceContainer)((IServiceProvider)report.PrintingSystem).GetService(typeof(DevExpress.XtraReports.Native.INamedDataSourceContainer));
            object dataSource = binding.DataSource == null ? null : container.GetDataSource(binding.DataSource.Value);
            control.DataBindings.RemoveAll(b => b.PropertyName == "Text");
            control.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", dataSource, binding.DataMember));
        }
    }
    [DataContract] public abstract class EditActionBase { [DataMember] public string ControlName { get; set; } }
    [DataContract] public class AssignPropertyAction : EditActionBase { [DataMember] public string PropertyName { get; set; } [DataMember] public object Value { get; set; } }
    [DataContract] public class AssignColorPropertyAction : AssignPropertyAction { }
    [DataContract] public class AssignWatermarkAction : EditActionBase { [DataMember] public byte[] Watermark { get; set; } }
    [DataContract] public class AssignXRBindingAction : EditActionBase { [DataMember] public XRBindingProxy Binding { get; set; } }
    [DataContract] public class CallMethodAction : EditActionBase { [DataMember] public string MethodName { get; set; } [DataMember] public object[] Arguments { get; set; } }
    [DataContract] public class ChangeFontAction : EditActionBase
    {
        [DataMember] public string FontFamilyName { get; set; }
        [DataMember] public float? FontSize { get; set; }
        [DataMember] public System.Drawing.FontStyle? FontStyle { get; set; }
    }
    [DataContract] public class ChangeImageAction : EditActionBase { [DataMember] public byte[] Image { get; set; } }
    [DataContract] public class ChangePageSettingsAction : EditActionBase { [DataMember] public byte[] SerializedPageData { get; set; } }
    [DataContract] public class ChangeParentAction : EditActionBase
    {
        [DataMember] public string ParentName { get; set; }
        [DataMember] public float Left { get; set; }
        [DataMember] public float Top { get; set; }
    }
    [DataContract] public class DropFieldAction : ChangeParentAction
    {
        [DataMember] public FieldInfo FieldInfo { get; set; }
        [DataMember] public FieldInfo[] CellFieldInfos { get; set; }
    }
    [DataContract] public class ChangeReportMarginsAction : EditActionBase { [DataMember] public int LeftChange { get; set; } [DataMember] public int RightChange { get; set; } }
    [DataContract] public class ChangeTextAlignmentAction : EditActionBase { [DataMember] public TextAlignment TextAlignment { get; set; } }
    [DataContract] public class ChangeShapeAction : AssignPropertyAction { }
    [DataContract] public class ChangeLineAction : AssignPropertyAction { }
    [DataContract] public class ChangeBordersAction : EditActionBase { [DataMember] public BorderSide BorderSide { get; set; } }
    [DataContract] public class ChangeBordersWidthAction : EditActionBase { [DataMember] public float BorderWidth { get; set; } }
    [DataContract] public class ChangeBordersDashStyleAction : EditActionBase { [DataMember] public BorderDashStyle BorderDashStyle { get; set; } }
    [DataContract] public class DeleteControlAction : EditActionBase { }
    [DataContract] public class MoveControlAction : EditActionBase { [DataMember] public float OffsetX { get; set; } [DataMember] public float OffsetY { get; set; } }
    [DataContract] public class ResizeControlAction : MoveControlAction { [DataMember] public float WidthChange { get; set; } [DataMember] public float HeightChange { get; set; } }
    [DataContract] public abstract class CommandActionBase : EditActionBase { [DataMember] public object[] Parameters { get; set; } }
    public class AlignBottomCommandAction : CommandActionBase { }
    public class AlignHorizontalCenterCommandAction : CommandActionBase { }
    public class AlignInHeightCommandAction : CommandActionBase { }
    public class AlignInSizeCommandAction : CommandActionBase { }
    public class AlignInWidthCommandAction : CommandActionBase { }
    public class AlignLeftCommandAction : CommandActionBase { }
    public class AlignRightCommandAction : CommandActionBase { }
    public class AlignTopCommandAction : CommandActionBase { }
    public class AlignVerticalCenterCommandAction : CommandActionBase { }
    public class BringToFrontCommandAction : CommandActionBase { }
    public class SendToBackCommandAction : CommandActionBase { }
    public class DecreaseHorizontalSpacingCommandAction : CommandActionBase { }
    public class DecreaseVerticalSpacingCommandAction : CommandActionBase { }
    public class IncreaseHorizontalSpacingCommandAction : CommandActionBase { }
    public class IncreaseVerticalSpacingCommandAction : CommandActionBase { }
    public class RemoveHorizontalSpacingCommandAction : CommandActionBase { }
    public class RemoveVerticalSpacingCommandAction : CommandActionBase { }
    public class EqualSpacingHorizontallyCommandAction : CommandActionBase { }
    public class EqualSpacingVerticallyCommandAction : CommandActionBase { }
    public class LayoutCenterHorizontallyCommandAction : CommandActionBase { }
    public class LayoutCenterVerticallyCommandAction : CommandActionBase { }
}

namespace DevExpress.Printing.ServiceModel.DataContracts
{
    public enum FieldListNodeSpecifics { None, String, Byte, Char, DateTime, Decimal, Double, Int32, Int64, Single, Boolean, CheckBox, Guid, Image, Line, Ellipse }
    [DataContract] public class DropControlAction : DevExpress.XtraReports.ServiceModel.DataContracts.ChangeParentAction
    { [DataMember] public FieldListNodeSpecifics Specifics { get; set; } }
}

namespace DevExpress.Data.XtraReports.ServiceModel.DataContracts
{
    [DataContract] public class TableInfoName { [DataMember] public string Name { get; set; } [DataMember] public string SchemaName { get; set; } }
    [DataContract] public class TableInfo : TableInfoName { }
    [DataContract] public class ColumnInfo { [DataMember] public string Name { get; set; } [DataMember] public string TypeName { get; set; } }
    [DataContract] public class DataSourceInfo { [DataMember] public string Name { get; set; } [DataMember] public string DisplayName { get; set; } }
}

namespace DevExpress.Data.XtraReports.Wizard
{
    using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
    public enum ReportType { Standard, Label }
    [DataContract] public class CustomLabelInformation
    {
        [DataMember] public float Width { get; set; }
        [DataMember] public float Height { get; set; }
        [DataMember] public float VerticalPitch { get; set; }
        [DataMember] public float HorizontalPitch { get; set; }
        [DataMember] public float TopMargin { get; set; }
        [DataMember] public float SideMargin { get; set; }
        [DataMember] public int PaperKindDataId { get; set; }
    }
    [DataContract] public class ReportModel
    {
        [DataMember] public ReportType ReportType { get; set; }
        [DataMember] public string DataSourceName { get; set; }
        [DataMember] public TableInfoName DataMemberName { get; set; }
        [DataMember] public CustomLabelInformation CustomLabelInformation { get; set; }
    }
}
