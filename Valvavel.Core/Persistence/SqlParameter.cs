using System.Collections.Generic;

namespace Valvavel.Core.Persistence
{
    /// <summary>A value for a parameter of a select or command.</summary>
    public class SqlParameter
    {
        public SqlParameter(IParameterInfo parameter, object value)
        {
            Parameter = parameter;
            Value = value;
        }

        public IParameterInfo Parameter { get; }

        public object Value { get; set; }
    }

    public interface ISqlParameterCollection : IEnumerable<SqlParameter>
    {
        void Add(SqlParameter parameter);
    }

    public class SqlParameterCollection : List<SqlParameter>, ISqlParameterCollection
    {
    }
}
