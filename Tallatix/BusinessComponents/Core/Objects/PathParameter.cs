namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Parameter for ISessionInstance.Paths.
    /// </summary>
    public enum PathParameter
    {
        /// <summary>
        /// Keys for the path indexer of IPathInformation. Each entry names one kind of directory or
        /// location.
        /// </summary>
        Data,
        Database,
        Application,
        Html,
        Help,
        Fragment,
        DatabaseServer,
        Forms,
        /// <summary>
        /// The system folder of the application.
        /// </summary>
        System,
        /// <summary>
        /// Same as Forms.
        /// </summary>
        Form = Forms,
        /// <summary>
        /// No path.
        /// </summary>
        None,
        /// <summary>
        /// The path of the application server.
        /// </summary>
        AppServerPath,
        /// <summary>
        /// The local path of the application server.
        /// </summary>
        LocalAppServerPath,
        /// <summary>
        /// The fax spool folder.
        /// </summary>
        FaxSpool
    }
}
