/*
 * Lists two ways of resolving a report type: creating it by name, or searching for it in the
 * domain.
 */
namespace DevExpress.XtraReports.Service.Native {
    enum TypeResolvingApproach {
        CreateByTypeName,
        SearchTypeInDomain
    }
}
