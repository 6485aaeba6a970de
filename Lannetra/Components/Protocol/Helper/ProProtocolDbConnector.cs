using System;
using System.Data;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.Core.Persistence;

namespace Lannetra.Components.Protocol.Helper
{
    /// <summary>
    /// The protocol in the default database of the context, whatever company is active.
    /// </summary>
    public class ProProtocolDbConnector : IProtocolDbConnector
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        protected IDatabaseProvider Provider { get; private set; }

        public void InitDefaultDatabase(IEntityContext context, bool throwExceptions)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }
            Provider = context.GetProviderInstance(null);
            if (!IsDatabaseConnectionCorrectInstanciated() && throwExceptions)
            {
                throw new InvalidOperationException("The protocol database of context '" + context.Name + "' can't be opened.");
            }
        }

        public bool IsDatabaseConnectionCorrectInstanciated()
        {
            if (Provider == null || string.IsNullOrEmpty(Provider.DataSource))
            {
                return false;
            }
            try
            {
                using (IDbCommand command = Provider.NewCommand())
                {
                    return command.Connection.State == ConnectionState.Open;
                }
            }
            catch (Exception ex)
            {
                ValvavelLogger.Warn(Category.Generic, ex, "Protocol database not available: " + ex.Message);
                return false;
            }
        }

        public virtual void ChangeActiveCompany(object companyId, string applicationRegistryName)
        {
        }

        public void Dispose()
        {
            Provider = null;
        }
    }
}
