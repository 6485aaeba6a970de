using System.Collections.Generic;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
using System.CodeDom.Compiler;

namespace Tallatix.BusinessComponents.Administration.Objects
{
	[GeneratedCode( "Tallatix EntityDesigner", "3.0" )]
	public sealed class AddressEntity : IEntity, IEntityHandleProvider, IEntityDataHandler
	{
		#region Constructors/Destructors

		#region private AddressEntity()
		private AddressEntity()
			: this( null )
		{
		}
		#endregion
		#region private AddressEntity(IEntityContext context)
		private AddressEntity( IEntityContext context )
		{
			_context = context;
		}
		#endregion

		#endregion

		#region Private Members

		private Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();

		#region private AddressEntity.IData _data
		private AddressEntity.IData _data;
		#endregion
		#region IEntityData IEntityDataHandler.Data
		IEntityData IEntityDataHandler.Data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = (AddressEntity.IData)value;
			}
		}
		#endregion
		#region private IEntityContext _context
		private IEntityContext _context;
		#endregion
		#region IEntityContext IEntity.Context
		IEntityContext IEntity.Context
		{
			get
			{
				return _context;
			}
		}
		#endregion

		#endregion

		#region Public Properties

		#region IEntityHandle Handle
		public IEntityHandle Handle
		{
			get
			{
				return ( (IEntityHandleProvider)_data ).Handle;
			}
		}
		#endregion

		#region string City
		public string City
		{
			get
			{
				return _data.City;
			}
			set
			{
				_data.City = value;
			}
		}
		#endregion

		#region string AddressSupplement
		public string AddressSupplement
		{
			get
			{
				return _data.AddressSupplement;
			}
			set
			{
				_data.AddressSupplement = value;
			}
		}
		#endregion

		#region string PostalCode
		public string PostalCode
		{
			get
			{
				return _data.PostalCode;
			}
			set
			{
				_data.PostalCode = value;
			}
		}
		#endregion

		#region string Street
		public string Street
		{
			get
			{
				return _data.Street;
			}
			set
			{
				_data.Street = value;
			}
		}
		#endregion

		#region string StreetNumber
		public string StreetNumber
		{
			get
			{
				return _data.StreetNumber;
			}
			set
			{
				_data.StreetNumber = value;
			}
		}
		#endregion

		#region int FederalState
		public int FederalState
		{
			get
			{
				return _data.FederalState;
			}
			set
			{
				_data.FederalState = value;
			}
		}
		#endregion

		#region int Country
		public int Country
		{
			get
			{
				return _data.Country;
			}
			set
			{
				_data.Country = value;
			}
		}
		#endregion

		#region Dictionary<IRelationInfo, IRelatedEntityCollection> RelatedEntitiesCache
		Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
		{
			get
			{
				return _relatedEntitiesCache;
			}
		}
		#endregion

		#endregion

		#region Entity Handling

		#region private IEntityManager<AddressEntity> Manager
		private IEntityManager<AddressEntity> Manager
		{
			get
			{
				return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<AddressEntity>( _context );
			}
		}
		#endregion

		#endregion

		#region Reset Methods for restoring default values
		private void ResetCity()
		{
			City = null;
		}

		private void ResetAddressSupplement()
		{
			AddressSupplement = null;
		}

		private void ResetPostalCode()
		{
			PostalCode = null;
		}

		private void ResetStreet()
		{
			Street = null;
		}

		private void ResetStreetNumber()
		{
			StreetNumber = null;
		}

		private void ResetFederalState()
		{
			FederalState = 0;
		}

		private void ResetCountry()
		{
			Country = 0;
		}

		#endregion

		#region Static Members

		#region public sealed class Fields
		public sealed class Fields
		{
			private Fields()
			{
			}

			#region public static IFieldInfo City ( get )
			public static IFieldInfo City
			{
				get
				{
					return _city;
				}
			}
			#endregion
			#region public static IFieldInfo AddressSupplement ( get )
			public static IFieldInfo AddressSupplement
			{
				get
				{
					return _addressSupplement;
				}
			}
			#endregion
			#region public static IFieldInfo PostalCode ( get )
			public static IFieldInfo PostalCode
			{
				get
				{
					return _postalCode;
				}
			}
			#endregion
			#region public static IFieldInfo Street ( get )
			public static IFieldInfo Street
			{
				get
				{
					return _street;
				}
			}
			#endregion
			#region public static IFieldInfo StreetNumber ( get )
			public static IFieldInfo StreetNumber
			{
				get
				{
					return _streetNumber;
				}
			}
			#endregion
			#region public static IFieldInfo FederalState ( get )
			public static IFieldInfo FederalState
			{
				get
				{
					return _federalState;
				}
			}
			#endregion
			#region public static IFieldInfo Country ( get )
			public static IFieldInfo Country
			{
				get
				{
					return _country;
				}
			}
			#endregion

			#region public static IEnumerable<IFieldInfo> All { get; }
			public static IEnumerable<IFieldInfo> All
			{
				get
				{
					return _all;
				}
			}
			#endregion

			#region private static IFieldInfo variables with de/initializer

			private static IFieldInfo _city = new FieldInfo( typeof( AddressEntity ), "City" );
			private static IFieldInfo _addressSupplement = new FieldInfo( typeof( AddressEntity ), "AddressSupplement" );
			private static IFieldInfo _postalCode = new FieldInfo( typeof( AddressEntity ), "PostalCode" );
			private static IFieldInfo _street = new FieldInfo( typeof( AddressEntity ), "Street" );
			private static IFieldInfo _streetNumber = new FieldInfo( typeof( AddressEntity ), "StreetNumber" );
			private static IFieldInfo _federalState = new FieldInfo( typeof( AddressEntity ), "FederalState" );
			private static IFieldInfo _country = new FieldInfo( typeof( AddressEntity ), "Country" );

			private static IFieldInfo[] _all = new IFieldInfo[] {
				_city, 
				_addressSupplement, 
				_postalCode, 
				_street, 
				_streetNumber, 
				_federalState, 
				_country 
			};

			#endregion

		}
		#endregion
		#region public sealed class Relations
		public sealed class Relations
		{
			private Relations()
			{
			}

			public static IEnumerable<IRelationInfo> All
			{
				get
				{
					return _all;
				}
			}

			private static IRelationInfo[] _all = new IRelationInfo[] { 
			};
		}
		#endregion

		#endregion

		#region IData

		public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
		{
			string City { get;set; }
			string AddressSupplement { get;set; }
			string PostalCode { get;set; }
			string Street { get;set; }
			string StreetNumber { get;set; }
			int FederalState { get;set; }
			int Country { get;set; }
		}
		#endregion
	}
}
