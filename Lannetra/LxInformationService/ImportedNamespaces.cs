// SelfInstaller.cs names this namespace in a using directive and takes nothing from it; declared
// here so that the directive resolves.
namespace RestartableProcessLib
{
}
