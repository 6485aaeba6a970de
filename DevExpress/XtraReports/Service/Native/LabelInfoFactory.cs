/*
 * Builds a wizard LabelInfo from the custom label size, pitches and margins held in a ReportModel.
 */
using DevExpress.Data.XtraReports.Wizard;
using DevExpress.XtraReports.Wizards;

namespace DevExpress.XtraReports.Service.Native {
	class LabelInfoFactory {
		/// <summary>
		/// The six values are copied unchanged. A null CustomLabelInformation makes this throw a
		/// NullReferenceException.
		/// </summary>
		public LabelInfo Create(ReportModel model) {
			LabelInfo tempLabelInfo = new LabelInfo() {
				LabelWidth = model.CustomLabelInformation.Width,
				LabelHeight = model.CustomLabelInformation.Height,
				VPitch = model.CustomLabelInformation.VerticalPitch,
				HPitch = model.CustomLabelInformation.HorizontalPitch,
				TopMargin = model.CustomLabelInformation.TopMargin,
				SideMargin = model.CustomLabelInformation.SideMargin
			};
			return tempLabelInfo;
		}
	}
}
