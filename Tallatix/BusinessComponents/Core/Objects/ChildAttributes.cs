/*
 * Holds three independent per-child flags: NoSave, NoDelete and AllowNull.
 */
using System.CodeDom;

namespace Tallatix.BusinessComponents.Core.Objects
{
    public class ChildAttributes
    {
        /// <summary>
        /// The backing fields default to false, so a new instance has every flag off until a caller
        /// sets it.
        /// </summary>
        private bool _noSave;
        private bool _noDelete;
        private bool _allowNull;

        public bool NoSave
        {
            get { return _noSave; }
            set { _noSave = value; }
        }

        public bool NoDelete
        {
            get { return _noDelete; }
            set { _noDelete = value; }
        }

        // This is used to allow null value IBusinessCore Childs
        public bool AllowNull
        {
            get { return _allowNull; }
            set { _allowNull = value; }
        }
    }
}
