// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
namespace Tallatix.ApplicationFrame.CompositeUI.Configuration
{
    /// <summary>
    /// A module to load: the assembly that holds it and, where the assembly holds several modules, the module's
    /// namespace (its [Service] classes and <see cref="ModuleInit"/> live in it or below it).
    /// </summary>
    public interface IModuleInfo
    {
        string AssemblyFile { get; }

        string ModuleNamespace { get; }
    }

    public class ModuleInfo : IModuleInfo
    {
        public ModuleInfo(string assemblyFile, string moduleNamespace)
        {
            AssemblyFile = assemblyFile;
            ModuleNamespace = moduleNamespace;
        }

        public string AssemblyFile { get; private set; }

        public string ModuleNamespace { get; private set; }
    }
}
