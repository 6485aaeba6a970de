/*
 * Keeps IEmployeeGroup items in a bindable list whose new items come from the company manager
 * given to the constructor. The explicit IBusinessBindingList members for adding, sorting and sort
 * permission are forwarded to the base list.
 */
using System;
using System.ComponentModel;

using Tallatix.BusinessComponents.Core.Objects;
using Tallatix.BusinessComponents.Administration.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
	/// <summary>
	/// Auflistung von <b>EmployeeGroup</b>-Objekten.
	/// </summary>
    public class EmployeeGroupCollection : BusinessBaseCollection<EmployeeGroupCollection, IEmployeeGroup>, IEmployeeGroupCollection
    {
        #region "Felder"

        #endregion
			
        #region "Konstruktoren"

        public EmployeeGroupCollection(CompanyManagerBase manager)
        {
            _manager = manager;

            // List-changed events stay off while the three Allow flags are set, then are switched
            // back on.
            this.RaiseListChangedEvents = false;

            this.AllowEdit = true;
            this.AllowNew = true;
            this.AllowRemove = true;

            this.RaiseListChangedEvents = true;
        }
        #endregion

        #region "Private & Friend Methoden"

        CompanyManagerBase _manager;

        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            // A null manager makes this throw NullReferenceException; the created item is handed
            // to the list as its new item.
            e.NewObject = _manager.CreateEmployeeGroup(this);
        }

        #endregion

        #region "IBusinessBindingList(of IEmployeeGroup)-Member"

        IEmployeeGroup IBusinessBindingList<IEmployeeGroup>.AddNew()
        {
            // Base AddNew raises AddingNew, which runs OnAddingNew above to build the item.
            return base.AddNew();
        }

        void IBusinessBindingList<IEmployeeGroup>.Sort(string propertyName, ListSortDirection direction)
        {
            base.Sort(propertyName, direction);
        }

        bool IBusinessBindingList<IEmployeeGroup>.AllowSort
        {
            get
            {
                return this.AllowSort;
            }
            set
            {
                this.AllowSort = value;
            }
        }

        #endregion
    }
}
