/*
 * Enumerations for property handling flags, the kinds of member call, and an approval outcome that
 * also allows an unexpected result.
 */
namespace Tallatix.BusinessComponents.Core.Objects
{
    public enum PropertySpec
    {
        NoCopy,
        NoSave,
        NoDelete,
        NoChild,
        AllowNull
    }

    public enum CallType
    {
        Get,
        Let,
        Method,
        Set
    }

    public enum Approval
    {
        Approved,
        NotApproved,
        Unexpected
    }
}
