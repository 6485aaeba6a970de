// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
namespace Tallatix.ApplicationFrame.CompositeUI.Configuration
{
    /// <summary>
    /// A module to load: the assembly that holds it and, where the assembly holds several, the module class.
    /// </summary>
    public interface IModuleInfo
    {
        string AssemblyFile { get; }

        string ModuleType { get; }
    }

    public class ModuleInfo : IModuleInfo
    {
        public ModuleInfo(string assemblyFile, string moduleType)
        {
            AssemblyFile = assemblyFile;
            ModuleType = moduleType;
        }

        public string AssemblyFile { get; private set; }

        public string ModuleType { get; private set; }
    }
}
