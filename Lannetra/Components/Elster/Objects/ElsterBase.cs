#define CODE_ANALYSIS

using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

// Suppress code analysis messages in this component.
#pragma warning disable CC0021, CC0031, CC0061, CC0091, CC0101
#pragma warning disable CC0061, CC0062, CC0063, CC0070, CC0071, CC0077, CC0090, CC0091
#pragma warning disable CS1591
#pragma warning disable CA1014, CA1051, CA1062, CA1707, CA1708, CA1724, CA1724, CA2232, CA1819
#pragma warning disable CA1822, CA1823, CA1825, CA1031, CA1814, CA2104, CA1720, CA1056, CA2211
#pragma warning disable CA2001, CA2116, CA2224, CA2227, CA1721, CA1710, CA2002, CA2214, CA1304
#pragma warning disable CA1401, CA1046, CA2238, CA1303, CA1847, CA1061, CA2225, CA2214, CA1033, CA2123
namespace Lannetra.Components.Elster.Objects
{
    /// <summary>
    /// Instantiate and look up Elster components.
    /// </summary>
    public class ElsterBase : System.IDisposable
    {
        /// <summary>
        /// Elster executable.
        /// </summary>
        public const string ElsterFileName = "LxElster.exe";

        /// <summary>
        /// Elster runtime assembly.
        /// </summary>
        public const string ElsterDataServerAssemblyName = "Tallatix.Elster.DataServer.dll";

        /// <summary>
        /// Elster Data Server class name.
        /// </summary>
        public const string ElsterDataServerClassName = "Tallatix.Elster.DataServer.DataServer";

        /// <summary>
        /// Elster runtime assembly.
        /// </summary>
        public const string ElsterModuleWrapperAssemblyName = "Lannetra.Components.ElsterModuleWrapper.dll";

        /// <summary>
        /// Elster exception class name.
        /// </summary>
        public const string ElsterExceptionClassName = "Tallatix.Elster.DataServer.ElsterException";

        /// <summary>
        /// Elster TaxType enum name.
        /// </summary>
        public const string ElsterTaxTypeEnumName = "Tallatix.Elster.DataServer.TaxType";

        /// <summary>
        /// Elster Module Wrapper class name.
        /// </summary>
        public const string ElsterModuleWrapperClassName = "Lannetra.Components.ElsterModuleWrapper.Main";

        // Registry keys to Elster.
        /// <summary>
        /// Elster registry path to app data.
        /// </summary>
        protected const string RegElsterKeyDirectory = @"SOFTWARE\Tallatix\Elektronische Steueranmeldung\Verzeichnisse";

        /// <summary>
        /// Elster registry path to app executable.
        /// </summary>
        protected const string RegElsterKeyProg = "Prog";

        /// <summary>
        /// Defines the fully qualified name of the assembly. Compare <see cref="System.Reflection.Assembly.Load(String)"/>.
        /// </summary>
        private readonly string _assemblyName;

        /// <summary>
        /// Defines the fully qualified class name.
        /// </summary>
        private readonly string _className;

        /// <summary>
        /// Defines Elster app path.
        /// </summary>
        private readonly string _elsterProgPath;

        /// <summary>
        /// Defines Elster app version info.
        /// </summary>
        private static FileVersionInfo _elsterVersion = null;

        // Cached Elster data server.

        private dynamic _elster;

        /// <summary>
        /// Flag: Dispose has already been called.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="ElsterBase"/> class. Initializes a new instance of the Elster data server class. The Elster data server DLL is searched in the path defined in the registry.
        /// </summary>
        /// <param name="assemblyName">Fully qualified name of the assembly.</param>
        /// <param name="className">Fully qualified class name of the respective Elster class within the Elster data server DLL.</param>
        /// <param name="elsterProgPath">Path to Elster application.</param>
        public ElsterBase(string assemblyName, string className, string elsterProgPath)
        {
            if (string.IsNullOrEmpty(assemblyName))
            {
                throw new InvalidDataException("While instantiating the class 'ElsterBase' of 'Lannetra.Components.Elster.Objects', an assembly name is missing.");
            }

            if (string.IsNullOrEmpty(className))
            {
                throw new InvalidDataException("While instantiating the class 'ElsterBase' of 'Lannetra.Components.Elster.Objects', a class name is missing.");
            }

            if (string.IsNullOrEmpty(elsterProgPath))
            {
                // A missing path means the program could not be located, so it gets the same
                // exception as a missing assembly.
                throw new ElsterNotFoundException("While instantiating the class 'ElsterBase' of 'Lannetra.Components.Elster.Objects', the Elster program path is missing.");
            }

            this._assemblyName = assemblyName;
            this._className = className;
            this._elsterProgPath = elsterProgPath;

            // Must run after the fields are set, since it reads all three. If it throws, the
            // finalizer still runs Dispose(false), which only sets the flag.
            this.Prepare();
        }

        /// <summary>
        /// Gets instantiated class.
        /// </summary>
        public object Get
        {
            get
            {
                // Never null after a successful constructor, since creation throws instead.
                return this._elster;
            }
        }

        /// <summary>
        /// Gets Elster file directory.
        /// Read from registry: "HKEY_LOCAL_MACHINE\SOFTWARE\Tallatix\Elektronische Steueranmeldung\Verzeichnisse\Prog"
        /// </summary>
        public static string ElsterProgPath
        {
            get
            {
                // Which registry view is read depends on whether the process is 32- or 64-bit.
                using (RegistryKey deKey = Registry.LocalMachine.OpenSubKey(ElsterBase.RegElsterKeyDirectory))
                {
                    if (deKey != null)
                    {
                        object programFilesSubKeyValue = deKey.GetValue(ElsterBase.RegElsterKeyProg);
                        if (programFilesSubKeyValue != null)
                        {
                            // A value stored as a non-string registry type makes this cast throw
                            // InvalidCastException.
                            return (string)programFilesSubKeyValue;
                        }
                    }
                }

                // Null when either the key or the value is absent.
                return null;
            }
        }

        /// <summary>
        /// Gets Elster version.
        /// </summary>
        public static FileVersionInfo ElsterVersion
        {
            get
            {
                // Read once per process and then cached with no lock. Concurrent first calls may
                // each read the file, and a later reinstall is not picked up.
                return _elsterVersion ?? (_elsterVersion = ElsterBase.GetElsterVersion());
            }
        }

        /// <summary>
        /// Prepares the component for use.
        /// </summary>
        protected void Prepare()
        {
            // Both paths are built as the program folder joined with a file name, e.g. "dir" and
            // "x.dll" give "dir\x.dll". If the name is itself rooted, Path.Combine returns it
            // unchanged.
            this._elster = ElsterBase.GetClassForName(Path.Combine(this._elsterProgPath, this._assemblyName), this._className);
            // The returned type is discarded. The call loads the data server assembly from the
            // program folder, so a missing file fails here as ElsterNotFoundException rather than
            // later, when the created object first needs it.
            ElsterBase.GetTypeForName(Path.Combine(this._elsterProgPath, ElsterBase.ElsterDataServerAssemblyName), ElsterBase.ElsterExceptionClassName);
        }

        /// <summary>
        /// Instantiate class by name.
        /// </summary>
        /// <param name="assemblyName">Defines the fully qualified name of the assembly.</param>
        /// <param name="className">Defines the fully qualified class name.</param>
        /// <returns>Instantiated class.</returns>
        private static object GetClassForName(string assemblyName, string className)
        {
            Type type = ElsterBase.GetTypeForName(assemblyName, className);
            if (type != null)
            {
                // Requires a public parameterless constructor, otherwise MissingMethodException.
                return Activator.CreateInstance(type);
            }

            // Thrown without a message when the type name is not found in the assembly.
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Gets the type by name.
        /// </summary>
        /// <param name="assemblyName">Defines the fully qualified name of the assembly. Compare <see cref="System.Reflection.Assembly.Load(String)"/>.</param>
        /// <param name="typeName">Defines the fully qualified type name.</param>
        /// <returns>Type description.</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.Reflection.Assembly.LoadFrom")]
        protected static Type GetTypeForName(string assemblyName, string typeName)
        {
            try
            {
                Assembly elsterAssembly = Assembly.LoadFrom(assemblyName);
                // Returns null when the assembly lacks the type. GetClassForName turns that into
                // an exception, but the result in Prepare is not checked.
                return elsterAssembly.GetType(typeName);
            }
            catch (FileNotFoundException)
            {
                // Only a missing file is translated. Other load failures, such as a bad image or a
                // file that can't be loaded, propagate unchanged.
                throw new ElsterNotFoundException(string.Format(CultureInfo.CurrentCulture, "Assembly {0} could not be loaded.", assemblyName));
            }
        }

        /// <summary>
        /// Gets elster version info.
        /// </summary>
        /// <returns>Elster version info.</returns>
        private static FileVersionInfo GetElsterVersion()
        {
            // Throws ArgumentNullException when the registry value is absent, because
            // ElsterProgPath is then null.
            return FileVersionInfo.GetVersionInfo(Path.Combine(ElsterBase.ElsterProgPath, ElsterBase.ElsterFileName));
        }

        #region IDisposable-Schnittstelle

        /// <summary>
        /// Methods that implements IDisposable.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Implementier den eigenentlichen Dispose-Code.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen freigegeben werden sollen.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing.
            if (this._disposed)
            {
                return;
            }

            // The created object is only touched on explicit disposal, not from the finalizer.
            if (disposing)
            {
                // The module wrapper class is never disposed here. Any other created class is
                // called through dynamic, so it must have a public Dispose(), or a runtime binder
                // exception is thrown.
                if (this._elster != null &&
                    (this._className != ElsterBase.ElsterModuleWrapperClassName))
                {
                    this._elster.Dispose();
                }
            }

            this._disposed = true;
        }

        /// <summary>
        /// Finalizer, gibt nur nicht verwaltete Ressourcen frei.
        /// </summary>
        ~ElsterBase()
        {
            this.Dispose(false);
        }
        #endregion // IDisposable-Schnittstelle
    }
}
