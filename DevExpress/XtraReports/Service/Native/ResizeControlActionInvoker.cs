/*
 * Applies a resize from the client to one control. The offsets and size changes are converted into
 * the report's unit and applied to the control's bounds in one step.
 */
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native {
	class ResizeControlActionInvoker : EditActionBaseInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			var context = (ResizeControlAction)editAction;
			var unit = control.RootReport.ReportUnit;
			var bounds = control.BoundsF;
			// Position and size change together, so a drag on the left edge with OffsetX -10 and
			// WidthChange 10 keeps the right edge fixed.
			bounds.X += ConvertTo(context.OffsetX, unit);
			bounds.Y += ConvertTo(context.OffsetY, unit);
			bounds.Size += ConvertTo(new SizeF(context.WidthChange, context.HeightChange), unit);
			// No component change service is passed, so the new bounds are set directly.
			ControlBoundsSetter.SetBounds(control, bounds, (IComponentChangeService)null);
		}
	}
}
