// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Tallatix.ApplicationFrame.CompositeUI.Configuration;

namespace Tallatix.ApplicationFrame.CompositeUI.Services
{
    /// <summary>
    /// Loads each module once: its assembly (from the application's folder), the [Service] classes of the module's
    /// namespace as services of the work item, then its module class (a <see cref="ModuleInit"/>, where it has
    /// one) built in the work item, whose AddServices and Load run.
    /// </summary>
    public class ModuleLoaderService : IModuleLoaderService
    {
        private readonly List<LoadedModuleInfo> _loaded = new List<LoadedModuleInfo>();

        public IList<LoadedModuleInfo> LoadedModules { get { return _loaded.AsReadOnly(); } }

        public event EventHandler<LoadedModuleEventArgs> ModuleLoaded;

        public virtual void Load(WorkItem workItem, params IModuleInfo[] modules)
        {
            foreach (IModuleInfo module in modules)
            {
                LoadModule(workItem, module);
            }
        }

        protected void LoadModule(WorkItem workItem, IModuleInfo module)
        {
            string name = string.IsNullOrEmpty(module.ModuleNamespace) ? module.AssemblyFile : module.ModuleNamespace;
            if (_loaded.Any(l => l.Name == name))
            {
                return;
            }
            Assembly assembly = LoadAssembly(module.AssemblyFile);
            List<Type> types = TypesOf(assembly).Where(t => InModule(t, module.ModuleNamespace)).ToList();
            foreach (Type type in types)
            {
                foreach (ServiceAttribute attribute in type.GetCustomAttributes(typeof(ServiceAttribute), false))
                {
                    Type registerAs = attribute.RegisterAs ?? type;
                    if (attribute.AddOnDemand)
                    {
                        workItem.Services.AddOnDemand(type, registerAs);
                    }
                    else
                    {
                        workItem.Services.AddNew(type, registerAs);
                    }
                }
            }
            Type moduleType = types.FirstOrDefault(t => typeof(ModuleInit).IsAssignableFrom(t) && !t.IsAbstract);
            if (moduleType != null)
            {
                ModuleInit init = (ModuleInit)workItem.Items.AddNew(moduleType, null);
                init.AddServices();
                init.Load();
            }
            LoadedModuleInfo loaded = new LoadedModuleInfo(name, moduleType);
            _loaded.Add(loaded);
            if (ModuleLoaded != null)
            {
                ModuleLoaded(this, new LoadedModuleEventArgs(loaded));
            }
        }

        private static bool InModule(Type type, string moduleNamespace)
        {
            return string.IsNullOrEmpty(moduleNamespace) ||
                   (type.Namespace != null && (type.Namespace == moduleNamespace || type.Namespace.StartsWith(moduleNamespace + ".")));
        }

        private static Type[] TypesOf(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null).ToArray();
            }
        }

        private static Assembly LoadAssembly(string assemblyFile)
        {
            string name = Path.GetFileNameWithoutExtension(assemblyFile);
            Assembly loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name);
            if (loaded != null)
            {
                return loaded;
            }
            string path = Path.IsPathRooted(assemblyFile) ? assemblyFile : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assemblyFile);
            return Assembly.LoadFrom(path);
        }
    }
}
