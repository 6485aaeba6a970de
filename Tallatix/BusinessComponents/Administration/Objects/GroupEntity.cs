using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
	/// <summary>
	/// Represents a persisted or transient entity of type Group.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class GroupEntity : ChangeInfoEntity, IEntity, IEntityHandleProvider, IEntityDataHandler
	{
		IData _data;

		IEntityContext _context;

		GroupEntity() : this(null)
		{
		}

		Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();

		GroupEntity(IEntityContext context)
		{
			this._context = context;
		}
		

		#region IEntity implementation

		IEntityData IEntityDataHandler.Data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = (IData)value;
			}
		}

		IEntityContext IEntity.Context
		{
			get
			{
				return this._context;
			}
		}

		#endregion

		/// <summary>
		/// Returns a unique <see cref="IEntityHandle"/> throughout the current application domain.
		/// </summary>
		public IEntityHandle Handle
		{
			get
			{
				return ((IEntityHandleProvider)_data).Handle;
			}
		}

		#region Public Properties

		/// <summary>
		/// Gets or sets the value of the Id field.
		/// </summary>
		public Int32 Id
		{
			get
			{
				return _data.Id;
			}
			set
			{
				_data.Id = value;
			}
		}
		/// <summary>
		/// Gets or sets the value of the Name field.
		/// </summary>
		public string Name
		{
			get
			{
				return _data.Name;
			}
			set
			{
				_data.Name = value;
			}
		}
		/// <summary>
		/// Gets or sets the value of the ShortName field.
		/// </summary>
		public string ShortName
		{
			get
			{
				return _data.ShortName;
			}
			set
			{
				_data.ShortName = value;
			}
		}
		/// <summary>
		/// Gets or sets the value of the Description field.
		/// </summary>
		public string Description
		{
			get
			{
				return _data.Description;
			}
			set
			{
				_data.Description = value;
			}
		}
		/// <summary>
		/// Gets or sets the value of the Inactive field.
		/// </summary>
		public bool Inactive
		{
			get
			{
				return _data.Inactive;
			}
			set
			{
				_data.Inactive = value;
			}
		}
		/// <summary>
		/// Gets or sets the value of the CreatedOn field.
		/// </summary>
		public override DateTime CreatedOn
		{
			get
			{
				return _data.CreatedOn;
			}
			set
			{
				_data.CreatedOn = value;
			}
		}
		/// <summary>
		/// Gets or sets the value of the ModifiedOn field.
		/// </summary>
		public override DateTime ModifiedOn
		{
			get
			{
				return _data.ModifiedOn;
			}
			set
			{
				_data.ModifiedOn = value;
			}
		}
		/// <summary>
		/// Gets or sets the value of the CreatedBy field.
		/// </summary>
		public override string CreatedBy
		{
			get
			{
				return _data.CreatedBy;
			}
			set
			{
				_data.CreatedBy = value;
			}
		}
		/// <summary>
		/// Gets or sets the value of the ModifiedBy field.
		/// </summary>
		public override string ModifiedBy
		{
			get
			{
				return _data.ModifiedBy;
			}
			set
			{
				_data.ModifiedBy = value;
			}
		}
		/// <summary>
		/// Gets or sets the value of the FatherId field.
		/// </summary>
		public Int32 FatherId
		{
			get
			{
				return _data.FatherId;
			}
			set
			{
				_data.FatherId = value;
			}
		}
		#endregion

		#region IEntity interface support

		/// <summary>
		/// Helper property to provide access to the collection cache
		/// used by EntityBase.
		/// </summary>
		Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
		{
			get 
			{
				return _relatedEntitiesCache;
			}
		}

		private IEntityManager<GroupEntity> Manager
		{
			get
			{
				return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<GroupEntity>(this._context);
			}
		}

		#endregion

		#region Reset properties methods
		
		void ResetId()
		{
			this.Id = default(Int32);
		}

		void ResetName()
		{
			this.Name = default(string);
		}

		void ResetShortName()
		{
			this.ShortName = default(string);
		}

		void ResetDescription()
		{
			this.Description = default(string);
		}

		void ResetInactive()
		{
			this.Inactive = default(bool);
		}

		void ResetCreatedOn()
		{
			this.CreatedOn = default(DateTime);
		}

		void ResetModifiedOn()
		{
			this.ModifiedOn = default(DateTime);
		}

		void ResetCreatedBy()
		{
			this.CreatedBy = default(string);
		}

		void ResetModifiedBy()
		{
			this.ModifiedBy = default(string);
		}

		void ResetFatherId()
		{
			this.FatherId = default(Int32);
		}

		#endregion

		/// <summary>
		/// Provides all field declarations for elements of <see cref="GroupEntity"/>.
		/// </summary>
		public sealed class Fields
		{
			private Fields()
			{
			}

			/// <summary>
			/// Returns the field declaration for Id.
			/// </summary>
			public static IFieldInfo Id
			{
				get
				{
					return _id;
				}
			}
			/// <summary>
			/// Returns the field declaration for Name.
			/// </summary>
			public static IFieldInfo Name
			{
				get
				{
					return _name;
				}
			}
			/// <summary>
			/// Returns the field declaration for ShortName.
			/// </summary>
			public static IFieldInfo ShortName
			{
				get
				{
					return _shortName;
				}
			}
			/// <summary>
			/// Returns the field declaration for Description.
			/// </summary>
			public static IFieldInfo Description
			{
				get
				{
					return _description;
				}
			}
			/// <summary>
			/// Returns the field declaration for Inactive.
			/// </summary>
			public static IFieldInfo Inactive
			{
				get
				{
					return _inactive;
				}
			}
			/// <summary>
			/// Returns the field declaration for CreatedOn.
			/// </summary>
			public static IFieldInfo CreatedOn
			{
				get
				{
					return _createdOn;
				}
			}
			/// <summary>
			/// Returns the field declaration for ModifiedOn.
			/// </summary>
			public static IFieldInfo ModifiedOn
			{
				get
				{
					return _modifiedOn;
				}
			}
			/// <summary>
			/// Returns the field declaration for CreatedBy.
			/// </summary>
			public static IFieldInfo CreatedBy
			{
				get
				{
					return _createdBy;
				}
			}
			/// <summary>
			/// Returns the field declaration for ModifiedBy.
			/// </summary>
			public static IFieldInfo ModifiedBy
			{
				get
				{
					return _modifiedBy;
				}
			}
			/// <summary>
			/// Returns the field declaration for FatherId.
			/// </summary>
			public static IFieldInfo FatherId
			{
				get
				{
					return _fatherId;
				}
			}

			private static IFieldInfo _id = new FieldInfo(typeof(GroupEntity), "Id");
			private static IFieldInfo _name = new FieldInfo(typeof(GroupEntity), "Name");
			private static IFieldInfo _shortName = new FieldInfo(typeof(GroupEntity), "ShortName");
			private static IFieldInfo _description = new FieldInfo(typeof(GroupEntity), "Description");
			private static IFieldInfo _inactive = new FieldInfo(typeof(GroupEntity), "Inactive");
			private static IFieldInfo _createdOn = new FieldInfo(typeof(GroupEntity), "CreatedOn");
			private static IFieldInfo _modifiedOn = new FieldInfo(typeof(GroupEntity), "ModifiedOn");
			private static IFieldInfo _createdBy = new FieldInfo(typeof(GroupEntity), "CreatedBy");
			private static IFieldInfo _modifiedBy = new FieldInfo(typeof(GroupEntity), "ModifiedBy");
			private static IFieldInfo _fatherId = new FieldInfo(typeof(GroupEntity), "FatherId");

			private static IFieldInfo[] _all = new IFieldInfo[] 
				{ 
					_id, _name, _shortName, _description, _inactive, _createdOn, _modifiedOn, _createdBy, _modifiedBy, _fatherId
				}; 

			/// <summary>
			/// Gets an enumeration of all declared <see cref="IFieldInfo"/>s.
			/// </summary>
			public static IEnumerable<IFieldInfo> All
			{
				get
				{
					return _all;
				}
			}
		}
		
		/// <summary>
		/// Provides all relation declarations for elements of <see cref="GroupEntity"/>.
		/// </summary>
		public sealed class Relations
		{
			private Relations()
			{
			}

			private static IRelationInfo[] _all = new IRelationInfo[] 
				{ 
				}; 

			/// <summary>
			/// Gets an enumeration of all declared <see cref="IRelationInfo"/>s.
			/// </summary>
			public static IEnumerable<IRelationInfo> All
			{
				get
				{
					return _all;
				}
			}
		}
		#region IData interface
		
		/// <summary>
		/// Represents the accessors for the actual data of any <see cref="GroupEntity"/>.
		/// </summary>
		public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
		{
			/// <summary>
			/// Gets or sets the value of the Id field.
			/// </summary>
			Int32 Id
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the value of the Name field.
			/// </summary>
			string Name
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the value of the ShortName field.
			/// </summary>
			string ShortName
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the value of the Description field.
			/// </summary>
			string Description
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the value of the Inactive field.
			/// </summary>
			bool Inactive
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the value of the CreatedOn field.
			/// </summary>
			DateTime CreatedOn
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the value of the ModifiedOn field.
			/// </summary>
			DateTime ModifiedOn
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the value of the CreatedBy field.
			/// </summary>
			string CreatedBy
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the value of the ModifiedBy field.
			/// </summary>
			string ModifiedBy
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the value of the FatherId field.
			/// </summary>
			Int32 FatherId
			{
				get;
				set;
			}

		}

		#endregion
	}
}
