using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Lannetra.Buchhalter.Std.ExternDasiModule
{
    /// <summary>
    /// File and folder operations of backup and restore.
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// All files of the folder and its sub-folders matching any of the patterns, each once.
        /// </summary>
        public static IEnumerable<string> GetFiles(string directory, IEnumerable<string> searchPatterns)
        {
            if (!Directory.Exists(directory))
            {
                return Enumerable.Empty<string>();
            }

            return searchPatterns
                .SelectMany(pattern => Directory.GetFiles(directory, pattern, SearchOption.AllDirectories))
                .Distinct();
        }

        public static void CopyFileToDirectory(string filePath, string directoryPath)
        {
            Directory.CreateDirectory(directoryPath);
            File.Copy(filePath, Path.Combine(directoryPath, Path.GetFileName(filePath)), true);
        }

        public static void DeleteDirectory(string directoryPath)
        {
            if (Directory.Exists(directoryPath))
            {
                Directory.Delete(directoryPath, true);
            }
        }

        /// <summary>
        /// The path of the direct sub-folder of path with this name, or null.
        /// </summary>
        public static string GetSubdirectoryByName(string name, string path)
        {
            string subdirectory = Path.Combine(path, name);
            return Directory.Exists(subdirectory) ? subdirectory : null;
        }

        /// <summary>
        /// Copies the folder's files and sub-folders into destinationPath, overwriting.
        /// </summary>
        public static void CopyDirectoryToPath(string sourcePath, string destinationPath)
        {
            foreach (string filePath in Directory.GetFiles(sourcePath, "*", SearchOption.AllDirectories))
            {
                string relativeDirectory = Path.GetDirectoryName(filePath).Substring(sourcePath.Length).TrimStart(Path.DirectorySeparatorChar);
                CopyFileToDirectory(filePath, Path.Combine(destinationPath, relativeDirectory));
            }
        }
    }
}
