using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Valvavel.Core.Persistence.Runtime
{
    /// <summary>Holds the contexts of the process, read once from a context file.</summary>
    public interface IContextManager
    {
        bool IsInitialized { get; }

        /// <summary>The first context of the file.</summary>
        IEntityContext Default { get; }

        void Initialize(ContextFileInitMode mode, Stream stream);

        IEntityContext GetContext(string name);
    }

    public class ContextManager : IContextManager
    {
        private readonly List<EntityContext> _contexts = new List<EntityContext>();

        public bool IsInitialized { get; private set; }

        public IEntityContext Default => _contexts.FirstOrDefault();

        /// <summary>
        /// Reads a context file (<c>&lt;contexts&gt;&lt;context .../&gt;...&lt;/contexts&gt;</c>, see <see cref="EntityContext"/>);
        /// a context replaces one of the same name read before.
        /// </summary>
        public void Initialize(ContextFileInitMode mode, Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));
            XDocument document = XDocument.Load(stream);
            lock (_contexts)
            {
                foreach (XElement element in document.Root.Elements("context"))
                {
                    EntityContext context = new EntityContext(element);
                    _contexts.RemoveAll(c => string.Equals(c.Name, context.Name, StringComparison.OrdinalIgnoreCase));
                    _contexts.Add(context);
                }
                IsInitialized = true;
            }
        }

        public IEntityContext GetContext(string name)
        {
            lock (_contexts)
            {
                return _contexts.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase))
                    ?? throw new ArgumentException("Unknown persistence context '" + name + "'.");
            }
        }
    }
}
