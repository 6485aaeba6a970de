/*
 * Decides whether an LDC file is usable. A file counts as corrupted when its download URL root is
 * not a well-formed absolute URI, or when it has only one of the two marker sections. Each failed
 * check logs a warning.
 */
using System;
using System.Linq;
using Valvavel.Core.Diagnostics.Logging;

namespace Tallatix.InternetUpdate.BL
{
    public class LDCFileValidation
    {
        public static bool IsLdcCorrupted(LDCFile ldcFile)
        {
            // The URL is checked first; when it fails, the completeness check is skipped by
            // short-circuit evaluation.
            return !IsValidDownloadUrlFromLdc(ldcFile) || !IsLdcComplete(ldcFile);
        }

        public static bool IsValidDownloadUrlFromLdc(LDCFile ldcFile)
        {
            if (Uri.IsWellFormedUriString(ldcFile.GetLdcDownloadUrlRoot(), UriKind.Absolute))
            {
                return true;
            }

            LogManager.GetCurrentClassLogger().Warn("LDC file has invalid download URL.[{0}]", ldcFile);
            return false;
        }

        public static bool IsLdcComplete(LDCFile ldcFile)
        {
            var sectionNames = ldcFile.GetSectionNames();

            var hasBeginSection = sectionNames.Contains(LDCFile.LdcStartSection);
            var hasEndSection = sectionNames.Contains(LDCFile.LdcEndSection);

            // A file with both markers, or with neither, counts as complete. A file with
            // ~LDC_Start but no ~LDC_End, or the reverse, is rejected.
            if (hasBeginSection && hasEndSection || !hasBeginSection && !hasEndSection)
            {
                return true;
            }
            else
            {
                LogManager.GetCurrentClassLogger().Warn("LDC file is not complete.[{0}]", ldcFile);
                return false;
            }
        }
    }
}
