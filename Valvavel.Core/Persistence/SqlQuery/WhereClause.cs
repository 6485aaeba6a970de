using System.Collections.Generic;

namespace Valvavel.Core.Persistence.SqlQuery
{
    /// <summary>Conditions of a query, joined by <see cref="Relationship"/>.</summary>
    public class WhereClause
    {
        public WhereClause() : this(WhereClauseRelationship.And) { }

        public WhereClause(WhereClauseRelationship relationship)
        {
            Relationship = relationship;
            Terms = new WhereTermCollection();
        }

        public WhereClauseRelationship Relationship { get; set; }

        public WhereTermCollection Terms { get; }
    }

    /// <summary>A comparison of a field with a value; the value goes to the database as a parameter.</summary>
    public class CompareTerm
    {
        public CompareTerm(IFieldInfo field, CompareOperator compareOperator, object value)
        {
            Field = field;
            Operator = compareOperator;
            Value = value;
        }

        public IFieldInfo Field { get; }

        public CompareOperator Operator { get; }

        public object Value { get; }
    }

    /// <summary>The terms of a <see cref="WhereClause"/>: comparisons or nested clauses.</summary>
    public class WhereTermCollection : List<object>
    {
        public CompareTerm AddCompare(IFieldInfo field, CompareOperator compareOperator, object value)
        {
            CompareTerm term = new CompareTerm(field, compareOperator, value);
            Add(term);
            return term;
        }

        public void AddClause(WhereClause clause) => Add(clause);
    }

    public class OrderByTerm
    {
        public OrderByTerm(IFieldInfo field, OrderByDirection direction)
        {
            Field = field;
            Direction = direction;
        }

        public IFieldInfo Field { get; }

        public OrderByDirection Direction { get; }
    }
}
