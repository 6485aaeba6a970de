namespace Tallatix.BusinessComponents.Administration
{
    /// <summary>
    /// Holds information for an enum value.
    /// </summary>
    /// <typeparam name="T">
    /// The generic type.
    /// </typeparam>
    public class EnumInfo<T>
    {
        // ---- Private variables ----

        /// <summary>
        /// Holds the enum value.
        /// </summary>
        private T _value;

        /// <summary>
        /// Holds the description for the enum.
        /// </summary>
        private string _description;


        // ---- Properties ----

        /// <summary>
        /// Gets or sets the description for the enum.
        /// </summary>
        public string Description
        {
            // Several EnumInfo objects may carry the same Value with different descriptions, one
            // per attribute.
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Gets or sets the enum value.
        /// </summary>
        public T Value
        {
            // Holds the enum value converted from its underlying int, so T is expected to be an
            // int-based enum.
            get { return _value; }
            set { _value = value; }
        }
    }
}
