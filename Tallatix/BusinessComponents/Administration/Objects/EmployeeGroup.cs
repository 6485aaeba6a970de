/*
 * Wraps one employee-group record as an editable business object. The constructor takes the record
 * from the given persister and registers itself as that persister's owning object. Every property
 * then reads or writes the record by name through the base class's GetPropertyEx and SetPropertyEx
 * helpers. Id can only be read, while EmployeeId, GroupId and IsBaseGroup can also be set.
 */
using System;
using System.Runtime.CompilerServices;

using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Core.Objects;
using Tallatix.BusinessComponents.Administration.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Objektimplementierung der Datenentität <b>EmployeeGroup</b>.
    /// </summary>
    public class EmployeeGroup : EditableObjectBase, IEmployeeGroup
    {
        private EmployeeGroupEntity _data = null;

        #region "Felder"

        #endregion

        #region "Konstruktoren"

        /// <summary>
        /// ctor
        /// </summary>
        public EmployeeGroup(ISessionInstance instance, Persister persister)
            : base(instance, persister)
        {
            // Persister is checked before instance, so when both are null the exception names
            // persister.
            if (persister == null)
            {
                throw new ArgumentNullException("persister");
            }

            if (instance == null)
            {
                throw new ArgumentNullException("instance");
            }

            // The persister's entity must be an EmployeeGroupEntity, and any other type makes this
            // cast throw InvalidCastException.
            this._data = (EmployeeGroupEntity)persister.Entity;
            // Links the persister back to this wrapper, reached through the base class's Persister
            // property.
            this.Persister.OwningObject = this;                        
        }
        #endregion

        #region "Öffentliche Eigenschaften"

		/// <summary>
		/// "EmployeeGroup.Id" <p>Primärschlüssel <br> Maps to Administration.EmployeeGroup.Id</p>
		/// </summary>
		public object Id
		{ 
			get
			{
				// The name string must match the entity's member exactly; Id has no setter and is
				// typed as object.
				return this.GetPropertyEx<System.Object>(this._data, "Id");
			}
		}
		
		/// <summary>
		/// "EmployeeGroup.EmployeeId" <p> <br> Maps to Administration.EmployeeGroup.EmployeeId</p>
		/// </summary>
		public System.Int32 EmployeeId
		{ 
			get
			{
				return this.GetPropertyEx<System.Int32>(this._data, "EmployeeId");
			}
			set
			{
				this.SetPropertyEx<System.Int32>(this._data, "EmployeeId", value);
			}
		}
		
		/// <summary>
		/// "EmployeeGroup.GroupId" <p> <br> Maps to Administration.EmployeeGroup.GroupId</p>
		/// </summary>
		public System.Int32 GroupId
		{ 
			get
			{
				return this.GetPropertyEx<System.Int32>(this._data, "GroupId");
			}
			set
			{
				this.SetPropertyEx<System.Int32>(this._data, "GroupId", value);
			}
		}
		
		/// <summary>
		/// "EmployeeGroup.IsBaseGroup" <p> <br> Maps to Administration.EmployeeGroup.IsBaseGroup</p>
		/// </summary>
		public System.Boolean IsBaseGroup
		{ 
			get
			{
				return this.GetPropertyEx<System.Boolean>(this._data, "IsBaseGroup");
			}
			set
			{
				this.SetPropertyEx<System.Boolean>(this._data, "IsBaseGroup", value);
			}
		}
		#endregion

        #region "Private & Friend Methoden"
        #endregion
    }
}
