using System;

namespace Galralia.Internal
{
    abstract partial class ValueProviderStream
    {
        /// <summary>
        /// Restores the value a resumed transfer had reached; streams that cannot resume refuse.
        /// </summary>
        public virtual void Init(UInt32 value)
        {
            throw new NotSupportedException(Name + " cannot resume");
        }
    }
}
