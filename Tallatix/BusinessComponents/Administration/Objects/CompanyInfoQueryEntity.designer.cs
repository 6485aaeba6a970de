namespace Tallatix.BusinessComponents.Administration.Objects {
    /// <summary>
    /// Repräsentiert eine QueryEntity für CompanyInfo.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Tallatix EntityDesigner", "3.0")]
    public sealed class CompanyInfoQueryEntity : Valvavel.Core.Persistence.IQueryEntity, Valvavel.Core.Persistence.IQueryEntityDataHandler {

        private IData _data;

        private Valvavel.Core.Persistence.IEntityContext _context;

        private CompanyInfoQueryEntity() : this(null) {
        }

        private CompanyInfoQueryEntity(Valvavel.Core.Persistence.IEntityContext context) {
            this._context = context;
        }

        #region IQueryEntityDataHandler-Member

        Valvavel.Core.Persistence.IQueryEntityData Valvavel.Core.Persistence.IQueryEntityDataHandler.Data {
            get {
                return _data;
            }
            set {
                this._data = (IData)value;
            }
        }

        #endregion

        #region IQueryEntity-Member

        Valvavel.Core.Persistence.IEntityContext Valvavel.Core.Persistence.IQueryEntity.Context {
            get { return _context; }
        }

        /// <summary>
        /// Gets the Id.
        /// </summary>
        public System.Int32 Id {
            get { return _data.Id; }
        }

        /// <summary>
        /// Gets the Name.
        /// </summary>
        public System.String Name {
            get { return _data.Name; }
        }

        /// <summary>
        /// Gets the Owner.
        /// </summary>
        public System.String Owner {
            get { return _data.Owner; }
        }

        /// <summary>
        /// Gets the State.
        /// </summary>
        public System.Int32 State {
            get { return _data.State; }
        }

        /// <summary>
        /// Gets the DBVersion.
        /// </summary>
        public System.String DBVersion {
            get { return _data.DBVersion; }
        }

        /// <summary>
        /// Gets the Path.
        /// </summary>
        public System.String Path {
            get { return _data.Path; }
        }

        /// <summary>
        /// Gets the CreatedOn.
        /// </summary>
        public System.DateTime? CreatedOn {
            get { return _data.CreatedOn; }
        }

        /// <summary>
        /// Gets the CreatedBy.
        /// </summary>
        public System.String CreatedBy {
            get { return _data.CreatedBy; }
        }

        /// <summary>
        /// Gets the ModifiedOn.
        /// </summary>
        public System.DateTime? ModifiedOn {
            get { return _data.ModifiedOn; }
        }

        /// <summary>
        /// Gets the ModifiedBy.
        /// </summary>
        public System.String ModifiedBy {
            get { return _data.ModifiedBy; }
        }

        /// <summary>
        /// Gets the Guid.
        /// </summary>
        public System.String Guid {
            get { return _data.Guid; }
        }

        #endregion

        /// <summary>
        /// Erzeugt eine Instanz der QueryEntity CompanyInfoQueryEntity mit der Repräsentation der Datenzeile 'Default'.
        /// </summary>
        /// <returns>Eine Instanz von CompanyInfoQueryEntity.</returns>
        public static CompanyInfoQueryEntity LoadEntityDefault() {
            Valvavel.Core.Persistence.ISqlParameterCollection _params = new Valvavel.Core.Persistence.SqlParameterCollection();
            Valvavel.Core.Persistence.QueryEntityAccessor<CompanyInfoQueryEntity> _qea = new Valvavel.Core.Persistence.QueryEntityAccessor<CompanyInfoQueryEntity>();
            return _qea.LoadEntity(_params, Selects.Default);
        }

        /// <summary>
        /// Erzeugt eine Auflistung von QueryEntities vom Typ CompanyInfoQueryEntity mit der Repräsentation der Datenzeile 'Default'.
        /// </summary>
        public static System.Collections.Generic.IList<CompanyInfoQueryEntity> LoadEntitiesDefault() {
            Valvavel.Core.Persistence.ISqlParameterCollection _params = new Valvavel.Core.Persistence.SqlParameterCollection();
            Valvavel.Core.Persistence.QueryEntityAccessor<CompanyInfoQueryEntity> _qea = new Valvavel.Core.Persistence.QueryEntityAccessor<CompanyInfoQueryEntity>();
            return _qea.LoadEntities(_params, Selects.Default);
        }

		/// <summary>
		/// Erzeugt eine Instanz der QueryEntity CompanyInfoQueryEntity mit der Repräsentation der Datenzeile 'ByGuid'.
		/// </summary>
		/// <param name="globalId">Parameter GlobalId</param>
		/// <returns>Eine Instanz von CompanyInfoQueryEntity.</returns>
		public static CompanyInfoQueryEntity LoadEntityByGuid(string globalId) {
			Valvavel.Core.Persistence.ISqlParameterCollection _params = new Valvavel.Core.Persistence.SqlParameterCollection();
			_params.Add(new Valvavel.Core.Persistence.SqlParameter(Parameters.GlobalId, globalId));
			Valvavel.Core.Persistence.QueryEntityAccessor<CompanyInfoQueryEntity> _qea = new Valvavel.Core.Persistence.QueryEntityAccessor<CompanyInfoQueryEntity>();
			return _qea.LoadEntity(_params, Selects.ByGuid);
		}

		/// <summary>
		/// Erzeugt eine Auflistung von QueryEntities vom Typ CompanyInfoQueryEntity mit der Repräsentation der Datenzeile 'ByGuid'.
		/// </summary>
		/// <param name="globalId">Parameter GlobalId</param>
		public static System.Collections.Generic.IList<CompanyInfoQueryEntity> LoadEntitiesByGuid(string globalId) {
			Valvavel.Core.Persistence.ISqlParameterCollection _params = new Valvavel.Core.Persistence.SqlParameterCollection();
			_params.Add(new Valvavel.Core.Persistence.SqlParameter(Parameters.GlobalId, globalId));
			Valvavel.Core.Persistence.QueryEntityAccessor<CompanyInfoQueryEntity> _qea = new Valvavel.Core.Persistence.QueryEntityAccessor<CompanyInfoQueryEntity>();
			return _qea.LoadEntities(_params, Selects.ByGuid);
		}

		/// <summary>
		/// Erzeugt eine Instanz der QueryEntity CompanyInfoQueryEntity mit der Repräsentation der Datenzeile 'ByUser'.
		/// </summary>
		/// <param name="userId">Parameter UserId</param>
		/// <returns>Eine Instanz von CompanyInfoQueryEntity.</returns>
		public static CompanyInfoQueryEntity LoadEntityByUser(int userId) {
			Valvavel.Core.Persistence.ISqlParameterCollection _params = new Valvavel.Core.Persistence.SqlParameterCollection();
			_params.Add(new Valvavel.Core.Persistence.SqlParameter(Parameters.UserId, userId));
			Valvavel.Core.Persistence.QueryEntityAccessor<CompanyInfoQueryEntity> _qea = new Valvavel.Core.Persistence.QueryEntityAccessor<CompanyInfoQueryEntity>();
			return _qea.LoadEntity(_params, Selects.ByUser);
		}

		/// <summary>
		/// Erzeugt eine Auflistung von QueryEntities vom Typ CompanyInfoQueryEntity mit der Repräsentation der Datenzeile 'ByUser'.
		/// </summary>
		/// <param name="userId">Parameter UserId</param>
		public static System.Collections.Generic.IList<CompanyInfoQueryEntity> LoadEntitiesByUser(int userId) {
			Valvavel.Core.Persistence.ISqlParameterCollection _params = new Valvavel.Core.Persistence.SqlParameterCollection();
			_params.Add(new Valvavel.Core.Persistence.SqlParameter(Parameters.UserId, userId));
			Valvavel.Core.Persistence.QueryEntityAccessor<CompanyInfoQueryEntity> _qea = new Valvavel.Core.Persistence.QueryEntityAccessor<CompanyInfoQueryEntity>();
			return _qea.LoadEntities(_params, Selects.ByUser);
		}

        /// <summary>
        /// Stellt die Verfügbaren Felder da.
        /// </summary>
		public sealed class Fields {

            private Fields() {}

            #region Fields

            /// <summary>
            /// Gets the Field Id
            /// </summary>
            public static Valvavel.Core.Persistence.IFieldInfo Id {
                get { return _id; }
            }

            /// <summary>
            /// Gets the Field Name
            /// </summary>
            public static Valvavel.Core.Persistence.IFieldInfo Name {
                get { return _name; }
            }

            /// <summary>
            /// Gets the Field Owner
            /// </summary>
            public static Valvavel.Core.Persistence.IFieldInfo Owner {
                get { return _owner; }
            }

            /// <summary>
            /// Gets the Field State
            /// </summary>
            public static Valvavel.Core.Persistence.IFieldInfo State {
                get { return _state; }
            }

            /// <summary>
            /// Gets the Field DBVersion
            /// </summary>
            public static Valvavel.Core.Persistence.IFieldInfo DBVersion {
                get { return _dBVersion; }
            }

            /// <summary>
            /// Gets the Field Path
            /// </summary>
            public static Valvavel.Core.Persistence.IFieldInfo Path {
                get { return _path; }
            }

            /// <summary>
            /// Gets the Field CreatedOn
            /// </summary>
            public static Valvavel.Core.Persistence.IFieldInfo CreatedOn {
                get { return _createdOn; }
            }

            /// <summary>
            /// Gets the Field CreatedBy
            /// </summary>
            public static Valvavel.Core.Persistence.IFieldInfo CreatedBy {
                get { return _createdBy; }
            }

            /// <summary>
            /// Gets the Field ModifiedOn
            /// </summary>
            public static Valvavel.Core.Persistence.IFieldInfo ModifiedOn {
                get { return _modifiedOn; }
            }

            /// <summary>
            /// Gets the Field ModifiedBy
            /// </summary>
            public static Valvavel.Core.Persistence.IFieldInfo ModifiedBy {
                get { return _modifiedBy; }
            }

            /// <summary>
            /// Gets the Field Guid
            /// </summary>
            public static Valvavel.Core.Persistence.IFieldInfo Guid {
                get { return _guid; }
            }

            private static Valvavel.Core.Persistence.IFieldInfo _id = new Valvavel.Core.Persistence.FieldInfo(typeof(CompanyInfoQueryEntity), "Id");

            private static Valvavel.Core.Persistence.IFieldInfo _name = new Valvavel.Core.Persistence.FieldInfo(typeof(CompanyInfoQueryEntity), "Name");

            private static Valvavel.Core.Persistence.IFieldInfo _owner = new Valvavel.Core.Persistence.FieldInfo(typeof(CompanyInfoQueryEntity), "Owner");

            private static Valvavel.Core.Persistence.IFieldInfo _state = new Valvavel.Core.Persistence.FieldInfo(typeof(CompanyInfoQueryEntity), "State");

            private static Valvavel.Core.Persistence.IFieldInfo _dBVersion = new Valvavel.Core.Persistence.FieldInfo(typeof(CompanyInfoQueryEntity), "DBVersion");

            private static Valvavel.Core.Persistence.IFieldInfo _path = new Valvavel.Core.Persistence.FieldInfo(typeof(CompanyInfoQueryEntity), "Path");

            private static Valvavel.Core.Persistence.IFieldInfo _createdOn = new Valvavel.Core.Persistence.FieldInfo(typeof(CompanyInfoQueryEntity), "CreatedOn");

            private static Valvavel.Core.Persistence.IFieldInfo _createdBy = new Valvavel.Core.Persistence.FieldInfo(typeof(CompanyInfoQueryEntity), "CreatedBy");

            private static Valvavel.Core.Persistence.IFieldInfo _modifiedOn = new Valvavel.Core.Persistence.FieldInfo(typeof(CompanyInfoQueryEntity), "ModifiedOn");

            private static Valvavel.Core.Persistence.IFieldInfo _modifiedBy = new Valvavel.Core.Persistence.FieldInfo(typeof(CompanyInfoQueryEntity), "ModifiedBy");

            private static Valvavel.Core.Persistence.IFieldInfo _guid = new Valvavel.Core.Persistence.FieldInfo(typeof(CompanyInfoQueryEntity), "Guid");

            #region All

            /// <summary>
            /// Gets an enumeration of all Fields.
            /// </summary>
            public static System.Collections.Generic.IEnumerable<Valvavel.Core.Persistence.IFieldInfo> All {
                get { return _all; }
            }

            private static Valvavel.Core.Persistence.IFieldInfo[] _all = new Valvavel.Core.Persistence.IFieldInfo[] {
				_id,
				_name,
				_owner,
				_state,
				_dBVersion,
				_path,
				_createdOn,
				_createdBy,
				_modifiedOn,
				_modifiedBy,
				_guid	};

            #endregion

            #endregion

        }

        /// <summary>
        /// Stellt die Parameter für den Gesamten Datentyp bereit.
        /// </summary>
		public sealed class Parameters {

            private Parameters() {}

            #region Parameters

            /// <summary>
            /// Gets the parameter GlobalId.
            /// </summary>
            public static Valvavel.Core.Persistence.IParameterInfo GlobalId {
                get { return _globalId; }
            }

            private static Valvavel.Core.Persistence.IParameterInfo _globalId = new Valvavel.Core.Persistence.ParameterInfo("GlobalId");

            /// <summary>
            /// Gets the parameter UserId.
            /// </summary>
            public static Valvavel.Core.Persistence.IParameterInfo UserId {
                get { return _userId; }
            }

            private static Valvavel.Core.Persistence.IParameterInfo _userId = new Valvavel.Core.Persistence.ParameterInfo("UserId");

			#endregion

		}

        /// <summary>
        /// Stellt die vorhandenen Selects für den Gesamten Datentyp bereit.
        /// </summary>
		public sealed class Selects {

            private Selects() {}

            #region Selects

            private static Valvavel.Core.Persistence.ISelectInfo _default = new Valvavel.Core.Persistence.SelectInfo("Default");

			/// <summary>
			/// Gets the Select Default.
			/// </summary>
			public static Valvavel.Core.Persistence.ISelectInfo Default {
				get { return _default; }
			}

            private static Valvavel.Core.Persistence.ISelectInfo _byGuid = new Valvavel.Core.Persistence.SelectInfo("ByGuid");

			/// <summary>
			/// Gets the Select ByGuid.
			/// </summary>
			public static Valvavel.Core.Persistence.ISelectInfo ByGuid {
				get { return _byGuid; }
			}

            private static Valvavel.Core.Persistence.ISelectInfo _byUser = new Valvavel.Core.Persistence.SelectInfo("ByUser");

			/// <summary>
			/// Gets the Select ByUser.
			/// </summary>
			public static Valvavel.Core.Persistence.ISelectInfo ByUser {
				get { return _byUser; }
			}

			#endregion

		}

        #region IData

        /// <summary>
        /// Schnittstelle für den QueryEntityDataProvider.
        /// </summary>
		public interface IData : Valvavel.Core.Persistence.IQueryEntityData {

            /// <summary>
			/// Gets the Id.
			/// </summary>
			System.Int32 Id { get; }

            /// <summary>
			/// Gets the Name.
			/// </summary>
			System.String Name { get; }

            /// <summary>
			/// Gets the Owner.
			/// </summary>
			System.String Owner { get; }

            /// <summary>
			/// Gets the State.
			/// </summary>
			System.Int32 State { get; }

            /// <summary>
			/// Gets the DBVersion.
			/// </summary>
			System.String DBVersion { get; }

            /// <summary>
			/// Gets the Path.
			/// </summary>
			System.String Path { get; }

            /// <summary>
			/// Gets the CreatedOn.
			/// </summary>
			System.DateTime? CreatedOn { get; }

            /// <summary>
			/// Gets the CreatedBy.
			/// </summary>
			System.String CreatedBy { get; }

            /// <summary>
			/// Gets the ModifiedOn.
			/// </summary>
			System.DateTime? ModifiedOn { get; }

            /// <summary>
			/// Gets the ModifiedBy.
			/// </summary>
			System.String ModifiedBy { get; }

            /// <summary>
			/// Gets the Guid.
			/// </summary>
			System.String Guid { get; }

        }

        #endregion
    }
}
