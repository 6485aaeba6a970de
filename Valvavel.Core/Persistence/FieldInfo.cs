using System;

namespace Valvavel.Core.Persistence
{
    /// <summary>A field (property) of an entity or query entity.</summary>
    public interface IFieldInfo
    {
        Type EntityType { get; }

        string Name { get; }
    }

    public class FieldInfo : IFieldInfo
    {
        public FieldInfo(Type entityType, string name)
        {
            EntityType = entityType;
            Name = name;
        }

        public Type EntityType { get; }

        public string Name { get; }

        public override string ToString() => EntityType.Name + "." + Name;
    }
}
