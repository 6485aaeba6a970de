/*
 * Reads an LDC file through INI-style access. It returns the download URL root stored under the
 * RedirURL key of the Header section, and the names of all sections. The start and end constants
 * name the marker sections that LDCFileValidation checks. Both readers are virtual, so a derived
 * class can supply other values.
 */
using System;
using System.Text;
using Valvavel.Core.Diagnostics.Logging;
using PelraVio.General;

namespace Tallatix.InternetUpdate.BL
{
    public class LDCFile
    {
        private readonly string _ldcFilePath;

        public const string LdcDownloadUrlRoot = "RedirURL";
        public const string Header = "Header";
        public const string LdcStartSection = "~LDC_Start";
        public const string LdcEndSection = "~LDC_End";

        public LDCFile(string ldcFilePath)
        {
            _ldcFilePath = ldcFilePath;
        }

        public virtual string GetLdcDownloadUrlRoot()
        {
            return PelraVio.General.IniFile.GetValue(_ldcFilePath, Header, LdcDownloadUrlRoot);
        }

        /// <summary>
        /// Returns the section names, or an empty array if reading throws; the error is logged and
        /// not propagated.
        /// </summary>
        public virtual string[] GetSectionNames()
        {
            var returnedNames = new string[0];

            try
            {
                var lpBuffer = new byte[1024];

                // The profile call returns the buffer length minus two when the names do not fit.
                // In that case the buffer doubles and the call is repeated until they fit, for
                // example 1024, then 2048, then 4096 bytes.
                while (IniFile.GetPrivateProfileSectionNames(lpBuffer, lpBuffer.Length, _ldcFilePath) == lpBuffer.Length - 2)
                {
                    lpBuffer = new byte[lpBuffer.Length * 2];
                }
                // The names come back separated by null characters and followed by trailing nulls.
                // Trimming the nulls and then splitting on null gives one string per section.
                returnedNames = Encoding.Default.GetString(lpBuffer).Trim(new[] { '\0' }).Split('\0');
            }
            catch (Exception e)
            {
                LogManager.GetCurrentClassLogger().Error(e, "GetSectionNames failed.");
            }

            return returnedNames;
        }
    }
}
