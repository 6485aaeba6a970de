/*
 * Answers path queries for the current session's application by reading subdirectory paths from
 * the native LxInformation provider. The first indexer read calls InitValues. InitValues creates
 * the provider through Information.CreateLxInformationComObject with the session's standard
 * application short name, fetches the database, HTML, help and form paths once, caches them in
 * fields and releases the COM object. Later reads are served from the cache.
 */
using System;
using System.Runtime.InteropServices;
using LxInformation;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Environment.Objects.Std
{
    /// <summary>
    /// Implements the Interface to get the paths
    /// </summary>
    public class PathsStd : IPathInformation
    {
        /// <summary>
        /// the default constructor of the class
        /// </summary>
        public PathsStd()
        {
            // No paths are read here; the native provider is only contacted when the indexer is
            // first read.
            _initialized = false;
        }

        #region IPathInformation Member

        /// <summary>
        /// overrides [] as indexer
        /// </summary>
        /// <param name="parameter">PathParameter as nested AppServerPath, Database, Help, LocalAppServerPath, Html or Form</param>
        /// <returns>the path for the specified value as String</returns>
        public string this[PathParameter parameter]
        {
            get
            {
                if (! _initialized )
                {
                    InitValues();
                }

                string returningPath = null;
                // Parameters without a cached path (None, AppServerPath, LocalAppServerPath,
                // FaxSpool) return null, and a value outside the enum throws
                // ArgumentOutOfRangeException.
                switch (parameter)
                {
                    case Core.Objects.PathParameter.Database:
                        returningPath = _databasePath;
                        break;

                    case Core.Objects.PathParameter.Help:
                        returningPath = _helpPath;
                        break;

                    case Core.Objects.PathParameter.Html:
                        returningPath = _htmlPath;
                        break;

                    case Core.Objects.PathParameter.Form:
                        returningPath = _formPath;
                        break;

                    case Core.Objects.PathParameter.None:
                    case Core.Objects.PathParameter.AppServerPath:
                    case Core.Objects.PathParameter.LocalAppServerPath:
                    case Core.Objects.PathParameter.FaxSpool:
                        return returningPath;

                    default:
                        throw new ArgumentOutOfRangeException("parameter");
                }

                return returningPath;
            }
            set
            {
                // Paths are read-only through this class; any assignment throws.
                throw new NotImplementedException();
            }
        }
        #endregion

        #region Private Members
        private bool _initialized;
        private string _databasePath;
        private string _htmlPath;
        private string _helpPath;
        private string _formPath;

        /// <summary>
        /// reads the subdirectory paths from the native LxInformation provider
        /// </summary>
        private void InitValues()
        {
            ILxInformation informationProvider = null;
            try
            {
                informationProvider = Information.CreateLxInformationComObject(Core.Objects.SessionInstance.Instance.StandardApplicationShortName);
                _databasePath = informationProvider.GetPath( (int)lxAppsDirectoryTypes.lxDATENBANKDIR );
                _htmlPath     = informationProvider.GetPath( (int)lxAppsDirectoryTypes.lxHTMLDIR );
                _helpPath     = informationProvider.GetPath( (int)lxAppsDirectoryTypes.lxHILFEDIR );
                _formPath     = informationProvider.GetPath( (int)lxAppsDirectoryTypes.lxFORMULARDIR );
                // Set only after all four reads succeed, so if creation or any GetPath call
                // throws, the flag stays false and the next indexer read tries again.
                _initialized = true;
            }
            finally
            {
                if( informationProvider != null )
                {
                    // Runs on success and on failure, releasing the provider as soon as the paths
                    // have been read.
                    Marshal.ReleaseComObject( informationProvider );
                }
            }
        }
        #endregion

    }
}
