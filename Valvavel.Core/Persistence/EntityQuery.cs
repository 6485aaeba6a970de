using System.Collections.Generic;
using Valvavel.Core.Persistence.SqlQuery;

namespace Valvavel.Core.Persistence
{
    /// <summary>Selects entities of one type: where-conditions and order.</summary>
    public interface IEntityQuery
    {
        WhereClause WherePhrase { get; }

        List<OrderByTerm> OrderByTerms { get; }
    }

    public class EntityQuery : IEntityQuery
    {
        public EntityQuery()
        {
            WhereClause = new WhereClause();
            OrderByTerms = new List<OrderByTerm>();
        }

        /// <summary>The where-conditions; the same object as <see cref="WhereClause"/>.</summary>
        public WhereClause WherePhrase => WhereClause;

        public WhereClause WhereClause { get; set; }

        public List<OrderByTerm> OrderByTerms { get; }
    }
}
