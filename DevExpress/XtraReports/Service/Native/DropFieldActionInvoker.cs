/*
 * Turns a field dropped from the field list into report controls, and places them in the report's
 * control named by the action. A field whose specifics are List becomes a one-row table with one
 * cell per child field. Any other field becomes a single label, check box or picture box.
 * ControlInvoke stores the action in a field before calling DropTable, which reads the position
 * and child fields from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native {
	class DropFieldActionInvoker : ChangeParentActionInvoker {
		/// <summary>
		/// Size given to a single dropped control, and the height of a dropped table and its cells.
		/// Locations are converted to the report unit, but this size is applied without conversion.
		/// </summary>
		static readonly SizeF DefaultControlSize = new SizeF(100, 23);
		/// <summary>
		/// Set by ControlInvoke on each call, so DropTable only sees valid data when reached
		/// through ControlInvoke.
		/// </summary>
		DropFieldAction dropFieldAction;
		/// <summary>
		/// Returns null without touching the report when the field type has no matching control. If
		/// the parent is null, the new control is returned unconfigured and unattached. The name is
		/// made unique against the report and also against the extra controls passed in. Text
		/// starts as that name and may then be replaced by the binding. The control is attached to
		/// the parent only after it is fully set up.
		/// </summary>
		static XRControl DropSimpleControl(XtraReport report, XRControl parent, PointF location, SizeF size, FieldInfo fieldInfo, params XRControl[] controls) {
			XRControl control = CreateSimpleControl(fieldInfo.Specifics);
			if (control != null && parent != null) {
				control.SizeF = size;
				control.LocationF = ConvertTo(location, report.ReportUnit);
				control.Name = ReportServiceHelper.MakeUniqueName(control.GetType(), report, controls);
				control.Text = control.Name;
				ApplyBinding(control, fieldInfo.Binding, report);
				control.Parent = parent;
				control.BringToFront();
			}
			return control;
		}
		/// <summary>
		/// Maps scalar and calculated-scalar types to a label, bool types to a check box and Array
		/// to a picture box. Every other type, including List, returns null.
		/// </summary>
		static XRControl CreateSimpleControl(TypeSpecifics specifics) {
			XRControl control = null;
			switch(specifics) {
				case TypeSpecifics.String:
				case TypeSpecifics.Integer:
				case TypeSpecifics.Float:
				case TypeSpecifics.Date: 
				case TypeSpecifics.CalcString:
				case TypeSpecifics.CalcInteger:
				case TypeSpecifics.CalcFloat:
				case TypeSpecifics.CalcDate:
					control = new XRLabel();
					break;
				case TypeSpecifics.Bool:
				case TypeSpecifics.CalcBool:
					control = new XRCheckBox();
					break;
				case TypeSpecifics.Array:
					control = new XRPictureBox();
					break;
			}
			return control;
		}
		/// <summary>
		/// Accepts the same eight specifics that CreateSimpleControl turns into a label. Bool and
		/// Array fields are rejected.
		/// </summary>
		static bool CanBindCellTo(TypeSpecifics specifics) {
			return specifics == TypeSpecifics.CalcDate || specifics == TypeSpecifics.CalcFloat || specifics == TypeSpecifics.CalcInteger || specifics == TypeSpecifics.CalcString
				|| specifics == TypeSpecifics.Date || specifics == TypeSpecifics.Float || specifics == TypeSpecifics.Integer || specifics == TypeSpecifics.String;
		}
		/// <summary>
		/// The edited control must be the report itself, because it is cast to XtraReport.
		/// </summary>
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			dropFieldAction = (DropFieldAction)editAction;
			XtraReport report = (XtraReport)control;
			XRControl parent = ((XRControl)report).FindControl(dropFieldAction.ParentName, false);
			if(dropFieldAction.FieldInfo.Specifics == TypeSpecifics.List) {
				DropTable(report, parent);
			} else {
				DropSimpleControl(report, parent, new PointF(dropFieldAction.Left, dropFieldAction.Top), DefaultControlSize, dropFieldAction.FieldInfo);
			}
		}
		/// <summary>
		/// The table spans the parent's full width, starts at X = 0 and at the dropped Top, and
		/// splits its width evenly. For example, a parent 600 wide with three fields gives three
		/// cells 200 wide each.
		/// </summary>
		void DropTable(XtraReport report, XRControl parent) {
			float tableWidth = parent.RightF - parent.LeftF;
			XRTable container = new XRTable();
			container.WidthF = tableWidth;
			container.HeightF = DefaultControlSize.Height;
			container.Name = ReportServiceHelper.MakeUniqueName(typeof(XRTable), report);
			container.LocationF = ConvertTo(new PointF(0, dropFieldAction.Top), report.ReportUnit);
			XRTableRow groupHeaderRow = new XRTableRow() { Name = ReportServiceHelper.MakeUniqueName(typeof(XRTableRow), report, container) };
			container.Rows.Add(groupHeaderRow);
			// Holds the table, the row and each cell already made, because these are not yet in
			// the report. Without this list, MakeUniqueName could give two new cells the same
			// name.
			List<XRControl> controls = new List<XRControl>() { container, groupHeaderRow };
			List<XRTableCell> cells = new List<XRTableCell>();
			foreach(FieldInfo fieldInfo in dropFieldAction.CellFieldInfos) {
				SizeF cellSize = new SizeF(tableWidth / dropFieldAction.CellFieldInfos.Length, DefaultControlSize.Height);
				XRTableCell cell = new XRTableCell();
				cell.Name = ReportServiceHelper.MakeUniqueName(typeof(XRTableCell), report, controls.ToArray());
				cell.Text = cell.Name;
				cell.SizeF = cellSize;
				controls.Add(cell);
				if(CanBindCellTo(fieldInfo.Specifics)) {
					ApplyBinding(cell, fieldInfo.Binding, report);
				} else {
					// An unbindable field still gets a cell so the column count matches
					// CellFieldInfos, but its text says the type is incompatible.
					cell.Text = "Incompatible field type";
				}
				cells.Add(cell);
			}
			groupHeaderRow.Cells.AddRange(cells.ToArray());
			container.Parent = parent;
			container.BringToFront();
		}
	}
}
