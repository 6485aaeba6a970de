namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Result of an operation: error code (0 = success), text, the server's answer and the parsed result.
    /// </summary>
    public interface IProcessResult
    {
        int ErrorCode { get; }

        string ErrorText { get; }

        string ServerAnswer { get; }

        object ServerResult { get; }
    }
}
