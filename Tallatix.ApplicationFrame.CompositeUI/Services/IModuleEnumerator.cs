// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections.Generic;
using Tallatix.ApplicationFrame.CompositeUI.Configuration;

namespace Tallatix.ApplicationFrame.CompositeUI.Services
{
    /// <summary>
    /// Lists the modules the application loads.
    /// </summary>
    public interface IModuleEnumerator
    {
        IModuleInfo[] EnumerateModules();
    }

    /// <summary>
    /// Loads modules into a work item.
    /// </summary>
    public interface IModuleLoaderService
    {
        IList<LoadedModuleInfo> LoadedModules { get; }

        event EventHandler<LoadedModuleEventArgs> ModuleLoaded;

        void Load(WorkItem workItem, params IModuleInfo[] modules);
    }

    public class LoadedModuleInfo
    {
        public LoadedModuleInfo(string name, Type moduleType)
        {
            Name = name;
            ModuleType = moduleType;
        }

        public string Name { get; private set; }

        public Type ModuleType { get; private set; }
    }

    public class LoadedModuleEventArgs : EventArgs
    {
        public LoadedModuleEventArgs(LoadedModuleInfo module)
        {
            Module = module;
        }

        public LoadedModuleInfo Module { get; private set; }
    }

    /// <summary>
    /// Who the user is.
    /// </summary>
    public interface IAuthenticationService
    {
        void Authenticate();
    }
}
