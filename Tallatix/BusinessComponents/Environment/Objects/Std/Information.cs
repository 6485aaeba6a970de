/*
 * Supplies the core information factory. Path information comes from PathsStd. A static helper
 * creates the native LxInformation COM provider for an application short name: the name selects
 * one of four class ids held in static fields, and the class is activated through
 * Ole32NativeMethods.CoCreateInstance and returned as ILxInformation. PathsStd releases that
 * object with Marshal.ReleaseComObject once it has read its paths.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Tallatix.BusinessComponents.Core.Objects;
using LxInformation;
using System.Runtime.InteropServices;

namespace Tallatix.BusinessComponents.Environment.Objects.Std
{
    /// <summary>
    /// Core implementation of InformationBaseImpl
    /// </summary>
    public class Information : InformationBase
    {
        /// <summary>
        /// Class ids of the native provider, one per application short name;
        /// CreateLxInformationComObject maps bh, lg, fk and lfo onto these four fields.
        /// </summary>
        internal static Guid _bhLxInfoproviderClsid = new Guid("DCCBFC03-CC9E-49AC-9A10-C20317F7E437");
        internal static Guid _lgLxInfoproviderClsid = new Guid("21F34F6A-E684-4DD9-AF22-8415FEDF6AE4");
        internal static Guid _fkLxInfoproviderClsid = new Guid("83207738-1369-4D41-AA62-A49ACCA8E080");
        internal static Guid _lfoLxInfoproviderClsid = new Guid("694E16C4-55AD-4F31-8E76-9BBBB774021F");

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Information()
        {
        }

        /// <summary>
        /// returns an IDatabaseInformation-Object
        /// </summary>
        /// <returns>Exception</returns>
        public override IDatabaseInformation CreateDatabaseInformation()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// returns an IOptions-Object
        /// </summary>
        /// <returns>Exception</returns>
        public override IOptions CreateOptions()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// returns an IPathInformation-Object
        /// </summary>
        /// <returns>A PathInformation-Object </returns>
        public override IPathInformation CreatePathInformation()
        {
            // Each call yields a fresh PathsStd, which reads its paths only on first use, so
            // separate instances each contact the native provider once.
            return new PathsStd();
        }

        /// <summary>
        /// erstellt den native LxInformation Provider als managed COM Object
        /// </summary>
        /// <param name="appShortName">The application short name, bh, lg, fk or lfo. case insensitive</param>
        /// <returns>a new object of the native LxInformation Provider</returns>
        [SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId="System.InvalidOperationException.#ctor(System.String)" )]
        public static ILxInformation CreateLxInformationComObject( string appShortName )
        {
            // Null, empty or whitespace-only names are rejected before any comparison, so
            // ToUpperInvariant below never sees null.
            if( string.IsNullOrWhiteSpace( appShortName ) )
            {
                throw new ArgumentOutOfRangeException( "appShortName" );
            }

            Guid clsidRef;
            // Names are compared in their invariant upper-case form, so "lfo", "Lfo" and "LFO" all
            // select _lfoLxInfoproviderClsid; any other name throws with the list of allowed
            // values.
            if( appShortName.ToUpperInvariant() == "LG" )
            {
                clsidRef = _lgLxInfoproviderClsid;
            }
            else if( appShortName.ToUpperInvariant() == "BH" )
            {
                clsidRef = _bhLxInfoproviderClsid;
            }
            else if( appShortName.ToUpperInvariant() == "FK" )
            {
                clsidRef = _fkLxInfoproviderClsid;
            }
            else if( appShortName.ToUpperInvariant() == "LFO" )
            {
                clsidRef = _lfoLxInfoproviderClsid;
            }
            else
            {
                throw new ArgumentOutOfRangeException( "appShortName", appShortName, "appShortName has to have one of the values 'bh', 'lg', 'fk' or 'lfo' (case insensitive)" );
            }

            ILxInformation result = null;

            Guid iidRef = new Guid("00000000-0000-0000-C000-000000000046");
            object pvar;
            // A return value of zero is success; any other result from CoCreateInstance becomes an
            // InvalidOperationException.
            if( Ole32NativeMethods.CoCreateInstance( ref clsidRef, null, 5, ref iidRef, out pvar ) == 0 )
            {
                // The as-cast yields null rather than throwing when the created object does not
                // expose ILxInformation, so this method can return null.
                result = pvar as ILxInformation;
            }
            else
            {
                throw new InvalidOperationException( "Cannot get LxInformation.ILxInformation object." );
            }

            return result;
        }
    }
}
