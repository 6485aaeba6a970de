// Stand-in for the ELSTER program's data server: status and extra fields of the cases in <ELSTER folder>/Outbox/<guid>/,
// which the adaptor stand-in (stubs/ElsterAppAdaptor) keeps with the answer built from the envelope.
using System;
using System.Globalization;
using System.IO;

namespace Tallatix.Elster.DataServer
{
    public class DataServer
    {
        private string _outbox;

        public void Initialize()
        {
            _outbox = Path.Combine(Path.GetDirectoryName(typeof(DataServer).Assembly.Location), "Outbox");
        }

        /// <summary>The case's status (3 accepted, 4 rejected, 0 unknown) and its protocol.</summary>
        public void GetStatus(string guid, out int status, out string protocol)
        {
            string folder = CaseFolder(guid);
            status = 0;
            protocol = string.Empty;
            if (folder != null)
            {
                status = int.Parse(File.ReadAllText(Path.Combine(folder, "status.txt")), CultureInfo.InvariantCulture);
                protocol = File.ReadAllText(Path.Combine(folder, "protocol.txt"));
            }
        }

        /// <summary>Keeps a field of the case; a value naming a file keeps the file's content.</summary>
        public void SetSingleTaxDataField(string guid, string fieldName, string value, out int errorCode, out string errorMessage)
        {
            string folder = CaseFolder(guid);
            errorCode = 0;
            errorMessage = string.Empty;
            if (folder == null)
            {
                errorCode = 1;
                errorMessage = "Unbekannter Fall: " + guid;
                return;
            }

            string target = Path.Combine(folder, fieldName);
            if (File.Exists(value))
            {
                File.Copy(value, target, true);
            }
            else
            {
                File.WriteAllText(target, value ?? string.Empty);
            }
        }

        /// <summary>The folder of a case, named by its guid or by the adaptor's answer that holds it.</summary>
        private string CaseFolder(string guid)
        {
            if (guid != null && guid.TrimStart().StartsWith("<", StringComparison.Ordinal))
            {
                System.Xml.Linq.XElement element = System.Xml.Linq.XElement.Parse(guid).Element("Case")?.Element("GUID");
                guid = element?.Value;
            }

            Guid parsed;
            if (_outbox == null || !Guid.TryParse(guid, out parsed))
            {
                return null;
            }

            string folder = Path.Combine(_outbox, parsed.ToString());
            return Directory.Exists(folder) ? folder : null;
        }
    }
}
