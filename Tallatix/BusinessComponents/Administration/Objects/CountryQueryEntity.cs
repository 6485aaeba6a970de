using System;
using System.Collections.Generic;
using Valvavel.Core.Persistence;
using System.CodeDom.Compiler;

namespace Tallatix.BusinessComponents.Administration.Objects
{
	/// <summary>
	/// The <see cref="CountryQueryEntity"/> defines the "View" used to obtain data from the datastore.
	/// </summary>
	[GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class CountryQueryEntity : IQueryEntity, IQueryEntityDataHandler
	{
		#region construction

		/// <summary>
		/// Initializes a new instance of the <see cref="CountryQueryEntity"/> class.
		/// </summary>
		private CountryQueryEntity(): this(null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CountryQueryEntity"/> class.
		/// </summary>
		/// <param name="context">The <see cref="IEntityContext"/> the entity belongs to.</param>
		private CountryQueryEntity(IEntityContext context)
		{
			_context = context;
		}

		#endregion


		#region internals

		/// <summary>
		/// Gets or sets the <see cref="IQueryEntityData"/> instance that provides the data for the <see cref="IQueryEntity"/>.
		/// </summary>
		/// <value>The <see cref="IQueryEntityData"/> instance to be set for the <see cref="IQueryEntity"/>.</value>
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

		/// <summary>
		/// Gets the <see cref="IEntityContext"/> the query entity is bound to.
		/// </summary>
		/// <value>The <see cref="IEntityContext"/> instance the query entity is bound to.</value>
		IEntityContext IQueryEntity.Context
		{
			get
			{
				return _context;
			}
		}

		#endregion

		/// <summary>
		/// Gets the Id.
		/// </summary>
		/// <value>The current value of Id.</value>
		public int Id
		{
			get { return _data.Id; }
		}

		/// <summary>
		/// Gets the Name.
		/// </summary>
		/// <value>The current value of Name.</value>
		public string Name
		{
			get { return _data.Name; }
		}

		/// <summary>
		/// Gets the Name2.
		/// </summary>
		/// <value>The current value of Name2.</value>
		public string Name2
		{
			get { return _data.Name2; }
		}

		/// <summary>
		/// Gets the Nationality.
		/// </summary>
		/// <value>The current value of Nationality.</value>
		public string Nationality
		{
			get { return _data.Nationality; }
		}

		
		/// <summary>
		/// Gets the IsCity.
		/// </summary>
		/// <value>The current value of IsCity.</value>
		public int IsCity
		{
			get { return _data.IsCity; }
		}

		/// <summary>
		/// Gets the IdParentCountry.
		/// </summary>
		/// <value>The current value of IdParentCountry.</value>
		public Nullable<int> IdParentCountry
		{
			get { return _data.IdParentCountry; }
		}

		/// <summary>
		/// Gets the IsMemberOfEC.
		/// </summary>
		/// <value>The current value of IsMemberOfEC.</value>
		public int IsMemberOfEC
		{
			get { return _data.IsMemberOfEC; }
		}

		/// <summary>
		/// Gets the ISOCode.
		/// </summary>
		/// <value>The current value of ISOCode.</value>
		public string ISOCode
		{
			get { return _data.ISOCode; }
		}
	
		/// <summary>
		/// Gets the IsTravelExpensesOnly.
		/// </summary>
		/// <value>The current value of IsTravelExpensesOnly.</value>
		public int IsTravelExpensesOnly
		{
			get { return _data.IsTravelExpensesOnly; }
		}

		/// <summary>
		/// Gets the IsStandardCountry.
		/// </summary>
		/// <value>The current value of IsStandardCountry.</value>
		public int IsStandardCountry
		{
			get { return _data.IsStandardCountry; }
		}

		/// <summary>
		/// Gets the ValidBegin.
		/// </summary>
		/// <value>The current value of ValidBegin.</value>
		public Nullable<DateTime> ValidBegin
		{
			get { return _data.ValidBegin; }
		}

		/// <summary>
		/// Gets the ValidEnd.
		/// </summary>
		/// <value>The current value of ValidEnd.</value>
		public Nullable<DateTime> ValidEnd
		{
			get { return _data.ValidEnd; }
		}

		/// <summary>
		/// Gets the LandId.
		/// </summary>
		/// <value>The current value of LandId.</value>
		public int LandId
		{
			get { return _data.LandId; }
		}

		/// <summary>
		/// Gets the szName.
		/// </summary>
		/// <value>The current value of szName.</value>
		public string szName
		{
			get { return _data.szName; }
		}

		/// <summary>
		/// Gets the NameAlternativ.
		/// </summary>
		/// <value>The current value of NameAlternativ.</value>
		public string NameAlternativ
		{
			get { return _data.NameAlternativ; }
		}

		/// <summary>
		/// Gets the Nationalitaet.
		/// </summary>
		/// <value>The current value of Nationalitaet.</value>
		public string Nationalitaet
		{
			get { return _data.Nationalitaet; }
		}

		/// <summary>
		/// Gets the IsOrt.
		/// </summary>
		/// <value>The current value of IsOrt.</value>
		public Nullable<int> IsOrt
		{
			get { return _data.IsOrt; }
		}

		/// <summary>
		/// Gets the IIDVaterLand.
		/// </summary>
		/// <value>The current value of IIDVaterLand.</value>
		public Nullable<int> IIDVaterLand
		{
			get { return _data.IIDVaterLand; }
		}

		/// <summary>
		/// Gets the IsEG.
		/// </summary>
		/// <value>The current value of IsEG.</value>
		public Nullable<int> IsEG
		{
			get { return _data.IsEG; }
		}

		/// <summary>
		/// Gets the LandCode.
		/// </summary>
		/// <value>The current value of LandCode.</value>
		public string LandCode
		{
			get { return _data.LandCode; }
		}

		/// <summary>
		/// Gets the Rk.
		/// </summary>
		/// <value>The current value of Rk.</value>
		public Nullable<int> Rk
		{
			get { return _data.Rk; }
		}

		/// <summary>
		/// Gets the Standard.
		/// </summary>
		/// <value>The current value of Standard.</value>
		public Nullable<int> Standard
		{
			get { return _data.Standard; }
		}


		/// <summary>
		/// Gets the Begin.
		/// </summary>
		/// <value>The current value of Begin.</value>
		public Nullable<DateTime> Begin
		{
			get { return _data.Begin; }
		}

		/// <summary>
		/// Gets the End.
		/// </summary>
		/// <value>The current value of End.</value>
		public Nullable<DateTime> End
		{
			get { return _data.End; }
		}

		/// <summary>
		/// Contains information about all fields.
		/// </summary>
		public sealed class Fields
		{
			#region construction

			private Fields()
			{
			}

			#endregion

			#region properties

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'Id' field.
			/// </summary>
			public static IFieldInfo Id
			{
				get
				{
					return _id;
				}
			}
		
			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'Name' field.
			/// </summary>
			public static IFieldInfo Name
			{
				get
				{
					return _name;
				}
			}
		
			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'Name2' field.
			/// </summary>
			public static IFieldInfo Name2
			{
				get
				{
					return _name2;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'Nationality' field.
			/// </summary>
			public static IFieldInfo Nationality
			{
				get
				{
					return _nationality;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'IsCity' field.
			/// </summary>
			public static IFieldInfo IsCity
			{
				get
				{
					return _isCity;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'IdParentCountry' field.
			/// </summary>
			public static IFieldInfo IdParentCountry
			{
				get
				{
					return _idParentCountry;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'IsMemberOfEC' field.
			/// </summary>
			public static IFieldInfo IsMemberOfEC
			{
				get
				{
					return _isMemberOfEC;
				}
			}
		
			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'ISOCode' field.
			/// </summary>
			public static IFieldInfo ISOCode
			{
				get
				{
					return _iSOCode;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'IsTravelExpensesOnly' field.
			/// </summary>
			public static IFieldInfo IsTravelExpensesOnly
			{
				get
				{
					return _isTravelExpensesOnly;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'IsStandardCountry' field.
			/// </summary>
			public static IFieldInfo IsStandardCountry
			{
				get
				{
					return _isStandardCountry;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'ValidBegin' field.
			/// </summary>
			public static IFieldInfo ValidBegin
			{
				get
				{
					return _validBegin;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'ValidEnd' field.
			/// </summary>
			public static IFieldInfo ValidEnd
			{
				get
				{
					return _validEnd;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'LandId' field.
			/// </summary>
			public static IFieldInfo LandId
			{
				get
				{
					return _landId;
				}
			}
		
			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'szName' field.
			/// </summary>
			public static IFieldInfo szName
			{
				get
				{
					return _szName;
				}
			}
		
			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'NameAlternativ' field.
			/// </summary>
			public static IFieldInfo NameAlternativ
			{
				get
				{
					return _nameAlternativ;
				}
			}
		
			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'Nationalitaet' field.
			/// </summary>
			public static IFieldInfo Nationalitaet
			{
				get
				{
					return _nationalitaet;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'IsOrt' field.
			/// </summary>
			public static IFieldInfo IsOrt
			{
				get
				{
					return _isOrt;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'IIDVaterLand' field.
			/// </summary>
			public static IFieldInfo IIDVaterLand
			{
				get
				{
					return _iIDVaterLand;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'IsEG' field.
			/// </summary>
			public static IFieldInfo IsEG
			{
				get
				{
					return _isEG;
				}
			}
		
			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'LandCode' field.
			/// </summary>
			public static IFieldInfo LandCode
			{
				get
				{
					return _landCode;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'Rk' field.
			/// </summary>
			public static IFieldInfo Rk
			{
				get
				{
					return _rk;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'Standard' field.
			/// </summary>
			public static IFieldInfo Standard
			{
				get
				{
					return _standard;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'Begin' field.
			/// </summary>
			public static IFieldInfo Begin
			{
				get
				{
					return _begin;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> that contains meta information for the 'End' field.
			/// </summary>
			public static IFieldInfo End
			{
				get
				{
					return _end;
				}
			}

			/// <summary>
			/// Gets the <see cref="IFieldInfo"/> instances.
			/// </summary>
			public static IEnumerable<IFieldInfo> All
			{
				get
				{
					return _all;
				}
			}

			#endregion

			#region fields

			private static IFieldInfo _id = new FieldInfo(typeof(CountryQueryEntity), "Id");
			private static IFieldInfo _name = new FieldInfo(typeof(CountryQueryEntity), "Name");
			private static IFieldInfo _name2 = new FieldInfo(typeof(CountryQueryEntity), "Name2");
			private static IFieldInfo _nationality = new FieldInfo(typeof(CountryQueryEntity), "Nationality");
			private static IFieldInfo _isCity = new FieldInfo(typeof(CountryQueryEntity), "IsCity");
			private static IFieldInfo _idParentCountry = new FieldInfo(typeof(CountryQueryEntity), "IdParentCountry");
			private static IFieldInfo _isMemberOfEC = new FieldInfo(typeof(CountryQueryEntity), "IsMemberOfEC");
			private static IFieldInfo _iSOCode = new FieldInfo(typeof(CountryQueryEntity), "ISOCode");
			private static IFieldInfo _isTravelExpensesOnly = new FieldInfo(typeof(CountryQueryEntity), "IsTravelExpensesOnly");
			private static IFieldInfo _isStandardCountry = new FieldInfo(typeof(CountryQueryEntity), "IsStandardCountry");
			private static IFieldInfo _validBegin = new FieldInfo(typeof(CountryQueryEntity), "ValidBegin");
			private static IFieldInfo _validEnd = new FieldInfo(typeof(CountryQueryEntity), "ValidEnd");
			private static IFieldInfo _landId = new FieldInfo(typeof(CountryQueryEntity), "LandId");
			private static IFieldInfo _szName = new FieldInfo(typeof(CountryQueryEntity), "szName");
			private static IFieldInfo _nameAlternativ = new FieldInfo(typeof(CountryQueryEntity), "NameAlternativ");
			private static IFieldInfo _nationalitaet = new FieldInfo(typeof(CountryQueryEntity), "Nationalitaet");
			private static IFieldInfo _isOrt = new FieldInfo(typeof(CountryQueryEntity), "IsOrt");
			private static IFieldInfo _iIDVaterLand = new FieldInfo(typeof(CountryQueryEntity), "IIDVaterLand");
			private static IFieldInfo _isEG = new FieldInfo(typeof(CountryQueryEntity), "IsEG");
			private static IFieldInfo _landCode = new FieldInfo(typeof(CountryQueryEntity), "LandCode");
			private static IFieldInfo _rk = new FieldInfo(typeof(CountryQueryEntity), "Rk");
			private static IFieldInfo _standard = new FieldInfo(typeof(CountryQueryEntity), "Standard");
			private static IFieldInfo _begin = new FieldInfo(typeof(CountryQueryEntity), "Begin");
			private static IFieldInfo _end = new FieldInfo(typeof(CountryQueryEntity), "End");

			private static IFieldInfo[] _all = 
				new IFieldInfo[]
				{
					_id,
					_name,
					_name2,
					_nationality,
					_isCity,
					_idParentCountry,
					_isMemberOfEC,
					_iSOCode,
					_isTravelExpensesOnly,
					_isStandardCountry,
					_validBegin,
					_validEnd,
					_landId,
					_szName,
					_nameAlternativ,
					_nationalitaet,
					_isOrt,
					_iIDVaterLand,
					_isEG,
					_landCode,
					_rk,
					_standard,
					_begin,
					_end,
				};

			#endregion
		}

		/// <summary>
		/// Contains information about all parameters.
		/// </summary>
		public sealed class Parameters
		{
			#region construction

			private Parameters()
			{
			}

			#endregion

			#region properties

			/// <summary>
			/// Gets the Id.
			/// </summary>
			/// <value>The current value of the parameter <see cref="IParameterInfo"/> for the "Id".</value>
			public static IParameterInfo Id 
			{
				get
				{
					return _id; 
				}
			}
			#endregion

			#region states

			private static IParameterInfo _id = new ParameterInfo("Id"); 

			#endregion
		}

		/// <summary>
		/// Contains information about all selects.
		/// </summary>
		public sealed class Selects
		{
			#region construction

			private Selects()
			{
			}

			#endregion

			#region properties

			/// <summary>
			/// Gets the configuration for the 'Default' <see cref="ISelectInfo"/>.
			/// </summary>
			/// <value>The <see cref="ISelectInfo"/> instance that represents the 'Default' select.</value>
			public static ISelectInfo Default
			{
				get
				{
					return _default;
				}
			}

			/// <summary>
			/// Gets the configuration for the 'CountryById' <see cref="ISelectInfo"/>.
			/// </summary>
			/// <value>The <see cref="ISelectInfo"/> instance that represents the 'CountryById' select.</value>
			public static ISelectInfo CountryById
			{
				get
				{
					return _countryById;
				}
			}

			#endregion

			#region states

			private static ISelectInfo _default = new SelectInfo("Default"); 
			private static ISelectInfo _countryById = new SelectInfo("CountryById"); 

			#endregion
		}

		#region data access

		/// <summary>
		/// The data access definition.
		/// </summary>
		public interface IData : IQueryEntityData
		{
			#region properties

			/// <summary>
			/// Returns the value of Id.
			/// </summary>
			int Id { get; }

			/// <summary>
			/// Returns the value of Name.
			/// </summary>
			string Name { get; }

			/// <summary>
			/// Returns the value of Name2.
			/// </summary>
			string Name2 { get; }

			/// <summary>
			/// Returns the value of Nationality.
			/// </summary>
			string Nationality { get; }

			/// <summary>
			/// Returns the value of IsCity.
			/// </summary>
			int IsCity { get; }

			/// <summary>
			/// Returns the value of IdParentCountry.
			/// </summary>
			Nullable<int> IdParentCountry { get; }

			/// <summary>
			/// Returns the value of IsMemberOfEC.
			/// </summary>
			int IsMemberOfEC { get; }

			/// <summary>
			/// Returns the value of ISOCode.
			/// </summary>
			string ISOCode { get; }

			/// <summary>
			/// Returns the value of IsTravelExpensesOnly.
			/// </summary>
			int IsTravelExpensesOnly { get; }

			/// <summary>
			/// Returns the value of IsStandardCountry.
			/// </summary>
			int IsStandardCountry { get; }

			/// <summary>
			/// Returns the value of ValidBegin.
			/// </summary>
			Nullable<DateTime> ValidBegin { get; }

			/// <summary>
			/// Returns the value of ValidEnd.
			/// </summary>
			Nullable<DateTime> ValidEnd { get; }

			/// <summary>
			/// Returns the value of LandId.
			/// </summary>
			int LandId { get; }

			/// <summary>
			/// Returns the value of szName.
			/// </summary>
			string szName { get; }

			/// <summary>
			/// Returns the value of NameAlternativ.
			/// </summary>
			string NameAlternativ { get; }

			/// <summary>
			/// Returns the value of Nationalitaet.
			/// </summary>
			string Nationalitaet { get; }

			/// <summary>
			/// Returns the value of IsOrt.
			/// </summary>
			Nullable<int> IsOrt { get; }

			/// <summary>
			/// Returns the value of IIDVaterLand.
			/// </summary>
			Nullable<int> IIDVaterLand { get; }

			/// <summary>
			/// Returns the value of IsEG.
			/// </summary>
			Nullable<int> IsEG { get; }

			/// <summary>
			/// Returns the value of LandCode.
			/// </summary>
			string LandCode { get; }

			/// <summary>
			/// Returns the value of Rk.
			/// </summary>
			Nullable<int> Rk { get; }

			/// <summary>
			/// Returns the value of Standard.
			/// </summary>
			Nullable<int> Standard { get; }

			/// <summary>
			/// Returns the value of Begin.
			/// </summary>
			Nullable<DateTime> Begin { get; }

			/// <summary>
			/// Returns the value of End.
			/// </summary>
			Nullable<DateTime> End { get; }
			#endregion
		}
		#endregion

		#region variables

		/// <summary>
		/// Gets the <see cref="IQueryEntityData"/> instance.
		/// </summary>
		private IData _data;

		/// <summary>
		/// Gets the <see cref="IEntityContext"/> instance.
		/// </summary>
		private IEntityContext _context;

		#endregion

		#region static access

		/// <summary>
		/// Loads a <see cref="CountryQueryEntity"/> instance using the 'Default' select.
		/// </summary>
		/// <returns>The <see cref="CountryQueryEntity"/>instance created.</returns>
		public static CountryQueryEntity LoadEntityDefault()
		{
			ISqlParameterCollection parameters = new SqlParameterCollection();
			QueryEntityAccessor<CountryQueryEntity> accessor = new QueryEntityAccessor<CountryQueryEntity>();

			return accessor.LoadEntity(parameters, CountryQueryEntity.Selects.Default);
		}

		/// <summary>
		/// Loads a <see cref="CountryQueryEntity"/> using the 'Default' select.
		/// </summary>
		/// <returns>The <see cref="IList"> of generic<see cref="CountryQueryEntity"/> instances created.</returns>
		public static IList<CountryQueryEntity> LoadEntitiesDefault()
		{
			ISqlParameterCollection parameters = new SqlParameterCollection();
			QueryEntityAccessor<CountryQueryEntity> accessor = new QueryEntityAccessor<CountryQueryEntity>();

			return accessor.LoadEntities(parameters, CountryQueryEntity.Selects.Default);
		}

		/// <summary>
		/// Loads a <see cref="CountryQueryEntity"/> instance using the 'CountryById' select.
		/// </summary>
		/// <param name="id">The value for the 'Id' parameter.</param>
		/// <returns>The <see cref="CountryQueryEntity"/>instance created.</returns>
		public static CountryQueryEntity LoadEntityCountryById(int id)
		{
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(Parameters.Id, id));
			
			QueryEntityAccessor<CountryQueryEntity> accessor = new QueryEntityAccessor<CountryQueryEntity>();

			return accessor.LoadEntity(parameters, CountryQueryEntity.Selects.CountryById);
		}

		/// <summary>
		/// Loads a <see cref="CountryQueryEntity"/> using the 'CountryById' select.
		/// </summary>
		/// <param name="id">The value for the 'Id' parameter.</param>
		/// <returns>The <see cref="IList"> of generic<see cref="CountryQueryEntity"/> instances created.</returns>
		public static IList<CountryQueryEntity> LoadEntitiesCountryById(int id)
		{
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(Parameters.Id, id));
			
			QueryEntityAccessor<CountryQueryEntity> accessor = new QueryEntityAccessor<CountryQueryEntity>();

			return accessor.LoadEntities(parameters, CountryQueryEntity.Selects.CountryById);
		}

		#endregion
	}
}
