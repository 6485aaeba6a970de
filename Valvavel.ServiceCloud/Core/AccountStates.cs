namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Flag values to test an <see cref="AccountState"/> against.
    /// </summary>
    public static class AccountStates
    {
        public const AccountState Personalized = AccountState.Personalized;
    }
}
