/*
 * Maps a DateTime property to a column holding its tick count and back. A null column reads as
 * DateTime.MinValue, and the read side expects the column value to be a long.
 */
using System;
using System.Data.Common;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.SqlQuery;
using Valvavel.Core.Persistence.Runtime;

namespace Lannetra.Components.Protocol.Persistance
{
    public class DateToIntConverter : IPropertyColumnTypeConverter
    {
        public object ConvertColumnToProperty(object columnValue)
        {
            return columnValue == null ? DateTime.MinValue : new DateTime(((long)columnValue));
        }

        public object ConvertPropertyToColumn(object propertyValue)
        {
            return ((DateTime)propertyValue).Ticks;
        }
    }
}
