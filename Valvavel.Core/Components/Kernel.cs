using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Valvavel.Core.Components.Fragments;

namespace Valvavel.Core.Components
{
    /// <summary>
    /// Component container filled from fragment files (see <see cref="IConfigReader"/>). Components are made with their
    /// public default constructor; "transient" ones (the default) anew on each request, "singleton" ones once per kernel.
    /// </summary>
    public class Kernel : IKernel, IConfigReader, IDisposable
    {
        private readonly Dictionary<string, Registration> registrations = new Dictionary<string, Registration>(StringComparer.Ordinal);
        private readonly object sync = new object();
        private bool disposed;

        public object this[string key]
        {
            get
            {
                if (key == null)
                    throw new ArgumentNullException(nameof(key));
                Registration registration;
                lock (sync)
                {
                    if (disposed)
                        throw new ObjectDisposedException(GetType().FullName);
                    if (!registrations.TryGetValue(key, out registration))
                        throw new KeyNotFoundException("No component registered under '" + key + "'.");
                }
                return registration.Resolve();
            }
        }

        public bool HasComponent(string key)
        {
            lock (sync)
                return key != null && registrations.ContainsKey(key);
        }

        public T GetService<T>() where T : class
        {
            if (this is T self)
                return self;
            return (T)this[typeof(T).FullName];
        }

        /// <summary>Registers a component type under a key.</summary>
        public void Register(string key, Type type, bool singleton)
        {
            lock (sync)
                registrations[key] = new Registration(type, singleton);
        }

        public void RegisterFragments(string path)
        {
            RegisterFragments(path, new ConfigurationFileFilter());
        }

        public void RegisterFragments(string path, ConfigurationFileFilter filter)
        {
            // Callers name folders the Windows way (@".\Fragments").
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            if (!Directory.Exists(path))
                throw new DirectoryNotFoundException("Fragment folder not found: " + path);
            foreach (string file in Directory.GetFiles(path, filter.FileWildcard).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                RegisterFragment(file);
        }

        public void RegisterFragment(string fileName)
        {
            XDocument document = XDocument.Load(fileName);
            string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
            foreach (XElement component in document.Root.Elements("component"))
            {
                string typeName = (string)component.Attribute("type");
                string key = (string)component.Attribute("id") ?? (string)component.Attribute("service");
                if (typeName == null || key == null)
                    throw new FormatException(fileName + ": a component needs a type and an id or service.");
                Type type = FindType(typeName, folder);
                bool singleton = string.Equals((string)component.Attribute("lifestyle"), "singleton", StringComparison.OrdinalIgnoreCase);
                Register(key, type, singleton);
            }
        }

        /// <summary>Finds a type by its name; an assembly not yet loaded is looked for beside the fragment and one folder up.</summary>
        private static Type FindType(string typeName, string folder)
        {
            Type type = Type.GetType(typeName, false);
            if (type != null)
                return type;
            string[] parts = typeName.Split(new[] { ',' }, 2);
            string name = parts[0].Trim();
            type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name, false)).FirstOrDefault(t => t != null);
            if (type != null || parts.Length < 2)
                return type ?? throw new TypeLoadException("Component type not found: " + typeName);
            string assemblyName = new AssemblyName(parts[1].Trim()).Name;
            foreach (string dir in new[] { folder, Path.GetDirectoryName(folder) })
            {
                string file = dir == null ? null : Path.Combine(dir, assemblyName + ".dll");
                if (file != null && File.Exists(file))
                    return Assembly.LoadFrom(file).GetType(name, true);
            }
            throw new TypeLoadException("Component type not found: " + typeName);
        }

        public void Dispose()
        {
            List<Registration> all;
            lock (sync)
            {
                if (disposed)
                    return;
                disposed = true;
                all = registrations.Values.ToList();
                registrations.Clear();
            }
            foreach (Registration registration in all)
                registration.Release();
        }

        private sealed class Registration
        {
            private readonly Type type;
            private readonly bool singleton;
            private object instance;

            public Registration(Type type, bool singleton)
            {
                this.type = type;
                this.singleton = singleton;
            }

            public object Resolve()
            {
                if (!singleton)
                    return Activator.CreateInstance(type);
                lock (this)
                    return instance ?? (instance = Activator.CreateInstance(type));
            }

            public void Release()
            {
                (instance as IDisposable)?.Dispose();
                instance = null;
            }
        }
    }
}
