/*
 * Holds a user name, a passphrase and an account token for COM wrapper classes. All three are set
 * together by Initialize and are readable only by derived classes such as ComAdministration.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using Galralia.Tallatix;
using System.Diagnostics.CodeAnalysis;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.ComWrapper
{
    [ComVisible(true)]
    public class ComCredentials
    {
        protected SecureString CurrentPassphrase { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Tallatix")]
        protected TallatixAccountToken TallatixAccountToken { get; set; }

        protected string UserName { get; set; }

        /// <summary>
        /// Builds a fresh SecureString char by char and makes it read-only, so later appends throw;
        /// a null passphrase yields an empty one. Example: "abc" gives Length 3. Calling again
        /// replaces all three values.
        /// </summary>
        [SuppressMessage("Microsoft.Naming","CA1704:IdentifiersShouldBeSpelledCorrectly",MessageId="tallatix")]
        public virtual void Initialize(string userName, IEnumerable<char> currentPassphrase, TallatixAccountToken tallatixAccountToken)
        {
            UserName = userName;
            CurrentPassphrase = new SecureString();
            if(currentPassphrase != null)
            {
                foreach(char passphraseChar in currentPassphrase)
                {
                    CurrentPassphrase.AppendChar(passphraseChar);
                }
            }
            CurrentPassphrase.MakeReadOnly();
            TallatixAccountToken = tallatixAccountToken;
        }
    }
}
