// Own code: the namespaces that OnBCenterView imports and of which it uses no type; each gets an empty class so
// that the namespace exists.
namespace Valvavel.ServiceCloud.Services.OnlineBackup.Core.Exceptions
{
    internal static class NamespaceDoc
    {
    }
}

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Services
{
    internal static class NamespaceDoc
    {
    }
}

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Services.Entities
{
    internal static class NamespaceDoc
    {
    }
}

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Services.Provider
{
    internal static class NamespaceDoc
    {
    }
}
