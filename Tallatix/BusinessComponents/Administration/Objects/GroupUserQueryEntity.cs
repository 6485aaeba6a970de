using System;
using System.Collections.Generic;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;

namespace Tallatix.BusinessComponents.Administration.Objects
{
	/// <summary>
	/// Represents an Entity used for queries.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class GroupUserQueryEntity : IQueryEntity, IQueryEntityDataHandler
	{
		IData _data;

		IEntityContext _context;

		GroupUserQueryEntity() : this(null)
		{
		}

		GroupUserQueryEntity(IEntityContext context)
		{
			this._context = context;
		}

		#region IQueryEntity implementation

		IQueryEntityData IQueryEntityDataHandler.Data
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

		IEntityContext IQueryEntity.Context
		{
			get
			{
				return this._context;
			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Returns the value of the Id field.
		/// </summary>
		public Int32 Id
		{
			get
			{
				return this._data.Id;
			}
		}
		#endregion

		/// <summary>
		/// Gets entities of type <see cref="GroupUserQueryEntity"/> from the database according to the
		/// Selects: Default; Filters: None etc.
		/// </summary>
		/// <param name="userId">Value of the database parameter 'UserId'.</param>
		public static GroupUserQueryEntity LoadEntityDefault(Int32 userId)
		{
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(Parameters.UserId, userId));
			QueryEntityAccessor<GroupUserQueryEntity> accessor = new QueryEntityAccessor<GroupUserQueryEntity>();
			return accessor.LoadEntity(parameters, Selects.Default);
		}

		/// <summary>
		/// Gets entities of type <see cref="GroupUserQueryEntity"/> from the database according to the
		/// Selects: Default; Filters: None etc.
		/// </summary>
		/// <param name="userId">Value of the database parameter 'UserId'.</param>
		public static IList<GroupUserQueryEntity> LoadEntitiesDefault(Int32 userId)
		{
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(Parameters.UserId, userId));
			QueryEntityAccessor<GroupUserQueryEntity> accessor = new QueryEntityAccessor<GroupUserQueryEntity>();
			return accessor.LoadEntities(parameters, Selects.Default);
		}

		/// <summary>
		/// Provides all field declarations for elements of <see cref="GroupUserQueryEntity"/>.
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

			private static IFieldInfo _id = new FieldInfo(typeof(GroupUserQueryEntity), "Id");

			private static IFieldInfo[] _all = new IFieldInfo[] 
				{ 
					_id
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
		/// Provides all parameter declarations for elements of <see cref="GroupUserQueryEntity"/>.
		/// </summary>
		public sealed class Parameters
		{
			private Parameters()
			{
			}

			/// <summary>
			/// Gets the database parameter definition for 'UserId'.
			/// </summary>
			public static IParameterInfo UserId
			{
				get
				{
					return _userId;
				}
			}

			private static IParameterInfo _userId = new ParameterInfo("UserId");

		}
		
		/// <summary>
		/// Provides all select declarations for elements of <see cref="GroupUserQueryEntity"/>.
		/// </summary>
		public sealed class Selects
		{
			private Selects()
			{
			}

			/// <summary>
			/// Returns the select declaration for Default.
			/// </summary>
			public static ISelectInfo Default
			{
				get
				{
					return _default;
				}
			}

			private static ISelectInfo _default = new SelectInfo("Default");

		}
		#region IData interface
		
		/// <summary>
		/// Represents the accessors for the actual data of any <see cref="GroupUserQueryEntity"/>.
		/// </summary>
		public interface IData : IQueryEntityData
		{
			/// <summary>
			/// Gets the value of the Id field.
			/// </summary>
			Int32 Id
			{
				get;
			}

		}

		#endregion
	}
}
