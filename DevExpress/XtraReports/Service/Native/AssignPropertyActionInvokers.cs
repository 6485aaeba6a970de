/*
 * Applies edit actions from the service data contracts to a report control by setting properties
 * through reflection. The plain invoker looks a property up by name with TypeDescriptor and
 * assigns the action's value as is. The color subclass first turns an integer into a Color, then
 * sets the matching "Use…" flag on the control's StylePriority to false. The watermark invoker
 * accepts only a whole report and copies a restored watermark into it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.Service;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;

namespace DevExpress.XtraReports.Service.Native {
	class AssignPropertyActionInvoker : EditActionBaseInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			AssignPropertyAction realEditAction = (AssignPropertyAction)editAction;
			// The name must match a property exactly; an unknown name gives null here, so the next
			// line throws.
			PropertyDescriptor property = TypeDescriptor.GetProperties(control)[realEditAction.PropertyName];
			property.SetValue(control, realEditAction.Value);
		}
	}
	class AssignColorPropertyActionInvoker : AssignPropertyActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			AssignColorPropertyAction realEditAction = (AssignColorPropertyAction)editAction;
			PropertyDescriptor property = TypeDescriptor.GetProperties(control)[realEditAction.PropertyName];
			// Value must be a boxed int, or the unboxing throws InvalidCastException; FromArgb
			// puts alpha in the high byte, so 0xFF0000FF is opaque blue.
			int color = (int)realEditAction.Value;
			Color colorValue = Color.FromArgb(color);
			property.SetValue(control, colorValue);

			// For PropertyName "BackColor" this yields "UseBackColor", which must exist on
			// StylePriority or the lookup returns null.
			string optionName = string.Format("Use{0}", realEditAction.PropertyName);
			PropertyDescriptor propertyPriority = TypeDescriptor.GetProperties(control.StylePriority)[optionName];
			propertyPriority.SetValue(control.StylePriority, false);
		}
	}
	class AssignWatermarkActionInvoker : EditActionBaseInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			AssignWatermarkAction realEditAction = (AssignWatermarkAction)editAction;
			XtraReport report = control as XtraReport;
			// Watermarks belong to the report itself, so any other control is rejected.
			if(report == null) {
				throw new InvalidOperationException();
			}
			// The restored watermark is copied into the report's existing watermark object rather
			// than replacing it.
			DevExpress.XtraPrinting.Drawing.Watermark watermark = ReportServiceHelper.RestoreWatermark(realEditAction.Watermark);
			report.Watermark.CopyFrom(watermark);
		}
	}
}
