/*
 * Collects error texts instead of printing them. An exception, or any message whose text contains
 * "Exception", is counted in a table keyed by its exact text. Other messages are dropped.
 */
using System;
using System.Diagnostics;
using System.Collections;

namespace Galralia.Internal {
    internal class Trace {
        /// <summary>
        /// Process start time, read once when the class is first used.
        /// </summary>
        public static DateTime Time0 = Process.GetCurrentProcess().StartTime;
        public static string LastError = "";

        /// <summary>
        /// Maps each distinct error text to how often it was seen; all access is under a lock.
        /// </summary>
        private static Hashtable _errors = new Hashtable();

        private static void AddError(string s) {
            try {
                lock (_errors) {
                    if (_errors.ContainsKey(s))
                        _errors[s] = ((int)_errors[s]) + 1;
                    else
                        _errors[s] = 1;
                }
            } catch (Exception e) {
                // A failure while counting goes only to debug output, so tracing doesn't throw
                // into the caller.
                Debug.WriteLine("*** EXCEPTION IN AddERROR ******\n"+e.ToString());
            }
        }

        public static void WriteException(Exception e) {
            // The trailing newline is part of the key, so the same text passed through WriteS
            // without it is counted separately.
            string s = e.ToString() + "\n";

            AddError(s);
        }

        public static void WriteS(string s) {
            if (s.IndexOf("Exception") != -1)
                AddError(s);
        }

        public static void WriteS(Object o, bool newline) {
            if (o is Exception)
                WriteException((Exception)o);
            else
                WriteS(o.ToString() + (newline ? "\n" : ""));
        }

        public static void WriteLine(Object o) {
            WriteS(o, true);
        }
        /// <summary>
        /// Format errors are swallowed; with no args fmt is used as is, so braces in it need no
        /// escaping.
        /// </summary>
        public static void Write(string fmt, params Object[] args) {
            try {
                if (args.Length == 0)
                    WriteS(fmt);
                else
                    WriteS(String.Format(fmt, args));
            } catch (Exception) { }
        }
        /// <summary>
        /// The newline is appended before formatting.
        /// </summary>
        public static void WriteLine(String fmt, params Object[] args) {
            Write(fmt + "\n", args);
        }

    }
}
