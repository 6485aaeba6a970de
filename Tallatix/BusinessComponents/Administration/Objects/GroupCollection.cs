/*
 * Provides a bindable list of groups whose new items are built by the company manager. Explicit
 * interface members forward to the base list.
 */
using System;
using System.ComponentModel;
using Tallatix.BusinessComponents.Core.Constants;
using Tallatix.BusinessComponents.Core.Objects;
using Tallatix.BusinessComponents.Core.Objects.Interfaces;

namespace Tallatix.BusinessComponents.Administration.Objects {
	public class GroupCollection : BusinessBaseCollection<GroupCollection, IGroup>, IGroupCollection {

		private CompanyManagerBase _manager;

		public GroupCollection(CompanyManagerBase manager)
			: base() {
			_manager = manager;
			// Change events stay off while the Allow flags are set, so bound views are not
			// notified once per flag.
			RaiseListChangedEvents = false;
			AllowEdit = true;
			AllowNew = true;
			AllowRemove = true;
			RaiseListChangedEvents = true;
		}

		protected override void OnAddingNew(AddingNewEventArgs e) {
			// The base AddNew routes here, so the manager builds each new group with this
			// collection passed in.
			e.NewObject = _manager.CreateGroup(this);
		}

		IGroup IBusinessBindingList<IGroup>.AddNew() {
			return AddNew();
		}

		void IBusinessBindingList<IGroup>.Sort(string memberName, ListSortDirection sortDirection) {
			base.Sort(memberName, sortDirection);
		}

		bool IBusinessBindingList<IGroup>.AllowSort {
			get { return base.AllowSort; }
			set { base.AllowSort = value; }
		}
	}
}
