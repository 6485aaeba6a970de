// Stand-in for the LightSwitch server runtime (Microsoft.LightSwitch and its Details, Framework.Base and Threading
// namespaces) under the report service's LightSwitch extension (042): the interfaces of a data workspace, its data
// services and entities with their property sets, and the application that creates a workspace. No LightSwitch
// application is here; ApplicationProvider.Current is the one a host sets.
using System.Collections;

namespace Microsoft.LightSwitch.Details
{
    public interface IProperty { string Name { get; } object Value { get; set; } }
    public interface IDetailsSet { IEnumerable All(); }
    public interface IDetails { IDetailsSet Properties { get; } }
    public interface IEntityDetails : IDetails { }
}

namespace Microsoft.LightSwitch
{
    using Microsoft.LightSwitch.Details;
    public interface IObjectWithDetails { IDetails Details { get; } }
    public interface IEntityObject : IObjectWithDetails { }
    public interface IDataService : IObjectWithDetails { }
    public interface IDataWorkspace : IObjectWithDetails { }
    public interface IExecutableWithResult { void Execute(); object Result { get; } }
}

namespace Microsoft.LightSwitch.Threading
{
    public interface IDispatcherObject { bool CheckAccess(); }
}

namespace Microsoft.LightSwitch.Framework.Base
{
    public interface IApplication { IDataWorkspace CreateDataWorkspace(); }
    public static class ApplicationProvider { public static IApplication Current { get; set; } }
}
