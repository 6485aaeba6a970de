/*
 * Bundles the company, object type, owner, object id and calculation date for a plausibility
 * check, all fixed at construction, with one counter that stays writable afterwards.
 */
namespace Tallatix.GlobalEventParams
{
    public class PlausibilityCheckParams
    {
        private object _companyId;
        private object _objectType;
        private object _owner;
        private object _objectId;
        private System.DateTime _calculationDate;
        /// <summary>
        /// Not set by the constructor, so it starts at 0 until a caller assigns Count.
        /// </summary>
        private int _count;

        public PlausibilityCheckParams(object companyId, object objType, object owner, object objId, System.DateTime calculationDate)
        {
            // Only object type, owner and object id are null-checked; companyId may be null, so
            // CompanyId can return null while the other three identifiers never do.
            if (objType == null) { throw new System.ArgumentNullException(nameof(objType)); }
            if (owner == null) { throw new System.ArgumentNullException(nameof(owner)); }
            if (objId == null) { throw new System.ArgumentNullException(nameof(objId)); }

            _companyId = companyId;
            _objectType = objType;
            _owner = owner;
            _objectId = objId;
            _calculationDate = calculationDate;
        }

        public object CompanyId { get => _companyId; }

        public object ObjectType { get => _objectType; }

        public object Owner { get => _owner; }

        public object ObjectId { get => _objectId; }

        public System.DateTime CalculationDate { get => _calculationDate; }

        public int Count { get => _count; set => _count = value; }
    }
}
