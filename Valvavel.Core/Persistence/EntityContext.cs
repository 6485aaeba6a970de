using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Valvavel.Core.Persistence
{
    /// <summary>A named set of databases and the mappings of entities, query entities and actions onto them.</summary>
    public interface IEntityContext
    {
        string Name { get; }

        IDatabaseProvider GetProviderInstance(string providerName);
    }

    /// <summary>
    /// A context read from a <c>&lt;context name=".."&gt;</c> element of a context file:
    /// <c>&lt;provider name=".." dataSource=".."/&gt;</c> (the first is the default; environment variables in the path are
    /// expanded), <c>&lt;schema provider=".."&gt;SQL statements&lt;/schema&gt;</c> run when the database is first opened,
    /// <c>&lt;entity type=".." table=".." key="Id" identity="true"&gt;&lt;field name=".." column=".." converter=".."/&gt;&lt;/entity&gt;</c>,
    /// <c>&lt;query type=".."&gt;&lt;select name=".."&gt;SQL&lt;/select&gt;&lt;/query&gt;</c> and
    /// <c>&lt;action type=".."&gt;&lt;command name=".."&gt;SQL&lt;/command&gt;&lt;/action&gt;</c>; SQL names its parameters <c>@Name</c>.
    /// </summary>
    public class EntityContext : IEntityContext
    {
        private readonly Dictionary<string, DatabaseProvider> _providers = new Dictionary<string, DatabaseProvider>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<Type, Mapping> _mappings = new Dictionary<Type, Mapping>();
        private readonly List<XElement> _schema;
        private readonly string _defaultProvider;

        internal EntityContext(XElement element)
        {
            Name = (string)element.Attribute("name");
            foreach (XElement provider in element.Elements("provider"))
            {
                string name = (string)provider.Attribute("name");
                _providers[name] = new DatabaseProvider(this, name, (string)provider.Attribute("dataSource"));
                _defaultProvider = _defaultProvider ?? name;
            }
            foreach (XElement mapped in element.Elements().Where(e => e.Name == "entity" || e.Name == "query" || e.Name == "action"))
            {
                Mapping mapping = Mapping.Read(mapped);
                _mappings[mapping.Type] = mapping;
            }
            _schema = element.Elements("schema").ToList();
        }

        public string Name { get; }

        public IDatabaseProvider GetProviderInstance(string providerName)
        {
            if (!_providers.TryGetValue(providerName ?? _defaultProvider ?? string.Empty, out DatabaseProvider provider))
                throw new ArgumentException("No database provider '" + providerName + "' in context '" + Name + "'.");
            return provider;
        }

        /// <summary>The default (first) database of the context.</summary>
        public IDatabaseProvider DefaultProvider => GetProviderInstance(null);

        internal IEnumerable<Mapping> Mappings => _mappings.Values;

        internal Mapping MappingOf(Type type)
        {
            if (!_mappings.TryGetValue(type, out Mapping mapping))
                throw new InvalidOperationException(type.FullName + " is not mapped in context '" + Name + "'.");
            return mapping;
        }

        internal DatabaseProvider ProviderOf(Mapping mapping) => (DatabaseProvider)GetProviderInstance(mapping.Provider);

        internal IEnumerable<string> SchemaStatements(string providerName)
        {
            return _schema.Where(s => string.Equals((string)s.Attribute("provider") ?? _defaultProvider, providerName, StringComparison.OrdinalIgnoreCase))
                .Select(s => s.Value.Trim()).Where(s => s.Length > 0);
        }

        public override string ToString() => Name;
    }
}
