namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Keys for the string indexer of IDatabaseInformation. Each "Default" entry sits next to the
    /// non-default key for the same setting.
    /// </summary>
    public enum DatabaseInformationParameter
    {
        /// <summary>
        /// data source name
        /// </summary>
        Dsn,
        /// <summary>
        /// data source name default
        /// </summary>
        DsnDefault,
        /// <summary>
        /// server name
        /// </summary>
        ServerName,
        /// <summary>
        /// server name default
        /// </summary>
        ServerNameDefault,
        /// <summary>
        /// database name
        /// </summary>
        DatabaseName,
        /// <summary>
        /// database name default
        /// </summary>
        DatabaseNameDefault,
        /// <summary>
        /// global connectionName
        /// </summary>
        GlobalConnectionName,
        /// <summary>
        /// company connectionName
        /// </summary>
        CompanyConnectionName,
    }
}
