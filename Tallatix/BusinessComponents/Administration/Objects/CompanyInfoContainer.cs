using System;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Containerklasse für Informationen zu Unternehmen (Mandanten).
    /// </summary>
    public class CompanyInfoContainer : ICompanyInfo
    {
	    #region Properties
        /// <summary>
        /// Gets the Id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets the Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the Owner.
        /// </summary>
        public string Owner { get; set; }

        /// <summary>
        /// Gets the State.
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// Gets the DBVersion.
        /// </summary>
        public int DBVersion { get; set; }

        /// <summary>
        /// Gets the Path.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Gets the Guid.
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// Gets the CreatedBy.
        /// </summary>
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets the CreatedOn.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets the ModifiedBy.
        /// </summary>
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Gets the ModifiedOn.
        /// </summary>
        public DateTime ModifiedOn { get; set; }

        #endregion
        
    }
}
