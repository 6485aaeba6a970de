// Stand-in for the obfuscator's runtime: its start-up hook, which has nothing to set up here.
namespace Bootstrap
{
    internal static class RuntimeBootstrap
    {
        public static void Initialize()
        {
        }
    }
}
