/*
 * Two sealed attributes that each store one constructor value behind a get-only property:
 * IsValidAttribute holds a bool and ColumnAttribute holds a string. Both can be placed on classes,
 * structs and fields, and neither has any logic beyond storing its value.
 */
using System;

namespace Lannetra.Common.Torderel.ImExport.Utils
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Field)]
    public sealed class IsValidAttribute : Attribute
    {
        #region Private Variabiles

        private readonly bool _isValid;

        #endregion

        #region Constructors

        public IsValidAttribute(bool isValid)
        {
            _isValid = isValid;
        }

        #endregion

        #region Properties

        public bool IsValid
        {
            get { return _isValid; }
        }

        #endregion
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Field)]
    public sealed class ColumnAttribute : Attribute
    {
        #region Private Variabiles

        private readonly string _column;

        #endregion

        #region Constructors

        /// <summary>
        /// The string is stored as given; null is not checked.
        /// </summary>
        public ColumnAttribute(string column)
        {
            _column = column;
        }

        #endregion

        #region Properties

        public string Column
        {
            get { return _column; }
        }

        #endregion
    }
}
