/*
 * An attribute that carries one string id on a class, struct, property or field. The GetId helpers
 * read it back and match it by string equality.
 */
using System;

namespace EBalanceData.Common
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property |
                    AttributeTargets.Field, AllowMultiple = false)]
    public sealed class IdAttribute : Attribute
    {
        private readonly string _id;

        public IdAttribute(string id)
        {
            _id = id;
        }

        public string Id
        {
            get { return _id; }
        }
    }
}
