using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Valvavel.Core.Persistence
{
    /// <summary>
    /// The framework's implementation of an entity's (or query entity's) nested <c>IData</c> interface: the field values,
    /// whether the row is new, changed or deleted, and its handle. A change made while an <see cref="EntityTransactionScope"/>
    /// is open enlists the data there, so that completing the scope writes it.
    /// </summary>
    internal sealed class EntityData : RealProxy, IRemotingTypeInfo
    {
        private Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.Ordinal);

        public EntityData(Mapping mapping, EntityContext context)
            : base(typeof(MarshalByRefObject))
        {
            Mapping = mapping;
            Context = context;
            IsNew = true;
        }

        public Mapping Mapping { get; }

        public EntityContext Context { get; }

        public bool IsNew { get; set; }

        public bool IsModified { get; set; }

        public bool IsDeleted { get; set; }

        public string TypeName { get; set; }

        public object this[string field]
        {
            get { return _values.TryGetValue(field, out object value) ? value : ValueConverter.To(null, Mapping.Field(field).Type); }
            set { _values[field] = value; }
        }

        public object KeyValue => this[Mapping.Key.Name];

        /// <summary>The state to go back to when a transaction that wrote this data rolls back.</summary>
        public Action Snapshot()
        {
            Dictionary<string, object> values = new Dictionary<string, object>(_values);
            bool isNew = IsNew, isModified = IsModified, isDeleted = IsDeleted;
            return () => { _values = values; IsNew = isNew; IsModified = isModified; IsDeleted = isDeleted; };
        }

        public static EntityData Of(object data) => data == null ? null : (EntityData)RemotingServices.GetRealProxy(data);

        public bool CanCastTo(Type fromType, object o) => fromType.IsAssignableFrom(Mapping.DataType);

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            MethodInfo method = (MethodInfo)call.MethodBase;
            object result = null;
            if (method.DeclaringType == typeof(IEntityHandleProvider))
                result = IsNew || Mapping.Key == null ? null : Activator.CreateInstance(typeof(EntityHandle<>).MakeGenericType(Mapping.Type), KeyValue);
            else if (method.DeclaringType == typeof(IModifiedFlagProvider))
                result = IsNew || IsModified;
            else if (method.Name.StartsWith("get_", StringComparison.Ordinal))
                result = this[method.Name.Substring(4)];
            else if (method.Name.StartsWith("set_", StringComparison.Ordinal))
            {
                this[method.Name.Substring(4)] = call.InArgs[0];
                IsModified = true;
                EntityTransactionScope.Current?.Enlist(this);
            }
            else if (method.DeclaringType == typeof(object))
                result = method.Name == "GetType" ? Mapping.DataType : method.Invoke(this, call.Args);
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
