/*
 * File-system and display helpers: creating the folders for a file path, setting a file's write
 * time with a read-back check, a tolerance test for time differences, and size formatting.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Galralia.Internal {
    internal class Util {
        /// <summary>
        /// Takes a file path and creates the directory that holds it, making ancestors first by
        /// recursion.
        /// </summary>
        public static void CheckOrCreatePath(string path) {
            string dir = Path.GetDirectoryName(path);
            if (!Directory.Exists(dir)) {
                CheckOrCreatePath(dir);
                Directory.CreateDirectory(dir);
            }
        }

        public static void SetFileTime(string fname, DateTime time) {
            File.SetLastWriteTime(fname, time);
            // sometimes if a file is locked we need to check that the 
            // changes actually has been applied
            DateTime diff = File.GetLastWriteTime(fname);
            // ret is how far the stored time is from the requested one; past one second, the
            // second write shifts by that error, so a read-back 2 s late leads to asking for time
            // minus 2 s.
            TimeSpan ret = diff - time;
            if (Math.Abs(ret.TotalSeconds) > 1) {
                File.SetLastWriteTime(fname, time - ret);
                diff = File.GetLastWriteTime(fname);
                ret = diff - time;

                // Logs the remaining error in milliseconds.
                Trace.WriteLine("SetFileTime: " + ret.TotalMilliseconds);
            }
            Debug.Assert(Math.Abs(ret.TotalSeconds) < 1);
        }

        public static bool CompareFileTimeEqual(TimeSpan diff) {
            // Times within 1.1 s count as equal: 1,000 ms does, 1,200 ms does not.
            if (Math.Abs(diff.TotalMilliseconds) <= 1100)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Units switch at half of the next unit: 524,287 bytes show as 512.00 KB, 524,288 as 0.50
        /// MB; two decimals in the current culture's format.
        /// </summary>
        public static string FormatSize(long bytes) {
            if (bytes < 512 * 1024)
                return string.Format("{0:f2} KB", bytes / 1024.0);
            else if (bytes < 512 * 1024 * 1024)
                return string.Format("{0:f2} MB", bytes / 1048576.0);
            else
                return string.Format("{0:f2} GB", bytes / 1073741824.0);
        }
    }
}
