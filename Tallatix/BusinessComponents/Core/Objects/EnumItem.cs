/*
 * Plain data holder that pairs an integer value with a localized name and a description;
 * IGenericPropertyDef exposes a collection of these as its EnumList.
 */
namespace Tallatix.BusinessComponents.Core.Objects
{
    public class EnumItem
    {
        #region attributes
        /// <summary>
        /// Value starts at 0 until it is set, while the name and description start as null.
        /// </summary>
        private int _value = 0;
        private string _localizedName;
        private string _description;
        #endregion attributes

        #region properties

        /// <summary>
        /// value
        /// </summary>
        public int Value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        /// <summary>
        /// localized name
        /// </summary>
        public string LocalizedName
        {
            get { return this._localizedName; }
            set { this._localizedName = value; }
        }

        /// <summary>
        /// description
        /// </summary>
        public string Description
        {
            get { return this._description; }
            set { this._description = value; }
        }

        #endregion properties
    }
}
