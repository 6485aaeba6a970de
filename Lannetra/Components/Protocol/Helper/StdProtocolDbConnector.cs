using System;
using System.Globalization;
using System.IO;
using Valvavel.Core.Persistence;

namespace Lannetra.Components.Protocol.Helper
{
    /// <summary>
    /// The protocol of the Standard edition: in the context's database, or, with <see cref="UseCompanyDependingDbPath"/>,
    /// in a database file of the active company ("Protocol_&lt;company id&gt;.db" beside the context's database).
    /// </summary>
    public class StdProtocolDbConnector : ProProtocolDbConnector
    {
        private string _applicationRegistryName;
        private object _companyId;
        private string _baseDataSource;

        public StdProtocolDbConnector(string applicationRegistryName, object companyId)
        {
            _applicationRegistryName = applicationRegistryName;
            _companyId = companyId;
        }

        /// <summary>
        /// Whether each company has its own protocol database; then the protocol opens when a company becomes active.
        /// </summary>
        public static bool UseCompanyDependingDbPath { get; set; }

        public string ApplicationRegistryName
        {
            get { return _applicationRegistryName; }
        }

        public override void ChangeActiveCompany(object companyId, string applicationRegistryName)
        {
            _companyId = companyId;
            _applicationRegistryName = applicationRegistryName;
            if (UseCompanyDependingDbPath && Provider != null)
            {
                _baseDataSource = _baseDataSource ?? Provider.DataSource;
                string folder = Path.GetDirectoryName(Path.GetFullPath(_baseDataSource));
                Provider.DataSource = Path.Combine(folder,
                    string.Format(CultureInfo.InvariantCulture, "Protocol_{0}.db", companyId));
            }
        }
    }
}
