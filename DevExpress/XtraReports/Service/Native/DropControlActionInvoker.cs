/*
 * Creates a new control in a report where a field-list item was dropped. The item's specifics
 * choose the control type, the parent is found by name in the report, and the control gets a
 * default size, a converted location and a unique name.
 */
using System;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using System.Drawing;
using DevExpress.Printing.ServiceModel.DataContracts;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Service.Native {
    class DropControlActionInvoker : ChangeParentActionInvoker {
        /// <summary>
        /// Every dropped control starts at 100 by 23, since the action carries no size.
        /// </summary>
        static readonly SizeF DefaultControlSize = new SizeF(100, 23);
        /// <summary>
        /// Holds the last action handled by this instance; it is overwritten on each call.
        /// </summary>
        DropControlAction dropControlAction;

        static XRControl DropSimpleControl(XtraReport report, XRControl parent, PointF location, SizeF size, FieldListNodeSpecifics specifics, params XRControl[] controls) {
            XRControl o = CreateSimpleControl(specifics);
            // A specifics value with no mapped type yields null, as does a parent name that is not
            // found; nothing is added in either case, though a created control is still returned
            // when only the parent is missing.
            if(o != null && parent != null) {
                o.SizeF = size;
                o.LocationF = ConvertTo(location, report.ReportUnit);
                // The name is made unique against the report and any extra controls passed in, and
                // it also becomes the initial text.
                o.Name = ReportServiceHelper.MakeUniqueName(o.GetType(), report, controls);
                o.Text = o.Name;
                o.Parent = parent;
                o.BringToFront();
            }
            return o;
        }
        /// <summary>
        /// Numeric, string, char and date kinds map to XRLabel; Boolean, CheckBox and Guid map to
        /// XRCheckBox; Image, Line and Ellipse map to a picture box, a line and a shape.
        /// </summary>
        static XRControl CreateSimpleControl(FieldListNodeSpecifics specifics) {
            XRControl control = null;
            switch(specifics) {
                case FieldListNodeSpecifics.String:
                case FieldListNodeSpecifics.Byte:
                case FieldListNodeSpecifics.Char:
                case FieldListNodeSpecifics.DateTime:
                case FieldListNodeSpecifics.Decimal:
                case FieldListNodeSpecifics.Double:
                case FieldListNodeSpecifics.Int32:
                case FieldListNodeSpecifics.Int64:
                case FieldListNodeSpecifics.Single:
                    control = new XRLabel();
                    break;
                case FieldListNodeSpecifics.Boolean:
                case FieldListNodeSpecifics.CheckBox:
                case FieldListNodeSpecifics.Guid:
                    control = new XRCheckBox();
                    break;
                case FieldListNodeSpecifics.Image:
                    control = new XRPictureBox();
                    break;
                case FieldListNodeSpecifics.Line:
                    control = new XRLine();
                    break;
                case FieldListNodeSpecifics.Ellipse:
                    control = new XRShape();
                    break;
            }
            return control;
        }

        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            dropControlAction = (DropControlAction)editAction;
            // The target must be the report itself, or this cast throws.
            XtraReport report = (XtraReport)control;
            XRControl parent = report.FindControl(dropControlAction.ParentName, false);
            // This switch has only a default branch, so every specifics value goes through
            // DropSimpleControl.
            switch(dropControlAction.Specifics) {
                default:
                    DropSimpleControl(report, parent, new PointF(dropControlAction.Left, dropControlAction.Top), DefaultControlSize, dropControlAction.Specifics);
                    break;
            }
        }
    }
}
