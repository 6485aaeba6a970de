namespace Tallatix.BusinessComponents.Administration.Objects {
    
    /// <summary>
    /// Repräsentiert eine Entität (CompanyEntity)
    /// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Tallatix EntityDesigner", "3.0")]
    public sealed class CompanyEntity : Valvavel.Core.Persistence.IEntity, Valvavel.Core.Persistence.IEntityHandleProvider, Valvavel.Core.Persistence.IEntityDataHandler {
        
        private IData _data;
        
		private Valvavel.Core.Persistence.IEntityContext _context;
		
        private CompanyEntity() : this(null) {
		}
		
        private System.Collections.Generic.Dictionary<Valvavel.Core.Persistence.IRelationInfo, Valvavel.Core.Persistence.IRelatedEntityCollection> _relatedEntitiesCache = new System.Collections.Generic.Dictionary<Valvavel.Core.Persistence.IRelationInfo, Valvavel.Core.Persistence.IRelatedEntityCollection>();
		
        private CompanyEntity(Valvavel.Core.Persistence.IEntityContext context) {
			this._context = context;
		}

		#region IEntityDataHandler-Member

		Valvavel.Core.Persistence.IEntityData Valvavel.Core.Persistence.IEntityDataHandler.Data {
			get {
                return _data;
            }
			set {
				this._data = (IData)value;
			}
		}
		
		#endregion

		#region IEntity-Member
		
		Valvavel.Core.Persistence.IEntityContext Valvavel.Core.Persistence.IEntity.Context {
			get { return _context; }
		}
		
        public Valvavel.Core.Persistence.IEntityHandle Handle {
            get { return _data.Handle; }
        }

        public System.Int32 Id {
			get { return _data.Id; }
            set { _data.Id = value; }
        }
        
		public System.String Name {
			get { return _data.Name; }
            set { _data.Name = value; }
        }
        
		public System.String Name2 {
			get { return _data.Name2; }
            set { _data.Name2 = value; }
        }

        #endregion
        
        #region IEntity::RelatedEntitiesCache-Member
        
		System.Collections.Generic.Dictionary<Valvavel.Core.Persistence.IRelationInfo, Valvavel.Core.Persistence.IRelatedEntityCollection> Valvavel.Core.Persistence.IEntity.RelatedEntitiesCache {
			get { return _relatedEntitiesCache; }
		}
		
		#endregion
		
		#region Modell-Api-Member
        
        private Valvavel.Core.Persistence.IEntityManager<CompanyEntity> Manager {
			get { return Valvavel.Core.Persistence.Runtime.PersistenceKernel.Instance.GetService<Valvavel.Core.Persistence.Runtime.IEntityManagerFactory>().GetManager<CompanyEntity>(_context); }
        }

        private void ResetId() {
            this.Id = default(System.Int32);
        }

        private void ResetName() {
            this.Name = default(System.String);
        }

        private void ResetName2() {
            this.Name2 = default(System.String);
        }
        
        #endregion
        
        public sealed class Fields {
            
            private Fields() {}

            #region Fields

            public static Valvavel.Core.Persistence.IFieldInfo Id {
				get { return _id; }
            }

            public static Valvavel.Core.Persistence.IFieldInfo Name {
				get { return _name; }
            }

            public static Valvavel.Core.Persistence.IFieldInfo Name2 {
				get { return _name2; }
            }

	        private static Valvavel.Core.Persistence.IFieldInfo _id = new Valvavel.Core.Persistence.FieldInfo(typeof(CompanyEntity), "Id");
		
	        private static Valvavel.Core.Persistence.IFieldInfo _name = new Valvavel.Core.Persistence.FieldInfo(typeof(CompanyEntity), "Name");
		
	        private static Valvavel.Core.Persistence.IFieldInfo _name2 = new Valvavel.Core.Persistence.FieldInfo(typeof(CompanyEntity), "Name2");
		
	        #region All

			public static System.Collections.Generic.IEnumerable<Valvavel.Core.Persistence.IFieldInfo> All {
                get { return _all; }
            }

            private static Valvavel.Core.Persistence.IFieldInfo[] _all = new Valvavel.Core.Persistence.IFieldInfo[] {
				_id,
				_name,
				_name2	};
		
            #endregion
			
			#endregion
            
		}
		
		public sealed class Relations {
            
            private Relations() {}
            
            #region All
            
            public static System.Collections.Generic.IEnumerable<Valvavel.Core.Persistence.IRelationInfo> All {
                get { return _all; }
            }
            
            private static Valvavel.Core.Persistence.IRelationInfo[] _all = new Valvavel.Core.Persistence.IRelationInfo[0];
            
            #endregion
            
        }

		/// <summary>
		/// Schnittstelle für den EntityDataProvider.
		/// </summary>
		public interface IData : Valvavel.Core.Persistence.IEntityData, Valvavel.Core.Persistence.IEntityHandleProvider, Valvavel.Core.Persistence.IModifiedFlagProvider {

			#region Properties
        
			System.Int32 Id { get; set; }

			System.String Name { get; set; }

			System.String Name2 { get; set; }

			#endregion

		}

   }
}
