namespace Valvavel.Core.Persistence
{
    /// <summary>A read-only row of a named select of the context (see <see cref="QueryEntityAccessor{T}"/>).</summary>
    public interface IQueryEntity
    {
        IEntityContext Context { get; }
    }

    /// <summary>The values of a query row (a nested interface <c>IData</c> of each query entity).</summary>
    public interface IQueryEntityData
    {
    }

    /// <summary>Lets the framework hand a query entity its data.</summary>
    public interface IQueryEntityDataHandler
    {
        IQueryEntityData Data { get; set; }
    }

    /// <summary>Marks a class whose commands (<see cref="ICommandInfo"/>) the context maps to SQL.</summary>
    public interface IAction
    {
    }
}
