/*
 * Layout commands for the report designer service. Each invoker takes a reference control plus the
 * action's Parameters, a list of control IDs. It resolves every ID from the root report and moves
 * or resizes that control to match one edge, midpoint or dimension of the reference. The reference
 * geometry is read once before the loop, so the reference stays fixed even if its own ID is in the
 * list. The base class adds a fixed grid size and comparers that order controls by X or Y.
 */
using DevExpress.Printing.ServiceModel.DataContracts;
using DevExpress.XtraReports.Service;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using System.Drawing;

namespace DevExpress.XtraReports.Service.Native {
	abstract class ExecuteCommandActionInvoker : EditActionBaseInvoker {
		/// <summary>
		/// A new 12.5 by 12.5 size on each read.
		/// </summary>
		internal protected static SizeF GridSizeInPixels { get { return new SizeF(12.5f, 12.5f); } }

		/// <summary>
		/// Returns 1, -1 or 0 by left edge, in the form List.Sort expects; controls with equal X
		/// compare as 0, so their relative order is not fixed here.
		/// </summary>
		public int CompareControlsByLocationX(XRControl control1, XRControl control2) {
			if(control1.LocationF.X > control2.LocationF.X) {
				return 1;
			}
			if(control1.LocationF.X < control2.LocationF.X) {
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Same three-way comparison by top edge.
		/// </summary>
		public int CompareControlsByLocationY(XRControl control1, XRControl control2) {
			if(control1.LocationF.Y > control2.LocationF.Y) {
				return 1;
			}
			if(control1.LocationF.Y < control2.LocationF.Y) {
				return -1;
			}
			return 0;
		}
	}
	class AlignBottomCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			AlignBottomCommandAction realEditAction = 
				(AlignBottomCommandAction)editAction;
			// Bottom edge = Y + Height; with Y=10 and Height=30 it is 40, so a control 20 high is
			// moved to Y=20.
			float bottomLocation = control.LocationF.Y + control.SizeF.Height;
			XRControl selectedControl;
			foreach(string id in realEditAction.Parameters) {
				// IDs are searched from the root report, so targets can sit in any band, not only
				// beside the reference.
				selectedControl = ((XRControl)control.RootReport).FindControl(id, false);
				selectedControl.LocationF = new PointF(selectedControl.LocationF.X, bottomLocation - selectedControl.SizeF.Height);
			}
		}
	}
	class AlignHorizontalCenterCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			AlignHorizontalCenterCommandAction realEditAction = 
				(AlignHorizontalCenterCommandAction)editAction;
			// Vertical midpoint of the reference; Y=10 and Height=30 give 25, so a control 10 high
			// goes to Y=20.
			float middleLocation = control.LocationF.Y + control.SizeF.Height / 2;
			XRControl selectedControl;
			foreach(string id in realEditAction.Parameters) {
				selectedControl = ((XRControl)control.RootReport).FindControl(id, false);
				selectedControl.LocationF = new PointF(selectedControl.LocationF.X, middleLocation - selectedControl.SizeF.Height / 2);
			}
		}
	}
	class AlignInHeightCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			AlignInHeightCommandAction realEditAction = 
				(AlignInHeightCommandAction)editAction;
			// Only the height is copied; each target keeps its own width and location.
			SizeF controlSize = control.SizeF;
			XRControl selectedControl;
			foreach(string id in realEditAction.Parameters) {
				selectedControl = ((XRControl)control.RootReport).FindControl(id, false);
				selectedControl.SizeF = new SizeF(selectedControl.SizeF.Width, controlSize.Height);
			}
		}
	}
	class AlignInSizeCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			AlignInSizeCommandAction realEditAction = 
				(AlignInSizeCommandAction)editAction;
			SizeF controlSize = control.SizeF;
			XRControl selectedControl;
			foreach(string id in realEditAction.Parameters) {
				selectedControl = ((XRControl)control.RootReport).FindControl(id, false);
				// Both width and height are copied; locations are unchanged.
				selectedControl.SizeF = controlSize;
			}
		}
	}
	class AlignInWidthCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			AlignInWidthCommandAction realEditAction = 
				(AlignInWidthCommandAction)editAction;
			SizeF controlSize = control.SizeF;
			XRControl selectedControl;
			foreach(string id in realEditAction.Parameters) {
				selectedControl = ((XRControl)control.RootReport).FindControl(id, false);
				// Only the width is copied; heights are kept.
				selectedControl.SizeF = new SizeF(controlSize.Width, selectedControl.SizeF.Height);
			}
		}
	}
	class AlignLeftCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			AlignLeftCommandAction realEditAction = 
				(AlignLeftCommandAction)editAction;
			PointF controlLocation = control.LocationF;
			XRControl selectedControl;
			foreach(string id in realEditAction.Parameters) {
				selectedControl = ((XRControl)control.RootReport).FindControl(id, false);
				// Targets take the reference's left X and keep their own Y.
				selectedControl.LocationF = new PointF(controlLocation.X, selectedControl.LocationF.Y);
			}
		}
	}
	class AlignRightCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			AlignRightCommandAction realEditAction = 
				(AlignRightCommandAction)editAction;
			// Right edge = X + Width; X=100 and Width=50 give 150, so a control 30 wide moves to
			// X=120.
			float rightLocation = control.LocationF.X + control.SizeF.Width;
			XRControl selectedControl;
			foreach(string id in realEditAction.Parameters) {
				selectedControl = ((XRControl)control.RootReport).FindControl(id, false);
				selectedControl.LocationF = new PointF(rightLocation - selectedControl.SizeF.Width, selectedControl.LocationF.Y);
			}
		}
	}
	class AlignTopCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			AlignTopCommandAction realEditAction = 
				(AlignTopCommandAction)editAction;
			// Targets take the reference's top Y and keep their own X.
			float topLocation = control.LocationF.Y;
			XRControl selectedControl;
			foreach(string id in realEditAction.Parameters) {
				selectedControl = ((XRControl)control.RootReport).FindControl(id, false);
				selectedControl.LocationF = new PointF(selectedControl.LocationF.X, topLocation);
			}
		}
	}
	class AlignVerticalCenterCommandActionInvoker : ExecuteCommandActionInvoker {
		protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
			AlignVerticalCenterCommandAction realEditAction = 
				(AlignVerticalCenterCommandAction)editAction;
			// Horizontal midpoint of the reference; X=0 and Width=100 give 50, so a control 40
			// wide moves to X=30.
			float middleLocation = control.LocationF.X + control.SizeF.Width / 2;
			XRControl selectedControl;
			foreach(string id in realEditAction.Parameters) {
				selectedControl = ((XRControl)control.RootReport).FindControl(id, false);
				selectedControl.LocationF = new PointF(middleLocation - selectedControl.SizeF.Width / 2, selectedControl.LocationF.Y);
			}
		}
	}
}
