namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Stack of a return code.
    /// </summary>
    public interface IElsterRcStack
    {
        string Code { get; }

        string Text { get; }
    }
}
