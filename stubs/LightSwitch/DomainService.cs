// Stand-in for WCF RIA Services on the server (System.ServiceModel.DomainServices.Server), which hosts the LightSwitch
// extension's domain service (042): the base class and the query attribute. No RIA host is here; the service's
// methods are called directly.
using System;

namespace System.ServiceModel.DomainServices.Server
{
    public abstract class DomainService : IDisposable
    {
        public void Dispose() { }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class QueryAttribute : Attribute
    {
        public bool IsDefault { get; set; }
    }
}
