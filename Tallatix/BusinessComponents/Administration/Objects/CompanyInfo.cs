using System;

using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Containerklasse für Informationen zu Unternehmen (Mandanten).
    /// </summary>
    public class CompanyInfo : BusinessObjectBase, ICompanyInfo
    {
        #region Fields
        /// <summary>
        /// Read-only source for all properties; the first constructor sets it only when the
        /// persister is non-null, the second only when queryEntity is non-null.
        /// </summary>
        private CompanyInfoQueryEntity _data;
        #endregion

        #region Constructors
        /// <summary>
        /// Initialisiert eine Instanz der CompanyInfo-Klasse.
        /// </summary>
        /// <param name="session">Die Session eines Unternehmens (Mandanten)</param>
        /// <param name="persister">Das Persisterobjekt mit den Informationen zum Unternehmen (Mandanten).</param>
        public CompanyInfo(ISessionInstance session, Persister persister) : base(session) {
            // With a null persister _data stays null, and every property getter below then throws
            // NullReferenceException.
            if(persister != null) {
                // The cast requires the persister to carry a CompanyInfoQueryEntity; any other
                // query entity type throws InvalidCastException.
                _data = (CompanyInfoQueryEntity)persister.QueryEntity;
            }
        }

        /// <summary>
        /// Initialisiert eine Instanz der CompanyInfo-Klasse.
        /// </summary>
        /// <param name="session">Die Session eines Unternehmens (Mandanten)</param>
        /// <param name="queryEntity">Die QueryEntity mit Informationen zum Unternehmen (Mandanten).</param>
        public CompanyInfo(ISessionInstance session, CompanyInfoQueryEntity queryEntity) : base(session) {
            // A null queryEntity leaves _data null in the same way, so property reads fail.
            if(queryEntity != null) {
                _data = queryEntity;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the Id.
        /// </summary>
        public int Id
        {
            get { return _data.Id; }
        }

        /// <summary>
        /// Gets the Name.
        /// </summary>
        public string Name
        {
            get { return _data.Name; }
        }

        /// <summary>
        /// Gets the Owner.
        /// </summary>
        public string Owner
        {
            get { return _data.Owner; }
        }

        /// <summary>
        /// Gets the State.
        /// </summary>
        public int State
        {
            get { return _data.State; }
        }

        /// <summary>
        /// Gets the DBVersion.
        /// </summary>
        public int DBVersion
        {
            // DBVersion is stored as text and parsed on every read, so a null, empty or
            // non-numeric value throws here. The value is never cached.
            get { return int.Parse(_data.DBVersion); }
        }

        /// <summary>
        /// Gets the Path.
        /// </summary>
        public string Path
        {
            get { return _data.Path; }
        }

        /// <summary>
        /// Gets the Guid.
        /// </summary>
        public string Guid
        {
            get { return _data.Guid; }
        }

        /// <summary>
        /// Gets the CreatedBy.
        /// </summary>
        public string CreatedBy
        {
            get { return _data.CreatedBy; }
        }

        /// <summary>
        /// Gets the CreatedOn.
        /// </summary>
        public DateTime CreatedOn
        {
            // A missing creation date comes back as DateTime.MinValue rather than null, so callers
            // cannot tell an unset date from a real one.
            get { return _data.CreatedOn.GetValueOrDefault(); }
        }

        /// <summary>
        /// Gets the ModifiedBy.
        /// </summary>
        public string ModifiedBy
        {
            get { return _data.ModifiedBy; }
        }

        /// <summary>
        /// Gets the ModifiedOn.
        /// </summary>
        public DateTime ModifiedOn
        {
            // Same as CreatedOn: a null ModifiedOn becomes DateTime.MinValue.
            get { return _data.ModifiedOn.GetValueOrDefault(); }
        }
        #endregion
        
    }

}
