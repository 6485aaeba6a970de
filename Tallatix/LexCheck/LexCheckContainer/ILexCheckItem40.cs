/*
 * Defines the COM interface of a single check result: its identity, owning application, object
 * type, warning level, the record it concerns, short and long texts, the dialog and control ids
 * used to edit that record, an active flag, free parameters and a period. Owner, object type and
 * warning level are typed as int rather than as enums, so COM callers pass plain numbers and the
 * .NET side casts them back to eLexCheckItemOwner, eLexCheckItemObjectType and
 * eLexCheckItemWarningLevel.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Tallatix.LexCheck.LexCheckContainer
{
    /// <summary>
    /// IUnknown-based, so clients call through the vtable rather than IDispatch, and the order of
    /// the members fixes that vtable layout.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("1912ED12-D9D5-4CB3-BBBD-F0C9FF812CA4")]
    [ComVisible(true)]
    public interface ILexCheckItem40
    {
        int lId { [Description("Check identifier")] get; set; }

        int lOwner { [Description("Application identifier - valid values are in eLexCheckItemOwner")] get; set; }

        int lObjectType { [Description("Scope of checks - valid values are in eLexCheckItemObjectType")] get; set; }

        int lWarningLevel { [Description("Warning level - valid values are in eLexCheckItemWarningLevel")] get; set; }

        int lDataSetId { [Description("Db record identifier value")] get; set; }

        object vDataSetId2 { [Description("2nd db record identifier value")] get; set; }

        string strName { [Description("Name of the record")] get; set; }

        string strShortText { [Description("Text of a short description")] get; set; }

        string strLongText { [Description("Text of a detailed description")] get; set; }

        string strDialogId { [Description("Appropriate dialog id to edit the record")] get; set; }

        string strControlId { [Description("Appropriate edit-control id in the dialog to edit the record")] get; set; }

        object vData { [Description("Application specific date")] get; set; }

        bool bActive { [Description("Active flag")] get; set; }

        string strParams { [Description("Additional parameters")] get; set; }

        int iPeriod { [Description("iPeriod value")] get; set; }
        
    }
}
