/*
 * Runs an external database ping tool and returns its console output as a function result. Call
 * invokes CallDBPing, which reads the DSN from the registry, finds the executable under the bin32
 * folder of the directory named by an environment variable, and runs it hidden with both output
 * streams redirected. DSN errors and file-system errors are caught in Call and turned into a
 * red-rated result that carries the exception message; any other exception goes to the caller. The
 * class keeps no state, so every call repeats the lookups.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using Lannetra.Components.SysInfo.Managed.Properties;
using Microsoft.Win32;

namespace Lannetra.Components.SysInfo.Managed
{
    /// <summary>
    /// Function call for database latency.
    /// </summary>
    internal class DatabaseLatencyFunction : IFunction
    {
        #region constants

        /// <summary>
        /// Registry.GetValue takes a full key path, so this constant names the hive as well as the
        /// subkey.
        /// </summary>
        private const string _registryKeyName = @"HKEY_LOCAL_MACHINE\Software\Tallatix\Tallatix professional";
        private const string _registryValueName = @"DSN";
        private const string _applicationName = "dbping.exe";
        /// <summary>
        /// The registry DSN replaces {0} inside a double-quoted connection string, so a DSN that
        /// contains a quote is rejected before formatting.
        /// </summary>
        private const string _applicationArguments = "-s -c \"DSN = {0}; DBN = LxOffice; Uid = _login_; Pwd = PASSWORD_PLACEHOLDER\"";
        
        #endregion

        #region propterties

        /// <summary>
        /// Gets the function code.
        /// </summary>
        /// <value>The function code.</value>
        public static string FunctionCode
        {
            get { return _functionCode; }
        }

        /// <summary>
        /// Gets the name of the function.
        /// </summary>
        /// <value>The name of the function.</value>
        public static string FunctionName
        {
            get { return Resources.FunctionDatabaseLatency; }
        }

        #endregion

        #region private members

        private const string _functionCode = "dblatency";
        private const string _sqlAnywhereEnvironmentalVariable = "SQLANY16";

        /// <summary>
        /// Every caught failure goes through here, so the caller still gets a named result whose
        /// message is the exception text and whose rating is red.
        /// </summary>
        private static FunctionCallResult CreateResultForException(Exception ex)
        {
            return new FunctionCallResult()
                       {
                           FunctionFullName = FunctionName,
                           FunctionMessage = ex.Message,
                           FunctionRating = Resources.RatingRed,
                           Succeeded = true
                       };
        }

        private static string CallDBPing()
        {
            var processStartInfo = new ProcessStartInfo();
            // The DSN is read before the path lookup, so a missing DSN is reported even when the
            // tool is also absent.
            string databaseConfiguration = ReadDSNFromRegistry();

            string dbpingExePath = GetDBPingPath();
            // Invariant culture keeps the formatting independent of the machine locale, and the
            // DSN is inserted as it is.
            processStartInfo.Arguments = string.Format(CultureInfo.InvariantCulture, _applicationArguments,
                                                       databaseConfiguration);
            processStartInfo.FileName = dbpingExePath;
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            processStartInfo.CreateNoWindow = true;
            processStartInfo.RedirectStandardOutput = true;
            processStartInfo.RedirectStandardError = true;
            processStartInfo.UseShellExecute = false;

            // start the process and wait until it is done.
            using (Process process = Process.Start(processStartInfo))
            {
                // Both streams are drained while the tool runs, so a full redirected pipe cannot
                // block it. The message is stdout followed by stderr, with no separator.
                var errorReader = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // Result waits for the stderr read started above to finish before the two texts
                // are joined.
                return output + errorReader.Result;
            }
        }

        private static string ReadDSNFromRegistry()
        {
            // GetValue returns null when the key is missing and the empty-string default when only
            // the value is missing, and both become an empty string here.
            object dsn = Registry.GetValue(_registryKeyName, _registryValueName, string.Empty);
            if (dsn == null)
            {
                dsn = string.Empty;
            }

            // An empty DSN, or one with a double quote that would end the quoted -c argument
            // early, is treated as a configuration error.
            if (string.IsNullOrEmpty(dsn.ToString()) || dsn.ToString().Contains("\""))
            {
                throw new DSNConfigurationExecption();
            }
            else
            {
                return dsn.ToString();
            }
        }

        private static string GetDBPingPath()
        {
            string sybaseDirectory = Environment.GetEnvironmentVariable(_sqlAnywhereEnvironmentalVariable);
            if (string.IsNullOrEmpty(sybaseDirectory) || !Directory.Exists(sybaseDirectory))
            {
                // DirectoryNotFoundException and FileNotFoundException both derive from
                // IOException, so Call catches them and returns red results.
                throw new DirectoryNotFoundException(string.Format(CultureInfo.CurrentCulture, "%{0}% folder not found: {1}", _sqlAnywhereEnvironmentalVariable, sybaseDirectory));
            }

            // For example, if the variable holds C:\X, the tool is expected at
            // C:\X\bin32\dbping.exe.
            string binDirecorty = Path.Combine(sybaseDirectory, "bin32");
            string dbpingExePath = Path.Combine(binDirecorty, _applicationName);
            if (!File.Exists(dbpingExePath))
            {
                throw new FileNotFoundException(string.Format(CultureInfo.CurrentCulture, "Programm nicht gefunden: {0}", dbpingExePath));
            }

            return dbpingExePath;
        }

        #endregion

        #region IFunction Members

        /// <summary>
        /// Calls this instance.
        /// </summary>
        /// <returns>Function result object.</returns>
        public FunctionCallResult Call()
        {
            try
            {
                // Reaching this point means the tool ran, so the rating is green whatever dbping
                // printed, and its output is returned without parsing.
                return new FunctionCallResult()
                           {
                               FunctionFullName = FunctionName,
                               FunctionMessage = CallDBPing(),
                               FunctionRating = Resources.RatingGreen,
                               Succeeded = true
                           };
            }
            catch (DSNConfigurationExecption ex)
            {
                return CreateResultForException(ex);
            }
            catch (IOException io)
            {
                return CreateResultForException(io);
            }
        }

        #endregion

        /// <summary>
        /// Represents exception for wrong DSN configuration
        /// </summary>
        [Serializable]
        public class DSNConfigurationExecption : Exception
        {
            /// <summary>
            /// The message comes from the localized resources and is not passed in by the caller.
            /// </summary>
            public DSNConfigurationExecption()
                : base(Resources.DatabaseConfigurationNotFound)
            {
            }

            protected DSNConfigurationExecption(SerializationInfo si, StreamingContext context) : base(si, context)
            {
            }
        }
    }
}
