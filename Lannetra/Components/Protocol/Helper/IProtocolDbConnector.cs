using System;
using Valvavel.Core.Persistence;

namespace Lannetra.Components.Protocol.Helper
{
    /// <summary>
    /// Connects the protocol to its database in a persistence context.
    /// </summary>
    public interface IProtocolDbConnector : IDisposable
    {
        /// <summary>Opens the protocol's database of the context; errors are thrown only when asked to.</summary>
        void InitDefaultDatabase(IEntityContext context, bool throwExceptions);

        /// <summary>Whether the database is set and its connection opens.</summary>
        bool IsDatabaseConnectionCorrectInstanciated();

        void ChangeActiveCompany(object companyId, string applicationRegistryName);
    }
}
