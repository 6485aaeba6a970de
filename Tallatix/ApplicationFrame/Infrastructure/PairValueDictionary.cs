/*
 * Maps each key to a read-only pair of values; the three-argument Add wraps both values in a
 * PairValues before storing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Tallatix.ApplicationFrame.Infrastructure
{
    [Serializable]
    public class PairValueDictionary<Tkey, V1, V2> : Dictionary<Tkey, PairValues<V1, V2>>
    {
        public PairValueDictionary()
        {
        }

        /// <summary>
        /// Deserialization constructor that lets the base Dictionary restore the serialized
        /// entries.
        /// </summary>
        protected PairValueDictionary(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public void Add(Tkey key, V1 value1, V2 value2)
        {
            // The base Add throws on a null or duplicate key.
            base.Add(key, new PairValues<V1, V2>(value1, value2));
        }
    }

    public class PairValues<V1, V2>
    {
        private V1 _value1;
        private V2 _value2;

        public PairValues(V1 v1, V2 v2)
        {
            _value1 = v1;
            _value2 = v2;
        }

        public V1 Value1
        {
            get { return _value1; }
        }

        public V2 Value2
        {
            get { return _value2; }
        }
    }
}
