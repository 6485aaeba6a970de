using System;

namespace Valvavel.Core.Persistence
{
    /// <summary>Identifies a stored entity by its type and key.</summary>
    public interface IEntityHandle
    {
        Type EntityType { get; }

        object Id { get; }
    }

    public interface IEntityHandle<TEntity> : IEntityHandle where TEntity : class, IEntity
    {
    }

    public sealed class EntityHandle<TEntity> : IEntityHandle<TEntity> where TEntity : class, IEntity
    {
        public EntityHandle(object id)
        {
            Id = id ?? throw new ArgumentNullException(nameof(id));
        }

        public Type EntityType => typeof(TEntity);

        public object Id { get; }

        public override bool Equals(object obj) => obj is EntityHandle<TEntity> other && Equals(Id, other.Id);

        public override int GetHashCode() => Id.GetHashCode();

        public override string ToString() => typeof(TEntity).Name + "(" + Id + ")";
    }

    public static class EntityHandleHelper
    {
        public static IEntityHandle<TEntity> CreateHandle<TEntity>(object id) where TEntity : class, IEntity
        {
            return new EntityHandle<TEntity>(id);
        }
    }
}
