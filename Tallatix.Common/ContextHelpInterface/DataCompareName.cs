// Own code: the names of the update-guarantee values that the context help keeps as application values
// ("datacompare.UpdateGuarantee.<name>"), written from their callers (091, 122's settings dialog).
namespace Tallatix.Common.ContextHelpInterface
{
    public enum DataCompareName
    {
        ContractType,
        DaysAfterGuaranteeEndDate,
        DaysAfterGuaranteeStartDate,
        DaysSinceInstallation,
        FirstStart,
        IsMultiWorkplace,
        IsSinglePurchase,
        JahreOhneHotline,
        PotentialUpdatesAvailableCount,
        ShowBlocking,
        ShowPopupWithMajorUpdate,
        UpdateGuaranteeModel,
        UpdateGuaranteeStartDate,
        UpdatesAvailableCount,
        UpdatesInstalled,
        UserPressedNegativeButton
    }
}
