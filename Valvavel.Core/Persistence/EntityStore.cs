using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Valvavel.Core.Persistence.SqlQuery;
using Valvavel.Persistence.Data.SQLite;

namespace Valvavel.Core.Persistence
{
    /// <summary>The SQL of the framework: reads and writes mapped rows, every value bound as a parameter.</summary>
    internal static class EntityStore
    {
        public static T New<T>(EntityContext context) where T : class
        {
            Mapping mapping = context.MappingOf(typeof(T));
            return Make<T>(context, new EntityData(mapping, context));
        }

        public static List<T> Load<T>(EntityContext context, IEntityQuery query) where T : class
        {
            Mapping mapping = context.MappingOf(typeof(T));
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            StringBuilder sql = new StringBuilder("SELECT ");
            sql.Append(string.Join(", ", mapping.Fields.Select(f => DatabaseProvider.Quote(f.Column))));
            sql.Append(" FROM ").Append(DatabaseProvider.Quote(mapping.Table));
            if (query != null && query.WherePhrase != null && query.WherePhrase.Terms.Count > 0)
                sql.Append(" WHERE ").Append(Where(mapping, query.WherePhrase, parameters));
            if (query != null && query.OrderByTerms.Count > 0)
                sql.Append(" ORDER BY ").Append(string.Join(", ", query.OrderByTerms.Select(o =>
                    DatabaseProvider.Quote(mapping.Field(o.Field.Name).Column) + (o.Direction == OrderByDirection.Desc ? " DESC" : " ASC"))));
            return Read<T>(context, mapping, sql.ToString(), parameters, true);
        }

        public static List<T> Select<T>(EntityContext context, string select, ISqlParameterCollection parameters) where T : class
        {
            Mapping mapping = context.MappingOf(typeof(T));
            return Read<T>(context, mapping, mapping.Statement("select", select), Bind(parameters), false);
        }

        public static int Execute(EntityContext context, Type actionType, string command, ISqlParameterCollection parameters)
        {
            Mapping mapping = context.MappingOf(actionType);
            DatabaseProvider provider = context.ProviderOf(mapping);
            EntityTransactionScope.Join(provider);
            return provider.Execute(mapping.Statement("command", command), Bind(parameters));
        }

        /// <summary>Inserts new data, updates changed data; data already stored and unchanged is left alone.</summary>
        public static void Write(EntityData data)
        {
            if (data.IsDeleted || !(data.IsNew || data.IsModified))
                return;
            Mapping mapping = data.Mapping;
            DatabaseProvider provider = data.Context.ProviderOf(mapping);
            EntityTransactionScope.Join(provider, data);
            try
            {
                lock (provider.Sync)
                {
                    if (data.IsNew)
                    {
                        bool generated = mapping.Identity && mapping.Key.SqlType() == "INTEGER" && Convert.ToInt64(data.KeyValue, CultureInfo.InvariantCulture) == 0;
                        List<FieldMapping> fields = mapping.Fields.Where(f => !(generated && f == mapping.Key)).ToList();
                        provider.Execute("INSERT INTO " + DatabaseProvider.Quote(mapping.Table) + " (" +
                            string.Join(", ", fields.Select(f => DatabaseProvider.Quote(f.Column))) + ") VALUES (" +
                            string.Join(", ", fields.Select((f, i) => "@p" + i)) + ")",
                            fields.Select((f, i) => new KeyValuePair<string, object>("p" + i, f.ToColumn(data[f.Name]))));
                        if (generated)
                        {
                            using (IDbCommand command = provider.NewCommand("SELECT last_insert_rowid()", new KeyValuePair<string, object>[0]))
                                data[mapping.Key.Name] = ValueConverter.To(command.ExecuteScalar(), mapping.Key.Type);
                        }
                    }
                    else
                    {
                        List<FieldMapping> fields = mapping.Fields.Where(f => f != mapping.Key).ToList();
                        provider.Execute("UPDATE " + DatabaseProvider.Quote(mapping.Table) + " SET " +
                            string.Join(", ", fields.Select((f, i) => DatabaseProvider.Quote(f.Column) + " = @p" + i)) +
                            " WHERE " + DatabaseProvider.Quote(mapping.Key.Column) + " = @key",
                            fields.Select((f, i) => new KeyValuePair<string, object>("p" + i, f.ToColumn(data[f.Name])))
                                .Concat(new[] { new KeyValuePair<string, object>("key", mapping.Key.ToColumn(data.KeyValue)) }));
                    }
                }
            }
            catch (SQLiteException e)
            {
                throw new EntitySaveException("Saving " + mapping.Type.Name + " failed: " + e.Message, e);
            }
            data.IsNew = false;
            data.IsModified = false;
        }

        public static int Delete(EntityContext context, Mapping mapping, object key, EntityData data)
        {
            DatabaseProvider provider = context.ProviderOf(mapping);
            EntityTransactionScope.Join(provider, data);
            int count = provider.Execute("DELETE FROM " + DatabaseProvider.Quote(mapping.Table) + " WHERE " +
                DatabaseProvider.Quote(mapping.Key.Column) + " = @key",
                new[] { new KeyValuePair<string, object>("key", mapping.Key.ToColumn(key)) });
            if (data != null)
                data.IsDeleted = true;
            return count;
        }

        private static List<T> Read<T>(EntityContext context, Mapping mapping, string sql, IEnumerable<KeyValuePair<string, object>> parameters, bool byOrder) where T : class
        {
            DatabaseProvider provider = context.ProviderOf(mapping);
            List<T> result = new List<T>();
            lock (provider.Sync)
            {
                using (IDbCommand command = provider.NewCommand(sql, parameters))
                using (IDataReader reader = command.ExecuteReader())
                {
                    Dictionary<string, int> ordinals = Enumerable.Range(0, reader.FieldCount)
                        .GroupBy(reader.GetName, StringComparer.OrdinalIgnoreCase)
                        .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
                    while (reader.Read())
                    {
                        EntityData data = new EntityData(mapping, context) { IsNew = false };
                        for (int i = 0; i < mapping.Fields.Count; i++)
                        {
                            FieldMapping field = mapping.Fields[i];
                            int ordinal = byOrder ? i : ordinals.TryGetValue(field.Column, out int o) ? o : -1;
                            if (ordinal >= 0)
                                data[field.Name] = field.ToProperty(reader.GetValue(ordinal));
                        }
                        result.Add(Make<T>(context, data));
                    }
                }
            }
            return result;
        }

        private static T Make<T>(EntityContext context, EntityData data) where T : class
        {
            T entity = (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { context }, CultureInfo.InvariantCulture);
            object proxy = data.GetTransparentProxy();
            if (entity is IEntityDataHandler handler)
                handler.Data = (IEntityData)proxy;
            else
                ((IQueryEntityDataHandler)entity).Data = (IQueryEntityData)proxy;
            return entity;
        }

        private static string Where(Mapping mapping, WhereClause clause, List<KeyValuePair<string, object>> parameters)
        {
            List<string> parts = new List<string>();
            foreach (object term in clause.Terms)
            {
                if (term is WhereClause nested)
                {
                    parts.Add("(" + Where(mapping, nested, parameters) + ")");
                    continue;
                }
                CompareTerm compare = (CompareTerm)term;
                FieldMapping field = mapping.Field(compare.Field.Name);
                string column = DatabaseProvider.Quote(field.Column);
                if (compare.Value == null && (compare.Operator == CompareOperator.Equal || compare.Operator == CompareOperator.NotEqual))
                {
                    parts.Add(column + (compare.Operator == CompareOperator.Equal ? " IS NULL" : " IS NOT NULL"));
                    continue;
                }
                string name = "w" + parameters.Count;
                parameters.Add(new KeyValuePair<string, object>(name, field.ToColumn(compare.Value)));
                parts.Add(column + " " + Operator(compare.Operator) + " @" + name);
            }
            return string.Join(clause.Relationship == WhereClauseRelationship.Or ? " OR " : " AND ", parts);
        }

        private static string Operator(CompareOperator op)
        {
            switch (op)
            {
                case CompareOperator.NotEqual: return "<>";
                case CompareOperator.LessThan: return "<";
                case CompareOperator.LessThanOrEqual: return "<=";
                case CompareOperator.GreaterThan: return ">";
                case CompareOperator.GreaterThanOrEqual: return ">=";
                case CompareOperator.Like: return "LIKE";
                default: return "=";
            }
        }

        private static IEnumerable<KeyValuePair<string, object>> Bind(ISqlParameterCollection parameters)
        {
            return (parameters ?? new SqlParameterCollection()).Select(p => new KeyValuePair<string, object>(p.Parameter.Name, p.Value));
        }
    }
}
