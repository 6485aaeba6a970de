/*
 * Resolves assemblies the runtime cannot find by loading a same-named .dll from a fixed subfolder
 * of the machine-wide application data folder. Attach and Detach add and remove the static handler
 * on the current domain's AssemblyResolve event.
 */
using System;
using System.IO;
using System.Reflection;

namespace Lannetra.Components.SysInfo.ManagedBridge
{
    public sealed class AssemblyResolveMyFolder
    {
        public static void Attach()
        {
            AppDomain.CurrentDomain.AssemblyResolve += LoadFromMyFolder;
        }

        public static void Detach()
        {
            AppDomain.CurrentDomain.AssemblyResolve -= LoadFromMyFolder;
        }

        private AssemblyResolveMyFolder()
        {
        }

        private static Assembly LoadFromMyFolder(object sender, ResolveEventArgs args)
        {
            // Only the simple name is kept, so a requested version or public key is not checked
            // against the loaded file.
            var assemblyName = new AssemblyName(args.Name);


            var path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            path = Path.Combine(path, "Tallatix");
            path = Path.Combine(path, "SysInfo");
            var assemblyPath = Path.Combine(path, assemblyName.Name + ".dll");
            if (!File.Exists(assemblyPath))
            {
                return null;
            }

            if (!File.Exists(assemblyPath))
            {
                return null;
            }

            Assembly loadedAssembly = Assembly.LoadFile(assemblyPath);
            return loadedAssembly;
        }

    }
}
