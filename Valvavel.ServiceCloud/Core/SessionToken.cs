namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// The single-sign-on token of a log-in.
    /// </summary>
    public class SessionToken
    {
        public SessionToken(string value)
        {
            Value = value;
        }

        public string Value { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
