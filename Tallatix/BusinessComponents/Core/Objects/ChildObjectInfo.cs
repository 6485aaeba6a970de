/*
 * Pairs a child business object with its ChildAttributes and a WasSetToNull flag; all three start
 * as null or false and are set by the caller.
 */
using System.CodeDom;

namespace Tallatix.BusinessComponents.Core.Objects
{
    public class ChildObjectInfo
    {
        private IBusinessCore _coreObject;
        private ChildAttributes _childAttributes;

        public IBusinessCore CoreObject
        {
            get { return _coreObject; }
            set { _coreObject = value; }
        }

        public ChildAttributes ChildAttributes
        {
            get { return _childAttributes; }
            set { _childAttributes = value; }
        }

        public bool WasSetToNull { get; set; }
    }
}
