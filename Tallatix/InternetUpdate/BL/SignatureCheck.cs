/*
 * Accepts a downloaded file only if Windows verifies its embedded Authenticode signature and the
 * signing certificate matches one of the listed subject and issuer pairs. IsSignatureValid is the
 * entry point and turns every failure, including exceptions, into a logged false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Valvavel.Core.Diagnostics.Logging;
using Security.WinTrust;

namespace Tallatix.InternetUpdate.BL
{
    class SignatureCheck
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Each pair is a signer name that must be a whole CN of the certificate subject, plus a
        /// text that must appear anywhere in the issuer.
        /// </summary>
        static readonly List<Tuple<string, string>> WhiteList = new List<Tuple<string, string>>
        {
          Tuple.Create("Contoso Software GmbH & Co. KG", "Symantec"),
          Tuple.Create("Contoso Software GmbH & Co. KG", "VeriSign"),
          Tuple.Create("Contoso Software GmbH & Co. KG", "Comodo"),
          Tuple.Create("Fabrikam Banking AG", "Symantec")
        };

        public static bool IsSignatureValid(string fullPath)
        {
            try
            {
                Logger.Info("Verify signature for: {0}", fullPath);
                if (VerifySignature(fullPath))
                {
                    Logger.Info("Signature is valid");
                    return true;
                }
            }
            catch (System.Exception e)
            {
                Logger.Error(e.ToString());
            }

            Logger.Error("Signature verification failed for: {0}", fullPath);
            return false;
        }

        private static bool VerifySignature(string fullPath)
        {
            if (!WinTrust.VerifyEmbeddedSignature(fullPath))
            {
                Logger.Info($"No valid signature found for '{fullPath}'");
                return false;
            }
            // Builds the certificate from the file's signature, which is the signer's certificate;
            // a match against any one pair is enough.
            var cert = new X509Certificate2(fullPath);
            return WhiteList.Any(tuple => VerifySignature(cert, tuple.Item1, tuple.Item2));
        }

        private static bool VerifySignature(X509Certificate cert, string subject, string issuer)
        {
            subject = subject.ToUpperInvariant().Trim('"');
            issuer = issuer.ToUpperInvariant();
            string certSubject = cert.Subject.ToUpperInvariant();
            string certIssuer = cert.Issuer.ToUpperInvariant();

            // The CN must equal the listed name as a whole relative distinguished name; the subject
            // separates them with ", " (and the values of a multi-valued one with " + ").
            string[] rdns = certSubject.Split(new[] { ", ", " + " }, StringSplitOptions.None);
            // Both sides are upper-cased first, so with a subject of "CN=ACME LTD, O=ACME" the
            // listed name "Acme Ltd" matches while "Acme" does not; the issuer check, by contrast,
            // is a plain substring test.
            bool validSubject = rdns.Contains($"CN={subject}") || rdns.Contains($"CN=\"{subject}\"");
            bool validIssuer = certIssuer.Contains(issuer);
            return validSubject && validIssuer;
        }
    }
}
