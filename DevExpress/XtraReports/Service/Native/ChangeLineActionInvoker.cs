namespace DevExpress.XtraReports.Service.Native {
    /// <summary>A line's change is the assignment of the property it names.</summary>
    class ChangeLineActionInvoker : AssignPropertyActionInvoker {
    }
}
