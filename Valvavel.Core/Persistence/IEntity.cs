using System.Collections.Generic;

namespace Valvavel.Core.Persistence
{
    /// <summary>An entity mapped to a table; its state lives in an <see cref="IEntityData"/> made by the framework.</summary>
    public interface IEntity
    {
        IEntityContext Context { get; }

        IEntityHandle Handle { get; }

        Dictionary<IRelationInfo, IRelatedEntityCollection> RelatedEntitiesCache { get; }
    }

    /// <summary>The state of an entity (a nested interface <c>IData</c> of each entity, implemented by the framework).</summary>
    public interface IEntityData
    {
    }

    /// <summary>Lets the framework hand an entity its data.</summary>
    public interface IEntityDataHandler
    {
        IEntityData Data { get; set; }
    }

    /// <summary>Gives the handle (key) of a stored entity; null while it is not stored.</summary>
    public interface IEntityHandleProvider
    {
        IEntityHandle Handle { get; }
    }

    /// <summary>Tells whether data was changed since it was loaded or stored.</summary>
    public interface IModifiedFlagProvider
    {
        bool IsModified { get; }
    }

    /// <summary>A relation between entities (none of the mapped entities declares one).</summary>
    public interface IRelationInfo
    {
        string Name { get; }
    }

    /// <summary>The entities on the other side of a relation.</summary>
    public interface IRelatedEntityCollection : System.Collections.IEnumerable
    {
    }
}
