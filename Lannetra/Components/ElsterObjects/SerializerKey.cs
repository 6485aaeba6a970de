/*
 * Cache key under which two lookups match when they name the same Type and the same root string; a
 * null type is refused when the key is built.
 */
using System;

namespace Lannetra.Components.ElsterObjects
{
    internal sealed class SerializerKey
    {
        private readonly string _root;
        private readonly Type _type;

        public SerializerKey(Type type, string root)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            _type = type;
            _root = root;
        }

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            var key = other as SerializerKey;
            // Roots are compared with string ==, so a null root and an empty root make different
            // keys.
            return (key != null) && (_type == key._type) && (_root == key._root);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"></see>.
        /// </returns>
        public override int GetHashCode()
        {
            // Null and empty roots both contribute 0, so such keys share the type's hash, which
            // stays consistent with Equals since equal keys still hash alike.
            return _type.GetHashCode() ^ (string.IsNullOrEmpty(_root)
                                              ? 0
                                              : _root.GetHashCode());
        }
    }
}
