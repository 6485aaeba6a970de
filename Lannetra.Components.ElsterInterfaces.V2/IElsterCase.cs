namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// One tax case of a sending.
    /// </summary>
    public interface IElsterCase
    {
    }
}
