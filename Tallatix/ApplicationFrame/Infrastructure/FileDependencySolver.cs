/*
 * Turns an appSettings key into the full path of an existing file, and GetContent reads that file
 * as text.
 */
using System;
using System.IO;
using System.Reflection;
using System.Configuration;

namespace Tallatix.ApplicationFrame.Infrastructure
{
    public sealed class FileDependencySolver
    {
        private const string FILE_NOT_FOUND_MESSAGE = " was not found.";
        private const string KEY_MESSAGE = "Key ";
        private const string FILE_MESSAGE = "File ";

        private FileDependencySolver()
        {
        }

        public static string GetContent(String key)
        {
            return File.ReadAllText(GetFullName(key));
        }

        public static String GetFullName(String key)
        {
            // A missing key gives null here and is reported as FileNotFoundException naming the
            // key.
            String resultPath = ConfigurationManager.AppSettings.Get(key);

            if (resultPath == null)
            {
                throw new FileNotFoundException(KEY_MESSAGE + key + FILE_NOT_FOUND_MESSAGE);
            }

            // A relative value is first resolved against the current working directory; only if
            // nothing exists there is it tried next to the executing assembly.
            FileInfo file = new FileInfo(resultPath);

            //if full path exists take it
            if (file.Exists)
            {
                return file.FullName;
            }

            //Is the file defined in the Cfg relative to the Assembly?
            resultPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), resultPath);

            // For example a setting of data\descriptions.xml with the assembly in a folder named
            // bin is looked for as bin\data\descriptions.xml; an absolute setting is left
            // unchanged by Path.Combine.
            file = new FileInfo(resultPath);

            if (file.Exists)
            {
                return file.FullName;
            }

            throw new FileNotFoundException(FILE_MESSAGE + resultPath + FILE_NOT_FOUND_MESSAGE, resultPath);
        }
    }
}
