// Own code: the frame's configuration module, written from its callers (ShellHostUserControl, 112's HelpProviderService).
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Reflection;
using Tallatix.ApplicationFrame.CompositeUI;

namespace Tallatix.PayrollModules.ConfigurationService
{
    /// <summary>
    /// Settings and folders of the running product, taken from the info provider that the host hands the shell.
    /// </summary>
    public interface IConfigurationService
    {
        void SetInfoProvider(object infoProvider);

        string GetPath(string name);

        T GetConfiguration<T>(string name);
    }

    /// <summary>
    /// A value is looked for in the info provider (a dictionary, or an object with a property of that name),
    /// then in the appSettings. A path "name" is the setting "name" + "Path", else the folder "name" beside the
    /// application.
    /// </summary>
    [Service(typeof(IConfigurationService))]
    public class ConfigurationService : IConfigurationService
    {
        private object _infoProvider;

        public void SetInfoProvider(object infoProvider)
        {
            _infoProvider = infoProvider;
        }

        public string GetPath(string name)
        {
            string path = GetConfiguration<string>(name + "Path");
            return string.IsNullOrEmpty(path) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name) : path;
        }

        public T GetConfiguration<T>(string name)
        {
            object value = Lookup(name);
            if (value == null)
            {
                return default(T);
            }
            if (value is T)
            {
                return (T)value;
            }
            return (T)Convert.ChangeType(value, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
        }

        private object Lookup(string name)
        {
            IDictionary dictionary = _infoProvider as IDictionary;
            if (dictionary != null && dictionary.Contains(name))
            {
                return dictionary[name];
            }
            if (_infoProvider != null && dictionary == null)
            {
                PropertyInfo property = _infoProvider.GetType().GetProperty(name);
                if (property != null)
                {
                    return property.GetValue(_infoProvider, null);
                }
            }
            return ConfigurationManager.AppSettings[name];
        }
    }
}
