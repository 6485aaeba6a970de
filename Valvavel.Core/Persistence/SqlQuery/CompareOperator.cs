namespace Valvavel.Core.Persistence.SqlQuery
{
    public enum CompareOperator
    {
        Equal,
        Equals = Equal,
        NotEqual,
        LessThan,
        LessThanOrEqual,
        GreaterThan,
        GreaterThanOrEqual,
        Like
    }

    public enum WhereClauseRelationship
    {
        And,
        Or
    }

    public enum OrderByDirection
    {
        Asc,
        Desc
    }
}
