// Stand-in for the runtime hook of the code protector that the shipped (protected) assemblies call when a class is
// first used (PayPalAPIInterfaceClient calls it). This build is not protected, so there is nothing to set up.
namespace RuntimeSupport
{
    public static class ModuleInitializer
    {
        public static void Initialize()
        {
        }
    }
}
