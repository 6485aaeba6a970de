// Own code: the namespace that the application states import and of which they use no type; an empty class so
// that the namespace exists.
namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.CodeAnalysis
{
    internal static class NamespaceDoc
    {
    }
}
