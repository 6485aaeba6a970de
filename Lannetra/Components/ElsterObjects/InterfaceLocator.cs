/*
 * Resolves interface implementations from an external plugin and caches one instance per interface
 * type. The first access to InterfaceDict reads the plugin path from the registry and may append
 * the configured elsterVersion folder. It then registers the plugin's *.Elster.frg fragment files
 * with a new Kernel. LoadInterface asks that kernel for the type's full name while the current
 * directory points at the plugin folder, and all this state is static and shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using Valvavel.Core.Components;
using Valvavel.Core.Components.Fragments;
using Microsoft.Win32;

namespace Lannetra.Components.ElsterObjects
{
    /// <summary>
    /// Loads interfaces implemented in an elster plugin
    /// Requires properly installed range 99 component "VALVAVEL.Core.v3.0"
    /// Requires properly installed registry key "HKLM\Software\Tallatix\Elektronische Steueranmeldung\Verzeichnisse\Prog" in x86/x64 hives
    /// </summary>
    public static class InterfaceLocator
    {
        /// <summary>
        /// Keyed by the interface's full type name. It stays null until setup finishes, so a setup
        /// that throws is run again on the next access.
        /// </summary>
        private static IDictionary<string, object> _interfaceDict;

        /// <summary>
        /// Created during setup; LoadInterface reaches it only after touching InterfaceDict, which
        /// guarantees it exists.
        /// </summary>
        private static Kernel _kernel;

        /// <summary>
        /// Plugin folder, used as the current directory while the kernel builds an instance.
        /// </summary>
        private static string _elsterPath;

        private static IDictionary<string, object> InterfaceDict
        {
            get
            {
                // This runs until it first succeeds. It sets _elsterPath and _kernel, which
                // LoadInterface relies on afterwards.
                if (_interfaceDict == null)
                {
                    using (var elsterKey = Registry.LocalMachine)
                    {
                        using (var elsterSubKey = elsterKey.OpenSubKey(@"SOFTWARE\Tallatix\Elektronische Steueranmeldung\Verzeichnisse"))
                        {
                            if (elsterSubKey == null)
                            {
                                throw new ConfigurationErrorsException("Elster path not in registry");
                            }
                            _elsterPath = (string)elsterSubKey.GetValue("Prog");
                        }
                    }

                    // Load framgent and build kernel
                    var appSetting = ConfigurationManager.OpenExeConfiguration(System.Reflection.Assembly.GetExecutingAssembly().Location).AppSettings.Settings["elsterVersion"];
                    // A missing elsterVersion setting gives an empty string, which Path.Combine
                    // leaves out, so the path stays unchanged.
                    var elsterVersion = appSetting == null ? String.Empty : appSetting.Value;
                    // Paths containing BUILD\BIN in any case are used as they are. Others get the
                    // version folder appended, so a Prog value P with version V becomes P\V.
                    if (!_elsterPath.ToUpperInvariant().Contains(@"BUILD\BIN"))
                    {
                        _elsterPath = Path.Combine(_elsterPath, elsterVersion);
                    }
                    var elsterFragmentsPath = Path.Combine(_elsterPath, "Fragments");

                    _kernel = new Kernel();
                    var filter = new ConfigurationFileFilter { FileWildcard = "*.Elster.frg" };
                    _kernel.GetService<IConfigReader>().RegisterFragments(elsterFragmentsPath, filter);
                    _interfaceDict = new Dictionary<String, object>();
                }
                return _interfaceDict;
            }
        }

        /// <summary>
        /// Load an interface implemented in elster plugin
        /// </summary>
        /// <typeparam name="T">Interface type that is implemented in plugin</typeparam>
        /// <returns>Instance of T implemented</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static T LoadInterface<T>() where T : class
        {
            // The full name is both the cache key and the name the kernel resolves.
            var key = typeof(T).FullName;
            if (!InterfaceDict.ContainsKey(key))
            {
                // Change current directory to elster plugin location
                var currentDirectory = Directory.GetCurrentDirectory();
                // The finally block restores the caller's directory even when resolution throws.
                Directory.SetCurrentDirectory(_elsterPath);

                T interfaceObject = null;

                var error = String.Empty;

                try
                {
                    // A resolved object that is not a T fails the cast, and that exception is
                    // caught like any other.
                    interfaceObject = (T)_kernel[key];
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
                finally
                {
                    Directory.SetCurrentDirectory(currentDirectory);
                }

                // Both a caught exception and a null result end here; the message carries the
                // exception text when there is one.
                if (interfaceObject == null)
                {
                    throw new ConfigurationErrorsException(string.Format(CultureInfo.InvariantCulture,
                        "Interface {0} not specified in fragment file\n\n", key) + error);
                }

                // Only successful results are cached, so a failed type is tried again on the next
                // call.
                InterfaceDict[key] = interfaceObject;
            }
            return (T)InterfaceDict[key];
        }
    }
}
