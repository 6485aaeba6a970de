// Stand-in for the type library of the native data-backup host (ExternDasiMethodsLib): the base
// interface of IExternDasiMethods3. Its own members are not called by any managed part.
namespace ExternDasiMethodsLib
{
    public interface IExternDasiMethods2
    {
    }
}
