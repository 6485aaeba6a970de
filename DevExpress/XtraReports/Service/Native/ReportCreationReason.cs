/*
 * Lists why a report instance is created: for information, for a build, or for design.
 */
namespace DevExpress.XtraReports.Service.Native {
	enum ReportCreationReason {
		GetInformation = 0,
		StartBuild,
		StartDesign
	}
}
