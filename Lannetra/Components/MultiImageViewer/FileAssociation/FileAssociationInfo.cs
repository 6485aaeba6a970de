using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace Lannetra.Components.MultiImageViewer.FileAssociation
{
    /// <summary>
    /// The registration of a file extension in HKEY_CLASSES_ROOT (".pdf" → its ProgID).
    /// </summary>
    public class FileAssociationInfo
    {
        public FileAssociationInfo(string extension)
        {
            Extension = extension;
            if (string.IsNullOrEmpty(extension))
                return;
            using (var key = Registry.ClassesRoot.OpenSubKey(extension))
            {
                Exists = key != null;
                ProgID = key == null ? null : key.GetValue(null) as string;
            }
        }

        public string Extension { get; private set; }
        public bool Exists { get; private set; }
        public string ProgID { get; private set; }
    }

    /// <summary>
    /// A ProgID in HKEY_CLASSES_ROOT: its description, default icon and shell verbs.
    /// </summary>
    public class ProgramAssociationInfo
    {
        public ProgramAssociationInfo(string progId)
        {
            ProgId = progId;
            var verbs = new List<ProgramVerb>();
            using (var key = Registry.ClassesRoot.OpenSubKey(progId))
            {
                if (key == null)
                    throw new KeyNotFoundException("ProgID " + progId + " is not registered.");
                Description = key.GetValue(null) as string;
                using (var icon = key.OpenSubKey("DefaultIcon"))
                    DefaultIcon = new ProgramIcon(icon == null ? string.Empty : icon.GetValue(null) as string ?? string.Empty);
                using (var shell = key.OpenSubKey("shell"))
                {
                    foreach (var name in shell == null ? new string[0] : shell.GetSubKeyNames())
                    {
                        using (var command = shell.OpenSubKey(name + @"\command"))
                            verbs.Add(new ProgramVerb(name, command == null ? string.Empty : command.GetValue(null) as string ?? string.Empty));
                    }
                }
            }
            Verbs = verbs.ToArray();
        }

        public string ProgId { get; private set; }
        public string Description { get; private set; }
        public ProgramIcon DefaultIcon { get; private set; }
        public ProgramVerb[] Verbs { get; private set; }
    }

    /// <summary>
    /// "path,index" of an icon; Path is the part before the comma.
    /// </summary>
    public class ProgramIcon
    {
        public ProgramIcon(string location)
        {
            var comma = location.LastIndexOf(',');
            Path = (comma > 0 ? location.Substring(0, comma) : location).Trim('"');
        }

        public string Path { get; private set; }
    }

    public class ProgramVerb
    {
        public ProgramVerb(string name, string command)
        {
            Name = name;
            Command = command;
        }

        public string Name { get; private set; }
        public string Command { get; private set; }
    }
}
