/*
 * Wraps a single native converter held in the static Module1.adf, which every instance of the
 * class shares. The constructor, SetConversionEngine, GetErrorCount and the Converter property
 * each build it when adf is null, so any of them can come first. Validate and Convert pass it a
 * file path, keep the returned code, and pull the converter's error list into _arrayErrors for the
 * getters. Disposing any instance tears down the shared converter and nulls adf, so the next call
 * on any instance builds a fresh one.
 */
using System;


namespace RenreRa
{
    public class ConverterManaged : IDisposable
    {
        //--------------------------------------
        //	MEMBER VARIABLES
        //--------------------------------------

        int _errorCode;
        static string _logFileName;
        string _dataPath;

        string[] _arrayErrors;

        //-------------------------------------
        //	METHODS
        //-------------------------------------

        public unsafe ConverterManaged()
        {
            if (Module1.adf == null)
            {
                // Allocates the block with Module1.@new and hands it to bfe; whatever bfe returns
                // becomes the shared converter.
                VALVAVEL.BTW.CValvavelBtwConv* t = (VALVAVEL.BTW.CValvavelBtwConv*)Module1.@new(1424u);
                // Stays false if bfe throws, so the finally block frees the allocated block
                // instead of leaking it; a null allocation skips bfe and stores null.
                bool constructed = false;
                VALVAVEL.BTW.CValvavelBtwConv* r;
                try
                {
                    if (t != null)
                    {
                        r = Module1.bfe(t);
                    }
                    else
                    {
                        r = null;
                    }
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete((void*)t);
                    }
                }
                Module1.adf = r;
            }
        }

        /// <summary>
        /// Runs bfd on the shared converter and then frees its memory; t is taken first so that the
        /// same pointer is freed. adf is set to null even when it was already null.
        /// </summary>
        private unsafe void DestroyConverter()
        {
            VALVAVEL.BTW.CValvavelBtwConv* t = Module1.adf;
            if (Module1.adf != null)
            {
                Module1.bfd(Module1.adf);
                Module1.delete((void*)t);
            }
            Module1.adf = null;
        }

        /// <summary>
        /// Stores the path in this instance only.
        /// </summary>
        public void SetDataPath(string szDataPath)
        {
            _dataPath = szDataPath;
        }


        public unsafe void SetConversionEngine(int engine)
        {
            if (Module1.adf == null)
            {
                VALVAVEL.BTW.CValvavelBtwConv* t = (VALVAVEL.BTW.CValvavelBtwConv*)Module1.@new(1424u);
                bool constructed = false;
                VALVAVEL.BTW.CValvavelBtwConv* r;
                try
                {
                    if (t != null)
                    {
                        r = Module1.bfe(t);
                    }
                    else
                    {
                        r = null;
                    }
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete((void*)t);
                    }
                }
                Module1.adf = r;
            }
            // Forwards the engine number to the shared converter, which the block above ensures
            // has been built.
            Module1.bda(Module1.adf, engine);
        }


        /// <summary>
        /// Checks a data file; GetErrorCode, GetErrorCount and GetErrorList give the outcome.
        /// </summary>
        public unsafe void Validate(string szFilePath, bool optional)
        {
            // The Converter getter runs first and builds the converter when adf is null, so
            // GetErrors then reads the same object the validation used.
            _errorCode = Module1.Validate(Converter, szFilePath, optional);
            _arrayErrors = Module1.GetErrors(Module1.adf);
        }

        /// <summary>
        /// Converts a data file into its database (the mapped one, or szDatabase when given).
        /// </summary>
        public unsafe void Convert(string szFilePath, string szDatabase, bool optional, bool companyError)
        {
            // szDatabase goes to the native call alongside the path; the error list is refreshed
            // afterwards and replaces the one from any earlier call.
            _errorCode = Module1.Convert(Converter, szFilePath, szDatabase, optional);
            _arrayErrors = Module1.GetErrors(Module1.adf);
        }

        /// <summary>
        /// Sets which database each data file goes to (XML with map elements, attributes btw and dbs).
        /// </summary>
        public unsafe void SetFileMapping(string szMapping)
        {
            Module1.SetFileMapping(Converter, szMapping);
        }

        public unsafe void SetDbTemplateDir(string szDbTemplateDir)
        {
            Module1.SetDbTemplateDir(Converter, szDbTemplateDir);
        }

        public unsafe void SetScriptTemplateDir(string szScriptTemplateDir)
        {
            Module1.SetScriptTemplateDir(Converter, szScriptTemplateDir);
        }

        // The shared converter, made again after Dispose.
        private unsafe VALVAVEL.BTW.CValvavelBtwConv* Converter
        {
            get
            {
                if (Module1.adf == null)
                {
                    // Rebuilds the converter after a Dispose on any instance has set adf to null.
                    Module1.adf = Module1.bfe((VALVAVEL.BTW.CValvavelBtwConv*)Module1.@new(1424u));
                }
                return Module1.adf;
            }
        }

        public int GetErrorCode()
        {
            return _errorCode;
        }


        /// <summary>
        /// Asks the converter for its count through bdd rather than reading the length of
        /// _arrayErrors, so the result comes from the converter's current state.
        /// </summary>
        public unsafe int GetErrorCount()
        {
            if (Module1.adf == null)
            {
                VALVAVEL.BTW.CValvavelBtwConv* t = (VALVAVEL.BTW.CValvavelBtwConv*)Module1.@new(1424u);
                bool constructed = false;
                VALVAVEL.BTW.CValvavelBtwConv* r;
                try
                {
                    if (t != null)
                    {
                        r = Module1.bfe(t);
                    }
                    else
                    {
                        r = null;
                    }
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete((void*)t);
                    }
                }
                Module1.adf = r;
            }
            return (int)Module1.bdd(Module1.adf);
        }


        /// <summary>
        /// Returns the array captured by the last Validate or Convert on this instance, or null
        /// before either has run.
        /// </summary>
        public string[] GetErrorList()
        {
            return _arrayErrors;
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the converter; when disposing is false, adf is
            // left as it is.
            if (disposing)
            {
                VALVAVEL.BTW.CValvavelBtwConv* t = Module1.adf;
                if (Module1.adf != null)
                {
                    Module1.bfd(Module1.adf);
                    Module1.delete((void*)t);
                }
                Module1.adf = null;
            }
        }

        public void Dispose()
        {
            // Call custom clean up method
            Dispose(true);

            // Suppress finalization. Clean up is taken care of, so Garbage Collector doesn't have to finalize
            GC.SuppressFinalize(this);
        }
    }
}
