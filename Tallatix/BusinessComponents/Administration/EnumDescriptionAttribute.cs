using System;
using System.ComponentModel;

namespace Tallatix.BusinessComponents.Administration
{
    ///<summary> 
    ///An attribute that allows you to define a description for an enum value 
    ///</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class EnumDescriptionAttribute : Attribute
    {
        // ---- Private variables ----

        /// <summary>
        /// Holds the description for the enum.
        /// </summary>
        private string _description;

        /// <summary>
        /// Holds the category description for the enum.
        /// </summary>
        private string _category;


        // ---- Constructors ----

        /// <summary>
        /// Creates a new instance of a attribute.
        /// </summary>
        /// <param name="description">
        /// The description of the enum.
        /// </param>
        public EnumDescriptionAttribute(string description)
        {
            _description = description;
            // An empty category places the description in the default group that EnumInfoList and
            // GetValue read.
            _category = string.Empty;
        }

        /// <summary>
        /// Creates a new instance of a attribute.
        /// </summary>
        /// <param name="description">
        /// The description of the enum.
        /// </param>
        /// <param name="category">
        /// The category description of the enum.
        /// </param>
        public EnumDescriptionAttribute(string description, string category)
        {
            _description = description;
            // A null category makes EnumInfoLists throw, because it is used as a dictionary key.
            _category = category;
        }
        
        // ---- Properties ----

        /// <summary>
        /// Gets the category description for the enum.
        /// </summary>
        public string Category
        {
            // An empty string means no category; with several attributes on one member, each
            // category yields its own entry.
            get { return _category; }
        }

        /// <summary>
        /// Gets the description for the enum.
        /// </summary>
        public string Description
        {
            // This text is what GetValue matches against, with exact and case-sensitive
            // comparison.
            get { return _description; }
        }
    }
}
