/*
 * Abstract base declaring who created and last modified an entity and when; the persisters fill
 * these fields on save.
 */
using System;

namespace Tallatix.BusinessComponents.Core.Objects
{
    public abstract class ChangeInfoEntity
    {
        public abstract DateTime CreatedOn { get; set; }
        public abstract string CreatedBy { get; set; }
        public abstract DateTime ModifiedOn { get; set; }
        public abstract string ModifiedBy { get; set; }
    }
}
