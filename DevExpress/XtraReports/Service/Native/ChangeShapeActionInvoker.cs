namespace DevExpress.XtraReports.Service.Native {
    /// <summary>A shape's change is the assignment of the property it names.</summary>
    class ChangeShapeActionInvoker : AssignPropertyActionInvoker {
    }
}
