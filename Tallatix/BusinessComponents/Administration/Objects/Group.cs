/*
 * Wraps a GroupEntity taken from a Persister as an editable business object. Each field is read
 * and written by name through the base class's GetPropertyEx and SetPropertyEx. The constructor
 * registers this object as the persister's owner.
 */
using System;
using System.ComponentModel;
using Tallatix.BusinessComponents.Core.Constants;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects {
	public class Group : EditableObjectBase, IGroup {

		private GroupEntity _data;

		public Group(ISessionInstance instance, Persister persister)
			: base(instance, persister) {
			// The base constructor runs before these checks, so it receives the arguments before
			// they are validated.
			if (persister == null) {
				throw new ArgumentNullException("persister");
			}
			if (instance == null) {
				throw new ArgumentNullException("instance");
			}
			// The cast throws if the persister holds an entity of another type.
			_data = (GroupEntity)persister.Entity;
			Persister.OwningObject = this;
		}

		public object Id {
			get { return GetPropertyEx<object>(_data, "Id"); }
		}

		public string Name {
			get { return GetPropertyEx<string>(_data, "Name"); }
			set { SetPropertyEx(_data, "Name", value); }
		}

		public string ShortName {
			get { return GetPropertyEx<string>(_data, "ShortName"); }
			set { SetPropertyEx(_data, "ShortName", value); }
		}

		public string Description {
			get { return GetPropertyEx<string>(_data, "Description"); }
			set { SetPropertyEx(_data, "Description", value); }
		}

		public bool Inactive {
			get { return GetPropertyEx<bool>(_data, "Inactive"); }
			set { SetPropertyEx(_data, "Inactive", value); }
		}

		public int FatherId {
			get { return GetPropertyEx<int>(_data, "FatherId"); }
			set { SetPropertyEx(_data, "FatherId", value); }
		}
	}
}
