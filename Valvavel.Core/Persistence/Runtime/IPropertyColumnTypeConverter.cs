namespace Valvavel.Core.Persistence.Runtime
{
    /// <summary>Converts a field between its property type and its column value (named per field in the context file).</summary>
    public interface IPropertyColumnTypeConverter
    {
        /// <summary>Column value (null for a database NULL) to property value.</summary>
        object ConvertColumnToProperty(object columnValue);

        /// <summary>Property value to column value.</summary>
        object ConvertPropertyToColumn(object propertyValue);
    }
}
