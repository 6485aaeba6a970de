namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// What a log-on uses.
    /// </summary>
    public class Credentials
    {
        public enum LogonMode
        {
            UsePersonalAccount,
            UseUserAccount,
            UseLocalSSOToken,
            OnlySetProductInfos,
            Anonymous,
            Certificate,
            Password,
            LogonWithoutLogonDialog
        }

        public LogonMode Mode { get; set; }

        public string EMail { get; set; }

        public string Password { get; set; }
    }
}
