using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Valvavel.Core.Persistence.Runtime;

namespace Valvavel.Core.Persistence
{
    /// <summary>
    /// How an entity, query entity or action of a context file maps to the database. Fields are the properties of the
    /// type's nested <c>IData</c> interface; a field's column is its name unless a <c>&lt;field&gt;</c> element says otherwise.
    /// The key (attribute <c>key</c>, default Id) may be a column of its own, of type <c>keyType</c> (default Int32).
    /// </summary>
    internal sealed class Mapping
    {
        public Type Type;
        public Type DataType;
        public string Table;
        public string Provider;
        public List<FieldMapping> Fields = new List<FieldMapping>();
        public FieldMapping Key;
        public bool Identity;
        public readonly Dictionary<string, string> Statements = new Dictionary<string, string>(StringComparer.Ordinal);

        public FieldMapping Field(string name)
        {
            return Fields.FirstOrDefault(f => f.Name == name)
                ?? throw new ArgumentException("Field '" + name + "' is not mapped for " + Type.Name + ".");
        }

        public string Statement(string kind, string name)
        {
            if (!Statements.TryGetValue(name, out string sql))
                throw new ArgumentException("No " + kind + " '" + name + "' mapped for " + Type.Name + ".");
            return sql;
        }

        public static Mapping Read(XElement element)
        {
            Mapping mapping = new Mapping
            {
                Type = TypeResolver.Find((string)element.Attribute("type")),
                Table = (string)element.Attribute("table"),
                Provider = (string)element.Attribute("provider"),
                Identity = (bool?)element.Attribute("identity") ?? true,
            };
            mapping.DataType = mapping.Type.GetNestedType("IData");
            if (mapping.DataType != null)
            {
                foreach (PropertyInfo property in AllProperties(mapping.DataType))
                    mapping.Fields.Add(new FieldMapping { Name = property.Name, Column = property.Name, Type = property.PropertyType });
            }
            foreach (XElement field in element.Elements("field"))
            {
                FieldMapping f = mapping.Field((string)field.Attribute("name"));
                f.Column = (string)field.Attribute("column") ?? f.Name;
                f.ColumnType = (string)field.Attribute("columnType");
                string converter = (string)field.Attribute("converter");
                if (converter != null)
                    f.Converter = (IPropertyColumnTypeConverter)Activator.CreateInstance(TypeResolver.Find(converter));
            }
            if (mapping.Table != null)
            {
                // A key that is no field of the entity is kept by the framework only (set through EntityAccessor.SetHandle).
                string key = (string)element.Attribute("key") ?? "Id";
                if (!mapping.Fields.Any(f => f.Name == key))
                    mapping.Fields.Add(new FieldMapping { Name = key, Column = key, Type = Type.GetType("System." + ((string)element.Attribute("keyType") ?? "Int32"), true) });
                mapping.Key = mapping.Field(key);
            }
            foreach (XElement statement in element.Elements().Where(e => e.Name == "select" || e.Name == "command"))
                mapping.Statements[(string)statement.Attribute("name")] = statement.Value.Trim();
            return mapping;
        }

        /// <summary>The properties of an interface and the interfaces it extends, framework interfaces left out.</summary>
        private static IEnumerable<PropertyInfo> AllProperties(Type dataType)
        {
            return new[] { dataType }.Concat(dataType.GetInterfaces())
                .Where(i => i.Namespace != typeof(IEntity).Namespace)
                .SelectMany(i => i.GetProperties());
        }
    }

    internal sealed class FieldMapping
    {
        public string Name;
        public string Column;
        public Type Type;
        public string ColumnType;
        public IPropertyColumnTypeConverter Converter;

        /// <summary>A column value read from the database as the property's value.</summary>
        public object ToProperty(object columnValue)
        {
            if (columnValue == DBNull.Value)
                columnValue = null;
            if (Converter != null)
                columnValue = Converter.ConvertColumnToProperty(columnValue);
            return ValueConverter.To(columnValue, Type);
        }

        /// <summary>A property value as the value of the column's parameter.</summary>
        public object ToColumn(object propertyValue)
        {
            if (Converter != null)
                propertyValue = Converter.ConvertPropertyToColumn(propertyValue);
            return ValueConverter.ToDatabase(propertyValue);
        }

        /// <summary>The SQLite column type for the property type.</summary>
        public string SqlType()
        {
            if (ColumnType != null)
                return ColumnType;
            Type t = Nullable.GetUnderlyingType(Type) ?? Type;
            if (t == typeof(string) || t == typeof(Guid) || t == typeof(char))
                return "TEXT";
            if (t == typeof(DateTime))
                return "DATETIME";
            if (t == typeof(byte[]))
                return "BLOB";
            if (t == typeof(double) || t == typeof(float))
                return "REAL";
            if (t == typeof(decimal))
                return "NUMERIC";
            return "INTEGER";
        }
    }

    internal static class ValueConverter
    {
        public static object To(object value, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value == DBNull.Value)
                return type.IsValueType && t == type ? Activator.CreateInstance(type) : null;
            if (t.IsInstanceOfType(value))
                return value;
            if (t.IsEnum)
                return Enum.ToObject(t, Convert.ToInt64(value, System.Globalization.CultureInfo.InvariantCulture));
            if (t == typeof(Guid))
                return value is byte[] bytes ? new Guid(bytes) : new Guid(value.ToString());
            if (t == typeof(DateTime) && value is string text)
                return DateTime.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
            if (t == typeof(bool) && value is string flag)
                return flag == "1" || bool.Parse(flag);
            return Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
        }

        public static object ToDatabase(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is Enum)
                return Convert.ToInt64(value, System.Globalization.CultureInfo.InvariantCulture);
            if (value is bool b)
                return b ? 1 : 0;
            if (value is Guid g)
                return g.ToString();
            return value;
        }
    }

    internal static class TypeResolver
    {
        /// <summary>A type by its assembly-qualified name, or by its full name in any loaded assembly.</summary>
        public static Type Find(string name)
        {
            Type type = Type.GetType(name, false);
            if (type != null)
                return type;
            string fullName = name.Split(',')[0].Trim();
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName, false)).FirstOrDefault(t => t != null)
                ?? throw new TypeLoadException("Type not found: " + name);
        }
    }
}
