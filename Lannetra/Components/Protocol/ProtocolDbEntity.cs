/*
 * Entity class for one protocol row in the persistence framework. Each property reads or writes an
 * IData record that the framework supplies, Fields holds the column descriptors used in queries,
 * and Relations is empty. EntryTimestamp hides the two storage forms of the time: contexts whose
 * name starts with Standard keep ticks in TimestampLong, and others keep a DateTime in Timestamp.
 * The constructors are private, so instances come from framework calls such as EntityAccessor New
 * and LoadEntities, which DbProtocolPersister uses.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.SqlQuery;
using Valvavel.Core.Persistence.Runtime;

namespace Lannetra.Components.Protocol
{
	/// <summary>
	/// Each descriptor in Fields names its property by string, and IData repeats the same eight
	/// properties.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Tallatix EntityDesigner", "3.0")]
	public sealed class ProtocolDbEntity : IEntity, IEntityHandleProvider, IEntityDataHandler
	{
		#region Properties

        /// <summary>
        /// Chooses the storage column by context name, ignoring case. A missing TimestampLong reads
        /// as tick 0, which is DateTime.MinValue, and a missing Timestamp also reads as
        /// DateTime.MinValue, so an empty row gives the same value on both paths. Setting writes
        /// only the column of the current context and leaves the other one unchanged.
        /// </summary>
        public DateTime EntryTimestamp 
        { 
            get 
            {
                    
                // Needs a context; an entity built with the parameterless constructor has a null
                // _context and throws here.
                if (_context.Name.StartsWith("Standard", StringComparison.OrdinalIgnoreCase)) 
                {
                    return new DateTime(TimestampLong.HasValue ? TimestampLong.Value : 0);
                }
                else 
                {
                    return Timestamp.HasValue ? Timestamp.Value : DateTime.MinValue; 
                }
            } 
            set 
            { 
                if (_context.Name.StartsWith("Standard", StringComparison.OrdinalIgnoreCase)) 
                {
                    TimestampLong = value.Ticks;
                } 
                else 
                {
                    Timestamp = value;
                }
            } 
        }
        #endregion

		#region Factory Methods

		private ProtocolDbEntity() 
			: this(null)
		{
		}

		/// <summary>
		/// Per-instance cache handed to the framework through IEntity.RelatedEntitiesCache.
		/// </summary>
		private Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();

		private ProtocolDbEntity(IEntityContext context)
		{
			_context = context;
		}

		/// <summary>
		/// The framework assigns the row data here. The setter casts, so data that does not
		/// implement IData throws InvalidCastException.
		/// </summary>
		IEntityData IEntityDataHandler.Data { get { return _data; } set { _data = (IData)value; } }

		private IData _data;
		private IEntityContext _context;

		IEntityContext IEntity.Context { get { return _context; } }

		/// <summary>
		/// Delegates to the data record, so it works only after _data is set.
		/// </summary>
		public IEntityHandle Handle { get { return ((IEntityHandleProvider)_data).Handle; } }

		#endregion

		#region Properties

		/// <summary>
		/// Internal, like TimestampLong; outside code goes through EntryTimestamp, which picks one
		/// of the two.
		/// </summary>
		internal DateTime? Timestamp
		{
			get { return _data.Timestamp; }
			set { _data.Timestamp = value; }
		}

		public string Application
		{
			get { return _data.Application; }
			set { _data.Application = value; }
		}

		public string WindowsUser
		{
			get { return _data.WindowsUser; }
			set { _data.WindowsUser = value; }
		}

		public string TallatixUser
		{
			get { return _data.TallatixUser; }
			set { _data.TallatixUser = value; }
		}

		public string Data
		{
			get { return _data.Data; }
			set { _data.Data = value; }
		}

		/// <summary>
		/// Numeric flag: DbProtocolPersister writes 1 or 0 and treats any value above zero as write
		/// access.
		/// </summary>
		public long? WriteAccess
		{
			get { return _data.WriteAccess; }
			set { _data.WriteAccess = value; }
		}

		public long Id
		{
			get { return _data.Id; }
			set { _data.Id = value; }
		}

		internal long? TimestampLong
		{
			get { return _data.TimestampLong; }
			set { _data.TimestampLong = value; }
		}

		#endregion

		#region Relation Cache Management

		Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
		{
			get { return _relatedEntitiesCache; }
		}

		#endregion

		#region EntityManager

		/// <summary>
		/// Asks the persistence kernel for the manager of this context on every access; nothing
		/// here caches it.
		/// </summary>
		private IEntityManager<ProtocolDbEntity> Manager { get { return Valvavel.Core.Persistence.Runtime.PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<ProtocolDbEntity>(_context); } }

		#endregion

		#region Reset Methods

		/// <summary>
		/// Each reset helper sets its field to a default: null for strings, 0 for numbers, and new
		/// DateTime(), which is DateTime.MinValue, for Timestamp.
		/// </summary>
		private void ResetTimestamp() { Timestamp = new DateTime(); }
		private void ResetApplication() { Application = null; }
		private void ResetWindowsUser() { WindowsUser = null; }
		private void ResetTallatixUser() { TallatixUser = null; }
		private void ResetData() { Data = null; }
		private void ResetWriteAccess() { WriteAccess = 0; }
		private void ResetId() { Id = 0; }
		private void ResetTimestampLong() { TimestampLong = 0; }

		#endregion

		#region Nested Entities

		/// <summary>
		/// Static descriptors, one per stored column, used to build query terms such as the Id
		/// ordering and the timestamp filters in DbProtocolPersister. All holds all eight.
		/// </summary>
		public sealed class Fields
		{
			private Fields() { }

			private static readonly IFieldInfo _timestamp = new FieldInfo(typeof(ProtocolDbEntity), "Timestamp");
			public static IFieldInfo Timestamp { get { return _timestamp; } }

			private static readonly IFieldInfo _application = new FieldInfo(typeof(ProtocolDbEntity), "Application");
			public static IFieldInfo Application { get { return _application; } }

			private static readonly IFieldInfo _windowsUser = new FieldInfo(typeof(ProtocolDbEntity), "WindowsUser");
			public static IFieldInfo WindowsUser { get { return _windowsUser; } }

			private static readonly IFieldInfo _tallatixUser = new FieldInfo(typeof(ProtocolDbEntity), "TallatixUser");
			public static IFieldInfo TallatixUser { get { return _tallatixUser; } }

			private static readonly IFieldInfo _data = new FieldInfo(typeof(ProtocolDbEntity), "Data");
			public static IFieldInfo Data { get { return _data; } }

			private static readonly IFieldInfo _writeAccess = new FieldInfo(typeof(ProtocolDbEntity), "WriteAccess");
			public static IFieldInfo WriteAccess { get { return _writeAccess; } }

			private static readonly IFieldInfo _id = new FieldInfo(typeof(ProtocolDbEntity), "Id");
			public static IFieldInfo Id { get { return _id; } }

			private static readonly IFieldInfo _timestampLong = new FieldInfo(typeof(ProtocolDbEntity), "TimestampLong");
			public static IFieldInfo TimestampLong { get { return _timestampLong; } }


			private static readonly IFieldInfo[] _all = { _timestamp, _application, _windowsUser, _tallatixUser, _data, _writeAccess, _id, _timestampLong };
			public static IEnumerable<IFieldInfo> All { get { return _all; } }
		}

		/// <summary>
		/// No relations are defined, so All is empty.
		/// </summary>
		public sealed class Relations
		{
			private Relations() { }
			private static readonly IRelationInfo[] _all = {  };
			public static IEnumerable<IRelationInfo> All { get { return _all; } }
		}

		#endregion

		#region IData

		/// <summary>
		/// Contract for the row data the framework supplies; each entity property reads and writes
		/// through these members.
		/// </summary>
		public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider 
		{
			DateTime? Timestamp { get; set; }
			string Application { get; set; }
			string WindowsUser { get; set; }
			string TallatixUser { get; set; }
			string Data { get; set; }
			long? WriteAccess { get; set; }
			long Id { get; set; }
			long? TimestampLong { get; set; }
		}

		#endregion

	}
}
