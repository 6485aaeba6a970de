/*
 * Abstract base for the application information object. It holds an application name and path, and
 * builds the database, option and path information objects lazily through three abstract factory
 * methods that subclasses implement. Each object is created on the first read of its property and
 * cached in a field. Nothing is locked, so simultaneous first reads can call a factory more than
 * once.
 */
using System;
using System.Reflection;
using System.IO;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// base implementation of the informationobject
    /// </summary>
    public abstract partial class InformationBase : IInformation
    {
        private string _applicationName;
        private string _applicationPath;
        private IDatabaseInformation _databaseInformation;
        private IPathInformation _pathInformation;
        private IOptions _options;

        protected InformationBase()
        {
            // Default name until a caller assigns ApplicationName.
            _applicationName = "Tallatix business objects";
        }

        #region IInformation Members

        public virtual string ApplicationPath
        {
            get
            {
                // Computed on first read unless a value has been set; assigning null makes the
                // next read compute it again.
                if (_applicationPath == null)
                {
                    // Uses the assembly holding this code, not the entry assembly, so the result
                    // is the folder this library was loaded from.
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    _applicationPath = assembly.CodeBase;
                    Uri file = new Uri(_applicationPath);
                    _applicationPath = Path.GetDirectoryName(file.LocalPath);
                }
                return _applicationPath;
            }
            set { _applicationPath = value; }
        }

        public virtual string ApplicationName
        {
            get  { return _applicationName; }
            set { _applicationName = value; }
        }

        public virtual IDatabaseInformation DatabaseInformation
        {
            get
            {
                if (_databaseInformation == null)
                {
                    // If the factory returns null, the field stays null and the factory is called
                    // again on the next read; the same holds for Options and Paths.
                    _databaseInformation = this.CreateDatabaseInformation();
                }
                return _databaseInformation;
            }
        }


        public virtual IOptions Options
        {
            get
            {
                if (_options == null)
                {
                    _options = this.CreateOptions();
                }
                return _options;
            }
        }
        
        public virtual IPathInformation Paths
        {
            get
            {
                if (_pathInformation == null)
                {
                    _pathInformation = this.CreatePathInformation();
                }
                return _pathInformation;
            }
        }

        #endregion

        /// <summary>
        /// Builds the database information on first use.
        /// </summary>
        public abstract IDatabaseInformation CreateDatabaseInformation();

        /// <summary>
        /// Builds the options on first use.
        /// </summary>
        public abstract IOptions CreateOptions();

        /// <summary>
        /// Builds the path information on first use.
        /// </summary>
        public abstract IPathInformation CreatePathInformation();
    }
}
