/*
 * Builds the log file path by combining the common application data folder with the file name kept
 * in resources.
 */
using Tallatix.InternetUpdate.BL.Properties;
using System;
using System.IO;

namespace Tallatix.InternetUpdate.BL.Configuration
{
    public class PathProvider
    {
        public static string GetLogFileName()
        {
            var winPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            return Path.Combine(winPath, ResourcesEx.LogFile);
        }
    }
}
