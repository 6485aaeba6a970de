/*
 * Read-only metadata for one company: integer id, state and database version, plus creation and
 * modification stamps. Unlike CompanyShortInfo, DBVersion is an int here.
 */
using System;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Metadaten eines Mandanten.
    /// </summary>
    public interface ICompanyInfo
    {
        int Id { get; }

        string Name { get; }

        string Owner { get; }

        int State { get; }

        int DBVersion { get; }

        string Path { get; }

        string Guid { get; }

        string CreatedBy { get; }

        DateTime CreatedOn { get; }

        string ModifiedBy { get; }

        DateTime ModifiedOn { get; }
    }
}
