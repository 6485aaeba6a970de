/*
 * Immutable description of one employee grid column: the property it reads, its label, value type,
 * width, default visibility, default order, category and a hidden flag. The setters are private
 * and only the constructors assign them, so the values cannot change after creation.
 */
using System;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public class ShortInfoProperty
    {
        /// <summary>
        /// Leaves HiddenField at its default of false.
        /// </summary>
        public ShortInfoProperty(string propertyName, string localizedName, Type valueType, int columnWidth, bool defaultVisibility, int defaultOrder, string category)
        {
            this.PropertyName = propertyName;
            this.LocalizedName = localizedName;
            this.ValueType = valueType;
            this.ColumnWidth = columnWidth;
            this.DefaultVisibility = defaultVisibility;
            this.DefaultOrder = defaultOrder;
            this.Category = category;
        }

        /// <summary>
        /// Same as the seven-argument constructor but also sets HiddenField;
        /// GlobalEmployeeShortInfo uses it for its DsgvoHidden entry.
        /// </summary>
        public ShortInfoProperty(string propertyName, string localizedName, Type valueType, int columnWidth, bool defaultVisibility, int defaultOrder, string category, bool hiddenField)
        {
            this.PropertyName = propertyName;
            this.LocalizedName = localizedName;
            this.ValueType = valueType;
            this.ColumnWidth = columnWidth;
            this.DefaultVisibility = defaultVisibility;
            this.DefaultOrder = defaultOrder;
            this.Category = category;
            this.HiddenField = hiddenField;
        }

        /// <summary>
        /// GlobalEmployeeShortInfo.GetProperty throws ArgumentException for any name it does not
        /// list, so this value has to match one of those names.
        /// </summary>
        public string PropertyName { get; private set; }

        public string LocalizedName { get; private set; }

        public Type ValueType { get; private set; }

        public int ColumnWidth { get; private set; }

        public bool DefaultVisibility { get; private set; }

        public int DefaultOrder { get; private set; }

        public string Category { get; private set; }

        public bool HiddenField { get; private set; }
    }
}
