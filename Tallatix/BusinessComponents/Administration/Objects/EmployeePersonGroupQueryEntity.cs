using System.CodeDom.Compiler;
using System.Collections.Generic;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
namespace Tallatix.BusinessComponents.Administration.Objects {
	/// <summary>
	/// A persistent entity class that represents the database select 'EmployeePersonGroup'.
	/// </summary>
	[GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class EmployeePersonGroupQueryEntity : IQueryEntity, IQueryEntityDataHandler {

		public sealed class Fields {

			private Fields() { }

			private static IFieldInfo _personGroup = new FieldInfo(typeof(EmployeePersonGroupQueryEntity), "PersonGroup");

			private static IFieldInfo[] _all = new IFieldInfo[] { _personGroup };

			/// <summary>
			/// Gets a <see cref="IFieldInfo"/> object that represents the 'PersonGroup' column.
			/// </summary>
			public static IFieldInfo PersonGroup { get { return _personGroup; } }

			/// <summary>
			/// Gets an enumerable list of all <see cref="IFieldInfo"/> objects defined on the <see cref="EmployeePersonGroupQueryEntity"/> object.
			/// </summary>
			public static IEnumerable<IFieldInfo> All { get { return _all; } }
		}

		public sealed class Selects {

			private Selects() { }

			private static ISelectInfo _byEmployeeId = new SelectInfo("ByEmployeeId");

			/// <summary>
			/// Gets the <see cref="ISelectInfo"/> instance for the 'ByEmployeeId' sql.
			/// </summary>
			public static ISelectInfo ByEmployeeId { get { return _byEmployeeId; } }
		}

		public sealed class Parameters {

			private Parameters() { }

			private static IParameterInfo _employeeId = new ParameterInfo("employeeId");

			/// <summary>
			/// Gets the <see cref="IParameterInfo"/> instance for the 'employeeId' parameter.
			/// </summary>
			public static IParameterInfo EmployeeId { get { return _employeeId; } }
		}

		private EmployeePersonGroupQueryEntity() : this(null) { }

		private EmployeePersonGroupQueryEntity(IEntityContext context) {
			_context = context;
		}

		/// <summary>
		/// Defines the interface for the persistent data on the entity.
		/// </summary>
		public interface IData : IQueryEntityData {
			int PersonGroup { get; }
		}

		private IData _data;
		IQueryEntityData IQueryEntityDataHandler.Data { get { return _data; } set { _data = (IData)value; } }

		IEntityContext IQueryEntity.Context { get { return _context; } }

		/// <summary>
		/// Gets the value of the persistent 'PersonGroup' column.
		/// </summary>
		public int PersonGroup {
			get { return _data.PersonGroup; }
		}
		IEntityContext _context;


		#region [Static Loading/Saving methods]

		/// <summary>
		/// Loads a <see cref="EmployeePersonGroupQueryEntity"/> instance from the database using 
		/// the sql 'ByEmployeeId'.
		/// </summary>
		public static EmployeePersonGroupQueryEntity LoadEntityByEmployeeId(int employeeId) {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(Parameters.EmployeeId, employeeId));
			QueryEntityAccessor<EmployeePersonGroupQueryEntity> accessor = new QueryEntityAccessor<EmployeePersonGroupQueryEntity>();
			return accessor.LoadEntity(parameters, Selects.ByEmployeeId);
		}

		/// <summary>
		/// Loads a list of <see cref="EmployeePersonGroupQueryEntity"/> instancess from the database using 
		/// the sql 'ByEmployeeId'.
		/// </summary>
		public static IList<EmployeePersonGroupQueryEntity> LoadEntitiesByEmployeeId(int employeeId) {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(Parameters.EmployeeId, employeeId));
			QueryEntityAccessor<EmployeePersonGroupQueryEntity> accessor = new QueryEntityAccessor<EmployeePersonGroupQueryEntity>();
			return accessor.LoadEntities(parameters, Selects.ByEmployeeId);
		}
		#endregion [Static Loading/Saving methods]

	}
}
