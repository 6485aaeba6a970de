using System.CodeDom.Compiler;
using System.Collections.Generic;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
namespace Tallatix.BusinessComponents.Administration.Objects {
	/// <summary>
	/// A persistent entity class that represents the database select 'EmployeeUser'.
	/// </summary>
	[GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class EmployeeUserQueryEntity : IEmployeeQueryInfo, IQueryEntity, IQueryEntityDataHandler {

		public sealed class Fields {

			private Fields() { }

			private static IFieldInfo _id = new FieldInfo(typeof(EmployeeUserQueryEntity), "Id");
			private static IFieldInfo _firstName = new FieldInfo(typeof(EmployeeUserQueryEntity), "FirstName");
			private static IFieldInfo _lastName = new FieldInfo(typeof(EmployeeUserQueryEntity), "LastName");
			private static IFieldInfo _number = new FieldInfo(typeof(EmployeeUserQueryEntity), "Number");

			private static IFieldInfo[] _all = new IFieldInfo[] { _id, _firstName, _lastName, _number };

			/// <summary>
			/// Gets a <see cref="IFieldInfo"/> object that represents the 'Id' column.
			/// </summary>
			public static IFieldInfo Id { get { return _id; } }

			/// <summary>
			/// Gets a <see cref="IFieldInfo"/> object that represents the 'FirstName' column.
			/// </summary>
			public static IFieldInfo FirstName { get { return _firstName; } }

			/// <summary>
			/// Gets a <see cref="IFieldInfo"/> object that represents the 'LastName' column.
			/// </summary>
			public static IFieldInfo LastName { get { return _lastName; } }

			/// <summary>
			/// Gets a <see cref="IFieldInfo"/> object that represents the 'Number' column.
			/// </summary>
			public static IFieldInfo Number { get { return _number; } }

			/// <summary>
			/// Gets an enumerable list of all <see cref="IFieldInfo"/> objects defined on the <see cref="EmployeeUserQueryEntity"/> object.
			/// </summary>
			public static IEnumerable<IFieldInfo> All { get { return _all; } }
		}

		public sealed class Selects {

			private Selects() { }

			private static ISelectInfo _byUserAndDate = new SelectInfo("ByUserAndDate");
			private static ISelectInfo _byUserRawTable = new SelectInfo("ByUserRawTable");

			/// <summary>
			/// Gets the <see cref="ISelectInfo"/> instance for the 'ByUserAndDate' sql.
			/// </summary>
			public static ISelectInfo ByUserAndDate { get { return _byUserAndDate; } }

			/// <summary>
			/// Gets the <see cref="ISelectInfo"/> instance for the 'ByUserRawTable' sql.
			/// </summary>
			public static ISelectInfo ByUserRawTable { get { return _byUserRawTable; } }
		}

		public sealed class Parameters {

			private Parameters() { }

			private static IParameterInfo _userId = new ParameterInfo("UserId");
			private static IParameterInfo _year = new ParameterInfo("Year");
			private static IParameterInfo _month = new ParameterInfo("Month");

			/// <summary>
			/// Gets the <see cref="IParameterInfo"/> instance for the 'UserId' parameter.
			/// </summary>
			public static IParameterInfo UserId { get { return _userId; } }

			/// <summary>
			/// Gets the <see cref="IParameterInfo"/> instance for the 'Year' parameter.
			/// </summary>
			public static IParameterInfo Year { get { return _year; } }

			/// <summary>
			/// Gets the <see cref="IParameterInfo"/> instance for the 'Month' parameter.
			/// </summary>
			public static IParameterInfo Month { get { return _month; } }
		}

		private EmployeeUserQueryEntity() : this(null) { }

		private EmployeeUserQueryEntity(IEntityContext context) {
			_context = context;
		}

		/// <summary>
		/// Defines the interface for the persistent data on the entity.
		/// </summary>
		public interface IData : IQueryEntityData {
			int Id { get;  }
			string FirstName { get;  }
			string LastName { get;  }
			string Number { get;  }
		}

		private IData _data;
		IQueryEntityData IQueryEntityDataHandler.Data { get { return _data; } set { _data = (IData)value; } }

		IEntityContext IQueryEntity.Context { get { return _context; } }

		/// <summary>
		/// Gets the value of the persistent 'Id' column.
		/// </summary>
		public int Id {
			get { return _data.Id; }
		}
		/// <summary>
		/// Gets the value of the persistent 'FirstName' column.
		/// </summary>
		public string FirstName {
			get { return _data.FirstName; }
		}
		/// <summary>
		/// Gets the value of the persistent 'LastName' column.
		/// </summary>
		public string LastName {
			get { return _data.LastName; }
		}
		/// <summary>
		/// Gets the value of the persistent 'Number' column.
		/// </summary>
		public string Number {
			get { return _data.Number; }
		}
		IEntityContext _context;


		#region [Static Loading/Saving methods]

		/// <summary>
		/// Loads a <see cref="EmployeeUserQueryEntity"/> instance from the database using 
		/// the sql 'ByUserAndDate'.
		/// </summary>
		public static EmployeeUserQueryEntity LoadEntityByUserAndDate(int userId, int year, int month) {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(Parameters.UserId, userId));
			parameters.Add(new SqlParameter(Parameters.Year, year));
			parameters.Add(new SqlParameter(Parameters.Month, month));
			QueryEntityAccessor<EmployeeUserQueryEntity> accessor = new QueryEntityAccessor<EmployeeUserQueryEntity>();
			return accessor.LoadEntity(parameters, Selects.ByUserAndDate);
		}

		/// <summary>
		/// Loads a list of <see cref="EmployeeUserQueryEntity"/> instancess from the database using 
		/// the sql 'ByUserAndDate'.
		/// </summary>
		public static IList<EmployeeUserQueryEntity> LoadEntitiesByUserAndDate(int userId, int year, int month) {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(Parameters.UserId, userId));
			parameters.Add(new SqlParameter(Parameters.Year, year));
			parameters.Add(new SqlParameter(Parameters.Month, month));
			QueryEntityAccessor<EmployeeUserQueryEntity> accessor = new QueryEntityAccessor<EmployeeUserQueryEntity>();
			return accessor.LoadEntities(parameters, Selects.ByUserAndDate);
		}

		/// <summary>
		/// Loads a <see cref="EmployeeUserQueryEntity"/> instance from the database using 
		/// the sql 'ByUserRawTable'.
		/// </summary>
		public static EmployeeUserQueryEntity LoadEntityByUserRawTable(int userId) {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(Parameters.UserId, userId));
			QueryEntityAccessor<EmployeeUserQueryEntity> accessor = new QueryEntityAccessor<EmployeeUserQueryEntity>();
			return accessor.LoadEntity(parameters, Selects.ByUserRawTable);
		}

		/// <summary>
		/// Loads a list of <see cref="EmployeeUserQueryEntity"/> instancess from the database using 
		/// the sql 'ByUserRawTable'.
		/// </summary>
		public static IList<EmployeeUserQueryEntity> LoadEntitiesByUserRawTable(int userId) {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(Parameters.UserId, userId));
			QueryEntityAccessor<EmployeeUserQueryEntity> accessor = new QueryEntityAccessor<EmployeeUserQueryEntity>();
			return accessor.LoadEntities(parameters, Selects.ByUserRawTable);
		}
		#endregion [Static Loading/Saving methods]

	}
}
