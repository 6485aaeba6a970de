using System;

namespace Valvavel.Core.Persistence
{
    /// <summary>No row matched a load that expects one.</summary>
    [Serializable]
    public class EntityNotFoundException : Exception
    {
        public EntityNotFoundException(string message) : base(message) { }
    }

    /// <summary>Writing an entity failed.</summary>
    [Serializable]
    public class EntitySaveException : Exception
    {
        public EntitySaveException(string message, Exception inner) : base(message, inner) { }
    }
}
