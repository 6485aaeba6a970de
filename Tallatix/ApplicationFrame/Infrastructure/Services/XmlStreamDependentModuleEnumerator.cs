// Own code: missing classes of this part, written from their callers (SmartClientApplication, UserControlShellApplication)
// and the interfaces of 109 (IModuleInfoStore, ISolutionProfileParser, IDependentModuleInfo).
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.CompositeUI.Configuration;
using Tallatix.ApplicationFrame.CompositeUI.Services;

namespace Tallatix.ApplicationFrame.Infrastructure.Services
{
    /// <summary>
    /// A module of the profile catalog with the names of the modules it needs.
    /// </summary>
    public class DependentModuleInfo : ModuleInfo, IDependentModuleInfo
    {
        private readonly List<string> _dependencies = new List<string>();

        public DependentModuleInfo(string name, string assemblyFile, string moduleNamespace)
            : base(assemblyFile, moduleNamespace)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public IList<string> Dependencies { get { return _dependencies; } }
    }

    /// <summary>
    /// Reads a profile catalog:
    /// &lt;SolutionProfile&gt;&lt;Modules&gt;&lt;ModuleInfo Name=".." AssemblyFile=".." Namespace=".."&gt;
    /// &lt;Dependencies&gt;&lt;Dependency Name=".."/&gt;&lt;/Dependencies&gt;&lt;/ModuleInfo&gt;&lt;/Modules&gt;&lt;/SolutionProfile&gt;
    /// (modules may also stand in &lt;Section&gt;s).
    /// </summary>
    public class SolutionProfileParser : ISolutionProfileParser
    {
        public IModuleInfo[] Parse(string xml)
        {
            List<IModuleInfo> modules = new List<IModuleInfo>();
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            foreach (XmlElement element in document.GetElementsByTagName("ModuleInfo"))
            {
                string assemblyFile = element.GetAttribute("AssemblyFile");
                if (assemblyFile.Length == 0)
                {
                    throw new FormatException("A ModuleInfo of the profile catalog has no AssemblyFile.");
                }
                string moduleNamespace = element.GetAttribute("Namespace");
                string name = element.GetAttribute("Name");
                DependentModuleInfo module = new DependentModuleInfo(
                    name.Length > 0 ? name : (moduleNamespace.Length > 0 ? moduleNamespace : Path.GetFileNameWithoutExtension(assemblyFile)),
                    assemblyFile, moduleNamespace);
                foreach (XmlElement dependency in element.GetElementsByTagName("Dependency"))
                {
                    module.Dependencies.Add(dependency.GetAttribute("Name"));
                }
                modules.Add(module);
            }
            return modules.ToArray();
        }
    }

    /// <summary>
    /// Lists the modules of the profile catalog that the module info store reads.
    /// </summary>
    public class XmlStreamDependentModuleEnumerator : IModuleEnumerator
    {
        private IModuleInfoStore _moduleInfoStore;
        private ISolutionProfileParser _parser = new SolutionProfileParser();

        [ServiceDependency]
        public IModuleInfoStore ModuleInfoStore
        {
            get { return _moduleInfoStore; }
            set { _moduleInfoStore = value; }
        }

        public ISolutionProfileParser Parser
        {
            get { return _parser; }
            set { _parser = value; }
        }

        public IModuleInfo[] EnumerateModules()
        {
            string xml = _moduleInfoStore != null ? _moduleInfoStore.GetModuleListXml : null;
            return string.IsNullOrEmpty(xml) ? new IModuleInfo[0] : _parser.Parse(xml);
        }
    }

    /// <summary>
    /// Loads modules after the modules they depend on; a missing or circular dependency is an error.
    /// </summary>
    public class DependentModuleLoaderService : ModuleLoaderService
    {
        public override void Load(WorkItem workItem, params IModuleInfo[] modules)
        {
            base.Load(workItem, Order(modules));
        }

        private static IModuleInfo[] Order(IModuleInfo[] modules)
        {
            Dictionary<string, IModuleInfo> byName = new Dictionary<string, IModuleInfo>();
            foreach (IModuleInfo module in modules)
            {
                IDependentModuleInfo dependent = module as IDependentModuleInfo;
                if (dependent != null)
                {
                    byName[dependent.Name] = module;
                }
            }
            List<IModuleInfo> ordered = new List<IModuleInfo>();
            HashSet<IModuleInfo> visiting = new HashSet<IModuleInfo>();
            foreach (IModuleInfo module in modules)
            {
                Visit(module, byName, visiting, ordered);
            }
            return ordered.ToArray();
        }

        private static void Visit(IModuleInfo module, Dictionary<string, IModuleInfo> byName, HashSet<IModuleInfo> visiting, List<IModuleInfo> ordered)
        {
            if (ordered.Contains(module))
            {
                return;
            }
            if (!visiting.Add(module))
            {
                throw new InvalidOperationException("The modules of the profile catalog depend on each other in a circle.");
            }
            IDependentModuleInfo dependent = module as IDependentModuleInfo;
            if (dependent != null)
            {
                foreach (string name in dependent.Dependencies)
                {
                    IModuleInfo needed;
                    if (!byName.TryGetValue(name, out needed))
                    {
                        throw new InvalidOperationException("The module " + dependent.Name + " needs the module " + name + ", which the profile catalog does not list.");
                    }
                    Visit(needed, byName, visiting, ordered);
                }
            }
            visiting.Remove(module);
            ordered.Add(module);
        }
    }
}
