namespace Galralia.Tallatix
{
    /// <summary>
    /// Contains account token information.
    /// </summary>
    public class TallatixAccountToken
    {
        readonly string _accountToken;

        /// <summary>
        /// Kontotoken
        /// </summary>
        /// <param name="accountToken">Kontotoken</param>
        public TallatixAccountToken(string accountToken)
        {
            _accountToken = accountToken;
        }

        /// <summary>
        /// returns the account token
        /// </summary>
        /// <returns>the account token</returns>
        public string GetAccountToken()
        {
            // Returns the stored string; a null token passed to the constructor makes this throw
            // NullReferenceException.
            return (string)_accountToken.Clone();
        }
    }
}
