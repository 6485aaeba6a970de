using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using Valvavel.Core.Diagnostics.Logging;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Creates the platform and the services. The core fragment file beside this assembly names, per
    /// interface or service id, the implementing type:
    /// /FragmentDescription/ContainedComponents/Component[@name][@type].
    /// </summary>
    public static class ServiceCloudKernel
    {
        private const string FragmentFileCoreName = "Valvavel.ServiceCloud.Core.frg.xml";

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private static readonly object Lock = new object();
        private static IBusinessPlatform _businessPlatform;

        /// <summary>
        /// Full path of the core fragment file.
        /// </summary>
        public static string FragmentFileCoreFullPath
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(ServiceCloudKernel).Assembly.Location), FragmentFileCoreName); }
        }

        /// <summary>
        /// The one platform of the process, of the type the fragment file names.
        /// </summary>
        public static IBusinessPlatform BusinessPlatform
        {
            get
            {
                lock (Lock)
                {
                    if (_businessPlatform == null)
                    {
                        _businessPlatform = (IBusinessPlatform)CreateComponent(typeof(IBusinessPlatform).FullName);
                    }
                    return _businessPlatform;
                }
            }
        }

        public static T GetService<T>() where T : class
        {
            if (typeof(T) == typeof(IBusinessPlatform))
            {
                return (T)BusinessPlatform;
            }
            return CreateComponent(typeof(T).FullName) as T;
        }

        public static IService GetService(string serviceId)
        {
            return CreateComponent(serviceId) as IService;
        }

        /// <summary>
        /// Creates the class registered under a COM ProgId among the loaded assemblies.
        /// </summary>
        public static object GetComponent(string progId)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .FirstOrDefault(t => t.GetCustomAttributes(typeof(ProgIdAttribute), false)
                    .Cast<ProgIdAttribute>().Any(p => string.Equals(p.Value, progId, StringComparison.OrdinalIgnoreCase)));
            if (type == null)
            {
                throw new ServiceCloudException(ErrorCode.InvalidProgramState, string.Format(CultureInfo.InvariantCulture, "No component is registered as '{0}'.", progId));
            }
            return Activator.CreateInstance(type);
        }

        private static object CreateComponent(string name)
        {
            var document = new XmlDocument { XmlResolver = null };
            document.Load(FragmentFileCoreFullPath);
            var typeNode = document.SelectSingleNode(string.Format(CultureInfo.InvariantCulture,
                "/FragmentDescription/ContainedComponents/Component[@name='{0}']/@type", name));
            if (typeNode == null)
            {
                Logger.Warn(string.Format(CultureInfo.InvariantCulture, "No component '{0}' in {1}", name, FragmentFileCoreFullPath));
                return null;
            }
            Type type = Type.GetType(typeNode.Value, true);
            return Activator.CreateInstance(type);
        }
    }
}
