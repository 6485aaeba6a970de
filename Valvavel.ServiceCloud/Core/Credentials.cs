namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// What a log-on uses.
    /// </summary>
    public class Credentials
    {
        /// <summary>
        /// The personal account is the one of the product's certificate (made anonymously when
        /// missing); the user account is e-mail and password.
        /// </summary>
        public enum LogonMode
        {
            UsePersonalAccount,
            UseUserAccount,
            UseLocalSSOToken,
            OnlySetProductInfos,
            LogonWithoutLogonDialog,
            Anonymous = UsePersonalAccount,
            Certificate = UsePersonalAccount,
            Password = UseUserAccount
        }

        public LogonMode Mode { get; set; }

        public string EMail { get; set; }

        public string Password { get; set; }
    }
}
