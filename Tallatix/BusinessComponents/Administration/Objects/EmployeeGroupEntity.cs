using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
namespace Tallatix.BusinessComponents.Administration.Objects {
	/// <summary>
	/// A persistent entity class that represents the database table 'EmployeeGroup'.
	/// </summary>
	[GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class EmployeeGroupEntity : Tallatix.BusinessComponents.Core.Objects.ChangeInfoEntity, IEntity, IEntityHandleProvider, IEntityDataHandler {

		public sealed class Fields {

			private Fields() { }

			private static IFieldInfo _id = new FieldInfo(typeof(EmployeeGroupEntity), "Id");
			private static IFieldInfo _employeeId = new FieldInfo(typeof(EmployeeGroupEntity), "EmployeeId");
			private static IFieldInfo _groupId = new FieldInfo(typeof(EmployeeGroupEntity), "GroupId");
			private static IFieldInfo _isBaseGroup = new FieldInfo(typeof(EmployeeGroupEntity), "IsBaseGroup");
			private static IFieldInfo _createdOn = new FieldInfo(typeof(EmployeeGroupEntity), "CreatedOn");
			private static IFieldInfo _modifiedOn = new FieldInfo(typeof(EmployeeGroupEntity), "ModifiedOn");
			private static IFieldInfo _createdBy = new FieldInfo(typeof(EmployeeGroupEntity), "CreatedBy");
			private static IFieldInfo _modifiedBy = new FieldInfo(typeof(EmployeeGroupEntity), "ModifiedBy");

			private static IFieldInfo[] _all = new IFieldInfo[] { _id, _employeeId, _groupId, _isBaseGroup, _createdOn, _modifiedOn, _createdBy, _modifiedBy };

			/// <summary>
			/// Gets a <see cref="IFieldInfo"/> object that represents the 'Id' column.
			/// </summary>
			public static IFieldInfo Id { get { return _id; } }

			/// <summary>
			/// Gets a <see cref="IFieldInfo"/> object that represents the 'EmployeeId' column.
			/// </summary>
			public static IFieldInfo EmployeeId { get { return _employeeId; } }

			/// <summary>
			/// Gets a <see cref="IFieldInfo"/> object that represents the 'GroupId' column.
			/// </summary>
			public static IFieldInfo GroupId { get { return _groupId; } }

			/// <summary>
			/// Gets a <see cref="IFieldInfo"/> object that represents the 'IsBaseGroup' column.
			/// </summary>
			public static IFieldInfo IsBaseGroup { get { return _isBaseGroup; } }

			/// <summary>
			/// Gets a <see cref="IFieldInfo"/> object that represents the 'CreatedOn' column.
			/// </summary>
			public static IFieldInfo CreatedOn { get { return _createdOn; } }

			/// <summary>
			/// Gets a <see cref="IFieldInfo"/> object that represents the 'ModifiedOn' column.
			/// </summary>
			public static IFieldInfo ModifiedOn { get { return _modifiedOn; } }

			/// <summary>
			/// Gets a <see cref="IFieldInfo"/> object that represents the 'CreatedBy' column.
			/// </summary>
			public static IFieldInfo CreatedBy { get { return _createdBy; } }

			/// <summary>
			/// Gets a <see cref="IFieldInfo"/> object that represents the 'ModifiedBy' column.
			/// </summary>
			public static IFieldInfo ModifiedBy { get { return _modifiedBy; } }

			/// <summary>
			/// Gets an enumerable list of all <see cref="IFieldInfo"/> objects defined on the <see cref="EmployeeGroupEntity"/> object.
			/// </summary>
			public static IEnumerable<IFieldInfo> All { get { return _all; } }
		}

		public sealed class Relations {

			private Relations() { }

			private static IRelationInfo[] _all = new IRelationInfo[] { };

			/// <summary>
			/// Gets an enumerable list of all <see cref="IRelationInfo"/> objects defined on the <see cref="EmployeeGroupEntity"/> object.
			/// </summary>
			public static IEnumerable<IRelationInfo> All { get { return _all; } }
		}

		private EmployeeGroupEntity() : this(null) { }

		private EmployeeGroupEntity(IEntityContext context) {
			_context = context;
		}

		/// <summary>
		/// Defines the interface for the persistent data on the entity.
		/// </summary>
		public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider {
			int Id { get; set; }
			int EmployeeId { get; set; }
			int GroupId { get; set; }
			bool IsBaseGroup { get; set; }
			DateTime CreatedOn { get; set; }
			DateTime ModifiedOn { get; set; }
			string CreatedBy { get; set; }
			string ModifiedBy { get; set; }
		}

		private IData _data;

		IEntityData IEntityDataHandler.Data { get { return _data; } set { _data = (IData)value; } }

		IEntityContext IEntity.Context { get { return _context; } }

		/// <summary>
		/// Gets the <see cref="IEntityHandle"/> instance of the entity.
		/// </summary>
		public IEntityHandle Handle {
			get { return ((IEntityHandleProvider)_data).Handle; }
		}
		/// <summary>
		/// Gets or sets the value of the persistent 'Id' column.
		/// </summary>
		public int Id {
			get { return _data.Id; }
			set {  _data.Id = value; }
		}
		/// <summary>
		/// Gets or sets the value of the persistent 'EmployeeId' column.
		/// </summary>
		public int EmployeeId {
			get { return _data.EmployeeId; }
			set {  _data.EmployeeId = value; }
		}
		/// <summary>
		/// Gets or sets the value of the persistent 'GroupId' column.
		/// </summary>
		public int GroupId {
			get { return _data.GroupId; }
			set {  _data.GroupId = value; }
		}
		/// <summary>
		/// Gets or sets the value of the persistent 'IsBaseGroup' column.
		/// </summary>
		public bool IsBaseGroup {
			get { return _data.IsBaseGroup; }
			set {  _data.IsBaseGroup = value; }
		}
		/// <summary>
		/// Gets or sets the value of the persistent 'CreatedOn' column.
		/// </summary>
		public override DateTime CreatedOn {
			get { return _data.CreatedOn; }
			set {  _data.CreatedOn = value; }
		}
		/// <summary>
		/// Gets or sets the value of the persistent 'ModifiedOn' column.
		/// </summary>
		public override DateTime ModifiedOn {
			get { return _data.ModifiedOn; }
			set {  _data.ModifiedOn = value; }
		}
		/// <summary>
		/// Gets or sets the value of the persistent 'CreatedBy' column.
		/// </summary>
		public override string CreatedBy {
			get { return _data.CreatedBy; }
			set {  _data.CreatedBy = value; }
		}
		/// <summary>
		/// Gets or sets the value of the persistent 'ModifiedBy' column.
		/// </summary>
		public override string ModifiedBy {
			get { return _data.ModifiedBy; }
			set {  _data.ModifiedBy = value; }
		}

		private Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();
		Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache { get { return _relatedEntitiesCache; } }
		IEntityContext _context;

		#region [Convenience methods]

		private IEntityManager<EmployeeGroupEntity> Manager {
			get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<EmployeeGroupEntity>(_context); }
		}

		private void ResetId() { this.Id = default(int); }
		private void ResetEmployeeId() { this.EmployeeId = default(int); }
		private void ResetGroupId() { this.GroupId = default(int); }
		private void ResetIsBaseGroup() { this.IsBaseGroup = default(bool); }
		private void ResetCreatedOn() { this.CreatedOn = default(DateTime); }
		private void ResetModifiedOn() { this.ModifiedOn = default(DateTime); }
		private void ResetCreatedBy() { this.CreatedBy = null; }
		private void ResetModifiedBy() { this.ModifiedBy = null; }

		#endregion [Convenience methods]
	}
}
