namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Contract for the overview rows supplied by the main program and by plug-ins.
    /// </summary>
    public interface IEmployeeShortInfo
    {
        /// <summary>
        /// ID des Mitarbeiters
        /// </summary>
        int EmployeeId { get; }

        /// <summary>
        /// Liefert den generischen Wert einer Eigenschaft.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        object GetProperty(string propertyName);

        /// <summary>
        /// Copy all values from another IEmployeeShortInfo data object
        /// </summary>
        /// <param name="source"></param>
        void CopyFrom(IEmployeeShortInfo source);
    }
}
