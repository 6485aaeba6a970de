using System;
using System.Collections.Generic;
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Administration.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
	/// <summary>
	/// Read-only Query-Entity mit Kurzinformationen zu Firmen.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Tallatix EntityDesigner", "3.0")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1200:UsingDirectivesMustBePlacedWithinNamespace", Justification="File can not be modified.")]
	public sealed class CompanyShortInfoQuery : IQueryEntity, IQueryEntityDataHandler
	{
		/// <summary>
		/// Every property getter reads through this field, so it must be assigned through
		/// IQueryEntityDataHandler.Data before any getter is used; until then each getter throws a
		/// NullReferenceException.
		/// </summary>
		private IData _data;
		/// <summary>
		/// Stays null when the parameterless constructor is used, and IQueryEntity.Context then
		/// returns null.
		/// </summary>
		private IEntityContext _context;
		
		/// <summary>
		/// Private, so instances come only from the static load methods or from code that reaches
		/// the private constructors through reflection, as the query accessor presumably does.
		/// </summary>
		private CompanyShortInfoQuery()
			: this(null)
		{
		}
		
		/// <summary>
		/// The context is kept only to be handed back through IQueryEntity.Context; this class
		/// never uses it itself.
		/// </summary>
		private CompanyShortInfoQuery(IEntityContext context)
		{
			_context = context;
		}
		
		/// <summary>
		/// Explicit implementation, so callers that only see CompanyShortInfoQuery cannot swap the
		/// data; only code holding the handler interface can.
		/// </summary>
		IQueryEntityData IQueryEntityDataHandler.Data
		{
			get
			{
				return _data;
			}
			set
			{
				// The cast throws InvalidCastException if the value does not implement
				// CompanyShortInfoQuery.IData. A null value passes the cast and leaves the object
				// unreadable again.
				_data = (IData)value;
			}
		}
		
		IEntityContext IQueryEntity.Context
		{
			get
			{
				return _context;
			}
		}
		
        /// <summary>
        /// Each property below forwards straight to the data container and keeps no copy of its
        /// own, so a later value for Data changes what every getter returns.
        /// </summary>
        public int Id
        {
            get
            {
                return _data.Id;
            }
        }

        public string Name
        {
            get
            {
                return _data.Name;
            }
        }

        public string Owner
        {
            get
            {
                return _data.Owner;
            }
        }

        public int Status
        {
            get
            {
                return _data.Status;
            }
        }

        public string DBVersion
        {
            get
            {
                return _data.DBVersion;
            }
        }

        public string NewDBVersion
        {
            get
            {
                return _data.NewDBVersion;
            }
        }

        public string Path
        {
            get
            {
                return _data.Path;
            }
        }

        public string GlobalId
        {
            get
            {
                return _data.GlobalId;
            }
        }

        public bool IsOwnCompany
        {
            get
            {
                return _data.IsOwnCompany;
            }
        }

        public string CustomerNumber
        {
            get
            {
                return _data.CustomerNumber;
            }
        }

        public int PayrollDatacheckDone
        {
            get
            {
                return _data.PayrollDatacheckDone;
            }
        }

        public bool PayrollHasErrors
        {
            get
            {
                return _data.PayrollHasErrors;
            }
        }

        public bool PayrollSVMeldungen
        {
            get
            {
                return _data.PayrollSVMeldungen;
            }
        }

        public bool PayrollBNMeldungen
        {
            get
            {
                return _data.PayrollBNMeldungen;
            }
        }

        public bool IsPayrollTestCompany
        {
            get
            {
                return _data.IsPayrollTestCompany;
            }
        }

        public bool InsuranceFusionsCheckDone
        {
            get
            {
                return _data.InsuranceFusionsCheckDone;
            }
        }

        public string Telephone
        {
            get
            {
                return _data.Telephone;
            }
        }

        public string Fax
        {
            get
            {
                return _data.Fax;
            }
        }

        public string Email
        {
            get
            {
                return _data.Email;
            }
        }

        public string TaxNumber
        {
            get
            {
                return _data.TaxNumber;
            }
        }

        public string TaxOfficeName
        {
            get
            {
                return _data.TaxOfficeName;
            }
        }

        public string DocumentPath
        {
            get
            {
                return _data.DocumentPath;
            }
        }

        /// <summary>
        /// DateTime is a value type, so a missing date cannot come through as null here; it has to
        /// arrive as some DateTime value set by the data container.
        /// </summary>
        public DateTime StatusYellowDate
        {
            get
            {
                return _data.StatusYellowDate;
            }
        }

        public DateTime StatusRedDate
        {
            get
            {
                return _data.StatusRedDate;
            }
        }

        public string KoalaGlobalId
        {
            get
            {
                return _data.KoalaGlobalId;
            }
        }

        public int RunningNumber
        {
            get
            {
                return _data.RunningNumber;
            }
        }

        public bool KoalaImported
        {
            get
            {
                return _data.KoalaImported;
            }
        }

        public bool KoalaExported
        {
            get
            {
                return _data.KoalaExported;
            }
        }

        public bool HasAccounting
        {
            get
            {
                return _data.HasAccounting;
            }
        }

        public bool HasPayroll
        {
            get
            {
                return _data.HasPayroll;
            }
        }

        public bool HasAbsentTimes
        {
            get
            {
                return _data.HasAbsentTimes;
            }
        }

        public bool HasTravelCosts
        {
            get
            {
                return _data.HasTravelCosts;
            }
        }

        public bool HasTaxReturn
        {
            get
            {
                return _data.HasTaxReturn;
            }
        }

        public bool HasErp
        {
            get
            {
                return _data.HasErp;
            }
        }

        public int ExportRunningNumber
        {
            get
            {
                return _data.ExportRunningNumber;
            }
        }

        public int ImportRunningNumber
        {
            get
            {
                return _data.ImportRunningNumber;
            }
        }

        public string LogeGuid
        {
            get
            {
                return _data.LogeGuid;
            }
        }

		/// <summary>
		/// Lädt eine Instanz mit den Daten von der SQL-Query "Default".<br/>
		/// </summary>
		public static CompanyShortInfoQuery LoadEntityDefault()
		{
			// The "Default" select takes no parameters, so the collection stays empty.
			var loadParameters = new SqlParameterCollection();
			var accessor = new QueryEntityAccessor<CompanyShortInfoQuery>();
			// Returns one instance for the "Default" select. What happens with zero or several
			// result rows depends on QueryEntityAccessor.LoadEntity.
			return accessor.LoadEntity(loadParameters, Selects.Default);
		}

		/// <summary>
		/// Lädt eine Instanzliste mit den Daten von der SQL-Query "Default".<br/>
		/// </summary>
		public static IList<CompanyShortInfoQuery> LoadEntitiesDefault()
		{
			var loadParameters = new SqlParameterCollection();
			var accessor = new QueryEntityAccessor<CompanyShortInfoQuery>();
			// Same select as LoadEntityDefault, but every result row becomes its own instance in
			// the returned list.
			return accessor.LoadEntities(loadParameters, Selects.Default);
		}

		/// <summary>
		/// Lädt eine Instanz mit den Daten von der SQL-Query "ByUser".<br/>
		/// </summary>
		public static CompanyShortInfoQuery LoadEntityByUser(int userId)
		{
			var loadParameters = new SqlParameterCollection();
			// The value is bound under the parameter name "UserId" from Parameters.UserId, which
			// has to match the name the "ByUser" select expects.
			loadParameters.Add(new SqlParameter(Parameters.UserId, userId));
			var accessor = new QueryEntityAccessor<CompanyShortInfoQuery>();
			// Pairs the UserId parameter with the "ByUser" select; passing Selects.Default here
			// would use the parameterless query and the UserId would not apply.
			return accessor.LoadEntity(loadParameters, Selects.ByUser);
		}

		/// <summary>
		/// Lädt eine Instanzliste mit den Daten von der SQL-Query "ByUser".<br/>
		/// </summary>
		public static IList<CompanyShortInfoQuery> LoadEntitiesByUser(int userId)
		{
			var loadParameters = new SqlParameterCollection();
			// Same binding as LoadEntityByUser, so both methods filter by the same user parameter.
			loadParameters.Add(new SqlParameter(Parameters.UserId, userId));
			var accessor = new QueryEntityAccessor<CompanyShortInfoQuery>();
			return accessor.LoadEntities(loadParameters, Selects.ByUser);
		}

		/// <summary>
		/// Sammlung von Informationen über die mit dieser Entität verbundenen Datenbankfelder.
		/// </summary>
		public sealed class Fields
		{
			private Fields()
			{
			}
			

            /// <summary>
            /// Each name string must match the property name exactly, since the FieldInfo is built
            /// from the type and that name.
            /// </summary>
            private static IFieldInfo _id =
                new FieldInfo(typeof(CompanyShortInfoQuery), "Id");             

            private static IFieldInfo _name =
                new FieldInfo(typeof(CompanyShortInfoQuery), "Name");             

            private static IFieldInfo _owner =
                new FieldInfo(typeof(CompanyShortInfoQuery), "Owner");             

            private static IFieldInfo _status =
                new FieldInfo(typeof(CompanyShortInfoQuery), "Status");             

            private static IFieldInfo _dBVersion =
                new FieldInfo(typeof(CompanyShortInfoQuery), "DBVersion");             

            private static IFieldInfo _newDBVersion =
                new FieldInfo(typeof(CompanyShortInfoQuery), "NewDBVersion");             

            private static IFieldInfo _path =
                new FieldInfo(typeof(CompanyShortInfoQuery), "Path");             

            private static IFieldInfo _globalId =
                new FieldInfo(typeof(CompanyShortInfoQuery), "GlobalId");             

            private static IFieldInfo _isOwnCompany =
                new FieldInfo(typeof(CompanyShortInfoQuery), "IsOwnCompany");             

            private static IFieldInfo _customerNumber =
                new FieldInfo(typeof(CompanyShortInfoQuery), "CustomerNumber");             

            private static IFieldInfo _payrollDatacheckDone =
                new FieldInfo(typeof(CompanyShortInfoQuery), "PayrollDatacheckDone");             

            private static IFieldInfo _payrollHasErrors =
                new FieldInfo(typeof(CompanyShortInfoQuery), "PayrollHasErrors");             

            private static IFieldInfo _payrollSVMeldungen =
                new FieldInfo(typeof(CompanyShortInfoQuery), "PayrollSVMeldungen");             

            private static IFieldInfo _payrollBNMeldungen =
                new FieldInfo(typeof(CompanyShortInfoQuery), "PayrollBNMeldungen");             

            private static IFieldInfo _isPayrollTestCompany =
                new FieldInfo(typeof(CompanyShortInfoQuery), "IsPayrollTestCompany");             

            private static IFieldInfo _insuranceFusionsCheckDone =
                new FieldInfo(typeof(CompanyShortInfoQuery), "InsuranceFusionsCheckDone");             

            private static IFieldInfo _telephone =
                new FieldInfo(typeof(CompanyShortInfoQuery), "Telephone");             

            private static IFieldInfo _fax =
                new FieldInfo(typeof(CompanyShortInfoQuery), "Fax");             

            private static IFieldInfo _email =
                new FieldInfo(typeof(CompanyShortInfoQuery), "Email");             

            private static IFieldInfo _taxNumber =
                new FieldInfo(typeof(CompanyShortInfoQuery), "TaxNumber");             

            private static IFieldInfo _taxOfficeName =
                new FieldInfo(typeof(CompanyShortInfoQuery), "TaxOfficeName");             

            private static IFieldInfo _documentPath =
                new FieldInfo(typeof(CompanyShortInfoQuery), "DocumentPath");             

            private static IFieldInfo _statusYellowDate =
                new FieldInfo(typeof(CompanyShortInfoQuery), "StatusYellowDate");             

            private static IFieldInfo _statusRedDate =
                new FieldInfo(typeof(CompanyShortInfoQuery), "StatusRedDate");             

            private static IFieldInfo _koalaGlobalId =
                new FieldInfo(typeof(CompanyShortInfoQuery), "KoalaGlobalId");             

            private static IFieldInfo _runningNumber =
                new FieldInfo(typeof(CompanyShortInfoQuery), "RunningNumber");             

            private static IFieldInfo _koalaImported =
                new FieldInfo(typeof(CompanyShortInfoQuery), "KoalaImported");             

            private static IFieldInfo _koalaExported =
                new FieldInfo(typeof(CompanyShortInfoQuery), "KoalaExported");             

            private static IFieldInfo _hasAccounting =
                new FieldInfo(typeof(CompanyShortInfoQuery), "HasAccounting");             

            private static IFieldInfo _hasPayroll =
                new FieldInfo(typeof(CompanyShortInfoQuery), "HasPayroll");             

            private static IFieldInfo _hasAbsentTimes =
                new FieldInfo(typeof(CompanyShortInfoQuery), "HasAbsentTimes");             

            private static IFieldInfo _hasTravelCosts =
                new FieldInfo(typeof(CompanyShortInfoQuery), "HasTravelCosts");             

            private static IFieldInfo _hasTaxReturn =
                new FieldInfo(typeof(CompanyShortInfoQuery), "HasTaxReturn");             

            private static IFieldInfo _hasErp =
                new FieldInfo(typeof(CompanyShortInfoQuery), "HasErp");             

            private static IFieldInfo _exportRunningNumber =
                new FieldInfo(typeof(CompanyShortInfoQuery), "ExportRunningNumber");             

            private static IFieldInfo _importRunningNumber =
                new FieldInfo(typeof(CompanyShortInfoQuery), "ImportRunningNumber");             

            private static IFieldInfo _logeGuid =
                new FieldInfo(typeof(CompanyShortInfoQuery), "LogeGuid");             
			
            /// <summary>
            /// Static initializers run in textual order, so this array must stay below every field
            /// it lists; declared above them, it would hold only nulls.
            /// </summary>
            private static IFieldInfo[] _all = new IFieldInfo[] {
                _id, _name, _owner, _status, _dBVersion, _newDBVersion, _path, _globalId, _isOwnCompany, _customerNumber, _payrollDatacheckDone, _payrollHasErrors, _payrollSVMeldungen, _payrollBNMeldungen, _isPayrollTestCompany, _insuranceFusionsCheckDone, _telephone, _fax, _email, _taxNumber, _taxOfficeName, _documentPath, _statusYellowDate, _statusRedDate, _koalaGlobalId, _runningNumber, _koalaImported, _koalaExported, _hasAccounting, _hasPayroll, _hasAbsentTimes, _hasTravelCosts, _hasTaxReturn, _hasErp, _exportRunningNumber, _importRunningNumber, _logeGuid
            };

			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag Id der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo Id
			{
				get
				{
					return _id;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag Name der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo Name
			{
				get
				{
					return _name;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag Owner der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo Owner
			{
				get
				{
					return _owner;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag Status der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo Status
			{
				get
				{
					return _status;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag DBVersion der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo DBVersion
			{
				get
				{
					return _dBVersion;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag NewDBVersion der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo NewDBVersion
			{
				get
				{
					return _newDBVersion;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag Path der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo Path
			{
				get
				{
					return _path;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag GlobalId der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo GlobalId
			{
				get
				{
					return _globalId;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag IsOwnCompany der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo IsOwnCompany
			{
				get
				{
					return _isOwnCompany;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag CustomerNumber der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo CustomerNumber
			{
				get
				{
					return _customerNumber;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag PayrollDatacheckDone der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo PayrollDatacheckDone
			{
				get
				{
					return _payrollDatacheckDone;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag PayrollHasErrors der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo PayrollHasErrors
			{
				get
				{
					return _payrollHasErrors;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag PayrollSVMeldungen der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo PayrollSVMeldungen
			{
				get
				{
					return _payrollSVMeldungen;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag PayrollBNMeldungen der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo PayrollBNMeldungen
			{
				get
				{
					return _payrollBNMeldungen;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag IsPayrollTestCompany der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo IsPayrollTestCompany
			{
				get
				{
					return _isPayrollTestCompany;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag InsuranceFusionsCheckDone der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo InsuranceFusionsCheckDone
			{
				get
				{
					return _insuranceFusionsCheckDone;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag Telephone der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo Telephone
			{
				get
				{
					return _telephone;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag Fax der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo Fax
			{
				get
				{
					return _fax;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag Email der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo Email
			{
				get
				{
					return _email;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag TaxNumber der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo TaxNumber
			{
				get
				{
					return _taxNumber;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag TaxOfficeName der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo TaxOfficeName
			{
				get
				{
					return _taxOfficeName;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag DocumentPath der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo DocumentPath
			{
				get
				{
					return _documentPath;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag StatusYellowDate der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo StatusYellowDate
			{
				get
				{
					return _statusYellowDate;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag StatusRedDate der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo StatusRedDate
			{
				get
				{
					return _statusRedDate;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag KoalaGlobalId der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo KoalaGlobalId
			{
				get
				{
					return _koalaGlobalId;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag RunningNumber der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo RunningNumber
			{
				get
				{
					return _runningNumber;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag KoalaImported der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo KoalaImported
			{
				get
				{
					return _koalaImported;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag KoalaExported der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo KoalaExported
			{
				get
				{
					return _koalaExported;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag HasAccounting der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo HasAccounting
			{
				get
				{
					return _hasAccounting;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag HasPayroll der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo HasPayroll
			{
				get
				{
					return _hasPayroll;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag HasAbsentTimes der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo HasAbsentTimes
			{
				get
				{
					return _hasAbsentTimes;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag HasTravelCosts der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo HasTravelCosts
			{
				get
				{
					return _hasTravelCosts;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag HasTaxReturn der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo HasTaxReturn
			{
				get
				{
					return _hasTaxReturn;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag HasErp der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo HasErp
			{
				get
				{
					return _hasErp;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag ExportRunningNumber der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo ExportRunningNumber
			{
				get
				{
					return _exportRunningNumber;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag ImportRunningNumber der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo ImportRunningNumber
			{
				get
				{
					return _importRunningNumber;
				}
			}
			
			/// <summary>
			/// Info-Klasse, die zusätzliche für das Eintrag LogeGuid der Entität "CompanyShortInfoQuery" generierte Informationen enthält.
			/// </summary>
			public static IFieldInfo LogeGuid
			{
				get
				{
					return _logeGuid;
				}
			}
			
			/// <summary>
			/// Enthält die Info all Felder.
			/// </summary>
			public static IEnumerable<IFieldInfo> All
			{
				get
				{
					// The returned value is the array itself, typed only as IEnumerable, so a
					// caller can cast it back to an array and change the shared entries.
					return _all;
				}
			}
		}

		/// <summary>
		/// Sammlung von Informationen über die SQL-Parameter, mit der die Laden-Methode aufgerufen werden kann.
		/// </summary>
		public sealed class Parameters
		{
			private Parameters()
			{
			}
			
            /// <summary>
            /// "UserId" is the name bound by both ByUser load methods.
            /// </summary>
            private static IParameterInfo _userId =
                new ParameterInfo("UserId");
			
			/// <summary>
			/// Info-Klasse, die zusätzliche zum Parameter Name für die "UserId" Laden-Methode generierten Informationen enthält.
			/// </summary>
			public static IParameterInfo UserId
			{
				get
				{
					return _userId;
				}
			}
		}
		
		/// <summary>
		/// Sammlung von Informationen über das SQL-Select, dass beim Laden verwendet werden kann. 
		/// </summary>
		public sealed class Selects
		{
			private Selects()
			{
			}
			
            /// <summary>
            /// The select name "Default" must match a select the accessor knows for this entity.
            /// </summary>
            private static ISelectInfo _default =
                new SelectInfo("Default");
			/// <summary>
			/// Info-Klasse, die zusätzliche für die Laden-Methode "Default" generierte Informationen enthält.
			/// </summary>
			public static ISelectInfo Default
			{
				get
				{
					return _default;
				}
			}

            private static ISelectInfo _byUser =
                new SelectInfo("ByUser");
			/// <summary>
			/// Info-Klasse, die zusätzliche für die Laden-Methode "ByUser" generierte Informationen enthält.
			/// </summary>
			public static ISelectInfo ByUser
			{
				get
				{
					return _byUser;
				}
			}
		}
		
		/// <summary>
		/// Datenkontainer-Standardschnittstelle.
		/// </summary>
		public interface IData : IQueryEntityData
		{

            int Id
            {
                get;
            }

            string Name
            {
                get;
            }

            string Owner
            {
                get;
            }

            int Status
            {
                get;
            }

            string DBVersion
            {
                get;
            }

            string NewDBVersion
            {
                get;
            }

            string Path
            {
                get;
            }

            string GlobalId
            {
                get;
            }

            bool IsOwnCompany
            {
                get;
            }

            string CustomerNumber
            {
                get;
            }

            int PayrollDatacheckDone
            {
                get;
            }

            bool PayrollHasErrors
            {
                get;
            }

            bool PayrollSVMeldungen
            {
                get;
            }

            bool PayrollBNMeldungen
            {
                get;
            }

            bool IsPayrollTestCompany
            {
                get;
            }

            bool InsuranceFusionsCheckDone
            {
                get;
            }

            string Telephone
            {
                get;
            }

            string Fax
            {
                get;
            }

            string Email
            {
                get;
            }

            string TaxNumber
            {
                get;
            }

            string TaxOfficeName
            {
                get;
            }

            string DocumentPath
            {
                get;
            }

            DateTime StatusYellowDate
            {
                get;
            }

            DateTime StatusRedDate
            {
                get;
            }

            string KoalaGlobalId
            {
                get;
            }

            int RunningNumber
            {
                get;
            }

            bool KoalaImported
            {
                get;
            }

            bool KoalaExported
            {
                get;
            }

            bool HasAccounting
            {
                get;
            }

            bool HasPayroll
            {
                get;
            }

            bool HasAbsentTimes
            {
                get;
            }

            bool HasTravelCosts
            {
                get;
            }

            bool HasTaxReturn
            {
                get;
            }

            bool HasErp
            {
                get;
            }

            int ExportRunningNumber
            {
                get;
            }

            int ImportRunningNumber
            {
                get;
            }

            string LogeGuid
            {
                get;
            }
        }
	}
}
